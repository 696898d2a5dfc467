using System.Runtime.InteropServices;
using System;

namespace de.dorsavel.cebra.toolAPI.Common
{
    /// <summary>
    /// Contains all Methods( Arrays of Arrays, Distributions;1, 2 and 3-dimensional) for Measure Elements in the dispatchable version. 
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MatrixMeasureElement_Dispatch
    {

        #region DES
       /// <summary>
       /// Returns a Boolean value that indicates if the related element is an array ofarrays; a matrix. 
       /// </summary>
       /// <returns>True if measure element is a matrix, false if not.</returns>
        Boolean IsMatrix();                                   // Method IsMatrix as DISPATCH_METHOD
        
      /// <summary>
     /// Returns the values for the related measure element according to the given rate. 
     /// </summary>
     /// <param name="rate">Acquisition rate.</param>
     /// <returns>Measurement data.</returns>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetValueForAcquisitionRate(String rate);
        
        /// <summary>
     /// Returns a Boolean value that indicates if a measure element is adressed by the INCA element.object.
     /// </summary>
     /// <returns>True if INCA element is a Measure Element object, false if not.</returns>
        Boolean IsMeasureElement();                           // Method IsMeasureElement as DISPATCH_METHOD

        /// <summary>
     /// Opens the browser view for the related Experiment Element as Measurement element. There will be shown the given amount of maximum labels.
     /// </summary>
     /// <param name="amount">Amount of maximum labels to display.</param>
     /// <returns>True if successful, false if not.</returns>
        Boolean OpenViewWithMaxLabels(Int32 amount);          // Method OpenViewWithMaxLabels as DISPATCH_METHOD
        #endregion
        //=====================

        // IExperimentElement
        //=====================
        #region DES
        /// <summary>
      /// Returns the ASAP2 label for the related measure element.
      /// </summary>
      /// <returns>ASAP2 label.</returns>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetAsap2Label();                                              // Method GetAsap2Label as DISPATCH_METHOD
        
        /// <summary>
     /// Returns the device for the related measure element.
     /// </summary>
     /// <returns>HW device.</returns>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetDevice();                                                  // Method GetDevice as DISPATCH_METHOD
        
        /// <summary>
     /// Returns the name of the related measure element.
     /// </summary>
     /// <returns>Name string.</returns>
        String GetName();                                     // Method GetName as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a COM object representing the related measure element
     /// </summary>
     /// <returns>COM object.</returns>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetValue();                                                   // Method GetValue as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a Boolean value that indicates if the related element is an array.
     /// </summary>
     /// <returns>True if element is an array, false if not.</returns>
        Boolean IsArray();                                    // Method IsArray as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a Boolean value that indicates if a calibration element is adressed.
     /// </summary>
     /// <returns>True if element is a calibration element, false if not.</returns>
        Boolean IsCalibrationElement();                       // Method IsCalibrationElement as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a Boolean value that indicates if the related element is a Distribution, aka Distribution on axes.
     /// </summary>
     /// <returns>True if element is a distribution, false if not.</returns>
        Boolean IsDistribution();                             // Method IsDistribution as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a Boolean value that indicates if an experiment element is adressed by the INCA element.object.
     /// </summary>
     /// <returns>True if INCA element is an experiment element, false if not.</returns>
        Boolean IsExperimentElement();                        // Method IsExperimentElement as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a Boolean value that indicates if the related element is a 1-dimensional table, aka curve.
     /// </summary>
     /// <returns>True if element is a one-dimensional table, false if not.</returns>
        Boolean IsOneDTable();                                // Method IsOneDTable as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a Boolean value that indicates if the related element is a scalar value.
     /// </summary>
     /// <returns>True if element is a scalar value, false if not.</returns>
        Boolean IsScalar();                                   // Method IsScalar as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a Boolean value that indicates if the related element is a 2-dimensional table, aka a map.
     /// </summary>
     /// <returns>True if element is two-dimensional table, false if not.</returns>
        Boolean IsTwoDTable();                                // Method IsTwoDTable as DISPATCH_METHOD
   
        /// <summary>
     /// Returns a Boolean value that indicates if the related element is a 3-dimensional table, aka a cube with height, width, and depth.
     /// </summary>
     /// <returns>True if element has three dimensions, false if not.</returns>
        Boolean IsCube3();                                    // Method IsCube3 as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a Boolean value that indicates if the related element is a 4-dimensional table, aka a cube.
     /// </summary>
     /// <returns>True if element is four-dimensional, false if not.</returns>
        Boolean IsCube4();                                    // Method IsCube4 as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a Boolean value that indicates if the related element is a table with three dimensions; a multi-dimensional table .
     /// </summary>
     /// <returns>True if element is a multi-dimenaional table, false if not.</returns>
        Boolean IsThreeDTable();                              // Method IsThreeDTable as DISPATCH_METHOD
        
        /// <summary>
     /// Returns a Boolean value that indicates if the related element is a 4-dimensional table.
     /// </summary>
     /// <returns>True if element has four dimensions, false if not.</returns>
        Boolean IsFourDTable();                               // Method IsFourDTable as DISPATCH_METHOD
        
        /// <summary>
     /// Opens the browser view for the related Experiment Element.
     /// </summary>
     /// <returns>True if function succeeded, false if not.</returns>
        Boolean OpenView();                                   // Method OpenView as DISPATCH_METHOD
        #endregion

        //=====================
        // Methods from ITool
        // ==========
        #region DES
       /// <summary>
       /// Returns the integer error code of the most recent tool error.
       /// </summary>
       /// <returns>Integer error code.</returns>
        int GetToolErrorCode();                                      // Method GetToolErrorCode as DISPATCH_METHOD
        
        /// <summary>
       /// Returns the error message of the most recent tool error. Error code can be received by a seperate method call.
       /// </summary>
       /// <returns>String of most recent tool error message.</returns>
        string GetToolErrorMessage();                                // Method GetToolErrorMessage as DISPATCH_METHOD
   
        /// <summary>
        /// Returns a Boolean value that indicates if an abstract device is adressed by the INCA element.object.
        /// </summary>
        /// <returns>True if INCA element is an abstract device, false if not.</returns>
        Boolean IsAbstractDevice();                                  // Method IsAbstractDevice as DISPATCH_METHOD
   
        /// <summary>
        /// Returns a Boolean value that indicates if an experiment is adressed by the INCA element.object. 
        /// </summary>
        /// <returns>True if INCA element is an experiment, false if not.</returns>
        Boolean IsExperiment();                                      // Method IsExperiment as DISPATCH_METHOD
   
        /// <summary>
       /// Returns a Boolean value that indicates if an experiment data item is adressed by the INCA element.object. 
       /// </summary>
       /// <returns>True if INCA element is an experiment data item, false if not.</returns>
        Boolean IsExperimentDataItem();                              // Method IsExperimentDataItem as DISPATCH_METHOD
      
        /// <summary>
      /// Returns a Boolean value that indicates if an experiment device is adressed by the INCA element.object. 
      /// </summary>
      /// <returns>True if INCA element is an experiment device, false if not.</returns>
        Boolean IsExperimentDevice();                                // Method IsExperimentDevice as DISPATCH_METHOD
    
        /// <summary>
         /// Returns a Boolean value that indicates if the tool error message could be retrieved.
         /// </summary>
         /// <returns>True if available, false if not.</returns>
        Boolean IsToolErrorAvailable();                              // Method IsToolErrorAvailable as DISPATCH_METHOD
    
        /// <summary>
       /// Returns a Boolean value that indicates if the interactive mode is enabled or disabled (normally the experiment environment is doing GUI interaction). For interactive runnable methods this property must be enabled.
       /// </summary>
       /// <returns>True if interactive, false if not.</returns>
        Boolean IsUserInterface();                                   // Method IsUserInterface as DISPATCH_METHOD

        //=====================
        // Methods from Object
        // ==========
        Boolean Equals(Object hndl);   // Method Equals as DISPATCH_METHOD
        /// <summary>
        /// GetHashCode is redeclared next to Equals so that scripts can compare element handles
        /// through dispatch. If only one of the two is kept, the equality and hash behaviour seen
        /// by scripts may no longer agree.
        /// </summary>
        Int32 GetHashCode();                                               // Method GetHashCode as DISPATCH_METHOD
        #endregion

    }
}
