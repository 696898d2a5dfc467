/*
 * Wraps a remote online experiment so that C# and COM clients can read solver and integrator
 * labels, set a solver's integrator, lock or unlock the experiment, and start or stop measurement.
 * Each remote operation follows the same path: createInstanceMethodCall builds a call named by a
 * keyword selector, parameters are appended in the selector's keyword order, base.call sends it,
 * and the typed result is read back from the call object. In these remote-calling methods every
 * exception is caught and logged through logEntry, and a sentinel of null, false or -1 is
 * returned. The explicit OnlineExperiment_Dispatch members adapt these methods and the inherited
 * Experiment methods to object-typed COM signatures.
 */
using System;
using de.dorsavel.cebra.toolAPI.Inca;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{

	//----------------------------------------------------------------------
	/// <summary>Specialization of class Experiment for online experiments.
	/// The Experiment class serves as common base class for OnlineExperiment
	/// and OfflineExperiment, which discriminate between the two different
	/// types of experiment.</summary>
	//----------------------------------------------------------------------
	[System.Runtime.InteropServices.Guid("53F1BCD3-438D-4465-A024-053326545675"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ProgId("Inca.OnlineExperiment")]
	public class OnlineExperiment : Experiment, OnlineExperiment_Dispatch
	{

		/// <summary>
		/// The sender and handle go straight to the Experiment constructor. This class adds no
		/// fields, so all connection state lives in the base class.
		/// </summary>
		public OnlineExperiment(de.dorsavel.cebra.socket.ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// Sends the selector "getAllExperimentSolverLabels", which differs from this method's
		/// name, and turns the returned remote collection into a string array. Returns null rather
		/// than an empty array whenever one of the three catch blocks runs, so callers must check
		/// for null.
		/// </summary>
		public virtual string[] GetAllExperimentSolverBlockLabels()
		{
			try
			{
				// The selector has no trailing colon because no parameter is appended.
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getAllExperimentSolverLabels");
				// The base. qualifier is needed because the local variable named call would
				// otherwise be taken as the thing being invoked.
				base.call(call);
				// The result handle is wrapped in an OrderedCollection bound to this experiment so
				// that getStringsFromCollection can read its elements as strings.
				OrderedCollection res = new OrderedCollection(this, call.ResultRemoteObject);
				return getStringsFromCollection(res);

			}
			catch (NullHandleException)
			{
				// NullHandleException gets its own log message. The catch order matters because C#
				// rejects a more specific catch placed after System.Exception.
				logEntry(GetType().FullName + ".GetAllExperimentSolverBlockLabels(): failed :-)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				// Only this branch appends the exception text to the log line. The general branch
				// below logs just the method name.
				logEntry(GetType().FullName + ".GetAllExperimentSolverBlockLabels(): failed -> APIError" + e);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetAllExperimentSolverBlockLabels(): failed.");
			}
			// Reached only after a caught exception, since the try block returns on success.
			return null;
		}

		/// <summary>
		/// Uses the same collection-to-strings path and three catch branches as
		/// GetAllExperimentSolverBlockLabels, with the selector "getAllSolverIntegratorLabels".
		/// Returns null on any failure.
		/// </summary>
		public virtual string[] GetAllSolverIntegratorLabels()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getAllSolverIntegratorLabels");
				base.call(call);
				OrderedCollection res = new OrderedCollection(this, call.ResultRemoteObject);
				return getStringsFromCollection(res);

			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetAllSolverIntegratorLabels(): failed :-)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".GetAllSolverIntegratorLabels(): failed -> APIError" + e);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetAllSolverIntegratorLabels(): failed.");
			}
			return null;
		}

		/// <summary>
		/// Sends the solver label as the single argument of "getIntegratorNameForSolver:" and
		/// returns the reply as a string. A single catch handles every exception type, logs the
		/// label, and leads to a null return.
		/// </summary>
		public virtual string GetIntegratorNameForSolver(string aLabel)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getIntegratorNameForSolver:");
				call.appendParameter(aLabel);
				base.call(call);
                return call.ResultString;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + ".GetIntegratorNameForSolver(" + aLabel + "): failed. -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// The parameter label is appended before the solver label to fill the two keywords of
		/// "getIntegratorParameter:forSolver:" in order. Swapping the appends would put each label
		/// in the other's slot.
		/// </summary>
		public virtual double GetIntegratorParameterForSolver(string parameterLabel, string aLabel)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getIntegratorParameter:forSolver:");
				call.appendParameter(parameterLabel);
				call.appendParameter(aLabel);
				base.call(call);
                return call.ResultDouble;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + ".GetIntegratorParameterForSolver(" + parameterLabel + "," + aLabel + "): failed. -> APIError: " + e);
			}
			// Any caught exception yields -1. The return value alone does not distinguish this
			// from a remote parameter whose value really is -1.
			return -1;
		}

		/// <summary>
		/// Lists integrator parameter labels without naming a solver. It uses the same
		/// collection-to-strings path and three-level catch as the other label getters, and returns
		/// null on failure.
		/// </summary>
		public virtual string[] GetIntegratorParameterLabels()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("getIntegratorParameterLabels");
				base.call(call);
				OrderedCollection res = new OrderedCollection(this, call.ResultRemoteObject);
				return getStringsFromCollection(res);
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetIntegratorParameterLabels(): failed :-)");
			}
			catch (de.dorsavel.cebra.socket.ErrorResultException e)
			{
				logEntry(GetType().FullName + ".GetIntegratorParameterLabels(): failed -> APIError" + e);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetIntegratorParameterLabels(): failed.");
			}
			return null;
		}

		/// <summary>
		/// The remote selector is "isViewLocked", so the lock reported here is the remote view's
		/// lock. The result is false both for an unlocked experiment and after a caught exception.
		/// </summary>
		public virtual bool IsExperimentLocked()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("isViewLocked");
				base.call(call);
                return call.ResultBoolean;
			}
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".IsExperimentLocked(): failed -> APIError" + e);
            }
			return false;
		}

		/// <summary>
		/// Sends "isAcquisitionRunning". As with the other boolean queries, a failed call reads as
		/// false, the same as "not running".
		/// </summary>
		public virtual bool IsMeasurementRunning()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("isAcquisitionRunning");
				base.call(call);
                return call.ResultBoolean;
			}
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".IsMeasurementRunning(): failed. -> APIError: " + e);
            }
			return false;
		}

		/// <summary>
		/// Lets code holding an Experiment reference tell an online experiment apart without a type
		/// test. No remote call is made.
		/// </summary>
		public override bool IsOnlineExperiment()
		{
			return true;
		}

		/// <summary>
		/// Sends "lockView" and returns the remote boolean answer, or false after a caught
		/// exception. UnlockExperiment is the counterpart and sends "unlockView".
		/// </summary>
		public virtual bool LockExperiment()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("lockView");
				base.call(call);
                return call.ResultBoolean;
			}
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".LockExperiment(): failed -> APIError" + e);
            }
			return false;
		}

		/// <summary>
		/// The integrator setters AdamsMoulton2, Euler, Heun, Mulstep2 and RungeKutta4 share one
		/// shape. The solver label, dt and h are appended in that order to fill the selector's
		/// three keywords, and the remote boolean is returned, or false after a caught exception.
		/// Only the selector string differs between them.
		/// </summary>
		public virtual bool SetIntegratorAdamsMoulton2ForSolver(string aLabel, double dt, double h)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("setAdamsMoulton2ForSolver:dt:h:");
				call.appendParameter(aLabel);
				call.appendParameter(dt);
				call.appendParameter(h);
				base.call(call);
                return call.ResultBoolean;
			}
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".SetIntegratorAdamsMoulton2ForSolver(): failed. -> APIError: " + e);
            }
			return false;
		}

		/// <summary>
		/// Selector "setEulerForSolver:dt:h:", with the same argument order and failure result as
		/// SetIntegratorAdamsMoulton2ForSolver.
		/// </summary>
		public virtual bool SetIntegratorEulerForSolver(string aLabel, double dt, double h)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("setEulerForSolver:dt:h:");
				call.appendParameter(aLabel);
				call.appendParameter(dt);
				call.appendParameter(h);
				base.call(call);
                return call.ResultBoolean;
			}
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".SetIntegratorEulerForSolver(): failed. -> APIError: " + e);
            }
			return false;
		}

		/// <summary>
		/// Selector "setHeunForSolver:dt:h:", otherwise identical to the other integrator setters.
		/// </summary>
		public virtual bool SetIntegratorHeunForSolver(string aLabel, double dt, double h)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("setHeunForSolver:dt:h:");
				call.appendParameter(aLabel);
				call.appendParameter(dt);
				call.appendParameter(h);
				base.call(call);
                return call.ResultBoolean;
			}
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".SetIntegratorHeunForSolver(): failed. -> APIError: " + e);
            }
			return false;
		}

		/// <summary>
		/// Selector "setMulstep2ForSolver:dt:h:", otherwise identical to the other integrator
		/// setters.
		/// </summary>
		public virtual bool SetIntegratorMulstep2ForSolver(string aLabel, double dt, double h)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("setMulstep2ForSolver:dt:h:");
				call.appendParameter(aLabel);
				call.appendParameter(dt);
				call.appendParameter(h);
				base.call(call);
                return call.ResultBoolean;
			}
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".SetIntegratorMulstep2ForSolver(): failed. -> APIError: " + e);
            }
			return false;
		}

		/// <summary>
		/// The three keywords are filled with the parameter label, then the solver label, then the
		/// value as a double. This is the write counterpart of GetIntegratorParameterForSolver and
		/// puts its first two arguments in the same order.
		/// </summary>
		public virtual bool SetIntegratorParameterForSolver(string parameterLabel, string aLabel, double value)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("setIntegratorParameter:forSolver:with:");
				call.appendParameter(parameterLabel);
				call.appendParameter(aLabel);
				call.appendParameter(value);
				base.call(call);
                return call.ResultBoolean;
			}
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".SetIntegratorParameterForSolver(): failed. -> APIError: " + e);
            }
			return false;
		}

		/// <summary>
		/// Selector "setRungeKutta4ForSolver:dt:h:", otherwise identical to the other integrator
		/// setters.
		/// </summary>
		public virtual bool SetIntegratorRungeKutta4ForSolver(string aLabel, double dt, double h)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("setRungeKutta4ForSolver:dt:h:");
				call.appendParameter(aLabel);
				call.appendParameter(dt);
				call.appendParameter(h);
				base.call(call);
                return call.ResultBoolean;
			}
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".SetIntegratorRungeKutta4ForSolver(): failed. -> APIError: " + e);
            }
			return false;
		}

		/// <summary>
		/// Sends "startMeasurement" and returns the remote answer, or false after a caught
		/// exception. The stop variants below differ only in whether and how they pass save
		/// arguments.
		/// </summary>
		public virtual bool StartMeasurement()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("startMeasurement");
				base.call(call);
                return call.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + ".StartMeasurement(): failed. -> APIError: " + e);
			}
			return false;
		}

		/// <summary>
		/// Sends "stopMeasurement" with no save argument.
		/// </summary>
		public virtual bool StopMeasurement()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("stopMeasurement");
				base.call(call);
                return call.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + ".StopMeasurement(): failed. -> APIError: " + e);
			}
			return false;
		}

		/// <summary>
		/// Appends the file name, then the format, for "stopMeasurementAndSaveToFile:format:". Both
		/// strings are sent as given.
		/// </summary>
		public virtual bool StopMeasurementAndSaveToFile(string fileName, string fileFormat)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("stopMeasurementAndSaveToFile:format:");
				call.appendParameter(fileName);
				call.appendParameter(fileFormat);
				base.call(call);
                return call.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + ".StopMeasurementAndSaveToFile(): failed. -> APIError: " + e);
			}
			return false;
		}

		/// <summary>
		/// Sends "stopMeasurementAndSave" with no file name or format argument.
		/// </summary>
		public virtual bool StopMeasurementAndSave()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("stopMeasurementAndSave");
				base.call(call);
                return call.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + ".StopMeasurementAndSave(): failed. -> APIError: " + e);
			}
			return false;
		}

		/// <summary>
		/// Sends only a file name, without the format argument that StopMeasurementAndSaveToFile
		/// adds.
		/// </summary>
		public virtual bool StopMeasurementAndSaveAs(string fileName)
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("stopMeasurementAndSaveAs:");
				call.appendParameter(fileName);
				base.call(call);
                return call.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + ".StopMeasurementAndSaveAs(): failed. -> APIError: " + e);
			}
			return false;
		}

		/// <summary>
		/// Sends "unlockView", the reverse of LockExperiment, with the same false-on-failure rule.
		/// </summary>
		public virtual bool UnlockExperiment()
		{
			try
			{
				de.dorsavel.cebra.socket.InstanceMethodCall call = createInstanceMethodCall("unlockView");
				base.call(call);
                return call.ResultBoolean;
			}
            catch (System.Exception e)
            {
                logEntry(GetType().FullName + ".UnlockExperiment(): failed -> APIError" + e);
            }
			return false;
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetAllExperimentSolverBlockLabels()
		{
			// The unqualified call binds to the public virtual GetAllExperimentSolverBlockLabels,
			// not to this explicit member, so there is no recursion and any subclass override is
			// used. A null array from a failed call is handed to Adapter.ToObject unchanged.
			return Adapter.ToObject<string>(GetAllExperimentSolverBlockLabels());
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetAllSolverIntegratorLabels()
		{
			return Adapter.ToObject<string>(GetAllSolverIntegratorLabels());
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetIntegratorParameterLabels()
		{
			return Adapter.ToObject<string>(GetIntegratorParameterLabels());
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseCalibrationElement(string name)
		{
			// The Browse methods are inherited from Experiment, and their results pass through
			// Adapter.ToObject to fit the object-typed dispatch return.
			return Adapter.ToObject<CalibrationElement>(BrowseCalibrationElement(name));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseCalibrationElementInDevice(string name, object dispatch_device)
		{
			// The direct cast throws InvalidCastException if the COM caller passes something other
			// than an ExperimentDevice. Because this member has no try block, that exception
			// leaves the method; a null argument passes through the cast as null.
			ExperimentDevice device = (ExperimentDevice) dispatch_device;
			return Adapter.ToObject<CalibrationElement>(BrowseCalibrationElementInDevice(name, device));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseCaseInsensitiveCalibrationElement(string name)
		{
			return Adapter.ToObject<CalibrationElement>(BrowseCaseInsensitiveCalibrationElement(name));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseCaseInsensitiveCalibrationElementInDevice(string name, object dispatch_device)
		{
			ExperimentDevice device = (ExperimentDevice) dispatch_device;
			return Adapter.ToObject<CalibrationElement>(BrowseCaseInsensitiveCalibrationElementInDevice(name, device));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseCaseInsensitiveExperimentElement(string name)
		{
			return Adapter.ToObject<ExperimentElement>(BrowseCaseInsensitiveExperimentElement(name));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseCaseInsensitiveExperimentElementInDevice(string name, object dispatch_device)
		{
			ExperimentDevice device = (ExperimentDevice) dispatch_device;
			return Adapter.ToObject<ExperimentElement>(BrowseCaseInsensitiveExperimentElementInDevice(name, device));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseCaseInsensitiveMeasureElement(string name)
		{
			return Adapter.ToObject<MeasureElement>(BrowseCaseInsensitiveMeasureElement(name));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseCaseInsensitiveMeasureElementInDevice(string name, object dispatch_device)
		{
			ExperimentDevice device = (ExperimentDevice) dispatch_device;
			return Adapter.ToObject<ExperimentElement>(BrowseCaseInsensitiveMeasureElementInDevice(name, device));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseExperimentElement(string name)
		{
			return Adapter.ToObject<ExperimentElement>(BrowseExperimentElement(name));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseExperimentElementInDevice(string name, object dispatch_device)
		{
			ExperimentDevice device = (ExperimentDevice) dispatch_device;
			return Adapter.ToObject<ExperimentElement>(BrowseExperimentElementInDevice(name, device));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseMeasureElement(string name)
		{
			return Adapter.ToObject<MeasureElement>(BrowseMeasureElement(name));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.BrowseMeasureElementInDevice(string name, object dispatch_device)
		{
			ExperimentDevice device = (ExperimentDevice) dispatch_device;
			return Adapter.ToObject<MeasureElement>(BrowseMeasureElementInDevice(name, device));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		int OnlineExperiment_Dispatch.CheckTypeForElementNameInDevice(string aLabelName, object dispatch_aDevice)
		{
			ExperimentDevice device = (ExperimentDevice) dispatch_aDevice;
			// Returns the inherited int result directly; only the device argument needs
			// converting.
			return CheckTypeForElementNameInDevice(aLabelName, device);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetAllCalibrationElements()
		{
			// The collection getters pass their results through Adapter.ToObject, the same
			// conversion the label getters use.
			return Adapter.ToObject<CalibrationElement>(GetAllCalibrationElements());
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetAllCalibrationElementsInDevice(object dispatch_device)
		{
			ExperimentDevice device = (ExperimentDevice) dispatch_device;
			return Adapter.ToObject<CalibrationElement>(GetAllCalibrationElementsInDevice(device));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetAllDevices()
		{
			return Adapter.ToObject<ExperimentDevice>(GetAllDevices());
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetAllExperimentElements()
		{
			return Adapter.ToObject<ExperimentElement>(GetAllExperimentElements());
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetAllExperimentElementsInDevice(object dispatch_device)
		{
			ExperimentDevice device = (ExperimentDevice) dispatch_device;
			return Adapter.ToObject<ExperimentElement>(GetAllExperimentElementsInDevice(device));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetAllMeasureElements()
		{
			return Adapter.ToObject<MeasureElement>(GetAllMeasureElements());
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetAllMeasureElementsInDevice(object dispatch_device)
		{
			ExperimentDevice device = (ExperimentDevice) dispatch_device;
			return Adapter.ToObject<MeasureElement>(GetAllMeasureElementsInDevice(device));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetCalibrationElement(string name)
		{
			// From here on, the single-result getters return the inherited method's result
			// directly as object, with no Adapter conversion; only the device arguments are cast.
			return GetCalibrationElement(name);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetCalibrationElementInDevice(string name, object dispatch_device)
		{
			ExperimentDevice dev = (ExperimentDevice) dispatch_device;
			return GetCalibrationElementInDevice(name, dev);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetCalibrationValue(string name)
		{
			return GetCalibrationValue(name);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetCalibrationValueInDevice(string name, object dispatch_dev)
		{
			ExperimentDevice dev = (ExperimentDevice) dispatch_dev;
			return GetCalibrationValueInDevice(name, dev);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		string OnlineExperiment_Dispatch.GetDefaultRasterForMeasureElementInDevice(string name, object dispatch_device)
		{
			ExperimentDevice dev = (ExperimentDevice) dispatch_device;
			// This interface member is declared to return string, so the inherited result is
			// returned without boxing into object.
			return GetDefaultRasterForMeasureElementInDevice(name, dev);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetDevice(string name)
		{
			return GetDevice(name);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetExperimentElement(string name)
		{
			return GetExperimentElement(name);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetExperimentElementForCaseInsensitiveLabel(string name)
		{
			return GetExperimentElementForCaseInsensitiveLabel(name);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetExperimentElementForCaseInsensitiveLabelInDevice(string name, object dispatch_dev)
		{
			ExperimentDevice dev = (ExperimentDevice) dispatch_dev;
			return GetExperimentElementForCaseInsensitiveLabelInDevice(name, dev);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetExperimentElementInDevice(string name, object dispatch_device)
		{
			ExperimentDevice dev = (ExperimentDevice) dispatch_device;
			return GetExperimentElementInDevice(name, dev);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetMeasureElement(string name)
		{
			return GetMeasureElement(name);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetMeasureElementInDevice(string name, object dispatch_device)
		{
			ExperimentDevice dev = (ExperimentDevice) dispatch_device;
			return GetMeasureElementInDevice(name, dev);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetMeasureValue(string name)
		{
			return GetMeasureValue(name);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetMeasureValueInDevice(string name, object dispatch_dev)
		{
			ExperimentDevice dev = (ExperimentDevice) dispatch_dev;
			return GetMeasureValueInDevice(name, dev);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetMeasureValueWithAcquisitionRate(string name, string acquisitionRate)
		{
			return GetMeasureValueWithAcquisitionRate(name, acquisitionRate);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetMeasureValueWithAcquisitionRateInDevice(string name, string acquisitionRate, object dispatch_dev)
		{
			ExperimentDevice dev = (ExperimentDevice) dispatch_dev;
			return GetMeasureValueWithAcquisitionRateInDevice(name, acquisitionRate, dev);
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetMeasurementsWithRCI2(object devNames, object rasterNames, object messNames)
		{
			// Each of the three incoming objects is converted to a string array by
			// Adapter.ToArray1Object before the call, keeping the order devNames, rasterNames,
			// messNames. The returned items then go through Adapter.ToObject<MeasureDataItem>.
			string[] dn = Adapter.ToArray1Object<string>(devNames);
			string[] rn = Adapter.ToArray1Object<string>(rasterNames);
			string[] mn = Adapter.ToArray1Object<string>(messNames);
			return Adapter.ToObject<MeasureDataItem>(GetMeasurementsWithRCI2(dn, rn, mn));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetHWDevicesFlat(object dispatch_aHWConfig)
		{
			// The argument is cast to the fully qualified Inca HardwareConfiguration type; any
			// other object type throws InvalidCastException here.
			de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration aHWConfig = (de.dorsavel.cebra.toolAPI.Inca.HardwareConfiguration) dispatch_aHWConfig;
			return Adapter.ToObject<de.dorsavel.cebra.toolAPI.Inca.HWDevice>(GetHWDevicesFlat(aHWConfig));
		}

		/// <summary>
		/// Converted from interface method
		/// </summary>
		object OnlineExperiment_Dispatch.GetDependentCommonAxisConsumers(string elementName)
		{
			// The element name is passed straight through, and the resulting strings are adapted
			// the same way as the label getters.
			return Adapter.ToObject<string>(GetDependentCommonAxisConsumers(elementName));
		}
	}
}
