/*
 * Client-side proxy for a four-dimensional calibration table held by the remote tool. Each getter
 * sends one instance method call named by a selector string, then wraps the returned remote object
 * in a typed data object parented to this proxy. Each setter validates its argument, passes it as
 * the single parameter of a keyword selector and reports success as a Boolean. The typed methods
 * catch exceptions from the remote call, log them and return null or false. The explicit dispatch
 * members expose the same operations to COM clients and cast their Object arguments back to the
 * typed wrappers.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	[Guid("68919272-4CF1-4C57-BA6B-3991B1DDB757")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ProgId("Inca.CalibrationFourDTableData")]
	public class CalibrationFourDTableData : CalibrationAbstractFourDTableData, CalibrationFourDTableData_Dispatch
	{
		public CalibrationFourDTableData(Experiment e, Identifiable h) : base(e, h)
		{
		}

		public CalibrationFourDTableData(ExperimentElement el, Identifiable h) : base(el, h)
		{
		}

		/// <summary>
		/// Pairs an existing proxy with a new remote handle; like the other two overloads, it only
		/// forwards to the base class.
		/// </summary>
		public CalibrationFourDTableData(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}

		/// <summary>
		/// Fetches the whole table value as a four-dimensional cube wrapper rather than as separate
		/// axes.
		/// </summary>
		public virtual CalibrationCube4Data GetValue()
		{
			try
			{
				InstanceMethodCall imc = createInstanceMethodCall("getValue");
				// base.call sends the request, and ResultRemoteObject is read only after it
				// returns, so the order of these steps matters.
				base.call(imc);

				return new CalibrationCube4Data(this, imc.ResultRemoteObject);
			}
			catch(Exception e)
			{
				// A failure while building, sending or wrapping ends up here, and the caller sees
				// only null.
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

				// The "x" tag labels the wrapper with its axis; the y, z and z2 getters differ
				// only in selector and tag.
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

		public virtual CalibrationDistributionData GetZ2Distribution()
		{
			try
			{
				// The remote selector for the fourth axis is get4Distribution, while the C# method
				// and the wrapper tag call it Z2, so the two names must stay paired if either
				// changes.
				InstanceMethodCall imc = createInstanceMethodCall("get4Distribution");
				base.call(imc);

				return new CalibrationDistributionData(this, "z2", imc.ResultRemoteObject);
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetZ2Distribution(): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// Marks this data item as a four-dimensional table, overriding the base method.
		/// </summary>
		public override Boolean IsFourDTable()
		{
			return true;
		}

		/// <summary>
		/// A null cube, or one whose remote handle is null, is refused before any round trip with a
		/// short log line and false.
		/// </summary>
		public virtual Boolean SetValue(CalibrationCube4Data cube4)
		{
			if (cube4 == null || cube4.nullHandle())
			{
				logEntry(GetType().FullName + ".SetValue() failed");
				return false;
			}

			try
			{
				// The trailing colon marks a one-argument keyword selector, matching the single
				// appendParameter that follows.
				InstanceMethodCall imc = createInstanceMethodCall("setValue:");
				imc.appendParameter(cube4);
				base.call(imc);
				var result = imc.ResultRemoteObject;
				// True means only that the call completed without raising an exception.
				return true;
			}
			catch(Exception e)
			{
				logEntry(GetType().FullName + ".SetValue(): failed -> APIError: " + e);
			}

			return false;
		}

		/// <summary>
		/// Each axis setter follows the same guard, call and Boolean pattern as SetValue and
		/// differs only in its selector.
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

		public virtual Boolean SetZ2Distribution(CalibrationDistributionData dis)
		{
			if (dis == null || dis.nullHandle())
			{
				logEntry(GetType().FullName + ".SetZ2Distribution() failed");
				return false;
			}

			try
			{
				// Uses set4Distribution:, the remote counterpart of get4Distribution above.
				InstanceMethodCall imc = createInstanceMethodCall("set4Distribution:");
				imc.appendParameter(dis);
				base.call(imc);
				var result = imc.ResultRemoteObject;
				return true;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".SetZ2Distribution(): failed -> APIError: " + e);
			}

			return false;
		}


		/// <summary>
		/// Dispatch getters return the typed wrapper, or null on failure, boxed as Object for
		/// late-bound callers.
		/// </summary>
		Object CalibrationFourDTableData_Dispatch.GetValue()
		{
			return this.GetValue();
		}

		Object CalibrationFourDTableData_Dispatch.GetXDistribution()
		{
			return this.GetXDistribution();
		}

		Object CalibrationFourDTableData_Dispatch.GetYDistribution()
		{
			return this.GetYDistribution();
		}

		Object CalibrationFourDTableData_Dispatch.GetZDistribution()
		{
			return this.GetZDistribution();
		}

		Object CalibrationFourDTableData_Dispatch.GetZ2Distribution()
		{
			return this.GetZ2Distribution();
		}

		/// <summary>
		/// A non-cube argument makes this cast throw InvalidCastException outside any try block. A
		/// null argument passes the cast, and SetValue then returns false.
		/// </summary>
		bool CalibrationFourDTableData_Dispatch.SetValue(Object dispatch_cube4)
		{ 
			CalibrationCube4Data cube4 = (CalibrationCube4Data) dispatch_cube4;

			return this.SetValue(cube4);
		}

		bool CalibrationFourDTableData_Dispatch.SetXDistribution(Object dispatch_dis)
		{ 
			CalibrationDistributionData dis = (CalibrationDistributionData) dispatch_dis;

			return this.SetXDistribution(dis);
		}

		bool CalibrationFourDTableData_Dispatch.SetYDistribution(Object dispatch_dis)
		{ 
			CalibrationDistributionData dis = (CalibrationDistributionData) dispatch_dis;

			return this.SetYDistribution(dis);
		}

		bool CalibrationFourDTableData_Dispatch.SetZDistribution(Object dispatch_dis)
		{ 
			CalibrationDistributionData dis = (CalibrationDistributionData) dispatch_dis;

			return this.SetZDistribution(dis);
		}

		/// <summary>
		/// Same cast-then-forward pattern for the fourth-axis distribution.
		/// </summary>
		bool CalibrationFourDTableData_Dispatch.SetZ2Distribution(Object dispatch_dis)
		{
			CalibrationDistributionData dis = (CalibrationDistributionData)dispatch_dis;

			return this.SetZ2Distribution(dis);
		}
	}
}
