/*
 * Declares the late-bound COM contract for a device object that sends messages and numbered mode
 * services, and that answers queries about acquisition rates, signal-group scaling and target
 * control. Each Send call hands back an untyped IDispatch reference, which the caller must cast
 * before typed use. Name-based queries take BSTR arguments and return VARIANTs, doubles, ints or
 * bools.
 */
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Managed definition of the CarbDevice_Dispatch interface.
	/// IDispatch interface.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CarbDevice_Dispatch
	{
		bool IsCarbDevice();

		/// <summary>
		/// data is marshaled as a VARIANT, so a managed array is converted for the tool; the three
		/// Send…Message members share this shape, so choosing among them selects the tool method,
		/// not the marshaling.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendCarbMessageByte([MarshalAs(UnmanagedType.Struct)] object data);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendCarbMessageShort([MarshalAs(UnmanagedType.Struct)] object data);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendCarbMessage([MarshalAs(UnmanagedType.Struct)] object data);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendMode1Service(int pid);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendMode2Service(int pid, int frameNumber);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendMode3Service();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendMode4Service();

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendMode5Service(int testId, int oxygenSensor);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendMode6Service(int testId);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendMode7Service();

		/// <summary>
		/// Two overloads exist: this one takes the payload after testId as a single VARIANT, the
		/// next one as five separate 32-bit ints.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendMode8Service(int testId, [MarshalAs(UnmanagedType.Struct)] object data);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendMode8Service(int testId, int dataA, int dataB, int dataC, int dataD, int dataE);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  SendMode9Service(int infoType);

		/// <summary>
		/// Unlike DeActivateRci2ForAcquisitionRate, which returns a bool, this returns a VARIANT,
		/// so the caller must inspect its runtime type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object  ActivateRci2ForAcquisitionRate([MarshalAs(UnmanagedType.BStr)] string name);

		bool CanAssignProject();

		bool DeActivateRci2ForAcquisitionRate([MarshalAs(UnmanagedType.BStr)] string name);

		/// <summary>
		/// Factor and unit for the same signal group come from two separate calls; the factor
		/// arrives as a double and the unit as an int.
		/// </summary>
		double GetA2lScalingFactorOfSignalGroup([MarshalAs(UnmanagedType.BStr)] string signalGroupName);

		int GetA2lScalingUnitOfSignalGroup([MarshalAs(UnmanagedType.BStr)] string signalGroupName);

		[return: MarshalAs(UnmanagedType.Struct)]
		object  GetAllAcquisitionRates();

		[return: MarshalAs(UnmanagedType.Struct)]
		object  GetAllAcquisitionRatesFor([MarshalAs(UnmanagedType.BStr)] string aVarName);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		object  GetASAP2Module();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetDeviceType();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetName();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetProjectDataBasePath();

		double GetSampleRateFor([MarshalAs(UnmanagedType.BStr)] string aName);

		bool IsAcquisitionRateAvailable([MarshalAs(UnmanagedType.BStr)] string rate);

		bool SetAsyncBuffersToInvalid();

		bool IsActive();

		bool IsCANMonitoringDevice();

		bool IsExperimentDevice();

		bool IsKwp2000Device();

		bool IsOutputDevice();

		bool IsWorkbaseDevice();

		bool IsEtherCATSupported();

		bool IsFULISupported();

		bool ResetTarget();

		bool StartTargetOS();

		bool StopTargetOS();

		int GetToolErrorCode();

		[return: MarshalAs(UnmanagedType.BStr)]
		string  GetToolErrorMessage();

		bool IsAbstractDevice();

		bool IsExperiment();

		bool IsExperimentDataItem();

		bool IsExperimentElement();

		bool IsToolErrorAvailable();

		bool IsUserInterface();

		bool Equals(object hndl);

		int GetHashCode();
	}
}
