namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Adds the second Z axis (Z2) on top of the three-dimensional table. Each member sends one
	/// named request to the remote tool and reads back a single typed result.
	/// </summary>
	public abstract class CalibrationAbstractFourDTableData : CalibrationAbstractThreeDTableData
	{
		public CalibrationAbstractFourDTableData( SmalltalkToolAPI existingHandle, de.dorsavel.types.Identifiable newHandle )
			: base( existingHandle, newHandle )
		{
			//empty
		}
	
		/// <summary>
		/// This method is returns the calibration impl parm 4 axis min increment
		/// 
		/// Returns: double; minInc
		/// </summary>
		public virtual double GetCalibrationImplZ2AxisMinIncrement()
		{
			// Failure handling depends on the return type. The double getters log and then throw
			// ErrorResultException, the string getter returns null, and the setter returns false.
			// The original exception reaches only the log, never the caller.
			try
			{
				// The selector must match the remote method name exactly. Z2 increment, source
				// label and reset requests use the "4Axis" form, while the weak bound getters use
				// "Z2Axis".
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "get4AxisImplMinIncrement" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationImplZ2AxisMinIncrement(): failed. -> APIError: " + e );
			}
			// This is reached only after the catch block has logged, because the try block always
			// returns on success.
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is used to get CalibrationImplZ2AxisWeakBoundMax
		/// 
		/// Returns: double; max value allowed for CalibrationImplZ2AxisWeakBoundMax
		/// </summary>
		public virtual double GetCalibrationImplZ2AxisWeakBoundMax()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getCalibrationImplZ2AxisWeakBoundMax" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationImplZ2AxisWeakBoundMax(): failed. -> APIError: " + e );
			}
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is returns the calibration impl parm 4 axis Week bound min
		/// 
		/// Returns: double; weekbound min
		/// </summary>
		public virtual double GetCalibrationImplZ2AxisWeakBoundMin()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getCalibrationImplZ2AxisWeakBoundMin" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationImplZ2AxisWeakBoundMin(): failed. -> APIError: " + e );
			}
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is returns the calibration parm 4 axis min increment
		/// 
		/// Returns: double; minInc
		/// </summary>
		public virtual double GetCalibrationZ2AxisMinIncrement()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "get4AxisMinIncrement" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationZ2AxisMinIncrement(): failed. -> APIError: " + e );
			}
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is returns the calibration parm 4 axis source label
		/// 
		/// The source label is place holder for conversion method name that is associated with the table type.
		/// The code name is provided from the API users
		/// 
		/// Returns: string; source label
		/// </summary>
		public virtual string GetCalibrationZ2AxisSourceLabel()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "get4AxisSourceLabel" );
				call(call1);
				
				return call1.ResultString;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationZAxisSourceLabel(): failed. -> APIError: " + e );
			}
			// A null here means the request or reading its result failed. The cause is only in the
			// log.
			return null;
		}
		
		/// <summary>
		/// This method is used to get CalibrationZ2AxisWeakBoundMax
		/// 
		/// Returns: double; max value allowed for CalibrationZ2AxisWeakBoundMax
		/// </summary>
		public virtual double GetCalibrationZ2AxisWeakBoundMax()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getCalibrationZ2AxisWeakBoundMax" );
				call(call1);
				
				return call1.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".GetCalibrationZ2AxisWeakBoundMax(): failed. -> APIError: " + e );
			}
			throw new de.dorsavel.cebra.socket.ErrorResultException();
		}
		
		/// <summary>
		/// This method is returns the calibration parm 4 axis Weak Bound Min
		/// 
		/// Returns: double; weekbound min
		/// </summary>
		public virtual double GetCalibrationZ2AxisWeakBoundMin()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "getCalibrationZ2AxisWeakBoundMin" );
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
		/// This method is used to set the Calibration parm 4 axis Weak Bound to Hard Bound.
		/// 
		/// Returns: boolean; tell if operation has been sucessful
		/// </summary>
		public virtual bool SetZ2AxisWeakBoundtoHardBound()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call1 = createInstanceMethodCall( "set4AxisWeakBoundtoHardBound" );
				call(call1);
				
				return call1.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry( GetType().FullName + ".SetZ2AxisWeakBoundtoHardBound(): failed. -> APIError: " + e );
			}
			// False covers both a failed request and a reset that the tool itself reported as
			// unsuccessful.
			return false;
		}
	}
}
