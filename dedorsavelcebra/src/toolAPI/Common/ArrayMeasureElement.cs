/*
 * Measure-side counterpart for array elements. identifyMeasureDataItem turns a remote object that
 * matches ArrayDataElement into MeasureArrayData, and IsArray reports true. The explicit dispatch
 * members expose the inherited getters to COM as Object, including the lookup by acquisition rate.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Summary description for ArrayMeasureElement.
	/// </summary>
	[Guid("582E4A26-8132-464A-9E1E-EA82EB7B786A")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ProgId("Inca.ArrayMeasureElement")]
	public class ArrayMeasureElement : MeasureElement, ArrayMeasureElement_Dispatch
	{
		public ArrayMeasureElement(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// Reuses the experiment's sender and keeps the experiment, which the sender-only overload
		/// does not set.
		/// </summary>
		public ArrayMeasureElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			this.experiment = e;
		}

		/// <summary>
		/// There is no base fallback here: an object that does not match, or an exception that is
		/// caught and logged, yields null, so callers must check for it.
		/// </summary>
		override protected internal MeasureDataItem identifyMeasureDataItem(Identifiable obj)
		{
			try
			{
				if (isXXX(obj, "ArrayDataElement"))
				{
					return new MeasureArrayData(this, obj);
				}
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".identifyMeasureDataItem(): failed -> APIError: " + e);
			}
			return null;
		}

		public override Boolean IsArray()
		{
			return true;
		}


		/// <summary>
		/// Passes the rate string through unchanged and returns the typed result boxed as Object.
		/// </summary>
		Object ArrayMeasureElement_Dispatch.GetValueForAcquisitionRate(string rate)
		{ 
			return this.GetValueForAcquisitionRate(rate);
		}

		Object ArrayMeasureElement_Dispatch.GetAsap2Label()
		{ 
			return this.GetAsap2Label();
		}

		Object ArrayMeasureElement_Dispatch.GetDevice()
		{ 
			return this.GetDevice();
		}

		Object ArrayMeasureElement_Dispatch.GetValue()
		{ 
			return this.GetValue();
		}
	}
}
