/*
 * Wraps a remote calibration element as a COM-visible matrix element whose IsMatrix is always
 * true. To wrap one of its data items, it asks the remote object whether it is a
 * "MatrixDataElement" and, if so, builds a CalibrationMatrixData bound to this element. Otherwise
 * it defers to the base lookup. The explicit dispatch members forward COM calls to the inherited
 * getters.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	[ProgId("Inca.MatrixCalibrationElement"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true),
	Guid("2DC9B9E8-628E-4E8B-B826-8C18A75933C3")]
	public class MatrixCalibrationElement : CalibrationElement, MatrixCalibrationElement_Dispatch
	{
		public MatrixCalibrationElement(ClientSender sender, Identifiable h)
			: base(sender, h)
		{
		}

		/// <summary>
		/// Only this constructor stores the experiment; it takes the sender from the experiment.
		/// </summary>
		public MatrixCalibrationElement(Experiment e, Identifiable h)
			: base(e.Sender, h)
		{
			experiment = e;
		}

		protected internal override CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
		{
			try
			{
				if (isXXX(obj, "MatrixDataElement"))
				{
					return new CalibrationMatrixData(this, obj);
				}
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + e);
			}
			// Also reached after a logged exception from the kind check, so the base lookup still
			// runs as a fallback.
			return base.identifyCalibrationDataItem(obj);
		}

		public override bool IsMatrix()
		{
			return true;
		}
		object MatrixCalibrationElement_Dispatch.GetAsap2Label()
		{
			return GetAsap2Label();
		}
		object MatrixCalibrationElement_Dispatch.GetDevice()
		{
			return GetDevice();
		}
		object MatrixCalibrationElement_Dispatch.GetValue()
		{
			return GetValue();
		}
	}
}
