using System;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Two-D table whose axes are rescaled. Besides the members of a two-D table it returns the
	/// distributions the tool calculates. With ClassInterfaceType.None, COM clients see only the
	/// dispatch members.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CalibrationRescaleTwoDTableData
		: CalibrationTwoDTableData, CalibrationRescaleTwoDTableData_Dispatch
	{
		public CalibrationRescaleTwoDTableData(ExperimentElement el, de.dorsavel.types.Identifiable h) : base(el, h) { }
		public CalibrationRescaleTwoDTableData(SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle) : base(existingHandle, newHandle) { }

		#region Methods
		/// <summary>
		/// The calculated distributions can only be read. Every failure is logged and gives null.
		/// </summary>
		public virtual CalibrationReadOnlyDistributionData GetCalculatedXDistribution()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getCalculatedXDistribution");
				call(cmd);
				return new CalibrationReadOnlyDistributionData(this, cmd.ResultRemoteObject);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetCalculatedXDistribution(): failed -> APIError: " + e);
				return null;
			}
		}

		public virtual CalibrationReadOnlyDistributionData GetCalculatedYDistribution()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getCalculatedYDistribution");
				call(cmd);
				return new CalibrationReadOnlyDistributionData(this, cmd.ResultRemoteObject);
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetCalculatedYDistribution(): failed -> APIError: " + e);
				return null;
			}
		}

		public override bool IsRescaleTwoDTable()
		{
			return true;
		}

		public override bool IsTwoDTable()
		{
			return false;
		}
		#endregion

		#region CalibrationRescaleTwoDTableData_Dispatch Members
		object CalibrationRescaleTwoDTableData_Dispatch.GetCalculatedXDistribution()
		{
			return this.GetCalculatedXDistribution();
		}

		object CalibrationRescaleTwoDTableData_Dispatch.GetCalculatedYDistribution()
		{
			return this.GetCalculatedYDistribution();
		}

		object CalibrationRescaleTwoDTableData_Dispatch.GetValue()
		{
			return this.GetValue();
		}

		object CalibrationRescaleTwoDTableData_Dispatch.GetXDistribution()
		{
			return this.GetXDistribution();
		}

		object CalibrationRescaleTwoDTableData_Dispatch.GetYDistribution()
		{
			return this.GetYDistribution();
		}

		/// <summary>
		/// As in CalibrationTwoDTableData, an argument of another type throws InvalidCastException
		/// to the COM caller, while null ends in the null check.
		/// </summary>
		bool CalibrationRescaleTwoDTableData_Dispatch.SetValue(object dispatch_matrix)
		{
			CalibrationMatrixData matrix = (CalibrationMatrixData)dispatch_matrix;
			return this.SetValue(matrix);
		}

		bool CalibrationRescaleTwoDTableData_Dispatch.SetXDistribution(object dispatch_dis)
		{
			CalibrationDistributionData dis = (CalibrationDistributionData)dispatch_dis;
			return this.SetXDistribution(dis);
		}

		bool CalibrationRescaleTwoDTableData_Dispatch.SetYDistribution(object dispatch_dis)
		{
			CalibrationDistributionData dis = (CalibrationDistributionData)dispatch_dis;
			return this.SetYDistribution(dis);
		}
		#endregion
	}
}
