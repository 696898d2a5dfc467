using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Common;

/// <summary>
/// The ExperimentView can represent a view with a window as well as an invisible one. <br/>
/// An ExperimentView can open several measure windows and calibration windows. In this context it is called "main view" or "view" for short. <br/>
/// Important: The number of views used is limited!
/// </summary>
[GuidAttribute("FCACD43A-0190-4234-B74F-5B8823FD1E69")]
[ProgId("Inca.ExperimentView")]
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
public class ExperimentView : View, ExperimentView_Dispatch
{
    /// <summary>
    /// Constructor, internal use.
    /// </summary>
    /// <param name="sender">ClientSender sender</param>
    /// <param name="h">Identifiable h</param>
    public ExperimentView(socket.ClientSender sender, types.Identifiable h) : base(sender, h) {}

    /// <summary>
    /// Close all calibration views.
    /// </summary>
    /// <returns>bool</returns>
    public virtual bool CloseAllAPICalibrationViews()
    {
        try
        {
            // The result is read only after call returns. Reading ResultBoolean before the call
            // completes would not reflect the remote reply.
            var method = createInstanceMethodCall("closeAPICalibrationViews");
            call(method);
            return method.ResultBoolean;
        }
        catch(Exception e)
        {
            // Every remote action in this class follows the same contract. Any exception is
            // caught, logged with the runtime type name (so a subclass logs its own name) and
            // turned into false or null. As a result, false covers both a remote "no" and a call
            // that never completed.
            logEntry(GetType().FullName + ".CloseAllAPICalibrationViews(): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Close all measure views.
    /// </summary>
    /// <returns>bool</returns>
    public virtual bool CloseAllAPIMeasureViews()
    {
        try
        {
            var method = createInstanceMethodCall("closeAPIMeasureViews");
            call(method);
            return method.ResultBoolean;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".CloseAllAPIMeasureViews(): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Close all views.
    /// </summary>
    /// <returns>bool</returns>
    public virtual bool CloseAllViews()
    {
        try
        {
            var method = createInstanceMethodCall("closeAllViews");
            call(method);
            return method.ResultBoolean;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".CloseAllViews(): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Returns the instance of the experiment.
    /// </summary>
    /// <returns>experiment.</returns>
    public virtual Experiment GetExperiment()
    {
        try
        {
            var method = createInstanceMethodCall("getExperiment");
            call(method);
            // identifyExperiment catches its own errors and returns null. A null from
            // GetExperiment can therefore mean a failed remote call, a failed type check or an
            // unrecognised kind of object, and callers cannot tell these apart.
            return identifyExperiment(method.ResultRemoteObject);
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".GetExperiment(): failed -> APIError: " + e);
        }
        return null;
    }

    /// <summary>
    /// Identifies the experiment.
    /// </summary>
    /// <param name="id">id</param>
    /// <returns>experiment</returns>
    protected internal virtual Experiment identifyExperiment(types.Identifiable id)
    {
        try
        {
            // OnlineExperiment is tested before the generic Experiment check, so if one object
            // passes both tests it gets the more specific wrapper. Swapping the two tests would
            // hand such an object the plain Experiment wrapper. When neither test matches, the
            // result is null.
            if(isXXX(id, "OnlineExperiment")) return new OnlineExperiment(Sender, id);
            else if(isXXX(id, "Experiment")) return new Experiment(Sender, id);
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".identifyExperiment(): failed. -> APIError: " + e);
        }
        return null;
    }

    /// <summary>
    /// Indicates that the experiment's content (data elements) has been changed.
    /// </summary>
    /// <returns>bool isxxx</returns>
    public virtual bool IsExperimentChanged()
    {
        try
        {
            // The remote name differs from the C# method name, so search for the remote string
            // when tracing this call on the remote side.
            var method = createInstanceMethodCall("isExperimentEnvironmentChanged");
            call(method);
            return method.ResultBoolean;
        }
        catch (Exception e)
        {
            logEntry(GetType().FullName + ".IsExperimentChanged(): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Tests if the view is an experiment view (not incaExperimentView).
    /// </summary>
    /// <returns></returns>
    public override bool IsExperimentView()
    {
        // This class always answers true; subclasses can override it because the method stays
        // overridable.
        return true;
    }

    /// <summary>
    /// Tests if devices are grouped.
    /// </summary>
    /// <returns>bool</returns>
    public virtual bool IsGroupedDevices()
    {
        try
        {
            var method = createInstanceMethodCall("isGroupedDevices");
            call(method);
            return method.ResultBoolean;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".IsGroupedDevices(): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Tests if the view is an incaExperimentView.
    /// </summary>
    /// <returns>bool isxxx</returns>
    public virtual bool IsIncaExperimentView()
    {
        // Always false in this class; only an override can make it true.
        return false;
    }

    /// <summary>
    /// Open a calibration view for a data element. The window will be placed in the class instance ExperimentView.Positioning.DEFAULT position.
    /// </summary>
    /// <param name="edi"> experiment data element</param>
    /// <returns>bool</returns>
    public virtual bool OpenViewForExperimentDataItem(ExperimentDataItem edi)
    {
        try
        {
            // The single item is wrapped in a one-element array and handed to the array method,
            // which does its own catching and logging. A null item is not rejected here; it
            // travels on as an array holding one null.
            ExperimentDataItem[] arr = { edi };
            return OpenViewsForExperimentDataItems(arr);
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".OpenViewForExperimentDataItem(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Open a calibration view for an element. The window will be placed in the class instance ExperimentView.Positioning.DEFAULT position.
    /// </summary>
    /// <param name="el"> experiment element (no datafile)</param>
    /// <returns>bool</returns>
    public virtual bool OpenViewForExperimentElement(ExperimentElement el)
    {
        try
        {
            // Same delegation as the data item case; a null element is passed on inside the array.
            ExperimentElement[] arr = { el };
            return OpenViewsForExperimentElements(arr);
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".OpenViewForExperimentElement(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Open a measure view for a measure data element. The window will be placed in the class instance ExperimentView.Positioning.DEFAULT position.
    /// </summary>
    /// <param name="mdi">MeasureDataItem mdi</param>
    /// <param name="amount">amount</param>
    /// <returns>bool</returns>
    public virtual bool OpenViewForMeasureDataItemWithMaxLabels(MeasureDataItem mdi, int amount)
    {
        try
        {
            // Wraps the single item so both the single and array forms go through one remote call.
            // The amount is passed along unchanged.
            MeasureDataItem[] arr = { mdi };
            return OpenViewsForMeasureDataItemsWithMaxLabels(arr, amount);
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".OpenViewForMeasureDataItemWithMaxLabels(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Deprecated, should not be used anymore. Open a measure view for a measure element. The window will be placed in the class instance
    /// ExperimentView.Positioning.DEFAULT position. Additionally the call has a 'max labels' amount parameter, which can be used to
    /// restrict the number of signals (and labels) to be shown on application start-up. Example: '2' - only the first 2 signals will
    /// be opened together with the first label - so that if you create 4 signals in C#, only 2 signals will appear - even if you have
    /// restored the application start-up where 4 signals were visible.
    /// </summary>
    /// <param name="el">measure element</param>
    /// <param name="amount">int amount</param>
    /// <returns>bool</returns>
    public virtual bool OpenViewForMeasureElementWithMaxLabels(MeasureElement el, int amount)
    {
        try
        {
            MeasureElement[] arr = { el };
            return OpenViewsForMeasureElementsWithMaxLabels(arr, amount);
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".OpenViewForMeasureElementWithMaxLabels(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Open an array of calibration views. The window will be placed in the class instance ExperimentView.Positioning.DEFAULT position.
    /// </summary>
    /// <param name="edi">experiment data items</param>
    /// <returns>bool</returns>
    public virtual bool OpenViewsForExperimentDataItems(ExperimentDataItem[] edi)
    {
        try
        {
            var arr = setOrderedCollectionFromValues(edi);
            // No remote boolean is returned here. This method reports true whenever creating,
            // sending and reading the call raised no exception. The other Open, Update and
            // SetGroupedDevices methods follow the same rule.
            var method = createInstanceMethodCall("openViewsForDataElements:");
            method.appendParameter(arr);
            call(method);
            var result = method.ResultRemoteObject;
            return true;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".OpenViewsForExperimentDataItems(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Open a array of calibration views. The window will be placed in the class instance ExperimentView.Positioning.DEFAULT position.
    /// </summary>
    /// <param name="el">experiment element (no datafile) array</param>
    /// <returns>bool</returns>
    public virtual bool OpenViewsForExperimentElements(ExperimentElement[] el)
    {
        try
        {
            var arr = setOrderedCollectionFromValues(el);
            var method = createInstanceMethodCall("openViewsForNodes:");
            method.appendParameter(arr);
            call(method);
            var result = method.ResultRemoteObject;
            return true;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".OpenViewsForExperimentElements(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Open an array of measure views. The window will be placed in the class instance ExperimentView.Positioning.DEFAULT position.
    /// </summary>
    /// <param name="mdi">MeasureDataItem mdi</param>
    /// <param name="amount">amount</param>
    /// <returns>bool</returns>
    public virtual bool OpenViewsForMeasureDataItemsWithMaxLabels(MeasureDataItem[] mdi, int amount)
    {
        try
        {
            var arr = setOrderedCollectionFromValues(mdi);
            // The name has two colon-terminated parts and two parameters are appended. The
            // collection goes first and the amount second; keep that order when changing either.
            var method = createInstanceMethodCall("openViewsForMeasureDataElements:maxElements:");
            method.appendParameter(arr);
            // The amount is forwarded unchanged, with no range check here; zero or negative values
            // are left to the remote side.
            method.appendParameter(amount);
            call(method);
            var result = method.ResultRemoteObject;
            return true;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".OpenViewsForMeasureDataItemsWithMaxLabels(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Deprecated, should not be used anymore. Open an array of measure views. The window will be placed in the class instance
    /// ExperimentView.Positioning.DEFAULT position. Additionally the call has a 'max labels' amount parameter, which can be used to
    /// restrict the number of signals (and labels) to be shown on application start-up. Example: '2' - only the first 2 signals
    /// will be opened together with the first label - so that if you create 4 signals in C#, only 2 signals will appear - even if you have
    /// restored the application start-up where 4 signals were visible.
    /// </summary>
    /// <param name="el">measure element</param>
    /// <param name="amount">int amount</param>
    /// <returns>retVal</returns>
    public virtual bool OpenViewsForMeasureElementsWithMaxLabels(MeasureElement[] el, int amount)
    {
        try
        {
            var arr = setOrderedCollectionFromValues(el);
            var method = createInstanceMethodCall("openViewsForMeasureNodes:maxElements:");
            method.appendParameter(arr);
            method.appendParameter(amount);
            call(method);
            var result = method.ResultRemoteObject;
            return true;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".OpenViewsForMeasureElementsWithMaxLabels(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Quit an experiment view.
    /// </summary>
    /// <returns></returns>
    public virtual bool Quit()
    {
        try
        {
            var method = createInstanceMethodCall("quit");
            call(method);
            return method.ResultBoolean;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".Quit(): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Save current experiment with the current experiment file. This will prevent "Save experiment before quiting" question on program shutdown.
    /// </summary>
    /// <returns>bool</returns>
    public virtual bool SaveExperiment()
    {
        try
        {
            // No file name is sent; the remote side saves to the file the experiment is already
            // bound to.
            var method = createInstanceMethodCall("saveCurrentExperimentEnvironment");
            call(method);
            return  method.ResultBoolean;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".SaveExperiment(): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Groups devices in all existing experiment views. See also method isGroupedDevices().
    /// </summary>
    /// <param name="onOff">onOff -> 0 = off, any other is on</param>
    /// <returns>retVal</returns>
    public virtual bool SetGroupedDevices(int onOff)
    {
        try
        {
            var method = createInstanceMethodCall("setGroupedDevices:");
            // The value goes out as the raw int. Deciding that zero means off and any other value
            // means on is left to the remote side.
            method.appendParameter(onOff);
            call(method);
            var result = method.ResultRemoteObject;
            return true;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".SetGroupedDevices(..): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Updates View (Refresh). This method is for repainting the view and waits until the updated view is believed to be painted on the screen.
    /// </summary>
    /// <param name="edi">edi</param>
    /// <returns>bool</returns>
    public virtual bool UpdateViewForExperimentDataItem(ExperimentDataItem edi)
    {
        try
        {
            // Refreshing one item reuses the array path, so both forms send the same remote call.
            ExperimentDataItem[] arr = { edi };
            return UpdateViewsForExperimentDataItems(arr);
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".UpdateViewExperimentDataItem(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Updates View (Refresh). This method is for repainting the view and waits until the updated view is believed to be painted on the screen.
    /// </summary>
    /// <param name="el">el</param>
    /// <returns>bool</returns>
    public virtual bool UpdateViewForExperimentElement(ExperimentElement el)
    {
        try
        {
            ExperimentElement[] arr = { el };
            return UpdateViewsForExperimentElements(arr);
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".UpdateViewForExperimentElement(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Updates (refresh) the views for the given experiment data items. This method is for repainting the view and waits until the updated view is believed to be painted on the screen.
    /// </summary>
    /// <param name="edi">experiment data items</param>
    /// <returns>bool</returns>
    public virtual bool UpdateViewsForExperimentDataItems(ExperimentDataItem[] edi)
    {
        try
        {
            var arr = setOrderedCollectionFromValues(edi);
            var method = createInstanceMethodCall("updateViewsForDataElements:");
            method.appendParameter(arr);
            call(method);
            var result = method.ResultRemoteObject;
            return true;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".UpdateViewsForExperimentDataItems(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Updates (refresh) the views for the given experiment element array. This method is for repainting the view and waits until the updated view is believed to be painted on the screen. <br/>
    /// Please note: This method should normally only be used for representatives of a  <br/>
    /// tree sub nodes and not for all nodes of the tree!
    /// </summary>
    /// <param name="el">experiment elements</param>
    /// <returns>bool</returns>
    public virtual bool UpdateViewsForExperimentElements(ExperimentElement[] el)
    {
        try
        {
            var arr = setOrderedCollectionFromValues(el);
            var method = createInstanceMethodCall("updateViewsForNodes:");
            method.appendParameter(arr);
            call(method);
            var result = method.ResultRemoteObject;
            return true;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".UpdateViewsForExperimentElements(...): failed -> APIError: " + e);
        }
        return false;
    }

    /// <summary>
    /// Saves the current cal data for the given calibration data elements to a specific DCM file. The file will be accessed with ASAM-DCM write.
    /// </summary>
    /// <param name="edi">the data items</param>
    /// <param name="fileName">the DCM file</param>
    /// <returns>true - all data written, false - otherwise</returns>
    public virtual bool WriteCalibrationElementsToDCMFile(ExperimentDataItem[] edi, string fileName)
    {
        try
        {
            var arr = setOrderedCollectionFromValues(edi);
            // Two parameters follow: the collection first, then the file name. Only this write and
            // the Close, Quit, Save and Is methods return the remote boolean itself.
            var method = createInstanceMethodCall("writeCalibrationElements:toDCMFile:");
            method.appendParameter(arr);
            // The file name is passed through as given, with no check here that it is non-empty or
            // that the path exists. The remote side opens the file.
            method.appendParameter(fileName);
            call(method);
            return method.ResultBoolean;
        }
        catch(Exception e)
        {
            logEntry(GetType().FullName + ".WriteCalibrationElementsToDCMFile(...): failed -> APIError: " + e);
        }
        return false;
    }


    /// <summary>
    /// Typed as object for the dispatch interface. COM clients receive null in the same failure
    /// cases as the typed method.
    /// </summary>
    object ExperimentView_Dispatch.GetExperiment()
    {
        return GetExperiment();
    }

    bool ExperimentView_Dispatch.OpenViewForExperimentDataItem(object dispatch_edi)
    {
        // The cast runs outside any try block. A COM caller passing the wrong type gets an
        // InvalidCastException rather than false. A null argument passes the cast and reaches the
        // public method as null.
        var edi = (ExperimentDataItem)dispatch_edi;
        return OpenViewForExperimentDataItem(edi);
    }

    bool ExperimentView_Dispatch.OpenViewForExperimentElement(object dispatch_el)
    {
        var el = (ExperimentElement)dispatch_el;
        return OpenViewForExperimentElement(el);
    }

    bool ExperimentView_Dispatch.OpenViewForMeasureDataItemWithMaxLabels(object dispatch_mdi, int amount)
    {
        var mdi = (MeasureDataItem)dispatch_mdi;
        return OpenViewForMeasureDataItemWithMaxLabels(mdi, amount);
    }

    bool ExperimentView_Dispatch.OpenViewForMeasureElementWithMaxLabels(object dispatch_el, int amount)
    {
        var el = (MeasureElement)dispatch_el;
        return OpenViewForMeasureElementWithMaxLabels(el, amount);
    }

    bool ExperimentView_Dispatch.OpenViewsForExperimentDataItems(object edi)
    {
        // This conversion also sits outside any try block, so an exception from it reaches the COM
        // caller instead of being logged here.
        var edis = Adapter.ToArray1Object<ExperimentDataItem>(edi);
        return OpenViewsForExperimentDataItems(edis);
    }

    bool ExperimentView_Dispatch.OpenViewsForExperimentElements(object el)
    {
        var els = Adapter.ToArray1Object<ExperimentElement>(el);
        return OpenViewsForExperimentElements(els);
    }

    bool ExperimentView_Dispatch.OpenViewsForMeasureDataItemsWithMaxLabels(object mdi, int amount)
    {
        var mdis = Adapter.ToArray1Object<MeasureDataItem>(mdi);
        return OpenViewsForMeasureDataItemsWithMaxLabels(mdis, amount);
    }

    bool ExperimentView_Dispatch.OpenViewsForMeasureElementsWithMaxLabels(object el, int amount)
    {
        var els = Adapter.ToArray1Object<MeasureElement>(el);
        return OpenViewsForMeasureElementsWithMaxLabels(els, amount);
    }

    bool ExperimentView_Dispatch.UpdateViewForExperimentDataItem(object dispatch_edi)
    {
        var edi = (ExperimentDataItem)dispatch_edi;
        return UpdateViewForExperimentDataItem(edi);
    }

    bool ExperimentView_Dispatch.UpdateViewForExperimentElement(object dispatch_el)
    {
        var el = (ExperimentElement)dispatch_el;
        return UpdateViewForExperimentElement(el);
    }

    bool ExperimentView_Dispatch.UpdateViewsForExperimentDataItems(object edi)
    {
        var edis = Adapter.ToArray1Object<ExperimentDataItem>(edi);
        return UpdateViewsForExperimentDataItems(edis);
    }

    bool ExperimentView_Dispatch.UpdateViewsForExperimentElements(object el)
    {
        var els = Adapter.ToArray1Object<ExperimentElement>(el);
        return UpdateViewsForExperimentElements(els);
    }

    bool ExperimentView_Dispatch.WriteCalibrationElementsToDCMFile(object edi, string fileName)
    {
        var edis = Adapter.ToArray1Object<ExperimentDataItem>(edi);
        return WriteCalibrationElementsToDCMFile(edis, fileName);
    }
}
