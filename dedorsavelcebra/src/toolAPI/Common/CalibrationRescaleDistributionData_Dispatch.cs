/*
 * Declares the late-bound COM surface for a writable distribution that also carries scales. It has
 * the read members of the read-only distribution interface, plus a matching setter for each typed
 * value reader, SetSize, and get/set pairs for physical scales in Double, Float, Integer and Long.
 * Every setter returns a bool, and every value or scale crosses the boundary as a VARIANT. Type,
 * size and bound queries sit beside the setters, so a caller can check a target before writing.
 */
using System.Runtime.InteropServices;
namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Dispatch-only and COM-visible; since no DispId attributes are given, the interop layer
	/// assigns the IDs clients see.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
	public interface CalibrationRescaleDistributionData_Dispatch
	{
		
		/// <summary>
		/// The scale getters return VARIANTs. There is no Boolean scale form, unlike the value
		/// accessors further down.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDoublePhysScales();
		
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatPhysScales();
		
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetIntegerPhysScales();
		
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetLongPhysScales();
		
		bool IsRescaleDistribution();
		
		/// <summary>
		/// Each scale setter takes its value as a VARIANT through UnmanagedType.Struct and reports
		/// the outcome as a bool.
		/// </summary>
		bool SetDoublePhysScales([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
		
		bool SetFloatPhysScales([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
		
		bool SetIntegerPhysScales([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
		
		bool SetLongPhysScales([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
		
		bool IsArray();
		
		bool IsDistribution();
		
		bool IsReadOnly();
		
		/// <summary>
		/// In the range setters the value comes first, then startIndex and endIndex. Late-bound
		/// callers usually pass arguments by position, so reordering these parameters would change
		/// what existing callers send.
		/// </summary>
		bool SetBooleanImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
		
		bool SetBooleanPhysValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
		
		/// <summary>
		/// The setters mirror the getters exactly: Impl ranges for all five types, Phys ranges only
		/// for Double and Float, Phys single values for all five, and one untyped SetImplValue.
		/// </summary>
		bool SetDoubleImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
		
		bool SetDoublePhysValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
		
		bool SetDoublePhysValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
		
		bool SetFloatImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
		
		bool SetFloatPhysValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
		
		bool SetFloatPhysValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
		
		/// <summary>
		/// SetImplValue is the only single-value Impl setter; the typed single-value setters are
		/// all Phys.
		/// </summary>
		bool SetImplValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
		
		bool SetIntegerImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
		
		bool SetIntegerPhysValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
		
		bool SetLongImplValuesRange([MarshalAs(UnmanagedType.Struct)] object value_Renamed, int startIndex, int endIndex);
		
		bool SetLongPhysValue([MarshalAs(UnmanagedType.Struct)] object value_Renamed);
		
		/// <summary>
		/// SetSize takes a plain int; this interface does not say how it relates to GetMaxSize.
		/// </summary>
		bool SetSize(int size);
		
		/// <summary>
		/// The read members from here on match the read-only distribution interface, so code that
		/// only reads works against either one.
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
		
		/// <summary>
		/// GetMaxSize, GetPhysType and GetSize come back unchanged from the read-only form, so a
		/// caller can size a range write before calling a range setter.
		/// </summary>
		int GetMaxSize();
		
		string GetPhysType();
		
		int GetSize();
		
		/// <summary>
		/// IsWriteProtected sits beside IsReadOnly, which is declared further up.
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
		/// Equals and GetHashCode are included so late-bound clients can call them by name through
		/// the dispatch interface.
		/// </summary>
		bool Equals(object hndl);
		
		int GetHashCode();
	}
}
