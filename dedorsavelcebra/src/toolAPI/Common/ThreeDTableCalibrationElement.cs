/*
 * Calibration element whose data is a three-dimensional table. Remote objects that match
 * ThreeDTableDataElement become CalibrationThreeDTableData proxies for the value and the x, y and
 * z distributions, and anything else is handed to the base. IsThreeDTable reports true, and the
 * dispatch members expose the inherited getters to COM as Object.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Summary description for ThreeDTableCalibrationElement.
	/// </summary>
	[Guid("8E92CC53-3890-48C3-899F-363AAEB952C9")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ProgId("Inca.ThreeDTableCalibrationElement")]
	public class ThreeDTableCalibrationElement : CalibrationElement, ThreeDTableCalibrationElement_Dispatch
	{
		public ThreeDTableCalibrationElement(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// Takes the sender from the experiment and stores the experiment too.
		/// </summary>
		public ThreeDTableCalibrationElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			this.experiment = e;
		}

		/// <summary>
		/// A matching object is wrapped in the table proxy. A non-matching object, or one whose
		/// check threw and was logged, falls back to the base implementation.
		/// </summary>
		override protected internal CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
		{
			try
			{
				if (isXXX(obj, "ThreeDTableDataElement"))
				{
					return new CalibrationThreeDTableData(this, obj);
				}
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + e);
			}
			return base.identifyCalibrationDataItem(obj);
}

		public override Boolean IsThreeDTable()
		{
			return true;
		}


		/// <summary>
		/// The explicit implementation forwards to the inherited getter so COM clients receive it
		/// as Object.
		/// </summary>
		Object ThreeDTableCalibrationElement_Dispatch.GetAsap2Label()
		{ 
			return this.GetAsap2Label();
		}

		Object ThreeDTableCalibrationElement_Dispatch.GetDevice()
		{ 
			return this.GetDevice();
		}

		Object ThreeDTableCalibrationElement_Dispatch.GetValue()
		{ 
			return this.GetValue();
		}
	}
}
