/*
 * Declares the late-bound COM contract for an array calibration element, which automation clients
 * can call only by name through IDispatch because no early-bound vtable is exposed. It covers kind
 * tests for array, matrix, table, cube, device and experiment shapes, fetching the label, device,
 * name and value objects, opening a view, and reading the tool error code and message.
 */
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;


namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <remarks>
	/// OLE automation wrapper around <see cref="ArrayCalibrationElement"/> 
	/// </remarks>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ArrayCalibrationElement_Dispatch
	{
        bool IsArray();
        bool IsCalibrationElement();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetAsap2Label();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDevice();
		string GetName();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValue();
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

}
