/*
 * Declares the dispatch-only COM contract for a curve axis TwoDTable item. Callers get the
 * calculated X and Y distributions, the X and Y curve axes and the value as dispatch objects, and
 * can replace the value. They can also read each axis's Impl and plain weak bounds, minimum
 * increment and source label. The unprefixed calibration bounds, kind queries and tool error state
 * come from the same object.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Common
{
	//----------------------------------------------------------------------

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationCurveAxisTwoDTableData_Dispatch
	{
		/// <summary>
		/// Every object-returning getter in this interface uses IDispatch return marshaling, so
		/// callers get dispatch pointers to late-bind against rather than VARIANTs.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetCalculatedXDistribution();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetCalculatedYDistribution();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValue() ;
	    [return: MarshalAs(UnmanagedType.IDispatch)]
	    object GetXCurveAxis();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetYCurveAxis();
		bool IsCurveAxisTwoDTable();
		/// <summary>
		/// The parameter is named for a matrix, while the OneDTable interface names it for an
		/// array. It has no MarshalAs attribute, so it arrives as a VARIANT and the signature does
		/// not check its shape.
		/// </summary>
		bool SetValue(object dispatch_matrix);
		/// <summary>
		/// The Y axis block has the same eight members, in the same order, as the X axis block
		/// after it; they differ only in the axis letter. Keep the two blocks in step when an axis
		/// member is added or renamed.
		/// </summary>
		double GetCalibrationImplYAxisMinIncrement();
        double GetCalibrationImplYAxisWeakBoundMax();
        double GetCalibrationImplYAxisWeakBoundMin();
		double GetCalibrationYAxisMinIncrement();
		string GetCalibrationYAxisSourceLabel();
        double GetCalibrationYAxisWeakBoundMax();
        double GetCalibrationYAxisWeakBoundMin();
		bool SetYAxisWeakBoundtoHardBound();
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
		bool IsCurveAxis();
		bool IsCurveAxisOneDTable();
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
		/// This is declared here so COM callers can compare and hash through IDispatch, because
		/// System.Object members are not part of a COM interface.
		/// </summary>
		bool Equals(object hndl);
        int GetHashCode();
	}

	//----------------------------------------------------------------------

}
