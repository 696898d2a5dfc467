/*
 * Wraps a remote curve-axis two-dimensional calibration table so that .NET and COM clients can
 * read its value, its two curve axes and its calculated distributions, and can write the value.
 * Each public getter builds an InstanceMethodCall named after a remote selector, sends it through
 * call, and wraps the returned remote handle in a new proxy object created from this one. Failures
 * are logged and turned into null or false rather than rethrown, so callers must check the result.
 * The explicit dispatch members at the end expose the same operations to COM, returning plain
 * object.
 */
namespace de.dorsavel.cebra.toolAPI.Common
{
	using System;
	using de.dorsavel.cebra.socket;
	using ComSupport = Dorsavel.Base.ComSupport;
    using System.Runtime.InteropServices;
	using de.dorsavel.types;
    
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach these
    /// members only through the implemented dispatch interface.
    /// </summary>
    [ComVisible(true)]
	[Guid("6E8348E3-44DC-4B0D-806C-C89B51C0752B")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Inca.CalibrationCurveAxisTwoDTableData")]
    public class CalibrationCurveAxisTwoDTableData: CalibrationAbstractTwoDTableData, CalibrationCurveAxisTwoDTableData_Dispatch
	{
		// ========================================================================
		// INSTANCE CREATION
		// ========================================================================

		public CalibrationCurveAxisTwoDTableData(Experiment e, Identifiable h): base(e, h)
		{
		}

		public CalibrationCurveAxisTwoDTableData(ExperimentElement el, Identifiable h): base(el, h)
		{
		}

		public CalibrationCurveAxisTwoDTableData(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}
		
		// ========================================================================
		// PUBLIC METHODS
		// ========================================================================

		public virtual CalibrationReadOnlyDistributionData GetCalculatedXDistribution()
		{
		    try
		    {
				// The selector string is what the remote side receives, so renaming the C# method
				// does not change the remote message.
				InstanceMethodCall mc = createInstanceMethodCall("getCalculatedXDistribution");
				call(mc);
				// Each call constructs a new wrapper, so two calls return distinct .NET instances
				// even when they refer to the same remote object.
				return new CalibrationReadOnlyDistributionData(this, mc.ResultRemoteObject);
		    }
		    catch( Exception e )
		    {
				// Any exception, whether from the remote call or the wrapper constructor, is only
				// logged, and the method then falls through to return null.
				logEntry( GetType().FullName + ".GetCalculatedXDistribution(): failed -> APIError: " + e);
		    }
		    return null;
		}
		
		public virtual CalibrationReadOnlyDistributionData GetCalculatedYDistribution()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getCalculatedYDistribution");
				call(mc);
				return new CalibrationReadOnlyDistributionData(this, mc.ResultRemoteObject);
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalculatedYDistribution(): failed -> APIError: " + e);
		    }
		    return null;
		}
		
		public virtual CalibrationMatrixData GetValue()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getValue");
				call(mc);
				return new CalibrationMatrixData(this, mc.ResultRemoteObject);
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetValue(): failed -> APIError: " + e);
		    }
		    return null;
		}
		
		public virtual CalibrationCurveAxisData GetXCurveAxis()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getXCurveAxis");
				call(mc);
				// The cast makes overload resolution choose the CalibrationCurveAxisData
				// constructor that takes a SmalltalkToolAPI.
				return new CalibrationCurveAxisData((SmalltalkToolAPI) this, mc.ResultRemoteObject);
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetXCurveAxis(): failed -> APIError: " + e);
		    }
		    return null;
		}
		
		public virtual CalibrationCurveAxisData GetYCurveAxis()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getYCurveAxis");
				call(mc);
				return new CalibrationCurveAxisData((SmalltalkToolAPI) this, mc.ResultRemoteObject);
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetYCurveAxis(): failed -> APIError: " + e);
		    }
		    return null;
		}
		
		/// <summary>
		/// Lets code that holds a base-typed reference detect this table kind without attempting a
		/// cast.
		/// </summary>
		public override bool IsCurveAxisTwoDTable() {
            return true;
		}
		
		public virtual bool SetValue(CalibrationMatrixData matrix)
		{
		    // A null matrix or one with an empty handle is rejected locally, before any remote
		    // call, and is reported as false.
		    if (matrix == null || matrix.nullHandle())
		    {
				logEntry( GetType().FullName + ".SetValue() failed");
				return false;
		    }
	
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("setValue:");
				mc.appendParameter(matrix);
				call(mc);
				Identifiable newHandle = mc.ResultRemoteObject;
		        // Success only means the remote call returned without throwing. The result is read
		        // into newHandle but is not used in deciding the return value.
		        return true;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".SetValue(): failed -> APIError: " + e);
		    }
		    return false;
		}
		
		// ========================================================================
		// PUBLIC CONVERSION METHODS
		// ========================================================================
		
		object CalibrationCurveAxisTwoDTableData_Dispatch.GetCalculatedXDistribution()
		{
		    // The dispatch members hand the typed proxy back as object for late-bound COM clients.
		    // A failed getter yields null here as well.
		    return this.GetCalculatedXDistribution();
		}
		
		object CalibrationCurveAxisTwoDTableData_Dispatch.GetCalculatedYDistribution()
		{
		    return this.GetCalculatedYDistribution();
		}
		
		object CalibrationCurveAxisTwoDTableData_Dispatch.GetValue()
		{
		    return this.GetValue();
		}
		
		object CalibrationCurveAxisTwoDTableData_Dispatch.GetXCurveAxis()
		{
		    return this.GetXCurveAxis();
		}
		
		object CalibrationCurveAxisTwoDTableData_Dispatch.GetYCurveAxis()
		{
		    return this.GetYCurveAxis();
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if a COM client passes something that is not a
		/// CalibrationMatrixData. A null argument passes the cast and is then rejected by SetValue,
		/// which returns false.
		/// </summary>
		bool CalibrationCurveAxisTwoDTableData_Dispatch.SetValue( object dispatch_matrix )
		{
			// Unmarshalling Parameter: CalibrationMatrixData matrix
			CalibrationMatrixData matrix_con = (CalibrationMatrixData) dispatch_matrix;
		    return this.SetValue(matrix_con);
		}
	}
}
