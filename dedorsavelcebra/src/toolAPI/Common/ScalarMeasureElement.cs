/*
 * Represents a scalar measure element of a remote experiment and wraps its remote data in
 * MeasureScalarData. Only objects that isXXX reports as a "ScalarDataElement" are wrapped. Unlike
 * ScalarCalibrationElement, any other object and any check that throws yield null rather than a
 * base-class result.
 */
using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{

	//----------------------------------------------------------------------
	/// <summary>Specialization of class MeasureElement for "scalar" measure elements.</summary>
	//----------------------------------------------------------------------
	[System.Runtime.InteropServices.Guid("C3495BAA-0EDE-41F7-8BA2-48987D8964E5"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ProgId("Inca.ScalarMeasureElement")]
	public class ScalarMeasureElement : MeasureElement, ScalarMeasureElement_Dispatch
	{

		public ScalarMeasureElement(de.dorsavel.cebra.socket.ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// Takes the sender from the experiment and stores the experiment, which the other
		/// constructor leaves unset here. A null experiment fails as soon as e.Sender is read.
		/// </summary>
		public ScalarMeasureElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			experiment = e;
		}

		protected internal override MeasureDataItem identifyMeasureDataItem(Identifiable obj)
		{
			try
			{
				if (isXXX(obj, "ScalarDataElement"))
				{
					return new MeasureScalarData(this, obj);
				}
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + ".identifyMeasureDataItem(): failed -> APIError: " + e);
			}
			// Callers of identifyMeasureDataItem must handle null for non-scalar objects and for
			// failed checks.
			return null;
		}

		public override bool IsScalar()
		{
			return true;
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object ScalarMeasureElement_Dispatch.GetValueForAcquisitionRate(string rate)
		{
			// The acquisition rate string is passed unchanged to the inherited getter, and its
			// result is returned as object.
			return GetValueForAcquisitionRate(rate);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object ScalarMeasureElement_Dispatch.GetAsap2Label()
		{
			return GetAsap2Label();
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object ScalarMeasureElement_Dispatch.GetDevice()
		{
			return GetDevice();
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object ScalarMeasureElement_Dispatch.GetValue()
		{
			return GetValue();
		}
	}
}
