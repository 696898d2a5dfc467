using System;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// One-D table whose X axis is rescaled. Besides the members of a one-D table it returns the
	/// distribution the tool calculates. With ClassInterfaceType.None, COM clients see only the
	/// dispatch members.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CalibrationRescaleOneDTableData
		: CalibrationOneDTableData, CalibrationRescaleOneDTableData_Dispatch
	{
		public CalibrationRescaleOneDTableData(ExperimentElement el, de.dorsavel.types.Identifiable h) : base(el, h) { }
		public CalibrationRescaleOneDTableData(SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle) : base(existingHandle, newHandle) { }

		#region Methods
		/// <summary>
		/// The calculated distribution can only be read. Every failure is logged and gives null.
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

		public override bool IsOneDTable()
		{
			return false;
		}

		public override bool IsRescaleOneDTable()
		{
			return true;
		}
		#endregion

		#region CalibrationRescaleOneDTableData_Dispatch Members
		object CalibrationRescaleOneDTableData_Dispatch.GetCalculatedDistribution()
		{
			return this.GetCalculatedDistribution();
		}

		object CalibrationRescaleOneDTableData_Dispatch.GetDistribution()
		{
			return this.GetDistribution();
		}

		object CalibrationRescaleOneDTableData_Dispatch.GetValue()
		{
			return this.GetValue();
		}

		/// <summary>
		/// As in CalibrationOneDTableData, an argument of another type throws InvalidCastException
		/// to the COM caller, while null ends in the null check.
		/// </summary>
		bool CalibrationRescaleOneDTableData_Dispatch.SetDistribution(object dispatch_dis)
		{
			CalibrationDistributionData dis = (CalibrationDistributionData)dispatch_dis;
			return this.SetDistribution(dis);
		}

		bool CalibrationRescaleOneDTableData_Dispatch.SetValue(object dispatch_array)
		{
			CalibrationArrayData array = (CalibrationArrayData)dispatch_array;
			return this.SetValue(array);
		}
		#endregion
	}
}
