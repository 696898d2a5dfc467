using System.Runtime.InteropServices;
using System;
namespace de.dorsavel.cebra.toolAPI.Common
{
    /// <summary>
    /// Dispatch interface for a measure element. It has the same member set as
    /// MatrixMeasureElement_Dispatch, so scripts can use either one through identical late-bound
    /// calls.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MeasureElement_Dispatch
    {
        #region DES                                     
        /// <summary>
        /// Unlike GetValue, this uses the given acquisition rate string to choose the data that is
        /// returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetValueForAcquisitionRate(String rate);
        Boolean IsMeasureElement();
        /// <summary>
        /// amount caps how many labels the opened view shows. The Boolean result reports success.
        /// </summary>
        Boolean OpenViewWithMaxLabels(Int32 amount);
        
        //
        // IExperimentElement
        //
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetAsap2Label();
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetDevice();                                              // Method GetDevice as DISPATCH_METHOD
        String GetName();
        /// <summary>
        /// Returns the value object as IDispatch. Its concrete data interface depends on which
        /// shape predicate is true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetValue();
        Boolean IsArray();
        Boolean IsCalibrationElement();
        Boolean IsDistribution();
        Boolean IsExperimentElement();                        // Method IsExperimentElement as DISPATCH_METHOD
        Boolean IsMatrix();                                   // Method IsMatrix as DISPATCH_METHOD
        Boolean IsOneDTable();                                // Method IsOneDTable as DISPATCH_METHOD
        Boolean IsScalar();                                   // Method IsScalar as DISPATCH_METHOD
        Boolean IsTwoDTable();                                // Method IsTwoDTable as DISPATCH_METHOD
      
        Boolean IsCube3();                                    // Method IsCube3 as DISPATCH_METHOD
        Boolean IsCube4();                                    // Method IsCube4 as DISPATCH_METHOD
        Boolean IsThreeDTable();                              // Method IsThreeDTable as DISPATCH_METHOD
        Boolean IsFourDTable();                               // Method IsFourDTable as DISPATCH_METHOD
        Boolean OpenView();

        /// <summary>
        /// IsToolErrorAvailable tells whether the code and message can be read.
        /// </summary>
        int GetToolErrorCode();
        string GetToolErrorMessage();
        Boolean IsAbstractDevice();                                  // Method IsAbstractDevice as DISPATCH_METHOD
        Boolean IsExperiment();                                      // Method IsExperiment as DISPATCH_METHOD
        Boolean IsExperimentDataItem();                              // Method IsExperimentDataItem as DISPATCH_METHOD
        Boolean IsExperimentDevice();                                // Method IsExperimentDevice as DISPATCH_METHOD
        Boolean IsToolErrorAvailable();                              // Method IsToolErrorAvailable as DISPATCH_METHOD
        Boolean IsUserInterface();                                   // Method IsUserInterface as DISPATCH_METHOD

        //
        // Methods from Object
        // ==========
        Boolean Equals(Object hndl);   // Method Equals as DISPATCH_METHOD
        /// <summary>
        /// Redeclared next to Equals so that scripts can compare handles by dispatch.
        /// </summary>
        Int32 GetHashCode();                                               // Method GetHashCode as DISPATCH_METHOD
        #endregion
    }
}
