/*
 * Represents a scalar calibration element of a remote experiment and decides which data-item
 * wrapper each remote object gets. An object that isXXX reports as a "ScalarDataElement" becomes
 * CalibrationScalarData. Any other object, and any check that throws, is left to the
 * CalibrationElement base.
 */
using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{

	//----------------------------------------------------------------------
	/// <summary>Specialization of class CalibrationElement for "scalar"
	/// calibration elements.</summary>
	//----------------------------------------------------------------------
	[System.Runtime.InteropServices.Guid("4D02C659-8FF9-4785-8515-E2A13D80D518"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ProgId("Inca.ScalarCalibrationElement")]
	public class ScalarCalibrationElement : CalibrationElement, ScalarCalibrationElement_Dispatch
	{

		public ScalarCalibrationElement(de.dorsavel.cebra.socket.ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// Takes the sender from the experiment and also stores the experiment, which the
		/// sender-only constructor leaves unset here.
		/// </summary>
		public ScalarCalibrationElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			experiment = e;
		}

		protected internal override CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
		{
			try
			{
				if (isXXX(obj, "ScalarDataElement"))
				{
					return new CalibrationScalarData(this, obj);
				}
			}
			catch (System.Exception e)
			{
				// The exception is logged and not rethrown, so control falls through to the
				// base-class decision.
				logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + e);
			}
			return base.identifyCalibrationDataItem(obj);
		}

		public override bool IsScalar()
		{
			return true;
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object ScalarCalibrationElement_Dispatch.GetAsap2Label()
		{
			return GetAsap2Label();
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object ScalarCalibrationElement_Dispatch.GetDevice()
		{
			// GetDevice, GetValue and GetAsap2Label are inherited, and each dispatch member hands
			// back the result as object.
			return GetDevice();
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object ScalarCalibrationElement_Dispatch.GetValue()
		{
			return GetValue();
		}
	}
}
