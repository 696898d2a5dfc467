using System;

using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using ArrayAdapter = de.dorsavel.cebra.toolAPI.Adapter;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// INCA experiment view wrapper.
    /// </summary>
    [ComVisible(true)]
    [Guid("488149B4-9D79-40B1-BA18-3375EDB37EDB")]
    [ProgId("Inca.IncaExperimentView")]
    [ClassInterface(ClassInterfaceType.None)]
    public class IncaExperimentView : ExperimentView, IncaExperimentView_Dispatch
    {

        /// <summary>
        /// Creates a new instance of the IncaExperimentView class.
        /// </summary>
        public IncaExperimentView(ClientSender sender, Identifiable h)
            : base(sender, h)
        {
        }

        /// <summary>
        /// Returns the experiment environment path currently used by this view.
        /// </summary>
        public virtual string GetExperimentEnvironmentPathName()
        {
            try
            {
                // The result is only filled in by call(), so ResultString must be read after it.
                // Reusing the call object before reading it would lose the value.
                InstanceMethodCall m = createInstanceMethodCall("experimentEnvironmentPathName");
                call(m);
                return m.ResultString;
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so a COM script gets null instead of an
                // exception. A null can therefore mean failure as well as no path.
                logEntry(GetType().FullName + ".GetExperimentEnvironmentPathName(): failed -> APIError: " + ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the hardware configuration path currently used by this view.
        /// </summary>
        public virtual string GetHardwareConfigurationPathName()
        {
            try
            {
                // Same pattern as the environment path: fill the call object by calling it, then
                // read the result.
                InstanceMethodCall m = createInstanceMethodCall("hardwareConfigurationPathName");
                call(m);
                return m.ResultString;
            }
            catch (Exception ex)
            {
                // On failure the caller sees null, and the cause is only in the log.
                logEntry(GetType().FullName + ".GetHardwareConfigurationPathName(): failed -> APIError: " + ex);
            }
            return null;
        }

        #region Experiment API members start

        /// <summary>
        /// Wrapps the given id under a new instance of an Inca experiment.
        /// </summary>
        /// <param name="id">Identifiable with to identify the experiment.</param>
        /// <returns>Initialized experiment wrapper.</returns>
        protected internal override Experiment identifyExperiment(Identifiable id)
        {
            try
            {
                // Online experiments are checked first so they get the INCA-specific wrapper;
                // every other kind falls back to the base identification.
                if (isXXX(id, "OnlineExperiment"))
                    return new IncaOnlineExperiment(Sender, id);

                return base.identifyExperiment(id);
            }
            catch (Exception ex)
            {
                // Any failure, including one in the base identification, is logged and ends in
                // null instead of an exception.
                logEntry(GetType().FullName + ".identifyExperiment(): failed. -> APIError: " + ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the value True for the Inca experiment views.
        /// </summary>
        public override bool IsIncaExperimentView()
        {
            // Overridden to return true so callers can tell this view apart through the common
            // interface without a type check.
            return true;
        }
        #endregion

        #region Interface mapping to IncaExperimentView_Dispatch implemented by hand

        /// <summary>
        /// Interface mapping for the method GetExperiment().
        /// </summary>
        object IncaExperimentView_Dispatch.GetExperiment()
        {
            // Explicit interface members return object so the dispatch interface exposes untyped
            // values to scripts.
            return this.GetExperiment();
        }

        /// <summary>
        /// Interface mapping for the method OpenViewForExperimentDataItem().
        /// </summary>
        bool IncaExperimentView_Dispatch.OpenViewForExperimentDataItem(object dispatch_edi)
        {
            // Hard cast. An argument of another type throws InvalidCastException, which is not
            // caught here, so it reaches the COM caller.
            ExperimentDataItem edi = (ExperimentDataItem)dispatch_edi;
            return this.OpenViewForExperimentDataItem(edi);
        }

        /// <summary>
        /// Interface mapping for the method OpenViewForExperimentElement().
        /// </summary>
        bool IncaExperimentView_Dispatch.OpenViewForExperimentElement(object dispatch_el)
        {
            ExperimentElement el = (ExperimentElement)dispatch_el;
            return this.OpenViewForExperimentElement(el);
        }

        /// <summary>
        /// Interface mapping for the method OpenViewForMeasureDataItemWithMaxLabels().
        /// </summary>
        bool IncaExperimentView_Dispatch.OpenViewForMeasureDataItemWithMaxLabels(object dispatch_mdi, int amount)
        {
            // The label limit is forwarded unchanged; no range check is done at this level.
            MeasureDataItem mdi = (MeasureDataItem)dispatch_mdi;
            return this.OpenViewForMeasureDataItemWithMaxLabels(mdi, amount);
        }

        /// <summary>
        /// Interface mapping for the method OpenViewForMeasureElementWithMaxLabels().
        /// </summary>
        bool IncaExperimentView_Dispatch.OpenViewForMeasureElementWithMaxLabels(object dispatch_el, int amount)
        {
            // Hard cast as above; a wrong object type throws rather than returning false.
            MeasureElement el = (MeasureElement)dispatch_el;
            return this.OpenViewForMeasureElementWithMaxLabels(el, amount);
        }

        /// <summary>
        /// Interface mapping for the method OpenViewsForExperimentDataItems().
        /// </summary>
        bool IncaExperimentView_Dispatch.OpenViewsForExperimentDataItems(object edi)
        {
            // The COM argument comes in as a plain object, so it is converted to a typed array
            // before the shared implementation runs.
            ExperimentDataItem[] array = ArrayAdapter.ToArray1Object<ExperimentDataItem>(edi);
            return this.OpenViewsForExperimentDataItems(array);
        }

        /// <summary>
        /// Interface mapping for the method OpenViewsForExperimentElements().
        /// </summary>
        bool IncaExperimentView_Dispatch.OpenViewsForExperimentElements(object el)
        {
            // Converted to a typed array the same way as the data-item list.
            ExperimentElement[] array = ArrayAdapter.ToArray1Object<ExperimentElement>(el);
            return this.OpenViewsForExperimentElements(array);
        }

        /// <summary>
        /// Interface mapping for the method OpenViewsForMeasureDataItemsWithMaxLabels().
        /// </summary>
        bool IncaExperimentView_Dispatch.OpenViewsForMeasureDataItemsWithMaxLabels(object mdi, int amount)
        {
            // The label limit is forwarded unchanged, applying to every item in the converted
            // array.
            MeasureDataItem[] array = ArrayAdapter.ToArray1Object<MeasureDataItem>(mdi);
            return this.OpenViewsForMeasureDataItemsWithMaxLabels(array, amount);
        }

        /// <summary>
        /// Interface mapping for the method OpenViewsForMeasureElementsWithMaxLabels().
        /// </summary>
        bool IncaExperimentView_Dispatch.OpenViewsForMeasureElementsWithMaxLabels(object el, int amount)
        {
            MeasureElement[] array = ArrayAdapter.ToArray1Object<MeasureElement>(el);
            return this.OpenViewsForMeasureElementsWithMaxLabels(array, amount);
        }

        /// <summary>
        /// Interface mapping for the method UpdateViewForExperimentDataItem().
        /// </summary>
        bool IncaExperimentView_Dispatch.UpdateViewForExperimentDataItem(object dispatch_edi)
        {
            ExperimentDataItem edi = (ExperimentDataItem)dispatch_edi;
            return this.UpdateViewForExperimentDataItem(edi);
        }

        /// <summary>
        /// Interface mapping for the method UpdateViewForExperimentElement().
        /// </summary>
        bool IncaExperimentView_Dispatch.UpdateViewForExperimentElement(object dispatch_el)
        {
            ExperimentElement el = (ExperimentElement)dispatch_el;
            return this.UpdateViewForExperimentElement(el);
        }

        /// <summary>
        /// Interface mapping for the method UpdateViewsForExperimentDataItems().
        /// </summary>
        bool IncaExperimentView_Dispatch.UpdateViewsForExperimentDataItems(object edi)
        {
            ExperimentDataItem[] array = ArrayAdapter.ToArray1Object<ExperimentDataItem>(edi);
            return this.UpdateViewsForExperimentDataItems(array);
        }

        /// <summary>
        /// Interface mapping for the method UpdateViewsForExperimentElements().
        /// </summary>
        bool IncaExperimentView_Dispatch.UpdateViewsForExperimentElements(object el)
        {
            ExperimentElement[] array = ArrayAdapter.ToArray1Object<ExperimentElement>(el);
            return this.UpdateViewsForExperimentElements(array);
        }

        /// <summary>
        /// Interface mapping for the method WriteCalibrationElementsToDCMFile().
        /// </summary>
        bool IncaExperimentView_Dispatch.WriteCalibrationElementsToDCMFile(object edi, string fileName)
        {
            // The file name is forwarded as given; no path handling happens here.
            ExperimentDataItem[] array = ArrayAdapter.ToArray1Object<ExperimentDataItem>(edi);
            return this.WriteCalibrationElementsToDCMFile(array, fileName);
        }
        #endregion
    }
}
