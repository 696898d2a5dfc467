using System;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// One-D table that shares a curve axis. Its distribution is calculated by the tool, so COM
	/// clients get no distribution setter; with ClassInterfaceType.None they see only the
	/// dispatch members.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CalibrationCurveAxisOneDTableData
		: CalibrationOneDTableData, CalibrationCurveAxisOneDTableData_Dispatch
	{
		public CalibrationCurveAxisOneDTableData(ExperimentElement el, de.dorsavel.types.Identifiable h) : base(el, h) { }
		public CalibrationCurveAxisOneDTableData(SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle) : base(existingHandle, newHandle) { }

		#region Methods
		/// <summary>
		/// Every failure is logged and gives null.
		/// </summary>
		public virtual CalibrationReadOnlyDistributionData GetCalculatedDistribution()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getCalculatedXDistribution");
				call(cmd);
				return new CalibrationReadOnlyDistributionData(this, cmd.ResultRemoteObject);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetCalculatedDistribution(): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual CalibrationCurveAxisData GetCurveAxis()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getXCurveAxis");
				call(cmd);
				return new CalibrationCurveAxisData(this, cmd.ResultRemoteObject);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetCurveAxis(): failed -> APIError: " + e);
				return null;
			}
		}

		public override bool IsCurveAxisOneDTable()
		{
			return true;
		}

		public override bool IsOneDTable()
		{
			return false;
		}
		#endregion

		#region CalibrationCurveAxisOneDTableData_Dispatch Members
		object CalibrationCurveAxisOneDTableData_Dispatch.GetCalculatedDistribution()
		{
			return this.GetCalculatedDistribution();
		}

		object CalibrationCurveAxisOneDTableData_Dispatch.GetCurveAxis()
		{
			return this.GetCurveAxis();
		}

		object CalibrationCurveAxisOneDTableData_Dispatch.GetValue()
		{
			return this.GetValue();
		}

		/// <summary>
		/// An argument of another type throws InvalidCastException to the COM caller, while null
		/// ends in the null check of SetValue.
		/// </summary>
		bool CalibrationCurveAxisOneDTableData_Dispatch.SetValue(object dispatch_array)
		{
			CalibrationArrayData array = (CalibrationArrayData)dispatch_array;
			return this.SetValue(array);
		}
		#endregion
	}
}
