namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Curve axis of a table. It has the members of a one-D table and reports itself as a curve
	/// axis instead. With ClassInterfaceType.None, COM clients see only the dispatch members.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CalibrationCurveAxisData
		: CalibrationOneDTableData, CalibrationCurveAxisData_Dispatch
	{
		public CalibrationCurveAxisData(ExperimentElement el, de.dorsavel.types.Identifiable h) : base(el, h) { }
		public CalibrationCurveAxisData(SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle) : base(existingHandle, newHandle) { }

		public override bool IsCurveAxis()
		{
			return true;
		}

		public override bool IsOneDTable()
		{
			return false;
		}

		#region CalibrationCurveAxisData_Dispatch Members
		object CalibrationCurveAxisData_Dispatch.GetDistribution()
		{
			return this.GetDistribution();
		}

		object CalibrationCurveAxisData_Dispatch.GetValue()
		{
			return this.GetValue();
		}

		/// <summary>
		/// As in CalibrationOneDTableData, an argument of another type throws InvalidCastException
		/// to the COM caller, while null ends in the null check.
		/// </summary>
		bool CalibrationCurveAxisData_Dispatch.SetDistribution(object dispatch_dis)
		{
			CalibrationDistributionData dis = (CalibrationDistributionData)dispatch_dis;
			return this.SetDistribution(dis);
		}

		bool CalibrationCurveAxisData_Dispatch.SetValue(object dispatch_array)
		{
			CalibrationArrayData array = (CalibrationArrayData)dispatch_array;
			return this.SetValue(array);
		}
		#endregion
	}
}
