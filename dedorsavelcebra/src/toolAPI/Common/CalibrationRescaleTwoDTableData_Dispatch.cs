/*
 * Declares the late-bound COM surface of a two-dimensional table that can be rescaled. There are
 * separate X and Y distributions, each with a calculated counterpart. The value goes in and out as
 * a matrix dispatch object. The Y axis has weak-bound, increment, source-label and bound-reset
 * members that mirror the X axis one for one. Getters return IDispatch pointers while setters take
 * plain object parameters. The remaining members match the other calibration interfaces.
 */
using System.Runtime.InteropServices;
namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Dispatch-only and COM-visible; member names must stay unique because late-bound callers
	/// address members only by name.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
	public interface CalibrationRescaleTwoDTableData_Dispatch
	{
		
		/// <summary>
		/// There are calculated X and Y distributions to read but no setter for either; only the
		/// plain X and Y distributions have setters.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetCalculatedXDistribution();
		
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetCalculatedYDistribution();
		
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetXDistribution();
		
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetYDistribution();
		
		bool IsRescaleTwoDTable();
		
		bool IsTwoDTable();
		
		/// <summary>
		/// Each axis has its own setter, so X and Y distributions are replaced one at a time, each
		/// taking an object that arrives as a VARIANT.
		/// </summary>
		bool SetXDistribution(object dispatch_dis);
		
		bool SetYDistribution(object dispatch_dis);
		
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValue();
		
		/// <summary>
		/// dispatch_matrix arrives as a VARIANT, while GetValue hands its result back as IDispatch.
		/// </summary>
		bool SetValue(object dispatch_matrix);
		
		/// <summary>
		/// The Y-axis block repeats the X-axis block below name for name, with Y in place of X,
		/// including a separate SetYAxisWeakBoundtoHardBound.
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
		
		/// <summary>
		/// SetXAxisWeakBoundtoHardBound and SetWeakBoundtoHardBound are separate members, so the
		/// axis bounds and the table-wide bounds are set through separate calls.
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
		
		bool IsScalar();
		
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
		/// Equals and GetHashCode are listed so late-bound clients can reach the object members
		/// through this interface.
		/// </summary>
		bool Equals(object hndl);
		
		int GetHashCode();
	}
}
