namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Adds Z axis queries on top of the two-dimensional table. Each call is one remote request
	/// with no caching, so repeated reads go back to the tool every time.
	/// </summary>
	public abstract class CalibrationAbstractThreeDTableData : CalibrationAbstractTwoDTableData
	{
		public CalibrationAbstractThreeDTableData( SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle )
			: base( existingHandle, newHandle )
		{
			//empty
		}
	
		/// <summary>
		/// This method is used to get CalibrationImplZAxisMinIncrement
		/// 
		/// Returns: double; min value allowed for CalibrationImplZAxisMinIncrement
		/// </summary>
		public virtual double GetCalibrationImplZAxisMinIncrement()
		{
			// Any exception from building the call, sending it or reading the result ends up here.
			// The log uses the runtime type's full name, so a subclass instance is logged under
			// the subclass name.
			try
			{
				// The selector strings are what the tool actually runs. Renaming the C# method
				// changes nothing remotely, but changing the string breaks the call.
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getZAxisImplMinIncrement" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationImplZAxisMinIncrement(): failed. -> APIError: " + e );
			}
			// The thrown exception carries neither the message nor the cause. Callers must look in
			// the log to see why the request failed.
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is used to get CalibrationImplZAxisWeakBoundMax
		/// 
		/// Returns: double; max value allowed for CalibrationImplZAxisWeakBoundMax
		/// </summary>
		public virtual double GetCalibrationImplZAxisWeakBoundMax()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getCalibrationImplZAxisWeakBoundMax" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationImplZAxisWeakBoundMax(): failed. -> APIError: " + e );
			}
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is used to get CalibrationImplZAxisWeakBoundMin
		/// 
		/// Returns: double; min value allowed for CalibrationImplZAxisWeakBoundMin
		/// </summary>
		public virtual double GetCalibrationImplZAxisWeakBoundMin()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getCalibrationImplZAxisWeakBoundMin" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationImplZAxisWeakBoundMin(): failed. -> APIError: " + e );
			}
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is used to get the calibration z axis minimum increment.
		/// 
		/// Returns: double; minimum z-axis minimum increment allowed
		/// </summary>
		public virtual double GetCalibrationZAxisMinIncrement()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getZAxisMinIncrement" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationZAxisMinIncrement(): failed. -> APIError: " + e );
			}
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is used to get the calibration parm z axis source label
		/// 
		/// The source label is place holder for conversion method name that is associated with the table type.
		/// The code name is provided from the API users
		/// 
		/// Returns: string; source label
		/// </summary>
		public virtual string GetCalibrationZAxisSourceLabel()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getZAxisSourceLabel" );
				call(call1);
				
				return call1.ResultString;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationZAxisSourceLabel(): failed. -> APIError: " + e );
			}
			// Unlike the double getters, a failed label request does not throw. Callers have to
			// check for null.
			return null;
		}
		
		/// <summary>
		/// This method is used to get CalibrationZAxisWeakBoundMax
		/// 
		/// Returns: double; max value allowed for CalibrationZAxisWeakBoundMax
		/// </summary>
		public virtual double GetCalibrationZAxisWeakBoundMax()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getCalibrationZAxisWeakBoundMax" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationZAxisWeakBoundMax(): failed. -> APIError: " + e );
			}
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is used to get CalibrationZAxisWeakBoundMin
		/// 
		/// Returns: double; min value allowed for CalibrationZAxisWeakBoundMin
		/// </summary>
		public virtual double GetCalibrationZAxisWeakBoundMin()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getCalibrationZAxisWeakBoundMin" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationZAxisWeakBoundMin(): failed. -> APIError: " + e );
			}
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is used to set CalibrationZAxisWeakBoundtoHardBound
		/// 
		/// Returns: boolean; tell if operation has been sucessful
		/// </summary>
		public virtual bool SetZAxisWeakBoundtoHardBound()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "setZAxisWeakBoundtoHardBound" );
				call(call1);
				
				return call1.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".SetZAxisWeakBoundtoHardBound(): failed. -> APIError: " + e );
			}
			// False means either the request failed or the tool reported the reset as
			// unsuccessful. The log tells which.
			return false;
		}
	}
}
