/*
 * Wraps a remote one-dimensional calibration table. Each public method names a remote selector,
 * sends it with call and then wraps or reads the reply, so every read or write is one round trip.
 * Failures never reach the caller; they are logged through logEntry and turned into null or false.
 * The explicit _Dispatch members give COM clients the same operations with object-typed parameters
 * and results, and cast them back to the concrete wrapper types before delegating.
 */
using System;
using System.Windows.Forms;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common 
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM clients reach these
	/// members through the implemented dispatch interface; the ProgId allows creation by name.
	/// </summary>
	[System.Runtime.InteropServices.Guid("7E4C95F1-97B1-4836-8045-EE81295A5701")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ProgId("Inca.CalibrationOneDTableData")]
	public class CalibrationOneDTableData
		: CalibrationAbstractOneDTableData, CalibrationOneDTableData_Dispatch
	{
		public CalibrationOneDTableData(Experiment e, de.dorsavel.types.Identifiable h) : base(e, h) { }
		public CalibrationOneDTableData(ExperimentElement el, de.dorsavel.types.Identifiable h) : base(el, h) { }
		public CalibrationOneDTableData(SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle) : base(existingHandle, newHandle) { }

		#region Methods
		public virtual CalibrationDistributionData GetDistribution()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getXDistribution");
				call(cmd);

                // The remote reply is not read here; it is wrapped together with this instance and
                // the literal "x".
                CalibrationDistributionData res = new CalibrationDistributionData(this, "x", cmd.ResultRemoteObject);
				return res;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetDistribution(): failed -> APIError: " + e);
				return null;
			}
		}
		public virtual CalibrationArrayData GetValue()
		{
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("getValue");
				call(cmd);

                CalibrationArrayData res = new CalibrationArrayData(this, cmd.ResultRemoteObject);
				return res;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".GetValue(): failed -> APIError: " + e);
				return null;
			}
		}

		public override bool IsOneDTable()
		{
		    return true;
		}

		public virtual bool SetDistribution(CalibrationDistributionData dis)
		{
			// A null argument, or one whose handle is null, is rejected before any remote call is
			// made, and the method returns false.
			if (dis == null || dis.nullHandle())
			{
				logEntry(this.GetType().FullName + ".SetDistribution() failed");
				return false;
			}
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setXDistribution:");
				cmd.appendParameter(dis);
				call(cmd);

				object remoteResult = cmd.ResultRemoteObject;
				// true means only that the call and the result access finished without throwing;
				// the contents of the reply are not checked.
				return true;
			}
			catch (Exception exc)
			{
				logEntry(this.GetType().FullName + ".SetDistribution(): failed -> APIError: " + exc);
				return false;
			}
		}
		public virtual bool SetValue(CalibrationArrayData array)
		{
			if (array == null || array.nullHandle())
			{
				logEntry(this.GetType().FullName + ".SetValue() failed");
				return false;
			}
			try
			{
				InstanceMethodCall cmd = createInstanceMethodCall("setValue:");
				cmd.appendParameter(array);
				call(cmd);

				object remoteResult = cmd.ResultRemoteObject;
				return true;
			}
			catch (Exception e)
			{
				logEntry(this.GetType().FullName + ".SetValue(): failed -> APIError: " + e);
				return false;
			}
		}
		#endregion

        #region CalibrationOneDTableData_Dispatch Members
        object CalibrationOneDTableData_Dispatch.GetDistribution()
        {
            return this.GetDistribution();
        }

        object CalibrationOneDTableData_Dispatch.GetValue()
        {
            return this.GetValue();
        }

        bool CalibrationOneDTableData_Dispatch.SetDistribution(object dispatch_dis)
        {
            // A null argument passes this cast and is then rejected by SetDistribution. An object
            // of any other type throws InvalidCastException here, which is outside the try block
            // of the method it delegates to.
            CalibrationDistributionData dis = (CalibrationDistributionData)dispatch_dis;
            return this.SetDistribution(dis);
        }

        bool CalibrationOneDTableData_Dispatch.SetValue(object dispatch_array)
        {
            CalibrationArrayData array = (CalibrationArrayData)dispatch_array;
            // Same cast rule as above: null reaches SetValue's own check, and any other type
            // throws before delegation.
            return this.SetValue(array);
        }
        #endregion
    }
}
