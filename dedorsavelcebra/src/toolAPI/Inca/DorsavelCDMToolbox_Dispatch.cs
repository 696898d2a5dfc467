/*
 * Declares the late-bound COM contract for a toolbox object that works on labels between a source
 * and one or more destinations. Its members group into setup calls for source, destinations, label
 * list and output settings, action calls such as Compare, Copy and List, and result queries for
 * counts and file names. Every setup and action call returns only a bool, and results are read
 * back through separate getters.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the DorsavelCDMToolbox_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DorsavelCDMToolbox_Dispatch
	{
		bool ActivateDestination([MarshalAs(UnmanagedType.BStr)] string aCompleteDatasetPath, bool aFlag);

		bool AddAllLabelsToList();

		bool AddDestinationDataSet([MarshalAs(UnmanagedType.BStr)] string aCompleteDatasetPath);

		bool AddDestinationFile([MarshalAs(UnmanagedType.BStr)] string aFileName);

		bool AddLabelsFromFileToList([MarshalAs(UnmanagedType.BStr)] string aFileName);

		/// <summary>
		/// aLabelNameList is a VARIANT, so a whole managed array of names crosses in one call; the
		/// mask and file variants take a single BSTR instead.
		/// </summary>
		bool AddLabelsToList([MarshalAs(UnmanagedType.Struct)] object aLabelNameList);

		bool AddLabelsToListUsingMask([MarshalAs(UnmanagedType.BStr)] string aMask);

		bool AddFunctionsToListUsingMask([MarshalAs(UnmanagedType.BStr)] string aMask);

		bool Compare();

		bool Copy();

		bool ExchangeSourceWithDestination([MarshalAs(UnmanagedType.BStr)] string aCompleteDatasetPath);

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetDifferenceFileName();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetErrorFileName();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetMissingLabelFileName();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetNewLabelFileName();

		/// <summary>
		/// Counts come back as plain 32-bit ints, while the matching result file names are read
		/// through the Get…FileName members as BSTRs.
		/// </summary>
		int GetNumberOfDiffLabels();

		int GetNumberOfErrors();

		int GetNumberOfMissingLabels();

		int GetNumberOfNewLabels();

		int GetNumberOfWarnings();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetOutputFileName();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetWarningFileName();

		bool List();

		bool ListInDCMFormatToFile([MarshalAs(UnmanagedType.BStr)] string aFileName);

		bool LoadCDMConfigurationFromFile([MarshalAs(UnmanagedType.BStr)] string aFileName);

		bool LoadLabelListFromFile([MarshalAs(UnmanagedType.BStr)] string aFileName);

		bool ReadLabelListFromFile([MarshalAs(UnmanagedType.BStr)] string aFileName);

		bool RemoveAllDestinations();

		bool RemoveAllLabelsFromList();

		bool RemoveLabelsFromList([MarshalAs(UnmanagedType.Struct)] object aLabelNameList);

		bool RemoveLabelsFromListUsingMask([MarshalAs(UnmanagedType.BStr)] string aMask);

		bool RemoveSource();

		/// <summary>
		/// Save and Load of the configuration, and Save, Load and Read of the label list, all take
		/// a single BSTR file name and report only through a bool.
		/// </summary>
		bool SaveCDMConfigurationToFile([MarshalAs(UnmanagedType.BStr)] string aFileName);

		bool SaveLabelListToFile([MarshalAs(UnmanagedType.BStr)] string aFileName);

		bool SetDestinationDataSet([MarshalAs(UnmanagedType.BStr)] string aCompleteDatasetPath);

		bool SetOutputFormat([MarshalAs(UnmanagedType.BStr)] string anOutputFormat);

		bool SetResultFilePath([MarshalAs(UnmanagedType.BStr)] string aPath);

		bool SetResultFilePrefix([MarshalAs(UnmanagedType.BStr)] string aPath);

		bool SetSourceDataSet([MarshalAs(UnmanagedType.BStr)] string aCompleteDatasetPath);

		bool SetSourceFile([MarshalAs(UnmanagedType.BStr)] string aFileName);

		int GetToolErrorCode();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetToolErrorMessage();

		bool IsToolErrorAvailable();

		/// <summary>
		/// Equals and GetHashCode share Object's signatures, so calls through an interface-typed
		/// reference bind to these declarations and go to the tool's object.
		/// </summary>
		bool Equals(object hndl);

		int GetHashCode();
	}
}
