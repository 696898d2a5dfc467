/*
 * Declares the late-bound COM surface for reading distribution data. It has the same member names
 * and signatures as the read-only array interface in this namespace, with IsArray and
 * IsDistribution listed first. Because IDispatch binds by name, client code written against one of
 * these two interfaces can call the same members on the other. Values come back as VARIANTs,
 * either one at a time or over an index range, in Impl and Phys forms.
 */
using System.Runtime.InteropServices;
namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Dispatch-only and COM-visible; member order here does not affect callers that bind by name.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
	public interface CalibrationReadOnlyDistributionData_Dispatch
	{
		
		bool IsArray();
		
		bool IsDistribution();
		
		/// <summary>
		/// Range readers return a VARIANT. Boolean, Double, Float, Integer and Long exist in Impl
		/// form, while only Double and Float also have a Phys range form.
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
		/// startIndex and endIndex are plain ints with no bounds in the signature; this interface
		/// does not say whether endIndex is inclusive.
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
		/// The type-name strings let a caller decide which of the typed getters fits before
		/// reading.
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
		/// GetMaxSize and GetSize come back as separate ints, so a caller can tell the filled size
		/// from the maximum.
		/// </summary>
		int GetMaxSize();
		
		string GetPhysType();
		
		int GetSize();
		
		/// <summary>
		/// IsReadOnly and IsWriteProtected are declared here as in the array interface, and
		/// SetWeakBoundtoHardBound further down is the only member with a Set name.
		/// </summary>
		bool IsReadOnly();
		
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
		/// Equals and GetHashCode are listed so late-bound callers can reach the object members
		/// through this interface.
		/// </summary>
		bool Equals(object hndl);
		
		int GetHashCode();
	}
}
