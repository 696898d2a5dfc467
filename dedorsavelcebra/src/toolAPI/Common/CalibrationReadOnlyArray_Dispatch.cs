/*
 * Declares the late-bound COM surface for reading a calibration array. Element values come back as
 * Boolean, Double, Float, Integer or Long, either as a single value or over an index range, in
 * Impl and Phys forms. Size, maximum size and the two type-name strings sit beside the readers.
 * The bound, address, type-test and error members are the same as on the other calibration
 * interfaces here. SetWeakBoundtoHardBound is the only member with a Set name.
 */
using System.Runtime.InteropServices;
namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Dispatch-only and COM-visible, like the other interfaces in this namespace, so every call
	/// goes through IDispatch name lookup.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
	public interface CalibrationReadOnlyArray_Dispatch
	{
		
		/// <summary>
		/// UnmanagedType.Struct marshals the returned object as a VARIANT, so one signature can
		/// carry a boxed scalar or an array, which travels inside the VARIANT as a SAFEARRAY.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetBooleanImplValuesRange(int startIndex, int endIndex);
		
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetBooleanPhysValue();
		
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDoubleImplValuesRange(int startIndex, int endIndex);
		
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDoublePhysValue();
		
		/// <summary>
		/// Phys range reads exist only for Double and Float; Boolean, Integer and Long ranges are
		/// offered only in Impl form.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDoublePhysValuesRange(int startIndex, int endIndex);
		
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatImplValuesRange(int startIndex, int endIndex);
		
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatPhysValue();
		
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatPhysValuesRange(int startIndex, int endIndex);
		
		/// <summary>
		/// GetImplType and GetPhysType return type names as strings rather than an enumeration, so
		/// callers compare text to pick the matching typed getter.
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
		
		/// <summary>
		/// GetMaxSize and GetSize are separate queries, and nothing in the range signatures bounds
		/// startIndex or endIndex, so callers check indices against GetSize themselves.
		/// </summary>
		int GetMaxSize();
		
		string GetPhysType();
		
		int GetSize();
		
		bool IsArray();
		
		bool IsReadOnly();
		
		/// <summary>
		/// IsReadOnly and IsWriteProtected are separate flags; this interface sets no relation
		/// between them.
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
		
		bool Equals(object hndl);
		
		int GetHashCode();
	}
}
