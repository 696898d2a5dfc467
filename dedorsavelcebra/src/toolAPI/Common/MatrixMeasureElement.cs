/*
 * Wraps a remote measure element as a COM-visible matrix element. Its data item lookup yields a
 * MeasureMatrixData only when the remote object reports the "MatrixDataElement" kind. Any other
 * kind, or an exception during the check, yields null. The explicit dispatch members forward COM
 * calls, including the acquisition-rate lookup by rate string, to inherited methods.
 */
using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	[ProgId("Inca.MatrixMeasureElement"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true),
	Guid("14D7AC6A-6766-45E4-A15B-3718AEEE9724")]
	public class MatrixMeasureElement : MeasureElement, MatrixMeasureElement_Dispatch
	{
		public MatrixMeasureElement(ClientSender sender, Identifiable h)
			: base(sender, h)
		{
		}

		public MatrixMeasureElement(Experiment e, Identifiable h)
			: base(e.Sender, h)
		{
			// The sender-only constructor does not set this field, so it stays as the base class
			// leaves it.
			experiment = e;
		}

		protected internal override MeasureDataItem identifyMeasureDataItem(Identifiable obj)
		{
			try
			{
				if (isXXX(obj, "MatrixDataElement"))
				{
					return new MeasureMatrixData(this, obj);
				}
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".identifyMeasureDataItem(): failed -> APIError: " + e);
			}
			// There is no base fallback here, unlike the calibration counterpart: non-matrix items
			// and logged failures both give null.
			return null;
		}

		public override bool IsMatrix()
		{
			return true;
		}
		object MatrixMeasureElement_Dispatch.GetValueForAcquisitionRate(string rate)
		{
			return GetValueForAcquisitionRate(rate);
		}
		object MatrixMeasureElement_Dispatch.GetAsap2Label()
		{
			return GetAsap2Label();
		}
		object MatrixMeasureElement_Dispatch.GetDevice()
		{
			return GetDevice();
		}
		object MatrixMeasureElement_Dispatch.GetValue()
		{
			return GetValue();
		}
	}
}
