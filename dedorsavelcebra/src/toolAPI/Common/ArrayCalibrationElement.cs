/*
 * Represents a calibration element whose data is an array. identifyCalibrationDataItem wraps
 * remote objects that match ArrayDataElement as CalibrationArrayData, and IsArray reports true.
 * The explicit dispatch members give COM clients Object-typed access to the inherited label,
 * device and value getters.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Summary description for ArrayCalibrationElement.
	/// </summary>
	[Guid("AC80AEC0-FC19-4BBB-A19F-9DCF6FDFF724")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ProgId("Inca.ArrayCalibrationElement")]
	public class ArrayCalibrationElement : CalibrationElement, ArrayCalibrationElement_Dispatch
	{
		public ArrayCalibrationElement(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// Takes the sender from the experiment and also stores the experiment itself, which the
		/// sender-only overload does not assign.
		/// </summary>
		public ArrayCalibrationElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			this.experiment = e;
		}

		/// <summary>
		/// A matching object becomes array data wrapped around obj. A non-matching object goes to
		/// the base implementation, and so does one whose check threw, after the exception is
		/// logged.
		/// </summary>
		override protected internal CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
		{
			try
			{
				if (isXXX(obj, "ArrayDataElement"))
				{
					return new CalibrationArrayData(this, obj);
				}
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + e);
			}
			return base.identifyCalibrationDataItem(obj);
}

		public override Boolean IsArray()
		{
			return true;
		}


		/// <summary>
		/// The explicit implementation lets COM reach the inherited getter through the dispatch
		/// interface, boxed as Object.
		/// </summary>
		Object ArrayCalibrationElement_Dispatch.GetAsap2Label()
		{ 
			return this.GetAsap2Label();
		}

		Object ArrayCalibrationElement_Dispatch.GetDevice()
		{ 
			return this.GetDevice();
		}

		Object ArrayCalibrationElement_Dispatch.GetValue()
		{ 
			return this.GetValue();
		}
	}
}
