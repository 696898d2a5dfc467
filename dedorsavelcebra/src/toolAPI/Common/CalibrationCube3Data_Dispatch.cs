/*
 * Declares the dispatch-only COM contract for reading and writing a three-dimensional calibration
 * cube addressed by X, Y and Z indices. Members without indices exchange a single VARIANT, range
 * members take a start corner and then an end corner, and per-axis getters and setters describe
 * the extent. The contract also exposes address, calibration bounds, kind tests, a label and tool
 * error state, all called by name through IDispatch.
 */
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <remarks>
	/// OLE automation wrapper around <see cref="CalibrationCube3Data"/>.
	/// </remarks>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationCube3Data_Dispatch
	{

		/// <summary>
		/// Each getter returns its object as a VARIANT, so the runtime packs whatever managed
		/// object the implementation hands back into the variant the client receives.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetBooleanPhysValue();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetDoublePhysValue();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFloatPhysValue();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetImplValue();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetIntegerPhysValue();

		[return: MarshalAs(UnmanagedType.Struct)]
		object GetLongPhysValue();

		/// <summary>
		/// Indices go as all three start values and then all three end values. To cover X 0 to 4 at
		/// Y 2 and Z 1, pass 0, 2, 1, 4, 2, 1. Interleaving them per axis as 0, 4, 2, 2, 1, 1 would
		/// instead name start (0, 4, 2) and end (2, 1, 1), which is a different box.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
        object GetDoublePhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetFloatPhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetDoubleImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetFloatImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetBooleanImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetIntegerImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetLongImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);
		/// <summary>
		/// The Phys and Impl types are reported as strings that a caller can check before choosing
		/// a typed member.
		/// </summary>
		string GetPhysType();
		string GetImplType();
		/// <summary>
		/// The extent is exposed one axis at a time, so a client needs GetXSize, GetYSize and
		/// GetZSize together to know the full shape.
		/// </summary>
		int GetXSize();
		int GetYSize();  
		int GetZSize();
        bool IsMatrix();
        bool IsCube3();
        /// <summary>
        /// valCube3 arrives as a VARIANT that the runtime turns into a managed object, so its
        /// concrete type depends on what the client packed.
        /// </summary>
        bool SetDoublePhysValue([MarshalAs(UnmanagedType.Struct)] object valCube3);
        bool SetBooleanPhysValue([MarshalAs(UnmanagedType.Struct)] object valCube3);
        bool SetFloatPhysValue([MarshalAs(UnmanagedType.Struct)] object valCube3);
        bool SetImplValue([MarshalAs(UnmanagedType.Struct)] object valCube3);
        bool SetIntegerPhysValue([MarshalAs(UnmanagedType.Struct)] object valCube3);        
        bool SetLongPhysValue([MarshalAs(UnmanagedType.Struct)] object valCube3);
        /// <summary>
        /// The range setters put the value first, followed by the same six indices in the same
        /// start-then-end order as the range getters.
        /// </summary>
        bool SetDoublePhysValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);
        bool SetFloatPhysValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);
        bool SetDoubleImplValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);
        bool SetFloatImplValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);
        bool SetBooleanImplValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);
        bool SetIntegerImplValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex);
        bool SetLongImplValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube3, int startXIndex, int startYIndex, int startZIndex, int endXIndex, int endYIndex, int endZIndex); 
        /// <summary>
        /// Each size setter changes a single axis and returns its own bool, so resizing all three
        /// axes takes three separate calls with three results to check.
        /// </summary>
        bool SetXSize(int xSize);
        bool SetYSize(int ySize);
        bool SetZSize(int zSize);	
        int GetAddress();
        string GetAddressAsHexString();
        /// <summary>
        /// The calibration bound getters return doubles in Phys and Impl forms for hard and weak
        /// minimum and maximum and for the minimum increment.
        /// </summary>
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
        /// Equals and GetHashCode are redeclared so dispatch clients can call them by name, and
        /// hndl is marshaled as a VARIANT.
        /// </summary>
        bool Equals(object hndl);
        int GetHashCode();
	}
}
