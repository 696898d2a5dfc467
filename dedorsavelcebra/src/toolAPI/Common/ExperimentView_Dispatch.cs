/*
 * Declares the IDispatch-only COM contract for an experiment view. It covers opening and updating
 * views for single data items or elements and for batches of them, closing views, saving and
 * quitting, writing calibration elements to a DCM file, and window handling. Single items go in as
 * default-marshaled objects and batches as explicit VARIANTs, so a script passes either one
 * IDispatch or an array to the matching member.
 */
namespace de.dorsavel.cebra.toolAPI.Common {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ExperimentView_Dispatch {
        bool CloseAllAPICalibrationViews();

        bool CloseAllAPIMeasureViews();

        bool CloseAllViews();

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetExperiment();

        bool IsExperimentChanged();

        bool IsExperimentView();

        bool IsGroupedDevices();

        bool IsIncaExperimentView();

        bool OpenViewForExperimentDataItem(object dispatch_edi);

        bool OpenViewForExperimentElement(object dispatch_el);

        /// <summary>
        /// The measure variants add an int amount, a signed 32-bit count passed alongside the item
        /// or batch.
        /// </summary>
        bool OpenViewForMeasureDataItemWithMaxLabels(object dispatch_mdi, int amount);

        bool OpenViewForMeasureElementWithMaxLabels(object dispatch_el, int amount);

        bool OpenViewsForExperimentDataItems([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edi);

        bool OpenViewsForExperimentElements([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object el);

        bool OpenViewsForMeasureDataItemsWithMaxLabels([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object mdi, int amount);

        bool OpenViewsForMeasureElementsWithMaxLabels([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object el, int amount);

        bool Quit();

        bool SaveExperiment();

        /// <summary>
        /// SetGroupedDevices takes an int rather than a bool, so callers pass a number here, while
        /// IsGroupedDevices returns a VARIANT_BOOL.
        /// </summary>
        bool SetGroupedDevices(int onOff);

        bool UpdateViewForExperimentDataItem(object dispatch_edi);

        bool UpdateViewForExperimentElement(object dispatch_el);

        bool UpdateViewsForExperimentDataItems([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edi);

        bool UpdateViewsForExperimentElements([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object el);

        /// <summary>
        /// The items come first as a VARIANT and the file name second as a BSTR.
        /// </summary>
        bool WriteCalibrationElementsToDCMFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object edi, string fileName);

        bool BringToFront();

        bool Close();

        bool IsView();

        bool IsDialog();

        bool IsUserInterface();

        int GetToolErrorCode();

        string GetToolErrorMessage();

        bool IsAbstractDevice();

        bool IsExperiment();

        bool IsExperimentDataItem();

        bool IsExperimentDevice();

        bool IsExperimentElement();

        bool IsToolErrorAvailable();

        bool Equals(object hndl);

        int GetHashCode();
    }
}
