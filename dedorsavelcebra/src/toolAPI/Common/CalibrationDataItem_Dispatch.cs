/*
 * Declares the dispatch-only COM contract shared by calibration data items. It covers the address,
 * the unprefixed hard and weak bounds and minimum increment in plain and Impl form, a call that
 * sets the weak bound to the hard bound, kind queries and tool error state. The address and bound
 * members appear under the same names in every other calibration data interface shown here.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Common
{
	//----------------------------------------------------------------------

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationDataItem_Dispatch
	{
		/// <summary>
		/// The address is returned as a C# int, which COM receives as a signed 32-bit value; the
		/// string form is a separate call.
		/// </summary>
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
		/// <summary>
		/// By default COM interop marshals this bool result as a VARIANT_BOOL, as it does for each
		/// bool member here.
		/// </summary>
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

	//----------------------------------------------------------------------
}
