/*
 * Declares the dispatch-only COM contract for a FourDTable item. Callers get and replace its value
 * and its X, Y, Z and Z2 distributions as dispatch objects. For each axis they can read the Impl
 * and plain weak bounds, minimum increment and source label, and can set that axis's weak bound to
 * its hard bound. The shared calibration address, bound, kind and tool error members are available
 * through the same object.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Common
{
	//----------------------------------------------------------------------

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationFourDTableData_Dispatch
	{
		/// <summary>
		/// The getters return IDispatch pointers, while the five setters below take plain object
		/// parameters, which arrive as VARIANTs under default marshaling.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValue();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetXDistribution();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetYDistribution();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetZDistribution();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetZ2Distribution();
		bool IsFourDTable();
		/// <summary>
		/// The value parameter is named for a cube4, while each distribution setter takes a
		/// distribution-named argument; the signature checks the shape of neither.
		/// </summary>
		bool SetValue(object dispatch_cube4);
		bool SetXDistribution(object dispatch_dis);
		bool SetYDistribution(object dispatch_dis);
		bool SetZDistribution(object dispatch_dis);
		bool SetZ2Distribution(object dispatch_dis);
		/// <summary>
		/// The axis blocks run Z2, Z, Y, X, the reverse of the distribution getters above. Each
		/// block has the same eight members in the same order and differs only in the axis prefix.
		/// </summary>
		double GetCalibrationImplZ2AxisMinIncrement();
        double GetCalibrationImplZ2AxisWeakBoundMax();
        double GetCalibrationImplZ2AxisWeakBoundMin();
		double GetCalibrationZ2AxisMinIncrement();
		string GetCalibrationZ2AxisSourceLabel();
        double GetCalibrationZ2AxisWeakBoundMax();
        double GetCalibrationZ2AxisWeakBoundMin();
		bool SetZ2AxisWeakBoundtoHardBound();
		double GetCalibrationImplZAxisMinIncrement();
        double GetCalibrationImplZAxisWeakBoundMax();
        double GetCalibrationImplZAxisWeakBoundMin();
		double GetCalibrationZAxisMinIncrement();
		string GetCalibrationZAxisSourceLabel();
        double GetCalibrationZAxisWeakBoundMax();
        double GetCalibrationZAxisWeakBoundMin();
		bool SetZAxisWeakBoundtoHardBound();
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
		/// <summary>
		/// This kind-query list includes IsThreeDTable but not IsFourDTable, which is declared near
		/// the top of the interface.
		/// </summary>
		bool IsThreeDTable();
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
		/// Equality and hashing are redeclared so COM clients can reach them through IDispatch.
		/// </summary>
		bool Equals(object hndl);
        int GetHashCode();
	}
}
