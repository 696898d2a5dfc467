/*
 * Declares the dispatch-only COM contract for a calibration element. Callers get its Asap2 label,
 * device and value as dispatch objects, read its name, query its kind, open a view and read tool
 * error state. Unlike the calibration data interfaces here, it has no address or bound members.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Common
{
	//----------------------------------------------------------------------

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CalibrationElement_Dispatch
	{
		bool IsCalibrationElement();
		/// <summary>
		/// The three object getters use IDispatch return marshaling, so each result is handed to
		/// the caller as its own late-bound object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetAsap2Label();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDevice();
		string GetName();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValue();
		bool IsArray();
		bool IsDistribution();
		bool IsExperimentElement();
		bool IsMatrix();
		bool IsMeasureElement();
		bool IsOneDTable();
		bool IsScalar();
		bool IsTwoDTable();
        bool IsCube3();
        bool IsCube4();
        bool IsThreeDTable();
        bool IsFourDTable();
		bool OpenView();
		int GetToolErrorCode();
		string GetToolErrorMessage();
		bool IsAbstractDevice();
		bool IsExperiment();
		bool IsExperimentDataItem();
		bool IsExperimentDevice();
		bool IsToolErrorAvailable();
		bool IsUserInterface();
        bool Equals(object hndl);
		int GetHashCode();
	}

	//----------------------------------------------------------------------
}
