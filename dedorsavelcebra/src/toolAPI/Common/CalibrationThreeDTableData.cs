/*
 * Proxy for a three-dimensional calibration table on the remote side, built like the
 * four-dimensional variant but without the fourth axis. Getters issue getValue or an axis
 * selector, run the call and wrap the result as a CalibrationCube3Data or as a
 * CalibrationDistributionData tagged with its axis. Setters reject a null argument or null handle
 * up front, send the argument as the only parameter and return true once the call completes.
 * Caught exceptions are logged with the method name and become null or false.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Summary description for CalibrationThreeDTableData.
	/// </summary>
	[Guid("A9097CB1-B4DA-4BAB-A5CB-4C6FC695744D")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ProgId("Inca.CalibrationThreeDTableData")]
	public class CalibrationThreeDTableData : CalibrationAbstractThreeDTableData, CalibrationThreeDTableData_Dispatch
	{
		public CalibrationThreeDTableData(Experiment e, Identifiable h) : base(e, h)
		{
		}

		public CalibrationThreeDTableData(ExperimentElement el, Identifiable h) : base(el, h)
		{
		}

		/// <summary>
		/// Pairs an existing proxy with a new remote handle; all three constructors only forward to
		/// the base.
		/// </summary>
		public CalibrationThreeDTableData(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}

		/// <summary>
		/// Returns the table contents as a three-dimensional cube wrapper parented to this proxy,
		/// or null if the call or the wrapping throws.
		/// </summary>
		public virtual CalibrationCube3Data GetValue()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("getValue");
				// ResultRemoteObject is read only after base.call has completed.
				base.call(imc);

				return new CalibrationCube3Data(this, imc.ResultRemoteObject);
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".GetValue(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual CalibrationDistributionData GetXDistribution()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("getXDistribution");
				base.call(imc);

				// The "x" tag records which axis the wrapper holds; the y and z getters change
				// only the selector and the tag.
				return new CalibrationDistributionData(this, "x", imc.ResultRemoteObject);
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".GetXDistribution(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual CalibrationDistributionData GetYDistribution()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("getYDistribution");
				base.call(imc);

				return new CalibrationDistributionData(this, "y", imc.ResultRemoteObject);
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".GetYDistribution(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual CalibrationDistributionData GetZDistribution()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("getZDistribution");
				base.call(imc);

				return new CalibrationDistributionData(this, "z", imc.ResultRemoteObject);
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".GetZDistribution(): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// Reports the table kind as three-dimensional, overriding the base method.
		/// </summary>
		public override Boolean IsThreeDTable()
		{
			return true;
		}

		/// <summary>
		/// A null cube, or one with a null handle, is refused locally with false, so no remote call
		/// is made.
		/// </summary>
		public virtual Boolean SetValue(CalibrationCube3Data cube3)
		{
			if (cube3 == null || cube3.nullHandle())
			{
				logEntry(GetType().FullName + ".SetValue() failed");
				return false;
			}

			try
			{
				// setValue: takes exactly one argument, supplied by appendParameter on the next
				// line.
				InstanceMethodCall imc = createInstanceMethodCall("setValue:");
				imc.appendParameter(cube3);
				base.call(imc);
				var result = imc.ResultRemoteObject;
				// Success here means no exception was raised during the call.
				return true;
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".SetValue(): failed -> APIError: " + e);
			}

			return false;
		}

		/// <summary>
		/// Same guard, one-parameter call and Boolean result as SetValue, but with the selector
		/// setXDistribution:.
		/// </summary>
		public virtual Boolean SetXDistribution(CalibrationDistributionData dis)
		{
			if (dis == null || dis.nullHandle())
			{
				logEntry(GetType().FullName + ".SetXDistribution() failed");
				return false;
			}

			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("setXDistribution:");
				imc.appendParameter(dis);
				base.call(imc);
				var result = imc.ResultRemoteObject;
				return true;
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".SetXDistribution(): failed -> APIError: " + e);
			}

			return false;
		}

		public virtual Boolean SetYDistribution(CalibrationDistributionData dis)
		{
			if (dis == null || dis.nullHandle())
			{
				logEntry(GetType().FullName + ".SetYDistribution() failed");
				return false;
			}

			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("setYDistribution:");
				imc.appendParameter(dis);
				base.call(imc);
				var result = imc.ResultRemoteObject;
				return true;
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".SetYDistribution(): failed -> APIError: " + e);
			}

			return false;
		}

		public virtual Boolean SetZDistribution(CalibrationDistributionData dis)
		{
			if (dis == null || dis.nullHandle())
			{
				logEntry(GetType().FullName + ".SetZDistribution() failed");
				return false;
			}

			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("setZDistribution:");
				imc.appendParameter(dis);
				base.call(imc);
				var result = imc.ResultRemoteObject;
				return true;
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".SetZDistribution(): failed -> APIError: " + e);
			}

			return false;
		}

		/// <summary>
		/// Late-bound getters return the typed result boxed as Object, including null after a
		/// logged failure.
		/// </summary>
		Object CalibrationThreeDTableData_Dispatch.GetValue()
		{
			return this.GetValue();
		}

		Object CalibrationThreeDTableData_Dispatch.GetXDistribution()
		{
			return this.GetXDistribution();
		}

		Object CalibrationThreeDTableData_Dispatch.GetYDistribution()
		{
			return this.GetYDistribution();
		}

		Object CalibrationThreeDTableData_Dispatch.GetZDistribution()
		{
			return this.GetZDistribution();
		}

		/// <summary>
		/// An argument of the wrong type makes the cast throw outside any try block, so the COM
		/// caller gets the exception. A null argument passes the cast, and SetValue returns false.
		/// </summary>
		bool CalibrationThreeDTableData_Dispatch.SetValue(Object dispatch_cube3)
		{ 
			CalibrationCube3Data cube3 = (CalibrationCube3Data) dispatch_cube3;

			return this.SetValue(cube3);
		}

		bool CalibrationThreeDTableData_Dispatch.SetXDistribution(Object dispatch_dis)
		{ 
			CalibrationDistributionData dis = (CalibrationDistributionData) dispatch_dis;

			return this.SetXDistribution(dis);
		}

		bool CalibrationThreeDTableData_Dispatch.SetYDistribution(Object dispatch_dis)
		{ 
			CalibrationDistributionData dis = (CalibrationDistributionData) dispatch_dis;

			return this.SetYDistribution(dis);
		}

		bool CalibrationThreeDTableData_Dispatch.SetZDistribution(Object dispatch_dis)
		{ 
			CalibrationDistributionData dis = (CalibrationDistributionData) dispatch_dis;

			return this.SetZDistribution(dis);
		}
	}
}
