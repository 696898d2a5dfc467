/*
 * Declares the dispatch-only COM contract for a curve axis OneDTable item. Callers fetch its
 * calculated distribution, its curve axis and its value as dispatch objects and can replace the
 * value. The same object also gives the X axis and unprefixed calibration bounds, kind queries and
 * tool error state, all reached by name at run time.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Common
{
	//----------------------------------------------------------------------

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationCurveAxisOneDTableData_Dispatch
	{
		/// <summary>
		/// IDispatch return marshaling lets a late-bound caller take the calculated distribution
		/// and call members on it directly; the two getters after it are marshaled the same way.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetCalculatedDistribution();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetCurveAxis();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValue();
		bool IsCurveAxisOneDTable();
		/// <summary>
		/// Unlike the getters, this parameter has no MarshalAs attribute, so default object
		/// marshaling applies and the argument arrives as a VARIANT.
		/// </summary>
		bool SetValue(object dispatch_array);
		double GetCalibrationImplXAxisMinIncrement();
        double GetCalibrationImplXAxisWeakBoundMax();
        double GetCalibrationImplXAxisWeakBoundMin();
		double GetCalibrationXAxisMinIncrement();
		string GetCalibrationXAxisSourceLabel();
        double GetCalibrationXAxisWeakBoundMax();
        double GetCalibrationXAxisWeakBoundMin();
		/// <summary>
		/// These X axis member names match the ones in CalibrationCurveAxisData_Dispatch.
		/// Late-bound callers look members up by name, so renaming one in only one interface makes
		/// the two differ for scripts.
		/// </summary>
		bool SetXAxisWeakBoundtoHardBound();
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
		/// <summary>
		/// This is declared here so COM clients can reach equality and hashing, which a dispatch
		/// interface does not otherwise expose.
		/// </summary>
		bool Equals(object hndl);
        int GetHashCode();
	}

	//----------------------------------------------------------------------
}
