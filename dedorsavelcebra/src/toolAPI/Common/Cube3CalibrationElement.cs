/*
 * Calibration element for cube-3 data. identifyCalibrationDataItem wraps remote objects that match
 * Cube3DataElement as CalibrationCube3Data and otherwise defers to the base, and IsCube3 reports
 * true. The dispatch members forward the inherited getters to COM as Object.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Summary description for Cube3CalibrationElement.
	/// </summary>
	[Guid("C325CE41-4889-444A-91F7-8077ED0672CD")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ProgId("Inca.Cube3CalibrationElement")]
	public class Cube3CalibrationElement : CalibrationElement, Cube3CalibrationElement_Dispatch
	{
		public Cube3CalibrationElement(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// Takes the sender from the experiment and also stores the experiment itself.
		/// </summary>
		public Cube3CalibrationElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			this.experiment = e;
		}

		/// <summary>
		/// An exception from the type check is logged, and control then falls through to the base
		/// implementation, just as for an object that does not match.
		/// </summary>
		override protected internal CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
		{
			try
			{
				if (isXXX(obj, "Cube3DataElement"))
				{
					return new CalibrationCube3Data(this, obj);
				}
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + e);
			}
			return base.identifyCalibrationDataItem(obj);
}

		public override Boolean IsCube3()
		{
			return true;
		}


		/// <summary>
		/// The explicit implementation exposes the inherited getter under the dispatch interface,
		/// with the result boxed as Object.
		/// </summary>
		Object Cube3CalibrationElement_Dispatch.GetAsap2Label()
		{ 
			return this.GetAsap2Label();
		}

		Object Cube3CalibrationElement_Dispatch.GetDevice()
		{ 
			return this.GetDevice();
		}

		Object Cube3CalibrationElement_Dispatch.GetValue()
		{ 
			return this.GetValue();
		}
	}
}
