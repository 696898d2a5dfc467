/*
 * Declares the dispatch-only COM contract for reading and writing a one-dimensional calibration
 * array. Members without indices exchange a single VARIANT, and the range members add a startIndex
 * and endIndex. Typed variants exist for boolean, integer, long, float and double in a mix of Phys
 * and Impl forms, and not every combination is declared. The contract also reports size, maximum
 * size, read-only and write-protection state, address, calibration bounds, kind tests, a label and
 * tool error state.
 */
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <remarks>
	/// OLE automation wrapper around <see cref="CalibrationArrayData"/>.
	/// </remarks>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationArrayData_Dispatch
	{
        bool IsReadOnly();
        /// <summary>
        /// value_Renamed arrives as a VARIANT that the runtime converts into a managed object, so
        /// its concrete type depends on what the client packed. startIndex and endIndex pick the
        /// slice written, using the same pair the matching range getter takes.
        /// </summary>
        bool SetBooleanImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
        bool SetBooleanPhysValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
        bool SetDoubleImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
        bool SetDoublePhysValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
        bool SetDoublePhysValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
        bool SetFloatImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
        bool SetFloatPhysValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
        bool SetFloatPhysValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
        bool SetImplValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
        bool SetIntegerImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
        bool SetIntegerPhysValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
        bool SetLongImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
        bool SetLongPhysValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
        /// <summary>
        /// SetSize, GetSize and GetMaxSize use plain ints, while every bool result crosses COM as a
        /// VARIANT_BOOL.
        /// </summary>
        bool SetSize(int size);

		/// <summary>
		/// UnmanagedType.Struct on an object return makes the runtime wrap the managed result in a
		/// VARIANT, which is how a script client receives whatever these getters return.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
        object GetBooleanImplValuesRange(int startIndex, int endIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetBooleanPhysValue();

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetDoubleImplValuesRange(int startIndex, int endIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDoublePhysValue();

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetDoublePhysValuesRange(int startIndex, int endIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetFloatImplValuesRange(int startIndex, int endIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatPhysValue();

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetFloatPhysValuesRange(int startIndex, int endIndex);
		/// <summary>
		/// GetImplType and GetPhysType report the Impl and Phys data types as strings, and a caller
		/// can read them before choosing among the typed Get and Set members.
		/// </summary>
		string GetImplType();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetImplValue();

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetIntegerImplValuesRange(int startIndex, int endIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetIntegerPhysValue();

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetLongImplValuesRange(int startIndex, int endIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetLongPhysValue();
		int GetMaxSize();
		string GetPhysType();

		int GetSize();
        bool IsArray();
        bool IsWriteProtected();
        int GetAddress();
        string GetAddressAsHexString();
        /// <summary>
        /// The bound getters come as Phys and Impl pairs covering hard and weak minimum and maximum
        /// plus a minimum increment, all returned as doubles whatever the element type.
        /// </summary>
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
        bool IsDistribution();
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
        /// Equals and GetHashCode are redeclared here so dispatch clients can reach them by name,
        /// and hndl crosses as a VARIANT-marshaled object.
        /// </summary>
        bool Equals(object hndl);
        int GetHashCode();
	}
}
