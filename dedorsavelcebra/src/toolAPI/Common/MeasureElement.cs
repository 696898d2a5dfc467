using System;
using System.Runtime.InteropServices;
using de.dorsavel.types;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
	///
	// This class can be used to handle measurement data items within an Inca Experiment.
	// <p>
	// In Inca the HDA element contains the hardware access that belongs 
	// to one hardware access level of the microcontroller. 
	// Three HDA variants exist: 
	// 
	// * A main application HDA element that covers the main memory on the microcontroller,
	// * A flash data tag variant HDA element that covers the flash interface and 
	// * A RAM data tag variant HDA element that covers the dual-port RAM on the microcontroller.
	// 
	// 
	//Use the Experiment.getMeasureElements()  method to get all MeasureElements that are contained in an Experiment  object. Three HDA main elements exist: 
	// 
	// * a main application HDA element that covers the main memory on the microcontroller
	// * a flash data tag variant HDA element that covers the flash interface 
	// * a RAM data tag variant HDA element that covers the dual-port RAM on the microcontroller 
	// <p>
	// <p>
	// Inca acquires values for measurement data items by Hardware Accesses (HDA elements) and
	// saves the data in the experiment. The different hardware accesses save the read values to different memory types.
	// There are three possible sources:
	// 
	// * Variables are read out from the main memory of the ECU.
	// This is also the only possibility for calibration data.
	// * Measurement data can also be read from the RAM.
	// * Measurement data can also be read via flash datatag interface.
	// 
	// 
	//The methods described in this chapter can be used to handle measurement data 
	//analog to calibration data.  <BR>
	//  <P>
	//<p>
	//It acts as the ToolAPI Wrapper against the orginal Smalltalk MeasureElement Origin-Class. 
	//<p>
	[Guid("B004D889-9EC2-4102-A8CF-421003BF6D81"), ComVisible(true), ProgId("Inca.MeasureElement"), ClassInterface(ClassInterfaceType.None)]
	public class MeasureElement : ExperimentElement, MeasureElement_Dispatch
	{
		//================Constructors::
		public MeasureElement(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// This constructor binds the element to an experiment and also stores it, which the
		/// sender-only constructor does not do. The sender comes from the experiment, so a null
		/// experiment throws before the body runs.
		/// </summary>
		public MeasureElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			experiment = e;
		}

		///
		// Retrieves the value for this MeasureElement for the specified measure mode.
		// 
		// GetValueForAcquisitionRate
		// 
		// @param rate
		//            The name of the  acquisition rate   <tt>A2L acquisition rate CHARACTERISTIC</tt> . If null, the default acquisition rate
		//            is used.
		// 
		// @return the value of this MeasureElement for the specified acquisition
		//         rate, null if an error occured
		//
		public virtual ExperimentDataItem GetValueForAcquisitionRate(string rate)
		{
			try
			{
				// The rate goes to the engine unchanged, null included. Any failure is logged and
				// becomes a null return, whether it comes from the call or from classifying the
				// result. Callers therefore cannot tell a missing value from an error.
				InstanceMethodCall methodCall = createInstanceMethodCall("getValue:");
				methodCall.appendParameter(rate);
				call(methodCall);
				return identifyMeasureDataItem(methodCall.ResultRemoteObject);
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetValue(...): failed. -> APIError: " + e);
			}
			return null;
		}

		protected internal override ExperimentDataItem identifyExperimentDataItem(Identifiable obj)
		{
			try
			{
				// A measurement element classifies its data items as measure data items.
				return identifyMeasureDataItem(obj);
			}
			catch (Exception ec)
			{
				logEntry(GetType().FullName + ".identifyExperimentDataItem(): failed -> APIError: " + ec);
			}
			// If that classification throws, the base class implementation is called directly. An
			// exception from this fallback is not caught here and reaches the caller.
			return base.identifyMeasureDataItem(obj);
		}

		public override bool IsMeasureElement() // Returns true
		{
			return true;
		}

		///
		// OpenView( <em> maxLabels </em> )
		// <p>
		//     This method opens up a EditInstancesElements View for this ExperimentElement 
		//     containing a maximum of <em> maxLabels </em> number of MeasureElements 
		//     belonging to this ExperimentElement. All MeasureElements are sorted by 
		//     their address.
		//
		// @param maxLabels
		//            number of MeasureElements belonging to this ExperimentElement which are displayed
		// @return
		//            is it successful?
		//
		public virtual bool OpenViewWithMaxLabels(int amount) // Opens up a dialog for editing of the current ExperimentElement  measure elements sorted by column adress.
		{
			try
			{
				// The count is sent as given; zero or negative values are not checked on this
				// side.
				InstanceMethodCall methodCall = createInstanceMethodCall("openExperimentElementViewMaxElements:");
				methodCall.appendParameter(amount);
				call(methodCall);
				// The result is read only so that a failure raised while fetching it is caught
				// below. Such a failure turns the return into false.
				_ = methodCall.ResultRemoteObject; // void/N/A Result
				return true;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".OpenView(): failed. -> APIError: " + e);
			}
			return false;
		}

		//================PRIVATE MEMBERS==============

		object MeasureElement_Dispatch.GetValueForAcquisitionRate(string rate)
		{
			// The class exposes no class interface to COM, so these explicit implementations are
			// what COM clients call. Each one only forwards to the public method of the same name.
			return GetValueForAcquisitionRate(rate);
		}

		object MeasureElement_Dispatch.GetAsap2Label()
		{
			return GetAsap2Label();
		}

		object MeasureElement_Dispatch.GetDevice()
		{
			return GetDevice();
		}

		object MeasureElement_Dispatch.GetValue()
		{
			return GetValue();
		}
	}
}
