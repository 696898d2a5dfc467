/*
 * Calibration element for cube-4 data. Remote objects that match Cube4DataElement are wrapped as
 * CalibrationCube4Data, and anything else is left to the base identification, while IsCube4
 * reports true. The explicit dispatch members hand the inherited getters to COM clients as Object.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Summary description for Cube4CalibrationElement.
	/// </summary>
	[Guid("BE601ACB-7F3C-44E2-9F5D-5DCE42F7E22B")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ProgId("Inca.Cube4CalibrationElement")]
	public class Cube4CalibrationElement : CalibrationElement, Cube4CalibrationElement_Dispatch
	{
		public Cube4CalibrationElement(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// Uses the experiment's sender and keeps a reference to the experiment.
		/// </summary>
		public Cube4CalibrationElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			this.experiment = e;
		}

		/// <summary>
		/// Both a failed match and a logged exception end in the base implementation, so an
		/// exception here never reaches the caller.
		/// </summary>
		override protected internal CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
		{
			try
			{
				if (isXXX(obj, "Cube4DataElement"))
				{
					return new CalibrationCube4Data(this, obj);
				}
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + e);
			}
			return base.identifyCalibrationDataItem(obj);
}

		public override Boolean IsCube4()
		{
			return true;
		}


		/// <summary>
		/// The explicit implementation gives late-bound callers the inherited label getter, typed
		/// as Object.
		/// </summary>
		Object Cube4CalibrationElement_Dispatch.GetAsap2Label()
		{ 
			return this.GetAsap2Label();
		}

		Object Cube4CalibrationElement_Dispatch.GetDevice()
		{ 
			return this.GetDevice();
		}

		Object Cube4CalibrationElement_Dispatch.GetValue()
		{ 
			return this.GetValue();
		}
	}
}
