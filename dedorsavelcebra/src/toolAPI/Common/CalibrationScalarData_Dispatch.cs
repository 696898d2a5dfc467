/*
 * Declares the late-bound COM surface of a single calibration value. It uses plain bool, string,
 * double and int parameters instead of VARIANTs, so each typed getter and setter states its COM
 * type directly. The value can be read in Boolean, Char, Double, Float, Integer and Long forms, in
 * Impl and Phys variants, with type-name strings to pick the right one. The bound, address,
 * type-test and error members match those of the other calibration dispatch interfaces in this
 * namespace.
 */
using System.Runtime.InteropServices;
namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Dispatch-only and COM-visible; default COM marshalling applies, so bool travels as
	/// VARIANT_BOOL and string as BSTR.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
	public interface CalibrationScalarData_Dispatch
	{
		
		/// <summary>
		/// The Boolean getters return a plain bool rather than a VARIANT, unlike the array-based
		/// interfaces.
		/// </summary>
		bool GetBooleanImplValue();
		
		bool GetBooleanPhysValue();
		
		/// <summary>
		/// Char values travel as a string, not a single character type, on both the getter and
		/// SetCharPhysValue.
		/// </summary>
		string GetCharPhysValue();
		
		double GetDoubleImplValue();
		
		double GetDoublePhysValue();
		
		/// <summary>
		/// The Float accessors use double, the same type as the Double accessors, so the interface
		/// itself does no narrowing.
		/// </summary>
		double GetFloatImplValue();
		
		double GetFloatPhysValue();
		
		string GetImplType();
		
		/// <summary>
		/// GetImplValue and SetImplValue use double whatever GetImplType reports.
		/// </summary>
		double GetImplValue();
		
		int GetIntegerImplValue();
		
		int GetIntegerPhysValue();
		
		/// <summary>
		/// The Long accessors use int, the same 32-bit type as the Integer accessors, so no value
		/// wider than 32 bits can pass through them.
		/// </summary>
		int GetLongImplValue();
		
		int GetLongPhysValue();
		
		string GetPhysType();
		
		bool IsScalar();
		
		bool IsWriteProtected();
		
		/// <summary>
		/// Each setter returns a bool. Double and Float Impl values have typed getters but no typed
		/// setter; SetImplValue is the only Impl setter that takes a double.
		/// </summary>
		bool SetBooleanImplValue(bool value_Renamed);
		
		bool SetBooleanPhysValue(bool value_Renamed);
		
		bool SetCharPhysValue(string value_Renamed);
		
		bool SetDoublePhysValue(double value_Renamed);
		
		bool SetFloatPhysValue(double value_Renamed);
		
		bool SetImplValue(double value_Renamed);
		
		bool SetIntegerImplValue(int value_Renamed);
		
		bool SetIntegerPhysValue(int value_Renamed);
		
		bool SetLongImplValue(int value_Renamed);
		
		bool SetLongPhysValue(int value_Renamed);
		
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
		
		bool IsMatrix();
		
		bool IsCube3();
		
		bool IsCube4();
		
		bool IsMeasureDataItem();
		
		bool IsOneDTable();
		
		bool IsReadOnly();
		
		bool IsRescaleDistribution();
		
		bool IsRescaleOneDTable();
		
		bool IsRescaleTwoDTable();
		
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
		/// Equals and GetHashCode are listed so the object members are callable by name through the
		/// dispatch interface.
		/// </summary>
		bool Equals(object hndl);
		
		int GetHashCode();
	}
}
