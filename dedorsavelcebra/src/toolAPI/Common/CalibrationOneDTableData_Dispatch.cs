/*
 * Declares the late-bound COM surface of a one-dimensional calibration table. The table's value
 * and its distribution pass in and out as dispatch objects. The X axis has its own weak-bound,
 * increment and source-label queries. The other members match the bound, address, type-test and
 * error queries of the other calibration dispatch interfaces in this namespace, so one late-bound
 * client can call them by the same names on each.
 */
using System.Runtime.InteropServices;
namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// InterfaceIsIDispatch exposes these members only through IDispatch, so COM callers bind by
	/// name at run time and get no vtable binding. No member has a DispId attribute, so the interop
	/// layer assigns the dispatch IDs rather than this interface fixing them.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
	public interface CalibrationOneDTableData_Dispatch
	{
		
		/// <summary>
		/// The object is marshalled as an IDispatch pointer, so a late-bound client gets back an
		/// object it can call methods on directly.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDistribution();
		
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValue();
		
		bool IsOneDTable();
		
		/// <summary>
		/// dispatch_dis has no MarshalAs, so it uses the default object marshalling and arrives as
		/// a VARIANT, not the raw IDispatch that GetDistribution returns.
		/// </summary>
		bool SetDistribution(object dispatch_dis);
		
		bool SetValue(object dispatch_array);
		
		/// <summary>
		/// These X-axis queries sit beside the general bound queries below and come in Impl and
		/// plain forms, in the same way as the table-wide ones.
		/// </summary>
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
		/// Listing Equals and GetHashCode puts them into the dispatch interface, so late-bound
		/// callers can reach them by name; the implementing class's public overrides of the object
		/// methods satisfy them.
		/// </summary>
		bool Equals(object hndl);
		
		int GetHashCode();
	}
}
