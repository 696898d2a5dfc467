/*
 * Declares the dispatch-only COM contract for reading and writing a four-dimensional calibration
 * cube addressed by X, Y, Z and Z2 indices. It follows the three-dimensional cube contract with a
 * fourth axis added to every range member and to the size getters and setters. Members without
 * indices exchange one VARIANT, and range members take the four start indices and then the four
 * end indices. The contract also reports address, calibration bounds, kind tests including IsCube3
 * and IsCube4, a label and tool error state, all reached by name through IDispatch.
 */
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <remarks>
	/// OLE automation wrapper around <see cref="CalibrationCube4Data"/>.
	/// </remarks>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationCube4Data_Dispatch
	{

		/// <summary>
		/// Object returns are marked UnmanagedType.Struct, so the runtime wraps each managed result
		/// in a VARIANT before it reaches the client.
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
		/// The eight indices run as start X, Y, Z, Z2 and then end X, Y, Z, Z2. To cover X 0 to 3
		/// at Y 1, Z 0 and Z2 2, pass 0, 1, 0, 2, 3, 1, 0, 2. Any other ordering would name a
		/// different start corner and end corner.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
        object GetDoublePhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetFloatPhysValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetDoubleImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetFloatImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetBooleanImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetIntegerImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);

		[return: MarshalAs(UnmanagedType.Struct)]
        object GetLongImplValuesRange(int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);
		/// <summary>
		/// The Phys and Impl types come back as strings, which a caller can inspect before choosing
		/// among the typed value members.
		/// </summary>
		string GetPhysType();
		string GetImplType();
		/// <summary>
		/// The shape is reported per axis, so all four of GetXSize, GetYSize, GetZSize and
		/// GetZ2Size are needed to know the full extent.
		/// </summary>
		int GetXSize();
		int GetYSize();  
		int GetZSize();
		int GetZ2Size();
        bool IsMatrix();
        bool IsCube3();
        bool IsCube4();
        /// <summary>
        /// valCube4 arrives as a VARIANT converted by the runtime into a managed object, so its
        /// concrete type is whatever the client packed into it.
        /// </summary>
        bool SetDoublePhysValue([MarshalAs(UnmanagedType.Struct)] object valCube4);
        bool SetBooleanPhysValue([MarshalAs(UnmanagedType.Struct)] object valCube4);
        bool SetFloatPhysValue([MarshalAs(UnmanagedType.Struct)] object valCube4);
        bool SetImplValue([MarshalAs(UnmanagedType.Struct)] object valCube4);
        bool SetIntegerPhysValue([MarshalAs(UnmanagedType.Struct)] object valCube4);
        bool SetLongPhysValue([MarshalAs(UnmanagedType.Struct)] object valCube4);
        /// <summary>
        /// The range setters take the value first and then the eight indices in the same
        /// start-then-end order that the range getters use.
        /// </summary>
        bool SetDoublePhysValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);
        bool SetFloatPhysValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);
        bool SetDoubleImplValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);
        bool SetFloatImplValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);
        bool SetBooleanImplValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);
        bool SetIntegerImplValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index);
        bool SetLongImplValuesRange([MarshalAs(UnmanagedType.Struct)] object valCube4, int startXIndex, int startYIndex, int startZIndex, int startZ2Index, int endXIndex, int endYIndex, int endZIndex, int endZ2Index); 
        /// <summary>
        /// Resizing is done per axis, so changing the whole shape takes four calls, each with its
        /// own bool result.
        /// </summary>
        bool SetXSize(int xSize);
        bool SetYSize(int ySize);
        bool SetZSize(int zSize);	
        bool SetZ2Size(int z2Size);	
        int GetAddress();
        string GetAddressAsHexString();
        /// <summary>
        /// The bound getters return doubles in Phys and Impl forms covering hard and weak minimum
        /// and maximum and the minimum increment.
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
        /// GetHashCode and Equals are listed here so dispatch clients can invoke them by name, and
        /// hndl crosses as a VARIANT-marshaled object.
        /// </summary>
        bool Equals(object hndl);
        int GetHashCode();
	}
}
