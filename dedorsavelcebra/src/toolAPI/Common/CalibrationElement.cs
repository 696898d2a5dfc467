/*
 * Wraps a remote calibration element of an experiment and routes data item identification to the
 * calibration-specific identifier. It also exposes the element's label, device and value to COM
 * through its dispatch interface.
 */
namespace de.dorsavel.cebra.toolAPI.Common
{
	using System;
	using de.dorsavel.cebra.socket;
	using ComSupport = Dorsavel.Base.ComSupport;
    using System.Runtime.InteropServices;
	using de.dorsavel.types;
    
    [ComVisible(true)]
	[Guid("22826AE9-7E29-4B2F-B19E-C31800F044B6")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Inca.CalibrationElement")]
    public class CalibrationElement: ExperimentElement, CalibrationElement_Dispatch
	{
		public CalibrationElement(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// The base is built from the experiment's sender, and the experiment itself is kept for
		/// later use.
		/// </summary>
		public CalibrationElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
            this.experiment = e;
		}
        
		// ========================================================================
		// PROTECTED INSTANCE METHODS
		// ========================================================================

		protected internal override ExperimentDataItem identifyExperimentDataItem(Identifiable obj)
		{
		    try
		    {
		        // If this throws, the failure is logged and the call is repeated through base,
		        // which skips any override in subclasses. An exception from that second attempt is
		        // not caught here.
		        return identifyCalibrationDataItem(obj);
            }
            catch (Exception e)
            {
                logEntry(GetType().FullName + ".identifyExperimentDataItem(): failed -> APIError: " + e);
		    }
            return base.identifyCalibrationDataItem(obj);
		}

        // ========================================================================
		// PUBLIC METHODS
		// ========================================================================
        
		public override bool IsCalibrationElement()
		{
		    return true;
		}
		
		// ========================================================================
		// PUBLIC CONVERSION METHODS
		// ========================================================================

		object CalibrationElement_Dispatch.GetAsap2Label()
		{
		    // These dispatch members return the inherited results as object for late-bound COM
		    // clients.
		    return this.GetAsap2Label();
		}
		
		object CalibrationElement_Dispatch.GetDevice()
		{
		    return this.GetDevice();
		}
		
		object CalibrationElement_Dispatch.GetValue()
		{
		    return this.GetValue();
		}
	}
}
