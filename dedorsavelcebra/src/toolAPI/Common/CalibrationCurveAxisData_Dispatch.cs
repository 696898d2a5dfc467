/*
 * Declares a dispatch-only COM contract for a curve axis calibration item, so automation clients
 * bind to its members by name at run time instead of through a vtable. Through one object, callers
 * read and replace the axis distribution and value, read the X axis and unprefixed calibration
 * bounds and increments, query the item's kind, and read tool error state.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Common
{
	//----------------------------------------------------------------------

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationCurveAxisData_Dispatch
	{
		bool IsCurveAxis();
		bool IsOneDTable();
		/// <summary>
		/// IDispatch return marshaling gives COM callers a dispatch pointer they can late-bind
		/// against, not a VARIANT; GetValue below is marshaled the same way.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDistribution();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValue();
		/// <summary>
		/// This parameter has no MarshalAs attribute, so default object marshaling applies and the
		/// argument arrives from COM as a VARIANT; SetValue takes its argument the same way.
		/// </summary>
		bool SetDistribution(object dispatch_dis);
		bool SetValue(object dispatch_array);
		double GetCalibrationImplXAxisMinIncrement();
        double GetCalibrationImplXAxisWeakBoundMax();
        double GetCalibrationImplXAxisWeakBoundMin();
		double GetCalibrationXAxisMinIncrement();
		string GetCalibrationXAxisSourceLabel();
        double GetCalibrationXAxisWeakBoundMax();
        double GetCalibrationXAxisWeakBoundMin();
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
		bool IsCurveAxisOneDTable();
		bool IsCurveAxisTwoDTable();
		bool IsDistribution();
		bool IsExperimentDataItem();
		bool IsMatrix();
        bool IsCube3();
        bool IsCube4();
		bool IsMeasureDataItem();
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
        /// Equals and GetHashCode are declared again because members inherited from System.Object
        /// are not part of a COM interface; listing them here makes them callable by name through
        /// IDispatch.
        /// </summary>
        bool Equals(object hndl);
        int GetHashCode();
	}

	//----------------------------------------------------------------------
}
