/*
 * Serves as the base proxy for calibration data elements. It adds a static factory that picks the
 * concrete calibration subclass for a remote handle, plus getters for the element's address and
 * its calibration bounds and increments. Each getter sends a named remote message through
 * createInstanceMethodCall and call, then reads the typed result from that call object. The
 * value-type and string getters cannot report failure with null, so they log the exception and
 * throw ErrorResultException. SetWeakBoundtoHardBound returns false on failure, and factory
 * returns null.
 */
namespace de.dorsavel.cebra.toolAPI.Common
{
	using System;
	using de.dorsavel.cebra.socket;
	using ComSupport = Dorsavel.Base.ComSupport;
    using System.Runtime.InteropServices;
	using de.dorsavel.types;
    
    [ComVisible(true)]
	[Guid("DE6940D6-6203-4798-9AAC-9153845D137A")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Inca.CalibrationDataItem")]
    public class CalibrationDataItem: ExperimentDataItem, CalibrationDataItem_Dispatch
	{
		// ========================================================================
		// INSTANCE CREATION
		// ========================================================================

		public CalibrationDataItem(Experiment e, Identifiable h) : base(e, h)
		{
		}

		public CalibrationDataItem(ExperimentDataItem di, Identifiable h) : base(di, h)
		{
		}
		
		public CalibrationDataItem(ExperimentElement el, Identifiable h) : base(el, h)
		{
		}
		
		public CalibrationDataItem(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}

        // ========================================================================
		// INSTANCE CREATION COM
		// ========================================================================
		
		// Factory method.
		public static new ExperimentDataItem factory(SmalltalkToolAPI sender, Identifiable handle) {
	
		    // Only a handle that answers true to the CalibrationDataElement test is examined
		    // further. A handle that fails that test, or matches none of the subtype tests, ends
		    // at the null return.
		    try
		    {
				// The subtype tests form an else-if chain, so the first match wins. For example, a
				// handle answering true to both DistributionDataElement and
				// RescaledDistributionDataElement becomes a CalibrationDistributionData. A new,
				// more specific kind must therefore be tested before any kind it also matches.
				if( sender.performIsMethod(handle,"CalibrationDataElement") )
				{   if( sender.performIsMethod(handle,"ScalarDataElement") )
					{	return new CalibrationScalarData(sender, handle); }
					else if( sender.performIsMethod(handle,"ArrayDataElement") )
					{	return new CalibrationArrayData(sender, handle); }
					else if( sender.performIsMethod(handle,"DistributionDataElement") )
					{	return new CalibrationDistributionData(sender, handle);}
					else if( sender.performIsMethod(handle,"RescaledDistributionDataElement") )
					{ return new CalibrationRescaleDistributionData(sender, handle);}
					else if( sender.performIsMethod(handle,"OneDTableDataElement") )
					{ return new CalibrationOneDTableData(sender, handle);}
					else if( sender.performIsMethod(handle,"RescaledOneDTableDataElement") )
					{    return new CalibrationRescaleOneDTableData(sender, handle);    }
					else if( sender.performIsMethod(handle,"TwoDTableDataElement") )
					{  return new CalibrationTwoDTableData(sender, handle);  }
					else if( sender.performIsMethod(handle,"RescaledTwoDTableDataElement") )
					{    return new CalibrationRescaleTwoDTableData(sender, handle);    }
					else if( sender.performIsMethod(handle,"MatrixDataElement") )
					{    return new CalibrationMatrixData(sender, handle);    }
					else if( sender.performIsMethod(handle,"Cube3DataElement") )
					{    return new CalibrationCube3Data(sender, handle);    }
					else if( sender.performIsMethod(handle,"Cube4DataElement") )
					{    return new CalibrationCube4Data(sender, handle);    }
					else if( sender.performIsMethod(handle,"ThreeDTableDataElement") )
					{	return new CalibrationThreeDTableData(sender, handle);}
					else if( sender.performIsMethod(handle,"FourDTableDataElement") )
					{	return new CalibrationFourDTableData(sender, handle);}
					else if( sender.performIsMethod(handle,"CurveAxisOneDTableDataElement") )
					{	return new CalibrationCurveAxisOneDTableData(sender, handle);}
					else if( sender.performIsMethod(handle,"CurveAxisTwoDTableDataElement") )
					{    return new CalibrationCurveAxisTwoDTableData(sender, handle);    }
					else if( sender.performIsMethod(handle,"CurveAxisDataElement") )
					{	return new CalibrationCurveAxisData(sender, handle);	}
				}
		    }
		    catch( Exception e )
		    {
				// Because factory is static, the failure is logged through the sender rather than
				// through this object. The method then returns null, the same result as an
				// unrecognised handle.
				sender.logEntry( "CalibrationDataItem.factory(" + sender.GetType().FullName + ", " + handle.GetType().FullName + "): failed -> APIError: " + e);
		    }
		    return null;
		}
		
		// ========================================================================
		// PUBLIC METHODS
		// ========================================================================

		public virtual int GetAddress()
		{
		    try
		    {
				// Each getter creates its own call object, so the result read afterwards always
				// belongs to this request.
				InstanceMethodCall mc = createInstanceMethodCall("getAddress");
				call(mc);
		        return mc.ResultInteger;
		    }
		    catch( Exception e )
		    {
				// After logging, control leaves the catch and reaches the throw below, so a failed
				// read never comes back as a silent zero.
				logEntry( GetType().FullName + ".GetAddress(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		public virtual string GetAddressAsHexString()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getAddressAsHexString");
				call(mc);
				// The string is returned exactly as the remote side formats it; no parsing or
				// padding happens here.
				return mc.ResultString;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetAddressAsHexString(): failed. -> APIError: " + e);
		    }
			// Even though a string could carry null, this getter also throws after a failure, so
			// callers must catch ErrorResultException rather than check for null.
			throw new ErrorResultException();
		}
		
		public virtual double GetCalibrationHardBoundMax()
		{
		    try
		    {
				// Ten double getters follow this same pattern and differ only in their selector
				// string: plain and Impl variants of the hard bounds, weak bounds and minimum
				// increment.
				InstanceMethodCall mc = createInstanceMethodCall("getCalibrationHardBoundMax");
				call(mc);
				// ResultDouble reads the numeric reply of this call object. The value is passed
				// through unchanged, with no unit or range conversion here.
				return mc.ResultDouble;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalibrationHardBoundMax(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		public virtual double GetCalibrationHardBoundMin()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getCalibrationHardBoundMin");
				call(mc);
				return mc.ResultDouble;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalibrationHardBoundMin(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		public virtual double GetCalibrationImplHardBoundMax()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getCalibrationImplHardBoundMax");
				call(mc);
				return mc.ResultDouble;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalibrationImplHardBoundMax(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		public virtual double GetCalibrationImplHardBoundMin()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getCalibrationImplHardBoundMin");
				call(mc);
				return mc.ResultDouble;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalibrationImplHardBoundMin(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		public virtual double GetCalibrationImplMinIncrement()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getCalibrationImplMinIncrement");
				call(mc);
				return mc.ResultDouble;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalibrationImplMinIncrement(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		public virtual double GetCalibrationImplWeakBoundMax()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getCalibrationImplWeakBoundMax");
				call(mc);
				return mc.ResultDouble;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalibrationImplWeakBoundMax(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		public virtual double GetCalibrationImplWeakBoundMin()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getCalibrationImplWeakBoundMin");
				call(mc);
				return mc.ResultDouble;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalibrationImplWeakBoundMin(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		public virtual double GetCalibrationMinIncrement()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getCalibrationMinIncrement");
				call(mc);
				return mc.ResultDouble;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalibrationMinIncrement(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		public virtual double GetCalibrationWeakBoundMax()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getCalibrationWeakBoundMax");
				call(mc);
				return mc.ResultDouble;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalibrationWeakBoundMax(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		public virtual double GetCalibrationWeakBoundMin()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("getCalibrationWeakBoundMin");
				call(mc);
				return mc.ResultDouble;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".GetCalibrationWeakBoundMin(): failed. -> APIError: " + e);
		    }
			// throw new exception when return type is not reference type
			throw new ErrorResultException();
		}
		
		
		
		/// <summary>
		/// CalibrationDistributionData.setVal checks this before it casts its owning item to
		/// CalibrationDataItem.
		/// </summary>
		public override bool IsCalibrationDataItem()
		{
		    return true;
		}

		
		public virtual bool SetWeakBoundtoHardBound()
		{
		    try
		    {
				InstanceMethodCall mc = createInstanceMethodCall("setWeakBoundtoHardBound");
				call(mc);
		        // The remote boolean is returned as is. A false result therefore cannot tell a
		        // remote refusal apart from the logged exception below.
		        return mc.ResultBoolean;
		    }
		    catch( Exception e )
		    {
				logEntry( GetType().FullName + ".SetWeakBoundtoHardBound(): failed. -> APIError: " + e);
		    }
		    return false;
		}
	}
}
