using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Inca;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Common
{
	// ## <<< Start of user-defined implementation area A. Specify all your modifications like adding additional or overwriting Java methods here >>> SectionID: 537520ed-ac1c-4fa9-a848-6417711ef9c4

	/// <summary>
	/// This class extends the base class ExperimentDevice with all implementation specific methods.
	/// </summary>
	/// <since>INCA V6.1</since>

	[ComVisible(true)]
	[Guid("52DBB121-AD62-4EE5-9B88-B0FEA50FC5DD")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Inca.ExperimentDevice")]
	public class ExperimentDevice : TransientItem, ExperimentDevice_Dispatch
	{
		public ExperimentDevice(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}
		/// <summary>
		/// The sender is taken from the experiment. Unlike ExperimentElement, this class does not
		/// keep the experiment itself.
		/// </summary>
		public ExperimentDevice(Experiment t, Identifiable h) : this(t.Sender, h)
		{
		}
		#region Exported methods

		/// <summary>
		/// activates an RCI measurement for all variables of the given acquisition group
		/// </summary>
		public virtual sbyte[] ActivateRci2ForAcquisitionRate(string name)
		{
			// rciGroup is declared before the try so the finally block can release the remote
			// group after both calls, whether they succeed or fail. If the first call throws, it
			// is still null when the finally block runs.
			Identifiable rciGroup = null;
			try
			{
				// Selectors that take a parameter end in a colon here, and each is paired with
				// exactly one appendParameter call. Keep that pairing when adding a parameter.
				InstanceMethodCall call = this.createInstanceMethodCall("activateRci2ForGroup:");
				call.appendParameter(name);
				this.call(call);
				// The first call yields a remote group object rather than data. The bytes come
				// from a second call that asks that group for its "reference".
				rciGroup = call.ResultRemoteObject;
				call = new InstanceMethodCall(rciGroup, "reference", this);
				this.call(call);
				// The finally block runs only after this value has been read, so the byte array is
				// taken before the group is released.
				return call.ResultByteArray;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".ActivateRci2ForAcquisitionRate(...): failed. -> APIError: " + ex);
			}
			finally
			{
				removeObject(rciGroup);
			}

			// This is reached only when an exception was caught and logged. Callers get null
			// instead of the exception.
			return null;
		}

		/// <summary>
		/// checks if the DataHandlingDevice can assign a project to a PC client
		/// </summary>
		public virtual bool CanAssignProject()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("canAssignProject");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".CanAssignProject(): failed. -> APIError: " + ex);
			}
			// false means either that the tool answered no or that the call failed. Only the log
			// tells them apart, and the same holds for every bool method in this class.
			return false;
		}

		/// <summary>
		/// deactivates an RCI measurement for all variables of the given acquisition group
		/// </summary>
		public virtual bool DeActivateRci2ForAcquisitionRate(string name)
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("deactivateRci2ForGroup:");
				call.appendParameter(name);
				this.call(call);
				return call.ResultBoolean;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".DeActivateRci2ForAcquisitionRate(...): failed. -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// get A2L scaling factor of a signal group.
		/// Within a signal group, all signals have the same units and scaling factor.
		/// </summary>
		public virtual double GetA2lScalingFactorOfSignalGroup(string signalGroupName)
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getA2lScalingFactorOfSignalGroup:");
				call.appendParameter(signalGroupName);
				this.call(call);
				return call.ResultDouble;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetA2lScalingFactorOfSignalGroup(" + signalGroupName + "): failed. -> APIError: " + ex);
			}

			// -1 is the failure value, so without checking the log a caller cannot tell it from a
			// real factor of -1.
			return -1;
		}

		/// <summary>
		/// get A2L scaling unit of a signal group.
		/// Within a signal group, all signals have the same units and scaling factor.
		/// </summary>
		public virtual int GetA2lScalingUnitOfSignalGroup(string signalGroupName)
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getA2lScalingUnitOfSignalGroup:");
				call.appendParameter(signalGroupName);
				this.call(call);
				return call.ResultInteger;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetA2lScalingUnitOfSignalGroup(" + signalGroupName + "): failed. -> APIError: " + ex);
			}

			// 0 doubles as the failure value. A unit code of 0 reported by the tool looks exactly
			// the same.
			return 0;
		}

		/// <summary>
		/// Calls the method 'getAllAcquisitionRates'
		/// </summary>
		public virtual string[] GetAllAcquisitionRates()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getAllAcquisitionRates");
				this.call(call);
				// The raw remote collection is wrapped with this object as owner before its
				// entries are read out as strings.
				OrderedCollection result = new OrderedCollection(this, call.ResultRemoteObject);
				return getStringsFromCollection(result);
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetAllAcquisitionRates(): failed. -> APIError: " + ex);
			}

			return null;
		}

		/// <summary>
		/// Calls the method 'getAllAcquisitionRatesFor'
		/// </summary>
		public virtual string[] GetAllAcquisitionRatesFor(string aVarName)
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getAllAcquisitionRatesFor:");
				call.appendParameter(aVarName);
				this.call(call);
				OrderedCollection result = new OrderedCollection(this, call.ResultRemoteObject);
				return getStringsFromCollection(result);
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetAllAcquisitionRatesFor(" + aVarName + "):: failed. -> APIError: " + ex);
			}
			return null;
		}

		/// <summary>
		/// Calls the method 'getASAP2Module'
		/// </summary>
		public virtual Asap2Module GetASAP2Module()
				{
			try
			{
				// The remote selector names the current device rather than matching the method
				// name.
				InstanceMethodCall call = this.createInstanceMethodCall("getASAP2ModuleForCurrentDevice");
				this.call(call);
				return new Asap2Module(this, call.ResultRemoteObject);
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetASAP2Module(): failed -> API Error: " + ex);
			}
			return null;
		}

		/// <summary>
		/// Calls the method 'getDeviceName'
		/// </summary>
		public virtual string GetDeviceType()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getDeviceName");
				this.call(call);
				return call.ResultString;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetDeviceType(): failed. -> APIError: " + ex);
			}

			return null;
		}


		/// <summary>
		/// Calls the method 'getName'
		/// </summary>
		public virtual string GetName()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getName");
				this.call(call);
				return call.ResultString;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetName(): failed. -> APIError: " + ex);
			}

			return null;
		}

		/// <summary>
		/// Calls the method 'getProjectDataBasePath'
		/// </summary>
		public virtual string GetProjectDataBasePath()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getProjectDataBasePath");
				this.call(call);
				return call.ResultString;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetProjectDataBasePath(): failed. -> APIError: " + ex);
			}

			return null;
		}

		/// <summary>
		/// get the shortest measurable (cycle time / resolution) of the specified signal from the passed signal group (aName)
		/// </summary>
		public virtual double GetSampleRateFor(string aName)
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getSampleRateOfSignalGroup:");
				call.appendParameter(aName);
				this.call(call);
				return call.ResultDouble;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetSampleRateFor(" + aName + "): failed. -> APIError: " + ex);
			}

			// 0 is returned on failure, which looks the same as a reported rate of 0.
			return 0;
		}

		/// <summary>
		/// checks if the specified acquisition rate is configured in the currently selected device
		/// </summary>
		public virtual bool IsAcquisitionRateAvailable(string rate)
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("isAcquisitionRateAvailable:");
				call.appendParameter(rate);
				this.call(call);
				return call.ResultBoolean;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".IsAcquisitionRateAvailable(): failed. -> APIError: " + ex);
			}

			return false;
		}

		/// <summary>
		/// sets all the local buffers of async. variables to invalid, so the next time the RMT transfers them, old values are rejected
		/// </summary>
		public virtual bool SetAsyncBuffersToInvalid()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("setAsyncBuffersToInvalid");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".SetAsyncBuffersToInvalid(): failed. -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// checks whether the device is active
		/// </summary>
		public virtual bool IsActive()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("isActive");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".IsActive(): failed. -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// checks if the device is a CAN monitoring device
		/// </summary>
		public virtual bool IsCANMonitoringDevice()
		{
			// This is answered by a type check on this remote object, not by a dedicated remote
			// call.
			return this.isXXX(this, "CANMonitoringDevice");
		}

		/// <summary>
		/// @since INCA V7.0. Checks if the element is an experiment device
		/// </summary>
		public override bool IsExperimentDevice()
		{
			// Constant true with no remote call.
			return true;
		}

		/// <summary>
		/// Checks if a device is a type of Kwp2000
		/// </summary>
		public virtual bool IsKwp2000Device()
		{
			return this.isXXX(this, "Kwp2000Device");
		}

		/// <summary>
		/// is this a output device
		/// </summary>
		public virtual bool IsOutputDevice()
		{
			return this.isXXX(this, "OutputDevice");
		}

		/// <summary>
		/// is the context a workbase
		/// </summary>
		/// <since>INCA V6.1.5</since>
		public virtual bool IsWorkbaseDevice()
		{
			// Always false for this class, and no remote call is made.
			return false;
		}

		/// <summary>
		/// checks whether the selected device is capable of EtherCAT communication
		/// </summary>
		public virtual bool IsEtherCATSupported()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("isEtherCATSupported");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".IsEtherCATSupported(): failed. -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// checks whether the selected device is capable of FULI communication
		/// </summary>
		public virtual bool IsFULISupported()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("isEtherCATSupported");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".IsFULISupported(): failed. -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// resets the target
		/// </summary>
		public virtual bool ResetTarget()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("resetTarget");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".ResetTarget(): failed. -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// sends and receives an L1 message to/from the target
		/// </summary>
		public virtual sbyte[] sendL1Message(sbyte[] message)
		{
			try
			{
				// The message goes out and the reply comes back as raw signed bytes in one round
				// trip. The result is null on failure.
				InstanceMethodCall call = this.createInstanceMethodCall("transferL1Message:");
				call.appendParameter(message);
				this.call(call);
				return call.ResultByteArray;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".sendL1Message(): failed. -> APIError: " + ex);
			}
			return null;
		}

		/// <summary>
		/// starts the target OS
		/// </summary>
		public virtual bool StartTargetOS()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("startTargetOS");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".StartTargetOS(): failed. -> APIError: " + ex);
			}
			return false;
		}

		/// <summary>
		/// stops the target OS
		/// </summary>
		public virtual bool StopTargetOS()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("stopTargetOS");
				this.call(call);
				return call.ResultBoolean;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".StopTargetOS(): failed. -> APIError: " + ex);
			}
			return false;
		}

		#endregion

        #region Dispatch for exported methods of this type

        object ExperimentDevice_Dispatch.ActivateRci2ForAcquisitionRate(string name)
        {
            // Arrays are passed through Adapter.ToObject before crossing the dispatch interface.
            // The null from a failed call is handed to it as well.
            return Adapter.ToObject<sbyte>(ActivateRci2ForAcquisitionRate(name));
        }

        object ExperimentDevice_Dispatch.GetAllAcquisitionRates()
        {
            return Adapter.ToObject<string>(GetAllAcquisitionRates());
        }

        object ExperimentDevice_Dispatch.GetAllAcquisitionRatesFor(string aVarName)
        {
            return Adapter.ToObject<string>(GetAllAcquisitionRatesFor(aVarName));
        }

        object ExperimentDevice_Dispatch.GetASAP2Module()
        {
            // Returned as is, so script clients receive either the Asap2Module object or null.
            return GetASAP2Module();
        }

        #endregion

    }
	// ## <<< End of user-defined implementation area A >>> SectionID: 537520ed-ac1c-4fa9-a848-6417711ef9c4
}
