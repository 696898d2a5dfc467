using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.toolAPI;

namespace de.dorsavel.cebra.toolAPI.Common
{
    	    
    /// <summary> A two-dimensional table calibration data item with its values and the distributions of both axes. </summary>
    [Guid("6D5CF2DF-1F48-4E0A-846A-795FE1AF21D4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("Inca.CalibrationTwoDTableData")]
		 public class CalibrationTwoDTableData : CalibrationAbstractTwoDTableData, CalibrationTwoDTableData_Dispatch
    {
        
        public CalibrationTwoDTableData(Experiment e, de.dorsavel.types.Identifiable h) : base(e, h)
        {
        }

        public CalibrationTwoDTableData(ExperimentElement el, de.dorsavel.types.Identifiable h) : base(el, h)
        {
        }

        public CalibrationTwoDTableData(SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle) : base(existingHandle, newHandle)
        {
        }

        /// <summary>
	/// Returns a copy of the array of values as an array of double.
	/// The values are independent from the data which might be handled through the actual maximum quantifier.
	/// </summary>
	/// <returns> copy of the array of values as a two-dimensional array of double</returns>
	public virtual CalibrationMatrixData GetValue()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getValue");
			call(mc);
			// Wraps the returned remote object with this table as owner. The data lives on the
			// remote side.
			return new CalibrationMatrixData(this, mc.ResultRemoteObject);
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".GetValue(): failed -> APIError: " + ex);
		}
		// Failure is reported as null rather than an exception, so COM clients receive Nothing.
		return null;
	}
	
	 /// <summary>
	 ///      * Returns the distribution of the X-axis as a calibration data item.     * @return Distribution for the X-axis     
	 /// </summary>
	 /// <returns>  distribution for the X-axis     
	 /// </returns>
	public virtual CalibrationDistributionData GetXDistribution()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getXDistribution");
			call(mc);
			// The "x" tag tells the wrapper which axis it belongs to. GetYDistribution passes "y".
			return new CalibrationDistributionData(this, "x", mc.ResultRemoteObject);
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".GetXDistribution(): failed -> APIError: " + ex);
		}
		return null;
	}
	
	 /// <summary>
	 ///      * Returns the distribution of the Y-axis as a calibration data item.     * @return Distribution for the Y-axis     
	 /// </summary>
	 /// <returns>  distribution for the Y-axis     
	 /// </returns>
	public virtual CalibrationDistributionData GetYDistribution()
	{
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("getYDistribution");
			call(mc);
			return new CalibrationDistributionData(this, "y", mc.ResultRemoteObject);
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".GetYDistribution(): failed -> APIError: " + ex);
		}
		return null;
	}
	
	 /// <summary>
	 ///      * Returns whether or not this calibration data item is a two-dimensional table.     
	 /// </summary>
	 /// <returns>  whether or not this calibration data item is a two-dimensional table     
	 /// </returns>
	 public override bool IsTwoDTable() {
	     return true;
	 }
	
	/// <summary>
	 ///      * Sets the table values. Size and type of the matrix must match the settings     
	 /// of this table. 
	 /// 
	 /// </summary>
	 /// <param name="matrix"> values     
	 /// </param>
	 /// <returns>  whether or not the operation was successful  
	 /// </returns>
	public virtual bool SetValue(CalibrationMatrixData matrix)
	{
		// Rejects a missing or handle-less matrix before any remote call. This log entry carries
		// no exception detail.
		if (matrix == null || matrix.nullHandle())
		{
			logEntry(this.GetType().FullName + ".SetValue() failed");
			return false;
		}
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("setValue:");
			mc.appendParameter(matrix);
			call(mc);
			// Returns true once the call and the read of its result complete without exception.
			// The content of the result does not affect the return value.
			de.dorsavel.types.Identifiable datum = mc.ResultRemoteObject;
			return true;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".SetValue(): failed -> APIError: " + ex);
		}
		return false;
	}
	
	/// <summary>
	 ///      * Sets the distribution for the X-axis. Sizes and types must match the settings 
	 ///      * of this table. 
	 ///      * 
	 /// </summary>
	 /// <param name="dis"> X-distribution     
	 /// </param>
	 /// <returns>  whether or not the operation was successful  
	 /// </returns>
	public virtual bool SetXDistribution(CalibrationDistributionData dis)
	{
		// Same pre-check as SetValue, so no remote call is made with a null handle.
		if (dis == null || dis.nullHandle())
		{
			logEntry(this.GetType().FullName + ".SetXDistribution() failed");
			return false;
		}
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("setXDistribution:");
			mc.appendParameter(dis);
			call(mc);
			de.dorsavel.types.Identifiable datum = mc.ResultRemoteObject;
			return true;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".SetXDistribution(): failed -> APIError: " + ex);
		}
		return false;
	}
	
	/// <summary>
	 ///      * Sets the distribution for the Y-axis. Sizes and types must match the settings 
	 ///      * of this table. 
	 ///      * 
	 /// </summary>
	 /// <param name="dis"> Y-distribution     
	 /// </param>
	 /// <returns>  whether or not the operation was successful  
	 /// </returns>
	public virtual bool SetYDistribution(CalibrationDistributionData dis)
	{
		if (dis == null || dis.nullHandle())
		{
			logEntry(this.GetType().FullName + ".SetYDistribution() failed");
			return false;
		}
		try
		{
			de.dorsavel.cebra.socket.MethodCall mc = createInstanceMethodCall("setYDistribution:");
			mc.appendParameter(dis);
			call(mc);
			de.dorsavel.types.Identifiable datum = mc.ResultRemoteObject;
			return true;
		}
		catch (Exception ex)
		{
			logEntry(this.GetType().FullName + ".SetYDistribution(): failed -> APIError: " + ex);
		}
		return false;
	}

    #region Rest_of_Class
	/// <summary>
	/// May return null when the typed GetValue failed.
	/// </summary>
	Object CalibrationTwoDTableData_Dispatch.GetValue()
	{
		return GetValue();
	}

	Object CalibrationTwoDTableData_Dispatch.GetXDistribution()
	{
		return GetXDistribution();
	}

	 Object CalibrationTwoDTableData_Dispatch.GetYDistribution()
	{
		return GetYDistribution();
	}

	 bool CalibrationTwoDTableData_Dispatch.SetValue(Object dispatch_matrix)
	{
		// The cast sits outside any try, so a non-matrix argument throws InvalidCastException to
		// the COM caller instead of returning false. A null argument passes the cast and yields
		// false.
		CalibrationMatrixData matrix = (CalibrationMatrixData) dispatch_matrix;
		return SetValue(matrix);
	}

	 bool CalibrationTwoDTableData_Dispatch.SetXDistribution(Object dispatch_dis)
	{
		// Same cast rule as SetValue: a wrong object type throws, while null returns false.
		CalibrationDistributionData dis = (CalibrationDistributionData) dispatch_dis;
		return SetXDistribution(dis);
	}

	 bool CalibrationTwoDTableData_Dispatch.SetYDistribution(Object dispatch_dis)
	{
		CalibrationDistributionData dis = (CalibrationDistributionData) dispatch_dis;
		return SetYDistribution(dis);
	}
#endregion
    }
}
