/*
 * Calibration element whose data is a four-dimensional table. Remote objects that match
 * FourDTableDataElement become CalibrationFourDTableData proxies, which carry the value and the
 * four axis distributions, and any other object goes to the base. IsFourDTable reports true, and
 * the dispatch members expose the inherited getters to COM as Object.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Summary description for FourDTableCalibrationElement.
	/// </summary>
	[Guid("0174BC1F-898C-4996-BF1B-716645F66ECC")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ProgId("Inca.FourDTableCalibrationElement")]
	public class FourDTableCalibrationElement : CalibrationElement, FourDTableCalibrationElement_Dispatch
	{
		public FourDTableCalibrationElement(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// Reuses the experiment's sender and stores the experiment as well.
		/// </summary>
		public FourDTableCalibrationElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			this.experiment = e;
		}

		/// <summary>
		/// Wraps a matching object in the table proxy. Otherwise, or after an exception that is
		/// caught and logged, the base implementation decides.
		/// </summary>
		override protected internal CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
		{
			try
			{
				if (isXXX(obj, "FourDTableDataElement"))
				{
					return new CalibrationFourDTableData(this, obj);
				}
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + e);
			}
			return base.identifyCalibrationDataItem(obj);
}

		public override Boolean IsFourDTable()
		{
			return true;
		}


		/// <summary>
		/// The explicit implementation makes the inherited getter reachable through the dispatch
		/// interface as Object.
		/// </summary>
		Object FourDTableCalibrationElement_Dispatch.GetAsap2Label()
		{ 
			return this.GetAsap2Label();
		}

		Object FourDTableCalibrationElement_Dispatch.GetDevice()
		{ 
			return this.GetDevice();
		}

		Object FourDTableCalibrationElement_Dispatch.GetValue()
		{ 
			return this.GetValue();
		}
	}
}
