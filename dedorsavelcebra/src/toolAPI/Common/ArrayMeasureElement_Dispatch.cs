/*
 * Declares the dispatch-only COM contract for an array measure element. It mirrors the calibration
 * element contract and adds a value lookup per acquisition rate and a view-opening call that takes
 * a maximum label amount. Label, device and value objects cross COM as IDispatch pointers, so
 * clients keep working late-bound on whatever comes back.
 */
using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <remarks>
	/// OLE automation wrapper around <see cref="ArrayMeasureElement"/>
	/// </remarks>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ArrayMeasureElement_Dispatch
	{
        bool IsArray();

        /// <summary>
        /// The rate crosses COM as a string, and the result comes back as another dispatch object
        /// rather than as a plain value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValueForAcquisitionRate(string rate);

        bool IsMeasureElement();

        bool OpenViewWithMaxLabels(int amount);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetAsap2Label();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDevice();

		string GetName();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetValue();
        bool IsCalibrationElement();
        bool IsDistribution();
        bool IsExperimentElement();
        bool IsMatrix();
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
