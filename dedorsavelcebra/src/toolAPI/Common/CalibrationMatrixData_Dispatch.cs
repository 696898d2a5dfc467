/*
 * Declares the dispatch-only COM contract for a calibration matrix. It gets and sets single values
 * and index ranges in Phys and Impl form for Boolean, Double, Float, Integer and Long types. It
 * also reads and sets X and Y sizes and carries the shared calibration address, bound, kind and
 * tool error members. It follows the same member pattern as CalibrationDistributionData_Dispatch,
 * with each range index split into X and Y.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Common
{
	//----------------------------------------------------------------------

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationMatrixData_Dispatch
	{
		/// <summary>
		/// Range arguments come as startXIndex, startYIndex, endXIndex, endYIndex: both start
		/// coordinates first, then both end coordinates. A range from X 0, Y 0 to X 2, Y 1 is
		/// therefore passed as 0, 0, 2, 1, not as 0, 2, 0, 1.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetBooleanImplValuesRange (int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetBooleanPhysValue () ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDoubleImplValuesRange (int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDoublePhysValue () ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDoublePhysValuesRange (int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatImplValuesRange (int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatPhysValue () ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatPhysValuesRange (int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		/// <summary>
		/// As in the distribution interface, GetImplType and GetPhysType return type names as
		/// strings.
		/// </summary>
		string GetImplType() ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetImplValue () ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetIntegerImplValuesRange(int startXIndex, int startYIndex, int endXIndex, int endYIndex);
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetIntegerPhysValue () ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetLongImplValuesRange (int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetLongPhysValue () ;
		/// <summary>
		/// The size members come in separate X and Y pairs, unlike the single size of the
		/// distribution interface.
		/// </summary>
		int GetMaxXSize() ;
		int GetMaxYSize();
		string GetPhysType();
		int GetXSize();
        int GetYSize();
        bool IsMatrix();
		bool IsWriteProtected();
		/// <summary>
		/// Each range setter takes the VARIANT value first, then the same four indices in the same
		/// order as the range getters. An index tuple used with a getter can therefore be passed
		/// unchanged to the matching setter.
		/// </summary>
		bool SetBooleanImplValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		bool SetBooleanPhysValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
		bool SetDoubleImplValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		bool SetDoublePhysValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
		bool SetDoublePhysValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		bool SetFloatImplValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		bool SetFloatPhysValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
		bool SetFloatPhysValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		bool SetImplValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
		bool SetIntegerImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex);
		bool SetIntegerPhysValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
		bool SetLongImplValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startXIndex, int startYIndex, int endXIndex, int endYIndex) ;
		bool SetLongPhysValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
		/// <summary>
		/// SetXSize and SetYSize are separate calls, so changing both axes takes two calls, and
		/// this interface does not fix their order.
		/// </summary>
		bool SetXSize(int xSize);
  		bool SetYSize(int ySize);
		int GetAddress();
		string GetAddressAsHexString();
		double GetCalibrationHardBoundMax();
        double GetCalibrationHardBoundMin();
        double GetCalibrationImplHardBoundMax();
	    double GetCalibrationImplHardBoundMin();
	    double GetCalibrationImplMinIncrement();
	    double GetCalibrationImplWeakBoundMax();
	    double GetCalibrationImplWeakBoundMin();
	    double GetCalibrationMinIncrement();
	    double GetCalibrationWeakBoundMax();
	    double GetCalibrationWeakBoundMin();
		bool IsCalibrationDataItem();
		bool SetWeakBoundtoHardBound();
		bool IsArray();
		bool IsCurveAxis();
		bool IsCurveAxisOneDTable();
		bool IsCurveAxisTwoDTable();
		bool IsDistribution();
		bool IsExperimentDataItem();
		bool IsCube3();
        bool IsCube4();
		bool IsMeasureDataItem();
		bool IsOneDTable();
		bool IsReadOnly();
		bool IsRescaleDistribution();
		bool IsRescaleOneDTable();
		bool IsRescaleTwoDTable();
		bool IsScalar();
		bool IsTwoDTable();
        bool IsThreeDTable();
        bool IsFourDTable();
		string Label();
		int GetToolErrorCode();
		string GetToolErrorMessage();
		bool IsAbstractDevice();
		bool IsExperiment();
		bool IsExperimentDevice();
		bool IsExperimentElement();
		bool IsToolErrorAvailable();
		bool IsUserInterface();
		/// <summary>
		/// Equality and hashing are redeclared so they can be called by name through IDispatch.
		/// </summary>
		bool Equals(object hndl);
        int GetHashCode();
    }

	//----------------------------------------------------------------------
}
