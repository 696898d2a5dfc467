/*
 * Declares the dispatch-only COM contract for a calibration distribution. It gets and sets single
 * values and index ranges in Phys and Impl form for Boolean, Double, Float, Integer and Long
 * types. It also reads and sets the size and carries the shared calibration address, bounds, kind
 * queries and tool error state. Values cross the boundary as VARIANTs, so one object-typed
 * signature per type and form carries whatever scalar or array the call supplies.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Common
{
	//----------------------------------------------------------------------

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationDistributionData_Dispatch
	{
		bool IsArray () ;
        bool IsDistribution();
        bool IsReadOnly();
        /// <summary>
        /// Object parameters marked MarshalAs(UnmanagedType.Struct) travel as VARIANTs, so this
        /// signature does not check the element type or array shape. Range setters take the value
        /// first and then startIndex and endIndex, while the range getters take only the two
        /// indices.
        /// </summary>
        bool SetBooleanImplValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex) ;
        bool SetBooleanPhysValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
        bool SetDoubleImplValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex) ;
        bool SetDoublePhysValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
        bool SetDoublePhysValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex) ;
        bool SetFloatImplValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex) ;
        bool SetFloatPhysValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
        bool SetFloatPhysValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex) ;
        /// <summary>
        /// Impl has a single untyped single-value pair, SetImplValue and GetImplValue, while Phys
        /// single values are split into one typed member per element type.
        /// </summary>
        bool SetImplValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
        bool SetIntegerImplValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex) ;
        bool SetIntegerPhysValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
        bool SetLongImplValuesRange ([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex) ;
        bool SetLongPhysValue ([MarshalAs(UnmanagedType.Struct)] object value_Renamed) ;
        /// <summary>
        /// The size here is a single int; the matrix interface has separate X and Y sizes instead.
        /// </summary>
        bool SetSize (int size) ;
        /// <summary>
        /// Return values marshaled as UnmanagedType.Struct reach COM callers as VARIANTs, which can
        /// hold a scalar or a SAFEARRAY, so the caller unpacks whichever the getter puts in.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetBooleanImplValuesRange (int startIndex, int endIndex) ;
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetBooleanPhysValue () ;
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetDoubleImplValuesRange (int startIndex, int endIndex) ;
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetDoublePhysValue () ;
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetDoublePhysValuesRange (int startIndex, int endIndex) ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatImplValuesRange (int startIndex, int endIndex) ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatPhysValue () ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatPhysValuesRange (int startIndex, int endIndex) ;
		/// <summary>
		/// GetImplType and GetPhysType return strings, which COM receives as BSTRs, so callers
		/// compare text rather than an enumeration.
		/// </summary>
		string GetImplType () ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetImplValue () ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetIntegerImplValuesRange (int startIndex, int endIndex) ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetIntegerPhysValue () ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetLongImplValuesRange (int startIndex, int endIndex) ;
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetLongPhysValue () ;
		int GetMaxSize () ;
		string GetPhysType () ;
        int GetSize();
        /// <summary>
        /// IsWriteProtected is declared apart from IsReadOnly further up; nothing in the signatures
        /// links the two.
        /// </summary>
        bool IsWriteProtected();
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
		bool IsCurveAxis();
		bool IsCurveAxisOneDTable();
		bool IsCurveAxisTwoDTable();
		bool IsExperimentDataItem();
		bool IsMatrix();
        bool IsCube3();
        bool IsCube4();
		bool IsMeasureDataItem();
		bool IsOneDTable();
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
