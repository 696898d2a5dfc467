/*
 * Wraps a remote calibration distribution, an array-like element that can also remember which axis
 * of an owning table it belongs to. The optional direction string, set only by one constructor,
 * tells setVal which of the owner's axis setters to call, so a changed distribution is written
 * back into its table. The explicit dispatch members convert COM arrays to typed .NET arrays with
 * Adapter.ToArray1Number before calling the inherited setters. They convert getter results back to
 * object with Adapter.ToObject.
 */
namespace de.dorsavel.cebra.toolAPI.Common
{
	using System;
	using de.dorsavel.cebra.socket;
	using ComSupport = Dorsavel.Base.ComSupport;
    using System.Runtime.InteropServices;
	using de.dorsavel.types;
    
    [ComVisible(true)]
	[Guid("57601895-A92F-4DD4-8687-093A83C9AC53")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Inca.CalibrationDistributionData")]
    public class CalibrationDistributionData: CalibrationArrayData, CalibrationDistributionData_Dispatch
	{
		/// <summary>
		/// Stays null unless the constructor that takes a direction is used. setVal compares it by
		/// reference against string literals and the constants below.
		/// </summary>
		protected internal string direction;
	
		/// <summary>
		/// These axis names are what a caller passes as direction. setVal compares against the
		/// literals "x", "y" and "z" and uses only Z2 through its constant.
		/// </summary>
		public  const string X = "x";
	
		public  const string Y = "y";
	
		public  const string Z = "z";
	
		public  const string Z2 = "z2";
	
		// ========================================================================
		// INSTANCE CREATION
		// ========================================================================

		public CalibrationDistributionData(Experiment e, Identifiable h) : base(e, h)
		{
		}

		public CalibrationDistributionData(ExperimentDataItem di, Identifiable h) : base(di, h)
		{
		}
        
		/// <summary>
		/// The owner and axis are fixed here. Pass X, Y, Z or Z2 so that the reference comparisons
		/// in setVal can match.
		/// </summary>
		public CalibrationDistributionData(ExperimentDataItem di, string d, Identifiable h) : base(di, h)
		{
			direction = d;
		}
		
		public CalibrationDistributionData(ExperimentElement el, Identifiable h) : base(el, h)
		{
		}
		
		public CalibrationDistributionData(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}
		
		// ========================================================================
		// PUBLIC METHODS
		// ========================================================================
		
		public override bool IsArray()
		{
		    // The class derives from CalibrationArrayData but answers false here, so type tests
		    // treat a distribution as distinct from a plain array.
		    return false;
		}
		
		public override bool IsDistribution()
		{
		    return true;
		}
		
		// ========================================================================
		// PROTECTED INSTANCE METHODS
		// ========================================================================

		protected internal override void setVal()
		{
		    // Nothing happens without an owning item that has a non-empty handle. A distribution
		    // created without an owner is never written back.
		    if (dataItem != null && (!dataItem.nullHandle()))
		    {
				// The table kinds are tested with separate ifs rather than else-if, so an owner
				// answering true to more than one kind would receive a call from each matching
				// branch.
				if( dataItem.IsCalibrationDataItem() && ((CalibrationDataItem) dataItem).IsOneDTable())
				{
				    ((CalibrationOneDTableData) dataItem).SetDistribution(this);
				}
				if( dataItem.IsCalibrationDataItem() && ((CalibrationDataItem) dataItem).IsTwoDTable())
				{
				    // This compares references, not contents. It matches only when direction holds
				    // the same interned string as the literal, such as the constant X or a literal
				    // "x" passed in; a string built at run time with the same characters does not
				    // match. In the two-dimensional case, every other direction, including null,
				    // goes to SetYDistribution.
				    if ((object) direction == (object) "x")
				    {
				        ((CalibrationTwoDTableData) dataItem).SetXDistribution(this);
				    }
				    else
				    {
				        ((CalibrationTwoDTableData) dataItem).SetYDistribution(this);
				    }
				}
				if( dataItem.IsCalibrationDataItem() && ((CalibrationDataItem) dataItem).IsThreeDTable())
				{
				    // For three-dimensional tables, a direction matching none of x, y or z makes
				    // no call at all.
				    if ((object) direction == (object) "x")
				    {
				        ((CalibrationThreeDTableData) dataItem).SetXDistribution(this);
				    }
				    if ((object) direction == (object) "y")
				    {
				        ((CalibrationThreeDTableData) dataItem).SetYDistribution(this);
				    }
				    if ((object) direction == (object) "z")
				    {
				        ((CalibrationThreeDTableData) dataItem).SetZDistribution(this);
				    }
				}
				// Four-dimensional tables add a fourth axis, z2.
				if( dataItem.IsCalibrationDataItem() && ((CalibrationDataItem) dataItem).IsFourDTable())
				{
				    if ((object) direction == (object) "x")
				    {
				        ((CalibrationFourDTableData) dataItem).SetXDistribution(this);
				    }
				    if ((object) direction == (object) "y")
				    {
				        ((CalibrationFourDTableData) dataItem).SetYDistribution(this);
				    }
				    if ((object) direction == (object) "z")
				    {
				        ((CalibrationFourDTableData) dataItem).SetZDistribution(this);
				    }
				    // Z2 is a compile-time constant, so it is the same interned string a caller
				    // gets by passing Z2 or the literal "z2".
				    if ((object) direction == (object) Z2)
				    {
				        ((CalibrationFourDTableData) dataItem).SetZ2Distribution(this);
				    }
				}
		    }
		}
		
		// ========================================================================
		// PUBLIC CONVERSION METHODS
		// ========================================================================

		bool CalibrationDistributionData_Dispatch.SetBooleanImplValuesRange( object value, int startIndex, int endIndex )
		{
			// Unmarshalling Parameter: bool[] value
			bool[] value_con = (bool[])Adapter.ToArray1Number<bool>(value);
		    // Adapter.ToArray1Number turns the COM argument into a one-dimensional array of the
		    // named element type. The cast only fixes the static type, and the range indices pass
		    // through unchanged.
		    return this.SetBooleanImplValuesRange(value_con, startIndex, endIndex);
		}
		
		bool CalibrationDistributionData_Dispatch.SetBooleanPhysValue( object value )
		{
			// Unmarshalling Parameter: bool[] value
			bool[] value_con = (bool[])Adapter.ToArray1Number<bool>(value);
		    return this.SetBooleanPhysValue(value_con);
		}
				
		bool CalibrationDistributionData_Dispatch.SetDoubleImplValuesRange( object value, int startIndex, int endIndex )
		{
			// Unmarshalling Parameter: double[] value
			double[] value_con = (double[])Adapter.ToArray1Number<double>(value);
		    return this.SetDoubleImplValuesRange(value_con, startIndex, endIndex);
		}
		
		bool CalibrationDistributionData_Dispatch.SetDoublePhysValue( object value )
		{
			// Unmarshalling Parameter: double[] value
			double[] value_con = (double[])Adapter.ToArray1Number<double>(value);
		    return this.SetDoublePhysValue(value_con);
		}
				
		bool CalibrationDistributionData_Dispatch.SetDoublePhysValuesRange( object value, int startIndex, int endIndex )
		{
			// Unmarshalling Parameter: double[] value
			double[] value_con = (double[])Adapter.ToArray1Number<double>(value);
		    return this.SetDoublePhysValuesRange(value_con, startIndex, endIndex);
		}
		
		bool CalibrationDistributionData_Dispatch.SetFloatImplValuesRange( object value, int startIndex, int endIndex )
		{
			// Unmarshalling Parameter: float[] value
			float[] value_con = (float[])Adapter.ToArray1Number<float>(value);
		    return this.SetFloatImplValuesRange(value_con, startIndex, endIndex);
		}
		
		bool CalibrationDistributionData_Dispatch.SetFloatPhysValue( object value )
		{
			// Unmarshalling Parameter: float[] value
			float[] value_con = (float[])Adapter.ToArray1Number<float>(value);
		    return this.SetFloatPhysValue(value_con);
		}
				
		bool CalibrationDistributionData_Dispatch.SetFloatPhysValuesRange( object value, int startIndex, int endIndex )
		{
			// Unmarshalling Parameter: float[] value
			float[] value_con = (float[])Adapter.ToArray1Number<float>(value);
		    return this.SetFloatPhysValuesRange(value_con, startIndex, endIndex);
		}
		
		bool CalibrationDistributionData_Dispatch.SetImplValue( object value )
		{
			// Unmarshalling Parameter: double[] value
			double[] value_con = (double[])Adapter.ToArray1Number<double>(value);
		    // The Impl value setter always takes doubles, whatever element type the remote data
		    // uses.
		    return this.SetImplValue(value_con);
		}
		
		bool CalibrationDistributionData_Dispatch.SetIntegerImplValuesRange( object value, int startIndex, int endIndex )
		{
			// Unmarshalling Parameter: int[] value
			int[] value_con = (int[])Adapter.ToArray1Number<int>(value);
		    return this.SetIntegerImplValuesRange(value_con, startIndex, endIndex);
		}
		
		bool CalibrationDistributionData_Dispatch.SetIntegerPhysValue( object value )
		{
			// Unmarshalling Parameter: int[] value
			int[] value_con = (int[])Adapter.ToArray1Number<int>(value);
		    return this.SetIntegerPhysValue(value_con);
		}
				
		bool CalibrationDistributionData_Dispatch.SetLongImplValuesRange( object value, int startIndex, int endIndex )
		{
			// Unmarshalling Parameter: long[] value
			long[] value_con = (long[])Adapter.ToArray1Number<long>(value);
		    return this.SetLongImplValuesRange(value_con, startIndex, endIndex);
		}
		
		bool CalibrationDistributionData_Dispatch.SetLongPhysValue( object value )
		{
			// Unmarshalling Parameter: long[] value
			long[] value_con = (long[])Adapter.ToArray1Number<long>(value);
		    return this.SetLongPhysValue(value_con);
		}
				
		object CalibrationDistributionData_Dispatch.GetBooleanImplValuesRange( int startIndex, int endIndex )
		{
		    // The getters work in the opposite direction: they wrap the typed array returned by
		    // the inherited method into an object that COM can receive.
		    return Adapter.ToObject<bool>(this.GetBooleanImplValuesRange(startIndex, endIndex));
		}
		
		object CalibrationDistributionData_Dispatch.GetBooleanPhysValue()
		{
		    return Adapter.ToObject<bool>(this.GetBooleanPhysValue());
		}
		
		object CalibrationDistributionData_Dispatch.GetDoubleImplValuesRange( int startIndex, int endIndex )
		{
		    return Adapter.ToObject<double>(this.GetDoubleImplValuesRange(startIndex, endIndex));
		}
		
		object CalibrationDistributionData_Dispatch.GetDoublePhysValue()
		{
		    return Adapter.ToObject<double>(this.GetDoublePhysValue());
		}
		
		object CalibrationDistributionData_Dispatch.GetDoublePhysValuesRange( int startIndex, int endIndex )
		{
		    return Adapter.ToObject<double>(this.GetDoublePhysValuesRange(startIndex, endIndex));
		}
		
		object CalibrationDistributionData_Dispatch.GetFloatImplValuesRange( int startIndex, int endIndex )
		{
		    return Adapter.ToObject<float>(this.GetFloatImplValuesRange(startIndex, endIndex));
		}
		
		object CalibrationDistributionData_Dispatch.GetFloatPhysValue()
		{
		    return Adapter.ToObject<float>(this.GetFloatPhysValue());
		}
		
		object CalibrationDistributionData_Dispatch.GetFloatPhysValuesRange( int startIndex, int endIndex )
		{
		    return Adapter.ToObject<float>(this.GetFloatPhysValuesRange(startIndex, endIndex));
		}
		
		object CalibrationDistributionData_Dispatch.GetImplValue()
		{
		    // The Impl value is returned to COM as a double array, matching SetImplValue.
		    return Adapter.ToObject<double>( this.GetImplValue());
		}
		
		object CalibrationDistributionData_Dispatch.GetIntegerImplValuesRange( int startIndex, int endIndex )
		{
		    return Adapter.ToObject<int>(this.GetIntegerImplValuesRange(startIndex, endIndex));
		}
		
		object CalibrationDistributionData_Dispatch.GetIntegerPhysValue()
		{
		    return Adapter.ToObject<int>(this.GetIntegerPhysValue());
		}
		
		object CalibrationDistributionData_Dispatch.GetLongImplValuesRange( int startIndex, int endIndex )
		{
		    return Adapter.ToObject<long>(this.GetLongImplValuesRange(startIndex, endIndex));
		}
		
		object CalibrationDistributionData_Dispatch.GetLongPhysValue()
		{
		    return Adapter.ToObject<long>(this.GetLongPhysValue());
		}
	}
}
