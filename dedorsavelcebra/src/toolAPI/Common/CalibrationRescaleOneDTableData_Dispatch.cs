/*
 * Declares the late-bound COM surface of a one-dimensional table that can be rescaled. It has the
 * one-dimensional table's value, distribution and X-axis members. GetCalculatedDistribution is
 * added beside GetDistribution, so a caller can fetch both distribution objects. Dispatch objects
 * come back as IDispatch pointers and go in as plain object parameters. The remaining bound,
 * address, type-test and error members match the other calibration interfaces.
 */
using System.Runtime.InteropServices;
namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// Dispatch-only and COM-visible, so callers bind to these names at run time.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
	public interface CalibrationRescaleOneDTableData_Dispatch
	{
		
		/// <summary>
		/// GetCalculatedDistribution and GetDistribution return separate IDispatch objects;
		/// SetDistribution further down is the only distribution setter, and there is no setter for
		/// the calculated distribution.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetCalculatedDistribution();
		
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDistribution();
		
		bool IsOneDTable();
		
		bool IsRescaleOneDTable();
		
		/// <summary>
		/// dispatch_dis has no MarshalAs, so it comes in under the default object marshalling as a
		/// VARIANT.
		/// </summary>
		bool SetDistribution(object dispatch_dis);
		
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValue();
		
		/// <summary>
		/// dispatch_array is named for an array and, like dispatch_dis, arrives as a VARIANT;
		/// GetValue returns its result as IDispatch.
		/// </summary>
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
		
		bool IsCurveAxis();
		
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
		/// Equals and GetHashCode are listed so the object members become callable by name through
		/// this interface.
		/// </summary>
		bool Equals(object hndl);
		
		int GetHashCode();
	}
}
