using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// Inca KWP2000Device.<br/>
	/// A <code>KWP2000Device</code> offers functions to communicate with an ECU using the KWP 2000 protocol via the INCA Rapid Prototyping System.
	/// Via <a href="Inca.GenericDevice.html#getIdentifiable()">getIdentifiable()</a> an <a href="Inca.Identifiable.html">Identifiable</a>
	/// pointing to the KWP2000Device object in the hardware is provided.<p>
	/// If the hardware supports the compatibility interface to ASAP 1b the <a href="Inca.GenericDevice.html#getSupportMode(int)">support mode</a>
	/// <code>COMPATIBILITY_INTERFACE_ASAP1B</code> can be used to instanciate a corresponding <code>KWP2000Device</code>.
	/// <p>
	/// <em>Note: Some methods accessing several parameters will only be performed in the hardware
	/// when this device is currently executing a service. 
	/// Whether or not it is executing a service can be checked using <a href="Inca.KWP2000Device.html#diagnosticServicesAvailable">diagnosticServicesAvailable()</a>.</em>
	/// </summary>
	[Guid("1093B101-C091-4CFA-9040-BB14664D28CC") , ClassInterface(ClassInterfaceType.None) , ComVisible(true) , ProgId("Inca.KWP2000Device") ]
	public class KWP2000Device:WorkbaseDevice, KWP2000Device_Dispatch
	{
		/// <summary>
		/// Each of these values is passed as the service identifier, which kwp2000BaseCommand puts
		/// first in the request. Some services share one identifier and differ only in their
		/// parameters: SecurityAccessAllowed and SecurityAccessAllowedUsingKey both send SAA.
		/// </summary>
		public static short STC = 129;
		public static short TP = 62;
		public static short SPC = 130;
		public static short REI = 26;
		public static short RDTCBS = 24;
		public static short CDI = 20;
		public static short ATP = 131;
		public static short STDS = 16;
		public static short RDBLI = 33;
		public static short DDLI = 44;
		public static short IOCBLI = 48;
		public static short STRBLI = 49;
		public static short SPRBLI = 50;
		public static short RRRBLI = 51;
		public static short WDBLI = 59;
		public static short RFFD = 18;
		public static short ER = 17;
		public static short RSODTC = 23;
		public static short RDBCI = 34;
		public static short SPDS = 32;
		public static short SAA = 39;
		public static short RD = 52;
		public static short RU = 53;
		public static short TD = 54;
		public static short RTE = 55;
		public static short STRBA = 56;
		public static short SPRBA = 57;
		public static short RRRBA = 58;
		public static short RMBA = 35;
		public static short WMBA = 61;
		public static short WDBCI = 46;
		public static short IOCBCI = 47;
		public static short EC = 128;
		public static short SDR = 38;
		public static short RDTC = 19;

		/// <summary>
		/// Only to be called by com factory.
		/// </summary>
		public KWP2000Device(Experiment t, Identifiable h):base(t, h)
		{
		}
		/// <summary>
		/// intializes a new object with a given <a cref="ExperimentDevice "/>
		/// </summary>
		/// <param name="expDevice">the <a cref="ExperimentDevice "/></param>
		public KWP2000Device(ExperimentDevice expDevice, Identifiable anIdentifiable) : base(expDevice.Sender, anIdentifiable)
		{
		}
		/// <summary>
		/// Tells ECU to clear diagnostic information.
		/// </summary>
		/// <param name="groupOfDiagnosticInformation">the group of diagnostic information which should be cleared, 0x000000 to 0xfffffe or 0xffffff</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] ClearDiagnosticInformation(short groupOfDiagnosticInformation)
		{
			// The group goes through Misc.shortAsArray before it follows CDI, unlike the
			// byte-sized parameters that go in as a single element.
			return kwp2000BaseCommand(CDI, Misc.shortAsArray(groupOfDiagnosticInformation));
		}
		/// <summary>
		/// Indicates whether this device can access diagnosic services of the connected ECU at this time.
		/// </summary>
		/// <returns><code>true</code> if all diagnostic services of the connected ECU are accessible
		/// depending on any restrictions of the target hardware, <code>false</code> otherwise.</returns>
		private bool diagnosticServicesAvailable()
		{
			// A thrown exception yields false, which is the same result as services not being
			// available.
			return methodCallBoolean("diagnosticServicesAvailable");
		}
		/// <summary>
		/// Tells ECU to dynamically define local identifier
		/// </summary>
		/// <param name="dataArray">the parameters defining the local identifier</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] DynamicallyDefineLocalIdentifier(short[] dataArray)
		{
			// A null array returns null before anything is sent or logged.
			if (dataArray == null)
			{
				return null;
			}
			return kwp2000BaseCommand(DDLI, dataArray);
		}
		/// <summary>
		/// Tells ECU to reset
		/// </summary>
		/// <param name="resetStatus">reset status</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] EcuReset(short resetStatus)
		{
			// resetStatus goes in unconverted as the only element after ER.
			return kwp2000BaseCommand(ER, resetStatus);
		}
		/// <summary>
		/// Allows the ECU to transmit generic manufacturer specific KWP2000 messages as defined by the manufacturer
		/// to the ECU when not defined elsewhere.
		/// </summary>
		/// <param name="manufacturerSpecific">defines the type of return message, shall be in the range 0x00 to 0xff</param>
		/// <param name="recordValue">additional data, shall be in the range 0x00 to 0xff</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] EscapeCode(short manufacturerSpecific, short[] recordValue)
		{
			if (recordValue == null)
			{
				return null;
			}
			// manufacturerSpecific becomes the element right after EC, and recordValue follows it
			// unchanged.
			return kwp2000BaseCommand(EC, Misc.concatenate(manufacturerSpecific, recordValue));
		}
		/// <summary>
		/// Finishes the direct diagnostic access. This function also stops the <a href="Inca.GenericDevice.html#stopDevice()">KWP2000Device</a> so that it is not running anymore after method execution.
		/// </summary>
		/// <returns><code>true</code> in case of success, <code>false</code> otherwise</returns>
		public virtual bool FinishDirectDiagnosticAccess()
		{
			// Any exception during the remote call also yields false.
			return methodCallBoolean("finishDirectDiagnosticAccess");
		}
		/// <summary>
		/// Reads the parameter P1 to P4low from the ECU.
		/// In steps, where the ECU does not transmit values P1 to P4, the actually applied settings
		/// will be returned.
		/// The communication parameters have to be determined using
		/// <see href="Inca.KWP2000Device.html#setDiagnosticIfTiming:p2Min:p2Max:p3Min:p3Max:p4Min:">setDiagnosticIfTiming:p2Min:p2Max:p3Min:p3Max:p4Min:</see>.
		/// </summary>
		/// <param name="paramType">the P value of interest (0..3: P1Max; P2Min; P2Max; P3Min; P3Max; P4Min)</param>
		/// <returns>a integer array of length 6, all values are positive (unit: ms).
		/// For values inactivated or unknown by the ECU it returns the INCA default (10, 0, 5000, 0, 100000, 0).
		/// If a exception has occured while communicating with the ECU null is returned.
		/// Otherwise p1_max, p2_min, p2_max, p3_min, p3_max, p4_min will be returned
		/// in the corresponding integer array positions [0],[1],[2],[3],[4],[5].
		/// </returns>
		public virtual int[] GetCommParas(int paramType)
		{
			try
			{
				InstanceMethodCall methodCall = newInstanceMethodCall("getCommParas:");
				methodCall.appendParameter(paramType);
				call(methodCall);
				int[] commParas = methodCall.ResultIntegerArray;
				
				// Only a reply of exactly six values is returned. A null reply, a reply of any
				// other length, or an exception all give null. Indices 0 to 5 hold p1Max, p2Min,
				// p2Max, p3Min, p3Max and p4Min.
				if (commParas == null)
				{
					return null;
				}
				if (commParas.Length != 6)
				{
					return null;
				}
				return commParas;
			}
			catch (System.Exception e)
			{
				// Any failure is logged and turned into null, so callers never see an exception
				// from this method.
				logEntry(GetType().FullName + " getCommParas: " + e + "\n");
				return null;
			}
		}
		/// <summary>
		/// Tells ECU to return the specified ECU identification information.
		/// </summary>
		/// <param name="indentNo">as specified in ISO 14230-3, must be in range 0..255</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] GetEcuIdent(int indentNo)
		{
			try
			{
				InstanceMethodCall methodCall = newInstanceMethodCall("getEcuIdent:");
				methodCall.appendParameter(indentNo);
				call(methodCall);
				sbyte[] response = methodCall.ResultByteArray;
				
				return Misc.asShort(response);
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + " getEcuIdent: " + e + "\n");
				return null;
			}
		}
		/// <summary>
		/// Identifies the ECU according to ISO 14230-3, table 5 by explicitly stating the format.
		/// </summary>
		/// <param name="identFormat">the identification format, see above</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occurred</returns>
		public virtual short[] IdentifyEcu(int identFormat)
		{
			try
			{
				InstanceMethodCall methodCall = newInstanceMethodCall("identifyEcu:");
				methodCall.appendParameter(identFormat);
				call(methodCall);
				sbyte[] response = methodCall.ResultByteArray;
				
				return Misc.asShort(response);
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + " identifyEcu: " + e + "\n");
				return null;
			}
		}
		/// <summary>
		/// Sets the variant manager to the INCA <b>direct diagnostic access</b> mode. This function also starts the <a href="Inca.GenericDevice.html#startDevice()">KWP2000Device</a> so that it is not running anymore after method execution.
		/// </summary>
		/// <returns><code>true</code> if the changeover to direct diagnostic access has been carried out successfully, otherwise <code>false</code></returns>
		public virtual bool InitDirectDiagnosticAccess()
		{
			// A failed remote call gives false, the same result as a refused changeover.
			return methodCallBoolean("initDirectDiagnosticAccess");
		}
		/// <summary>
		/// Tells ECU to perform input output control by common identifier.
		/// </summary>
		/// <param name="inputOutputCommonIdentifier">the common identifier, 0x0000 to 0xffff</param>
		/// <param name="controlOption">the control option, further IOControl parameters to adjust the requested IOControl
		/// according to (0x00 to 0xff)</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] InputOutputControlByCommonIdentifier(short inputOutputCommonIdentifier, short[] controlOption)
		{
			if (controlOption == null)
			{
				return null;
			}
			// The common identifier goes through Misc.shortAsArray and comes before the control
			// options. The local-identifier variant sends its identifier as a single element
			// instead.
			return kwp2000BaseCommand(IOCBCI, Misc.concatenate(Misc.shortAsArray(inputOutputCommonIdentifier), controlOption));
		}
		/// <summary>
		/// Tells ECU to perform input output control by local identifier.
		/// </summary>
		/// <param name="inputOutputLocalIdentifier">the local identifier, 0x00 to 0xff</param>
		/// <param name="controlOption">the control option, further IOControl parameters to adjust the requested IOControl
		/// according to (0x00 to 0xff)</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] InputOutputControlByLocalIdentifier(short inputOutputLocalIdentifier, short[] controlOption)
		{
			if (controlOption == null)
			{
				return null;
			}
			// The local identifier is a single element placed before the control options.
			return kwp2000BaseCommand(IOCBLI, Misc.concatenate(inputOutputLocalIdentifier, controlOption));
		}
		
		/// <summary>
		/// Indicates if this device is a <code>KWP2000Device</code>.
		/// </summary>
		/// <returns><code>true</code> if this is a <code>KWP2000Device</code>,
		/// <code>false</code> otherwise.
		/// </returns>
		/// <seealso cref="GenericDevice#isCan2AsamCPPDevice()"/>
		/// <seealso cref="GenericDevice#isMeasurementAndCalibrationDevice()"/>
		/// <seealso cref="GenericDevice#isFlashDevice()"/>
		/// <seealso cref="GenericDevice#isWorkbaseDevice()"/>
		/// <seealso cref="GenericDevice#isVariantManagingDevice()"/>
		/// <seealso cref="UdsDevice#isUDSDevice()"/>
		public override bool IsKwp2000Device()
		{
			// This override is what marks the device as KWP2000; it returns true unconditionally.
			return true;
		}

		/// <summary>
		/// Core method to execute KWP2000 services without parameters.<br/>
		/// Sends a request with the specified service identifier (SId) using the method <a href="Inca.KWP2000Device.html#SendMessageWithShortArray:">sendMessageWithShortArray:()</a>
		/// and returns the response byte array sent back by the ECU, otherwise it returns <code>null</code> .
		/// </summary>
		/// <param name="serviceId">KWP2000 service to be executed as defined in  ISO 14230 - 3, table A.3 e.g. <code>0x20 </code></param>
		/// <returns>Byte array filled with the response sent back by the ECU or <code>null</code></returns>
		protected internal virtual short[] kwp2000BaseCommand(short serviceId)
		{
			logEntry("kwp2000BaseCommand SId: " + serviceId);
			// A service without parameters goes out as a one-element request holding only its
			// identifier; for example, TesterPresent sends just TP.
			short[] requestArray = new short[]{serviceId};
			return SendMessageWithShortArray(requestArray);
		}
		/// <summary>
		/// Core method to execute KWP2000 services with one or more parameters.<br/>
		/// Sends a request with the specified service identifier (SId) together with the parameters specified in the data array using the method <a href="Inca.KWP2000Device.html#SendMessageWithShortArray:">sendMessageWithShortArray:()</a>
		/// and returns the response byte array sent back by the ECU, otherwise it returns <code>null</code> .
		/// </summary>
		/// <param name="serviceId">KWP2000 service to be executed as defined in  ISO 14230 - 3, table A.3 e.g. <code>0x13</code></param>
		/// <param name="dataArray">byte array filled with parameter data as required for specified service e.g. <code>0xfe</code></param>
		/// <returns>Byte array filled with the response sent back by the ECU or <code>null</code></returns>
		protected internal virtual short[] kwp2000BaseCommand(short serviceId, short[] dataArray)
		{
			logEntry("kwp2000BaseCommand SId: " + serviceId + " Parameters: " + dataArray);
			// The log entry above is written before this check, so a null array is still logged
			// and then returns null without sending.
			if (dataArray == null)
			{
				return null;
			}
			// The service identifier always comes first, followed by the parameters in the order
			// the caller built them.
			return SendMessageWithShortArray(Misc.concatenate(serviceId, dataArray));
		}
		/// <summary>
		/// Core method to execute KWP2000 services with one parameter.<br/>
		/// Sends a request with the specified service identifier (SId) together with the parameter specified using the method <a href="Inca.KWP2000Device.html#SendMessageWithShortArray:">sendMessageWithShortArray:()</a>
		/// and returns the response byte array sent back by the ECU, otherwise it returns <code>null</code> .
		/// </summary>
		/// <param name="serviceId">KWP2000 service to be executed as defined in  ISO 14230 - 3, table A.3 e.g. <code>0x13</code></param>
		/// <param name="data">data as required for specified service e.g. <code>0xfe</code></param>
		/// <returns>Byte array filled with the response sent back by the ECU or <code>null</code></returns>
		protected internal virtual short[] kwp2000BaseCommand(short serviceId, short data)
		{
			logEntry("kwp2000BaseCommand SId: " + serviceId + " Parameter: " + data);
			// The single parameter goes in unconverted as the second element. Values that need
			// conversion use the array overload together with Misc.shortAsArray or
			// Misc.threeByteAddress.
			short[] requestArray = new short[]{serviceId, data};
			return SendMessageWithShortArray(requestArray);
		}

		/// <summary>
		/// A false result can mean the remote side answered false or the call threw. Only the log
		/// entry tells the two cases apart.
		/// </summary>
		private bool methodCallBoolean(string aMethodName)
		{
			try
			{
				InstanceMethodCall methodCall = newInstanceMethodCall(aMethodName);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + " " + aMethodName + ": " + e + "\n");
			}
			return false;
		}
		/// <summary>
		/// The whole int array goes over as one parameter, so its element order is the order the
		/// remote method receives.
		/// </summary>
		private bool methodCallBoolean(string aMethodName, int[] value)
		{
			try
			{
				InstanceMethodCall methodCall = newInstanceMethodCall(aMethodName);
				methodCall.appendParameter(value);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + " " + aMethodName + ": " + e + "\n");
			}
			return false;
		}
		/// <summary>
		/// This is the same pattern with a single int parameter: any exception is logged and yields
		/// false.
		/// </summary>
		private bool methodCallBoolean(string aMethodName, int value)
		{
			try
			{
				InstanceMethodCall methodCall = newInstanceMethodCall(aMethodName);
				methodCall.appendParameter(value);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + " " + aMethodName + ": " + e + "\n");
			}
			return false;
		}
		/// <summary>
		/// The name is checked before a call is created. Every caller here passes a non-empty
		/// literal, and every caller catches System.Exception, so these exceptions would show up
		/// only as a log entry plus null or false.
		/// </summary>
		private InstanceMethodCall newInstanceMethodCall(string aMethodName)
		{
			if (aMethodName == null)
			{
				throw new System.NullReferenceException("String is a null pointer.");
			}
			if (aMethodName.Length == 0)
			{
				throw new System.Exception("String is empty.");
			}
			try
			{
				return createInstanceMethodCall(aMethodName);
			}
			catch (NullHandleException e)
			{
				// A NullHandleException is logged here and thrown again. The calling method's
				// catch then logs it a second time and returns null or false.
				logEntry(GetType().FullName + " " + aMethodName + ": " + ((NullHandleException) e) + "\n");
				throw e;
			}
		}	
		/// <summary>
		/// Tells ECU to read data by common identifier
		/// </summary>
		/// <param name="recordCommonIdentifier">the common identifier</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] ReadDataByCommonIdentifier(short recordCommonIdentifier)
		{
			// The common identifier goes through Misc.shortAsArray; the local-identifier read
			// below sends a single element instead.
			return kwp2000BaseCommand(RDBCI, Misc.shortAsArray(recordCommonIdentifier));
		}
		/// <summary>
		/// Tells ECU to read data by local identifier
		/// </summary>
		/// <param name="recordLocalIdentifier">the local identifier</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] ReadDataByLocalIdentifier(short recordLocalIdentifier)
		{
			// The local identifier is sent unconverted as the only parameter.
			return kwp2000BaseCommand(RDBLI, recordLocalIdentifier);
		}
		/// <summary>
		/// Tells ECU to read diagnostic trouble codes by status
		/// </summary>
		/// <param name="statusOfDTC">status of DTC to be read from ECU</param>
		/// <param name="groupOfDTC">group of DTC to be read from ECU</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] ReadDiasgnosticTroubleCodesByStatus(short statusOfDTC, short groupOfDTC)
		{
			// The status comes first, as one element, followed by the group converted with
			// Misc.shortAsArray.
			return kwp2000BaseCommand(RDTCBS, Misc.concatenate(statusOfDTC, Misc.shortAsArray(groupOfDTC)));
		}
		/// <summary>
		/// Tells ECU to read ECU identification
		/// </summary>
		/// <param name="identificationOption">option for ECU identification process, specific in case of KWP2000</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] ReadECUIdentification(short identificationOption)
		{
			// identificationOption is the only parameter after REI.
			return kwp2000BaseCommand(REI, identificationOption);
		}
		/// <summary>
		/// Tells ECU to read freeze frame data
		/// </summary>
		/// <param name="freezeFrameNumber">number of frame set to be read</param>
		/// <param name="recordAccess">record access type</param>
		/// <param name="recordIdentification">record identification by offset or local identifier</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] ReadFreezeFrameData(short freezeFrameNumber, short recordAccess, short recordIdentification)
		{
			short[] requestParameters = new short[]{freezeFrameNumber, recordAccess};
			// The request is RFFD, freezeFrameNumber, recordAccess, then recordIdentification
			// converted with Misc.shortAsArray.
			return kwp2000BaseCommand(RFFD, Misc.concatenate(requestParameters, Misc.shortAsArray(recordIdentification)));
		}
		/// <summary>
		/// Tells ECU to read memory by address
		/// </summary>
		/// <param name="memoryAddress">memory address</param>
		/// <param name="memorySize">memory size</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] ReadMemoryByAddress(int memoryAddress, short memorySize)
		{
			// The address is encoded by Misc.threeByteAddress and comes before memorySize, which
			// goes in as one element.
			return kwp2000BaseCommand(RMBA, Misc.concatenate(Misc.threeByteAddress(memoryAddress), memorySize));
		}
		/// <summary>
		/// Tells ECU to read status of diagnostic trouble codes
		/// </summary>
		/// <param name="groupOfDTC">diagnostic trouble code from which to read status information</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] ReadStatusOfDiasgnosticTroubleCodes(short groupOfDTC)
		{
			// The group is converted with Misc.shortAsArray and is the only parameter.
			return kwp2000BaseCommand(RSODTC, Misc.shortAsArray(groupOfDTC));
		}
		/// <summary>
		/// Tells ECU to request download
		/// </summary>
		/// <param name="memoryAddress">memory address</param>
		/// <param name="dataFormatIdentifier">data format identifier</param>
		/// <param name="memorySize">memory size</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] RequestDownload(int memoryAddress, short dataFormatIdentifier, int memorySize)
		{
			// The order is address, then format identifier, then size; both address and size are
			// encoded by Misc.threeByteAddress.
			return kwp2000BaseCommand(RD, Misc.concatenate(Misc.threeByteAddress(memoryAddress), Misc.concatenate(dataFormatIdentifier, Misc.threeByteAddress(memorySize))));
		}
		/// <summary>
		/// Tells ECU to request routine results by address
		/// </summary>
		/// <param name="routineAddress">routine address</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] RequestRoutineResutsByAddress(int routineAddress)
		{
			// Only the encoded routine address follows RRRBA.
			return kwp2000BaseCommand(RRRBA, Misc.threeByteAddress(routineAddress));
		}
		/// <summary>
		/// Tells ECU to request routine results by local identifier
		/// </summary>
		/// <param name="routineLocalIdentifier">routine local identifier</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] RequestRoutineResutsByLocalIdentifier(short routineLocalIdentifier)
		{
			// The routine local identifier is the only parameter, unconverted.
			return kwp2000BaseCommand(RRRBLI, routineLocalIdentifier);
		}
		/// <summary>
		/// Tells ECU to request transfer exit
		/// </summary>
		/// <param name="transferRequestParameter">transfer request parameter</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] RequestTransferExit(short[] transferRequestParameter)
		{
			if (transferRequestParameter == null)
			{
				return null;
			}
			// The caller's array follows RTE unchanged and in the same order.
			return kwp2000BaseCommand(RTE, transferRequestParameter);
		}
		/// <summary>
		/// Tells ECU to request upload
		/// </summary>
		/// <param name="memoryAddress">memory address</param>
		/// <param name="dataFormatIdentifier">data format identifier</param>
		/// <param name="memorySize">memory size</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] RequestUpload(int memoryAddress, short dataFormatIdentifier, int memorySize)
		{
			// Upload uses the same layout as RequestDownload: address, format identifier, size.
			return kwp2000BaseCommand(RU, Misc.concatenate(Misc.threeByteAddress(memoryAddress), Misc.concatenate(dataFormatIdentifier, Misc.threeByteAddress(memorySize))));
		}
		/// <summary>
		/// Tells ECU that access mode is now allowed
		/// </summary>
		/// <param name="accessMode">access mode on which the <code>request-for-seed</code> and the <code>send-key</code> shall be based, shall be in range 0x01 to 0xff</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] SecurityAccessAllowed(short accessMode)
		{
			// This sends SAA with only the access mode. The key variant below uses the same
			// identifier and appends the key.
			return kwp2000BaseCommand(SAA, accessMode);
		}
		/// <summary>
		/// Tells ECU that access mode is now allowed and sends access key to it
		/// </summary>
		/// <param name="accessMode">access mode, shall be in range 0x00 to 0xff</param>
		/// <param name="key">key down, shall be in range 0x00 to 0xff</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] SecurityAccessAllowedUsingKey(short accessMode, short[] key)
		{
			if (key == null)
			{
				return null;
			}
			// The key bytes follow the access mode in the order given.
			return kwp2000BaseCommand(SAA, Misc.concatenate(accessMode, key));
		}
		/// <summary>
		/// Sends a legacy KWP2000 (FIBEX defined Iso 1942_2) diagnostic message to the ECU and reads its response.
		/// </summary>
		/// <param name="data">the diagnostic data as hex numbers in the range from 0..Ffh (0..255), without checksum.</param>
		/// <returns>the response from the ECU. <code>null</code> in case of missing positive ECU response, but no other error occured.</returns>
		/// <seealso cref="Inca.KWP2000Device.html#SendMessageWithByteArray:">sendMessageWithByteArray:</seealso>
		/// <seealso cref="Inca.KWP2000Device.html">Inca.KWP2000Device</seealso>
		public virtual sbyte[] SendFrameWithByteArray(sbyte[] data)
		{
			// The lock covers the whole remote call, so one request and its reply stay together
			// when several threads share this device. SendFrameWithShortArray delegates here, so
			// it is serialized by the same lock.
			lock (this)
			{
				// A null request returns null inside the lock without a remote call. A failed call
				// also returns null, so the two cases share one result.
				if (data == null)
				{
					return null;
				}
				try
				{
					InstanceMethodCall methodCall = newInstanceMethodCall("sendFrame:");
					methodCall.appendParameter(data);
					call(methodCall);
					return methodCall.ResultByteArray;
				}
				catch (System.Exception e)
				{
					// Any failure, including one from newInstanceMethodCall, is logged and turned
					// into null; no exception reaches the caller.
					logEntry(GetType().FullName + " sendFrame: " + e + "\n");
				}
				return null;
			}
		}
		/// <summary>
		/// Sends a legacy KWP2000 (FIBEX defined Iso 1942_2) diagnostic message to the ECU and reads its response.
		/// </summary>
		/// <param name="data">the diagnostic data as hex numbers in the range from 0..Ffh (0..255), without checksum.</param>
		/// <returns>the response from the ECU. <code>null</code> in case of missing positive ECU response, but no other error occured.</returns>
		/// <seealso cref="Inca.KWP2000Device.html#SendFrameWithByteArray:">sendFrameWithByteArray:</seealso>
		/// <seealso cref="Inca.KWP2000Device.html">Inca.KWP2000Device</seealso>
		public virtual short[] SendFrameWithShortArray(short[] data)
		{
			if (data == null)
			{
				return null;
			}
			// The shorts are converted with Misc.asUByte for the byte overload, and its reply,
			// including a null reply, is handed to Misc.asShort.
			return Misc.asShort(SendFrameWithByteArray(Misc.asUByte(data)));
		}
		
		/// <summary>
		/// Sends a KWP2000 (ISO defined Iso 14230) diagnostic message to the ECU and reads its response.
		/// </summary>
		/// <param name="data">the diagnostic data as hex numbers in the range from 0..Ffh (0..255), without checksum.</param>
		/// <returns>the response from the ECU. <code>null</code> in case of missing positive ECU response, but no other error occured.</returns>
		/// <seealso cref="Inca.KWP2000Device.html#SendFrameWithShortArray:">sendFrameWithShortArray:</seealso>
		/// <seealso cref="Inca.KWP2000Device.html">Inca.KWP2000Device</seealso>
		public virtual sbyte[] SendMessageWithByteArray(sbyte[] data)
		{
			// This locks the same object as SendFrameWithByteArray, so frames and messages on one
			// device never overlap. Every service helper reaches this method through
			// kwp2000BaseCommand and SendMessageWithShortArray, so all of them are serialized here
			// too.
			lock (this)
			{
				if (data == null)
				{
					return null;
				}
				try
				{
					InstanceMethodCall methodCall = newInstanceMethodCall("sendMessage:");
					methodCall.appendParameter(data);
					call(methodCall);
					return methodCall.ResultByteArray;
				}
				catch (System.Exception e)
				{
					// Failures are logged and become null here too, so every kwp2000BaseCommand
					// caller receives null rather than an exception.
					logEntry(GetType().FullName + " sendMessage: " + e + "\n");
				}
				return null;
			}
		}
		/// <summary>
		/// Sends a KWP2000 (ISO defined Iso 14230) diagnostic message to the ECU and reads its response.
		/// </summary>
		/// <param name="data">the diagnostic data as hex numbers in the range from 0..Ffh (0..255), without checksum.</param>
		/// <returns>the response from the ECU. <code>null</code> in case of missing positive ECU response, but no other error occured.</returns>
		/// <seealso cref="Inca.KWP2000Device.html#SendMessageWithByteArray:">sendMessageWithByteArray:</seealso>
		/// <seealso cref="Inca.KWP2000Device.html">Inca.KWP2000Device</seealso>
		public virtual short[] SendMessageWithShortArray(short[] data)
		{
			if (data == null)
			{
				return null;
			}
			// The request and reply are converted the same way as in SendFrameWithShortArray, but
			// this path uses the remote sendMessage method.
			return Misc.asShort(SendMessageWithByteArray(Misc.asUByte(data)));
		}
		/// <summary>
		/// Sets the parameter P1 to P4low related to the communication between the selected tool and the controller.
		/// These values have to be applied <em>alternatively</em> when entering
		/// the variant manger: <see href="Inca.KWP2000Device.html#setDiagnosticIfTiming:p2Min:p2Max:p3Min:p3Max:p4Min:">setDiagnosticIfTiming:p2Min:p2Max:p3Min:p3Max:p4Min:</see>
		/// and <see href="Inca.KWP2000Device.html#startDiagnosticCommunication:timingParameter:baud:w1:w2:w3:w4Min:w4Max:w5:tiniL:wuP:activationLine:activationType:target:source:">startDiagnosticCommunication:timingParameter:baud:w1:w2:w3:w4Min:w4Max:w5:tiniL:wuP:activationLine:activationType:target:source:</see>. To set timings for the target only (CCP devices),
		/// use <see href="Inca.KWP2000Device.html#setCommParas:p2Min:p2Max:p3Min:p3Max:p4Min:">setCommParas:p2Min:p2Max:p3Min:p3Max:p4Min:</see>.
		/// Please procede the way explained there, otherwise ECU and INCA may be out of
		/// sync.
		/// Note: <em>At this moment on this method does nothing as Inca.KWP2000Device devices do not yet support non-default timing parameters.</em>
		/// </summary>
		/// <param name="p1Max">maximum time between the last response byte up to the next tester request, must be greater or equal 0</param>
		/// <param name="p2Min">minimum ECU response time up to the next tester request, must be greater or equal 0</param>
		/// <param name="p2Max">maximum ECU response time up to the next tester request, must be greater or equal 0</param>
		/// <param name="p3Min">minimum ECU response time  after transition from request to response normal timing. must be greater or equal 0.</param>
		/// <param name="p3Max">maximum ECU response time after transition from request to response normal timing. must be greater or equal 0.</param>
		/// <param name="p4Min">minimum wait of time between two tester's request to assure inter-byte time to be
		/// greater than inter-message time.</param>
		/// <returns><code>true</code> if the setting is supported, otherwise <code>false</code> (for INCA not supported features)</returns>
		///  <seealso cref="Inca.KWP2000Device.html#setCommParas:p2Min:p2Max:p3Min:p3Max:p4Min:">setCommParas:p2Min:p2Max:p3Min:p3Max:p4Min:</seealso>
		///  <seealso cref="Inca.KWP2000Device.html#startDiagnosticCommunication:timingParameter:baud:w1:w2:w3:w4Min:w4Max:w5:tiniL:wuP:activationLine:activationType:target:source:">startDiagnosticCommunication:timingParameter:baud:w1:w2:w3:w4Min:w4Max:w5:tiniL:wuP:activationLine:activationType:target:source:</seealso>
		public virtual bool SetCommParas(int p1Max, int p2Min, int p2Max, int p3Min, int p3Max, int p4Min)
		{
			// Each timing value is checked on its own, and the first negative one returns false
			// before any remote call. Zero is accepted for all six.
			if (p1Max < 0)
			{
				return false;
			}
			if (p2Min < 0)
			{
				return false;
			}
			if (p2Max < 0)
			{
				return false;
			}
			if (p3Min < 0)
			{
				return false;
			}
			if (p3Max < 0)
			{
				return false;
			}
			if (p4Min < 0)
			{
				return false;
			}
			// The array holds p1Max, p2Min, p2Max, p3Min, p3Max and p4Min in this order, which is
			// also the layout GetCommParas returns. Reordering the parameters here changes what
			// each position means.
			int[] parms = new int[]{p1Max, p2Min, p2Max, p3Min, p3Max, p4Min};
			return methodCallBoolean("setCommParas:", parms);
		}
		/// <summary>
		/// Configures the cyclic diagnostic message mode.
		/// </summary>
		/// <param name="mode">defines the cyclic diagnostic mode for which: 0 = message sent only at first,
		/// 1 = message resent at certain cyclic times, 2 = message will be send immediatly if possible.</param>
		/// <param name="delay">defines the time in ms</param>
		/// <param name="data">the mode dependant cyclic diagnostic message bytes</param>
		/// <returns><code>true</code> the cydical diagnostic message was accepted.</returns>
		public virtual bool SetCyclicDiagnosticMessageWithByteArray(int mode, int delay, sbyte[] data)
		{
			// A negative mode, a negative delay or null data returns false before a method call is
			// created. That is the same result as a refused or failed remote call.
			if (mode < 0 || delay < 0 || data == null)
			{
				return false;
			}
			try
			{
				InstanceMethodCall methodCall = newInstanceMethodCall("setCyclicDiagnosticMessage:mode:delay:");
				// The data is appended first, then mode, then delay, following the order of the
				// parts in the selector name.
				methodCall.appendParameter(data);
				methodCall.appendParameter(mode);
				methodCall.appendParameter(delay);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + " setCyclicDiagnosticMessage:mode:delay: " + e + "\n");
			}
			return false;
		}
		/// <summary>
		/// Configures the cyclic diagnostic message mode.
		/// </summary>
		/// <param name="mode">defines the cyclic diagnostic mode for which: 0 = message sent only at first,
		/// 1 = message resent at certain cyclic times, 2 = message will be send immediatly if possible.</param>
		/// <param name="delay">defines the time in ms</param>
		/// <param name="data">the mode dependent cyclic diagnostic message bytes</param>
		/// <returns><code>true</code> the cydical diagnostic message was accepted.</returns>
		public virtual bool SetCyclicDiagnosticMessageWithShortArray(int mode, int delay, short[] data)
		{
			if (mode < 0 || delay < 0 || data == null)
			{
				return false;
			}
			try
			{
				InstanceMethodCall methodCall = newInstanceMethodCall("setCyclicDiagnosticMessage:mode:delay:");
				// The shorts are converted with Misc.asUByte, so this overload sends the same
				// remote call as the byte-array version.
				methodCall.appendParameter(Misc.asUByte(data));
				methodCall.appendParameter(mode);
				methodCall.appendParameter(delay);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + " setCyclicDiagnosticMessage:mode:delay: " + e + "\n");
			}
			return false;
		}
		/// <summary>
		/// Sets the communication parameter back to default, which are P1= 10 ms, P2Min=0 ms, P2Max=12000 ms, P3Min=0 ms, P3Max >= 10000 ms, P4Min=0 ms .
		/// </summary>
		/// <returns>success</returns>
		public virtual bool SetDefaultCommParas()
		{
			return methodCallBoolean("setDefaultCommParas");
		}
		/// <summary>
		/// Sets the voltage of the diagnostic interface in millivolts.
		/// </summary>
		/// <param name="voltage">diagnostic interface voltage in millivolts, must be > 0</param>
		/// <returns><code>true</code>, if supported, otherwise <code>false</code></returns>
		public virtual bool SetDiagnosticIfAnalogOutput(int voltage)
		{
			// Only negative values are rejected; zero is passed on to the remote call.
			if (voltage < 0)
			{
				return false;
			}
			return methodCallBoolean("setDiagnosticIfAnalogOutput:", voltage);
		}
		/// <summary>
		/// Sets the diagnostic interface baudrate in baud.
		/// </summary>
		/// <param name="baudrate">diagnostic interface baudrate in baud, must be > 0</param>
		/// <returns><code>true</code>, if supported, otherwise <code>false</code></returns>
		public virtual bool SetDiagnosticIfBaudrate(int baudrate)
		{
			// Only negative rates are rejected; zero reaches the remote call.
			if (baudrate < 0)
			{
				return false;
			}
			return methodCallBoolean("setDiagnosticIfBaudrate:", baudrate);
		}
		/// <summary>
		/// Sets the repeat count of the diagnostic interface if no answer is received.
		/// </summary>
		/// <param name="counter">repeat counter, must be > 0</param>
		/// <returns><code>true</code>, if supported, otherwise <code>false</code></returns>
		public virtual bool SetDiagnosticIfRepeatCounter(int counter)
		{
			// Only negative counts are rejected; zero reaches the remote call.
			if (counter < 0)
			{
				return false;
			}
			return methodCallBoolean("setDiagnosticIfRepeatCounter:", counter);
		}
		/// <summary>
		/// Sets the special conditions of the ECU physical diagnostic interface to resume diagnostic communication
		/// after an previous interruption.
		/// See also interface <em>IDiagIfControl</em> in <em>DORSAVEL-Public / Devices </em>in the Drivers Documentation.
		/// </summary>
		/// <param name="specialCond">special condition bits: 0: dynamic target voltage required, 1: short target voltage required</param>
		/// <returns><code>true</code>, if supported, otherwise <code>false</code></returns>
		public virtual bool SetDiagnosticIfSpecialCond(int specialCond)
		{
			// There is no range check here: every bit of specialCond is passed on as given. Bit 0
			// and bit 1 carry the meanings listed in the parameter description.
			return methodCallBoolean("setDiagnosticIfSpecialCond:", specialCond);
		}
		/// <summary>
		/// Sets the parameter P1 to P4low related to the communication between the diagnostic interface and the ECU.
		/// These values have to be applied <em>alternatively</em> when entering
		/// the variant manger: <see href="Inca.KWP2000Device.html#setDiagnosticIfTiming:p2Min:p2Max:p3Min:p3Max:p4Min:">setDiagnosticIfTiming:p2Min:p2Max:p3Min:p3Max:p4Min:</see>
		/// and <see href="Inca.KWP2000Device.html#startDiagnosticCommunication:timingParameter:baud:w1:w2:w3:w4Min:w4Max:w5:tiniL:wuP:activationLine:activationType:target:source:">startDiagnosticCommunication:timingParameter:baud:w1:w2:w3:w4Min:w4Max:w5:tiniL:wuP:activationLine:activationType:target:source:</see>. To set timings for the target only (CCP devices),
		/// use <see href="Inca.KWP2000Device.html#setCommParas:p2Min:p2Max:p3Min:p3Max:p4Min:">setCommParas:p2Min:p2Max:p3Min:p3Max:p4Min:</see>.
		/// Please procede the way explained there, otherwise ECU and INCA may be out of
		/// sync.
		/// </summary>
		/// <param name="p1Max">maximum time between the last response byte up to the next tester request</param>
		/// <param name="p2Min">minimum ECU response time up to the next tester request, must be greater or equal 0</param>
		/// <param name="p2Max">maximum ECU response time up to the next tester request, must be greater or equal 0</param>
		/// <param name="p3Min">minimum ECU response time  after transition from request to response normal timing.
		/// must be greater or equal 0.</param>
		/// <param name="p3Max">maximum ECU response time after transition from request to response normal timing. must be greater or equal 0.</param>
		/// <param name="p4Min">minimum wait of time between two tester's request to assure inter-byte time to be
		/// greater than inter-message time.</param>
		/// <returns><code>true</code> if the setting is supported, otherwise <code>false</code></returns>
		public virtual bool SetDiagnosticIfTiming(int p1Max, int p2Min, int p2Max, int p3Min, int p3Max, int p4Min)
		{
			// Each value is checked on its own, and any negative one returns false before a remote
			// call is created. Zero passes for all six.
			if (p1Max < 0)
			{
				return false;
			}
			if (p2Min < 0)
			{
				return false;
			}
			if (p2Max < 0)
			{
				return false;
			}
			if (p3Min < 0)
			{
				return false;
			}
			if (p3Max < 0)
			{
				return false;
			}
			if (p4Min < 0)
			{
				return false;
			}
			// The element order matches the parameter list and the GetCommParas layout: p1Max
			// first, p4Min last.
			int[] parms = new int[]{p1Max, p2Min, p2Max, p3Min, p3Max, p4Min};
			return methodCallBoolean("setDiagnosticIfTiming:", parms);
		}
		/// <summary>
		/// Starts diagnostic communication in case of a not yet activated varient.
		/// The tester will now hold diagnostic communication until <code>stopDiagnosticCommunication</code>
		/// is sent.  No other services except <code>stopDiagnosticCommunication</code> might now be
		/// processed.<p> 
		/// For a detailed discription of the parameters throug timingParameters and the IO parameters please reference
		/// INCA documentation or ECU diagnostic specification.<p>
		/// Note: <em>On some Inca.KWP2000Device devices it is not possible to start communication with changed settings of the timing parameters.
		/// Such settings will be ignored and on-the-fly switching of timing parameters after successfull initialization is
		/// not supported.</em>
		/// </summary>
		/// <param name="protocolType"><code>0x01</code> and <code>0xC1</code>, initialization parameters come from command parameters</param>
		/// <param name="timingParameter">list of timing values, if protocolType = <code>0x01</code>, the ECU transmission parameters,
		/// else the parameters used for baudrate 5 will be applied and sequencing (i.e. W1 .... W5) will not works.
		/// For CAN use the sequence of parameters: p2Min, p2Max, p3Min and p3Max.
		/// 
		/// Use the
		/// SetDiagnosticIfTiming method to change a value in the EscDefaults.EasIfTiming database or
		/// to temporarilly override the values in the EscNHP by setting them to -1 (then the escInOut
		/// method uses the the values as defined in the configuration file.)
		/// The positive values of this parameter list shall be applied
		/// before a negotiation of new timing parameters might occur (if supported). The following are the
		/// elements and positions in the list.
		///  All values have to be positive and must not be 0 except minimum times.<br/>
		///  p2Min = timingParameter[0]<br/>
		///  p2Max = timingParameter[1]<br/>
		///  p3Min = timingParameter[2]<br/>
		///  p3Max = timingParameter[3]<br/>
		///  p4Min = timingParameter[4]</param>
		/// <param name="baud">baudreate, if protocolType is <code>0x01</code> the physical baud rate is set according to the
		/// following table. Else see INCA documentation.
		/// Note: more than 38400 Baud will be supported soon:<br/>
		/// Baud = <code>0x01</code>	:	9600 Baud<br/>
		/// Baud = <code>0x02</code>	:	19200 Baud<br/>
		/// Baud = <code>0x03</code>	:	38400 Baud<br/>
		/// Baud = <code>0x04</code>	:	57600 Baud<br/>
		/// Baud = <code>0x05</code>	: 115200 Baud<br/>
		/// Baud = <code>0x06</code>	: user defined value</param>
		/// <param name="w1">response of an ECU to become active; w1 = 1..1000 [ms]</param>
		/// <param name="w2">reset ECU to pass of address; w2 = 0..1000 [ms]</param>
		/// <param name="w3">time between ECU responses and next tester request; w3 = 0..5000 [ms]</param>
		/// <param name="w4Min">minimum wait of time between two tester's request to assure inter-byte time to be
		/// greater than inter-message time.  w4min = 0..500 [ms]</param>
		/// <param name="w4Max">maximum wait of time between two tester's request to assure inter-byte time to be
		/// greater than inter-message time.  w4max = w4min..1000 [ms]</param>
		/// <param name="w5">delay after sending StopComunication request w5 = 0..1000 [ms]</param>
		/// <param name="tiniL">time between start communication and ECU target; tiniL = 0..500 [ms]</param>
		/// <param name="wuP">wake up pulse time; wuP experimental range 0..25 [ms].<p>
		/// Note: If wuP = 0 all existing frames on the line will be cancelled.</param>
		/// <param name="activationLine"><code>0x01</code>: K-Line, <code>0x02</code>: L-Line</param>
		/// <param name="activationType"><code>0x01</code>: 5-bauds activation, <code>0x02</code>: fast (Wakeup) activation</param>
		/// <param name="target">target address of the ECU being diagnosed (see ISO 14230-2). In case of the
		/// protocolType being set to KWP 2000 for CAN, this parameter defines the receiving CAN id.
		/// Example: 11bit = <code>0x74</code>, 29 bit = <code>0xDAF110</code></param>
		/// <param name="source">address of device used for diagnosing (see ISO 14230-2). In case of the
		/// protocolType being set to KWP 2000 for CAN, this parameter defines the sending CAN id.
		/// Example: 11bit = <code>0xF1</code>, 29 bit = <code>0xDA9110</code></param>
		/// <returns>the response from the ECU. Empty array in case of missing ECU positive response, but no other error occured. <code>null</code> in case of exception.</returns>
		public virtual short[] StartDiagnosticCommunication(short protocolType, int[] timingParameter, short baud, short w1, short w2, short w3, short w4Min, short w4Max, short w5, int tiniL, int wuP, short activationLine, short activationType, short target, short source)
		{
			try
			{
				// Parameters are appended in the order of the selector parts, protocolType through
				// source. The call is positional, so inserting or moving one append without
				// changing the selector shifts every value after it.
				InstanceMethodCall methodCall = newInstanceMethodCall("startDiagnosticCommunication:timingParameter:baud:w1:w2:w3:w4Min:w4Max:w5:tiniL:wuP:activationLine:activationType:target:source:");
				methodCall.appendParameter(protocolType);
				methodCall.appendParameter(timingParameter);
				methodCall.appendParameter(baud);
				methodCall.appendParameter(w1);
				methodCall.appendParameter(w2);
				methodCall.appendParameter(w3);
				methodCall.appendParameter(w4Min);
				methodCall.appendParameter(w4Max);
				methodCall.appendParameter(w5);
				methodCall.appendParameter(tiniL);
				methodCall.appendParameter(wuP);
				methodCall.appendParameter(activationLine);
				methodCall.appendParameter(activationType);
				methodCall.appendParameter(target);
				methodCall.appendParameter(source);
				call(methodCall);
				// The byte reply is converted with Misc.asShort. Any exception skips this step, is
				// logged below, and yields null.
				sbyte[] response = methodCall.ResultByteArray;
				return Misc.asShort(response);
			}
			catch (System.Exception e)
			{
				logEntry(GetType().FullName + " startDiagnosticCommunication:timingParameter:baud:w1:w2:w3:w4Min:w4Max:w5:tiniL:wuP:activationLine:activationType:target:source: " + e + "\n");
			}
			return null;
		}
		/// <summary>
		/// Tells ECU to switch to new diagnostic mode with given baud rate.
		/// </summary>
		/// <param name="diagnosticMode">diagnostic mode, according to specification possible values 0x01 to 0xff</param>
		/// <param name="baudrateIdentifier">baudrate to be applied  0x01 = 9600 Baud<br/>
		/// 0x02 = 19200 Baud<br/>
		/// 0x03 = 38400 Baud<br/>
		/// 0x04 = 57600 Baud<br/>
		/// 0x05 = 115200 Baud<br/>
		/// StartDiagnosticSession_UserDefinedBaud shall be used for user defined values</param>
		/// <returns>the response from the ECU. Attention: the response is typically switched to the new baudrate</returns>
		/// <seealso cref="Inca.KWP2000Device.html#StartDiagnosticSessionUserDefinedBaud:baudrate:">startDiagnosticSessionUserDefinedBaud:baudrate:</seealso>
		public virtual short[] StartDiagnosticSession(short diagnosticMode, short baudrateIdentifier)
		{
			// The request is STDS, diagnosticMode, baudrateIdentifier. Identifiers 0x01 to 0x05
			// select 9600 to 115200 baud as listed in the parameter description.
			short[] requestParameters = new short[]{diagnosticMode, baudrateIdentifier};
			return kwp2000BaseCommand(STDS, requestParameters);
		}
		/// <summary>
		/// Tells ECU to switch to new diagnostic mode with 115200 Baud.
		/// </summary>
		/// <param name="diagnosticMode">diagnostic mode</param>
		/// <returns>the response from the ECU. Attention: the response is typically switched to the new baudrate</returns>
		public virtual short[] StartDiagnosticSession115200Baud(short diagnosticMode)
		{
			// Identifier 5 selects 115200 baud in the table of StartDiagnosticSession.
			return StartDiagnosticSession(diagnosticMode, (short) 5);
		}
		/// <summary>
		/// Tells ECU to switch to new diagnostic mode with 19200 Baud.
		/// </summary>
		/// <param name="diagnosticMode">diagnostic mode</param>
		/// <returns>the response from the ECU. Attention: the response is typically switched to the new baudrate</returns>
		public virtual short[] StartDiagnosticSession19200Baud(short diagnosticMode)
		{
			// Identifier 2 selects 19200 baud.
			return StartDiagnosticSession(diagnosticMode, (short) 2);
		}
		/// <summary>
		/// Tells ECU to switch to new diagnostic mode with 38400 Baud.
		/// </summary>
		/// <param name="diagnosticMode">diagnostic mode</param>
		/// <returns>the response from the ECU. Attention: the response is typically switched to the new baudrate</returns>
		public virtual short[] StartDiagnosticSession38400Baud(short diagnosticMode)
		{
			// Identifier 3 selects 38400 baud.
			return StartDiagnosticSession(diagnosticMode, (short) 3);
		}
		/// <summary>
		/// Tells ECU to switch to new diagnostic mode with 57600 Baud.
		/// </summary>
		/// <param name="diagnosticMode">diagnostic mode</param>
		/// <returns>the response from the ECU. Attention: the response is typically switched to the new baudrate</returns>
		public virtual short[] StartDiagnosticSession57600Baud(short diagnosticMode)
		{
			// Identifier 4 selects 57600 baud.
			return StartDiagnosticSession(diagnosticMode, (short) 4);
		}
		/// <summary>
		/// Tells ECU to switch to new diagnostic mode with 9600 Baud.
		/// </summary>
		/// <param name="diagnosticMode">diagnostic mode</param>
		/// <returns>the response from the ECU. Attention: the response is typically switched to the new baudrate</returns>
		public virtual short[] StartDiagnosticSession9600Baud(short diagnosticMode)
		{
			// Identifier 1 selects 9600 baud.
			return StartDiagnosticSession(diagnosticMode, (short) 1);
		}
		/// <summary>
		/// Tells ECU to switch to new diagnostic mode with given baud rate.
		/// </summary>
		/// <param name="diagnosticMode">diagnostic mode, values 1..255</param>
		/// <param name="baudrate">baud rate to be applied</param>
		/// <returns>the response from the ECU.  Attention: the response is typically switched to the new baudrate</returns>
		public virtual short[] StartDiagnosticSessionUserDefinedBaud(short diagnosticMode, int baudrate)
		{
			// Identifier 0x06 marks a user-defined rate. The rate itself follows, encoded by
			// Misc.threeByteAddress, so the request is STDS, diagnosticMode, 0x06, then the
			// encoded rate.
			short[] requestParameters = new short[]{diagnosticMode, 0x06};
			return kwp2000BaseCommand(STDS, Misc.concatenate(requestParameters, Misc.threeByteAddress(baudrate)));
		}
		/// <summary>
		/// Tells ECU to start routine by address
		/// </summary>
		/// <param name="routineAddress">routine address</param>
		/// <param name="routineEntryOption">routine entry option</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] StartRoutineByAddress(int routineAddress, short[] routineEntryOption)
		{
			if (routineEntryOption == null)
			{
				return null;
			}
			// The encoded routine address comes first, followed by the entry options.
			return kwp2000BaseCommand(STRBA, Misc.concatenate(Misc.threeByteAddress(routineAddress), routineEntryOption));
		}
		/// <summary>
		/// Tells ECU to start routine by local identifier
		/// </summary>
		/// <param name="routineLocalIdentifier">routine local identifier</param>
		/// <param name="routineEntryOption">routine entry option</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] StartRoutineByLocalIdentifier(short routineLocalIdentifier, short[] routineEntryOption)
		{
			if (routineEntryOption == null)
			{
				return null;
			}
			// The local identifier is a single element, followed by the entry options.
			return kwp2000BaseCommand(STRBLI, Misc.concatenate(routineLocalIdentifier, routineEntryOption));
		}
		/// <summary>
		/// Tells ECU to stop diagnostic session
		/// </summary>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] StopDiagnosticSession()
		{
			// Stopping the session sends SPDS with no parameters.
			return kwp2000BaseCommand(SPDS);
		}
		/// <summary>
		/// Tells ECU to stop routine by address
		/// </summary>
		/// <param name="routineAddress">routine address</param>
		/// <param name="routineExitOption">routine exit option</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] StopRoutineByAddress(int routineAddress, short[] routineExitOption)
		{
			if (routineExitOption == null)
			{
				return null;
			}
			// The encoded routine address comes first, followed by the exit options.
			return kwp2000BaseCommand(SPRBA, Misc.concatenate(Misc.threeByteAddress(routineAddress), routineExitOption));
		}
		/// <summary>
		/// Tells ECU to stop routine by local identifier
		/// </summary>
		/// <param name="routineLocalIdentifier">routine local identifier</param>
		/// <param name="routineExitOption">routine exit option</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] StopRoutineByLocalIdentifier(short routineLocalIdentifier, short[] routineExitOption)
		{
			if (routineExitOption == null)
			{
				return null;
			}
			// The local identifier is a single element, followed by the exit options.
			return kwp2000BaseCommand(SPRBLI, Misc.concatenate(routineLocalIdentifier, routineExitOption));
		}
		/// <summary>
		/// Tells ECU to check if it is still present on the bus
		/// </summary>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] TesterPresent()
		{
			// TesterPresent sends TP with no parameters.
			return kwp2000BaseCommand(TP);
		}
		/// <summary>
		/// Tells ECU to transfer data
		/// </summary>
		/// <param name="transferRequestParameter">data transfer request parameter</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] TransferData(short[] transferRequestParameter)
		{
			if (transferRequestParameter == null)
			{
				return null;
			}
			// The transfer bytes follow TD unchanged and in the same order.
			return kwp2000BaseCommand(TD, transferRequestParameter);
		}
		/// <summary>
		/// Tells ECU to write data by common identifier
		/// </summary>
		/// <param name="recordCommonIdentifier">the common identifier</param>
		/// <param name="memData">memory data to be written</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] WriteDataByCommonIdentifier(short recordCommonIdentifier, short[] memData)
		{
			if (memData == null)
			{
				return null;
			}
			// The common identifier goes through Misc.shortAsArray and comes before the data.
			return kwp2000BaseCommand(WDBCI, Misc.concatenate(Misc.shortAsArray(recordCommonIdentifier), memData));
		}
		/// <summary>
		/// Tells ECU to write data by local identifier
		/// </summary>
		/// <param name="recordLocalIdentifier">local identifier</param>
		/// <param name="memData">memory data to be written</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] WriteDataByLocalIdentifier(short recordLocalIdentifier, short[] memData)
		{
			if (memData == null)
			{
				return null;
			}
			// The local identifier is a single element placed before the data.
			return kwp2000BaseCommand(WDBLI, Misc.concatenate(recordLocalIdentifier, memData));
		}
		/// <summary>
		/// Tells ECU to write memory by address
		/// </summary>
		/// <param name="memoryAddress">memory address</param>
		/// <param name="memData">memory data to be written</param>
		/// <returns>the response from the ECU. Empty array in case of missing positive ECU response, but no other error occured</returns>
		public virtual short[] WriteMemoryByAddress(int memoryAddress, short[] memData)
		{
			if (memData == null)
			{
				return null;
			}
			// The address is encoded by Misc.threeByteAddress and comes before the data bytes.
			return kwp2000BaseCommand(WMBA, Misc.concatenate(Misc.threeByteAddress(memoryAddress), memData));
		}
		#region KWP2000Device_Dispatch Members

		/// <summary>
		/// The class is declared with ClassInterfaceType.None, so COM clients reach this device
		/// only through these explicit KWP2000Device_Dispatch members. Each member converts the COM
		/// arguments and hands over to the public method of the same name.
		/// </summary>
		object KWP2000Device_Dispatch.ClearDiagnosticInformation(int groupOfDiagnosticInformation)
		{
			// COM passes an int, and in an unchecked context the cast keeps only its low 16 bits.
			// For example, 0x12345 arrives as 0x2345 and 40000 arrives as -25536.
			short groupOfDiagnosticInformation_ = (short) groupOfDiagnosticInformation;
			return Adapter.ToObject<short>(ClearDiagnosticInformation(groupOfDiagnosticInformation_));
		}
		object KWP2000Device_Dispatch.DynamicallyDefineLocalIdentifier(object dataArray)
		{
			// The explicit cast throws InvalidCastException if the adapter result is not a
			// short[]. That happens here, outside the try blocks of the wrapped method. A null
			// result passes through, and the wrapped method then returns null.
			short[] dataArray_ = (short[]) Adapter.ToArray1Number<short>(dataArray);
			return Adapter.ToObject<short>(DynamicallyDefineLocalIdentifier(dataArray_));
		}
		object KWP2000Device_Dispatch.EcuReset(int resetStatus)
		{
			short resetStatus_ = (short) resetStatus;
			return Adapter.ToObject<short>(EcuReset(resetStatus_));
		}
		object KWP2000Device_Dispatch.EscapeCode(int manufacturerSpecific, object recordValue)
		{
			short manufacturerSpecific_ = (short) manufacturerSpecific;
			short[] recordValue_ = (short[]) Adapter.ToArray1Number<short>(recordValue);
			return Adapter.ToObject<short>(EscapeCode(manufacturerSpecific_, recordValue_));
		}
		object KWP2000Device_Dispatch.GetCommParas(int paramType)
		{
			return Adapter.ToObject<int>(GetCommParas(paramType));
		}
		object KWP2000Device_Dispatch.GetEcuIdent(int indentNo)
		{
			return Adapter.ToObject<short>(GetEcuIdent(indentNo));
		}
		object KWP2000Device_Dispatch.IdentifyEcu(int identFormat)
		{
			return Adapter.ToObject<short>(IdentifyEcu(identFormat));
		}
		object KWP2000Device_Dispatch.InputOutputControlByCommonIdentifier(int inputOutputCommonIdentifier, object controlOption)
		{
			// A documented value from 0x8000 to 0xffff keeps its bit pattern after the cast but
			// becomes negative as a short. For example, 0xffff becomes -1 and 0x8000 becomes
			// -32768.
			short inputOutputCommonIdentifier_ = (short) inputOutputCommonIdentifier;
			short[] controlOption_ = (short[]) Adapter.ToArray1Number<short>(controlOption);
			return Adapter.ToObject<short>(InputOutputControlByCommonIdentifier(inputOutputCommonIdentifier_, controlOption_));
		}
		object KWP2000Device_Dispatch.InputOutputControlByLocalIdentifier(int inputOutputLocalIdentifier, object controlOption)
		{
			short inputOutputLocalIdentifier_ = (short) inputOutputLocalIdentifier;
			short[] controlOption_ = (short[]) Adapter.ToArray1Number<short>(controlOption);
			return Adapter.ToObject<short>(InputOutputControlByLocalIdentifier(inputOutputLocalIdentifier_, controlOption_));
		}
		object KWP2000Device_Dispatch.ReadDataByCommonIdentifier(int recordCommonIdentifier)
		{
			short recordCommonIdentifier_ = (short) recordCommonIdentifier;
			return Adapter.ToObject<short>(ReadDataByCommonIdentifier(recordCommonIdentifier_));
		}
		object KWP2000Device_Dispatch.ReadDataByLocalIdentifier(int recordLocalIdentifier)
		{
			short recordLocalIdentifier_ = (short) recordLocalIdentifier;
			return Adapter.ToObject<short>(ReadDataByLocalIdentifier(recordLocalIdentifier_));
		}
		object KWP2000Device_Dispatch.ReadDiasgnosticTroubleCodesByStatus(int statusOfDTC, int groupOfDTC)
		{
			short statusOfDTC_ = (short) statusOfDTC;
			short groupOfDTC_ = (short) groupOfDTC;
			return Adapter.ToObject<short>(ReadDiasgnosticTroubleCodesByStatus(statusOfDTC_, groupOfDTC_));
		}
		object KWP2000Device_Dispatch.ReadECUIdentification(int identificationOption)
		{
			short identificationOption_ = (short) identificationOption;
			return Adapter.ToObject<short>(ReadECUIdentification(identificationOption_));
		}
		object KWP2000Device_Dispatch.ReadFreezeFrameData(int freezeFrameNumber, int recordAccess, int recordIdentification)
		{
			short freezeFrameNumber_ = (short) freezeFrameNumber;
			short recordAccess_ = (short) recordAccess;
			short recordIdentification_ = (short) recordIdentification;
			return Adapter.ToObject<short>(ReadFreezeFrameData(freezeFrameNumber_, recordAccess_, recordIdentification_));
		}
		object KWP2000Device_Dispatch.ReadMemoryByAddress(int memoryAddress, int memorySize)
		{
			// Only memorySize is narrowed here; memoryAddress stays a full int for
			// Misc.threeByteAddress. A size of 70000 arrives as 4464.
			short memorySize_ = (short) memorySize;
			return Adapter.ToObject<short>(ReadMemoryByAddress(memoryAddress, memorySize_));
		}
		object KWP2000Device_Dispatch.ReadStatusOfDiasgnosticTroubleCodes(int groupOfDTC)
		{
			short groupOfDTC_ = (short) groupOfDTC;
			return Adapter.ToObject<short>(ReadStatusOfDiasgnosticTroubleCodes(groupOfDTC_));
		}
		object KWP2000Device_Dispatch.RequestDownload(int memoryAddress, int dataFormatIdentifier, int memorySize)
		{
			short dataFormatIdentifier_ = (short) dataFormatIdentifier;
			return Adapter.ToObject<short>(RequestDownload(memoryAddress, dataFormatIdentifier_, memorySize));
		}
		object KWP2000Device_Dispatch.RequestRoutineResutsByAddress(int routineAddress)
		{
			return Adapter.ToObject<short>(RequestRoutineResutsByAddress(routineAddress));
		}
		object KWP2000Device_Dispatch.RequestRoutineResutsByLocalIdentifier(int routineLocalIdentifier)
		{
			short routineLocalIdentifier_ = (short) routineLocalIdentifier;
			return Adapter.ToObject<short>(RequestRoutineResutsByLocalIdentifier(routineLocalIdentifier_));
		}
		object KWP2000Device_Dispatch.RequestTransferExit(object transferRequestParameter)
		{
			short[] transferRequestParameter_ = (short[]) Adapter.ToArray1Number<short>(transferRequestParameter);
			return Adapter.ToObject<short>(RequestTransferExit(transferRequestParameter_));
		}
		object KWP2000Device_Dispatch.RequestUpload(int memoryAddress, int dataFormatIdentifier, int memorySize)
		{
			short dataFormatIdentifier_ = (short) dataFormatIdentifier;
			return Adapter.ToObject<short>(RequestUpload(memoryAddress, dataFormatIdentifier_, memorySize));
		}
		object KWP2000Device_Dispatch.SecurityAccessAllowed(int accessMode)
		{
			short accessMode_ = (short) accessMode;
			return Adapter.ToObject<short>(SecurityAccessAllowed(accessMode_));
		}
		object KWP2000Device_Dispatch.SecurityAccessAllowedUsingKey(int accessMode, object key)
		{
			short accessMode_ = (short) accessMode;
			short[] key_ = (short[]) Adapter.ToArray1Number<short>(key);
			return Adapter.ToObject<short>(SecurityAccessAllowedUsingKey(accessMode_, key_));
		}
		object KWP2000Device_Dispatch.SendFrameWithByteArray(object data)
		{
			// The byte path takes the sbyte array as it is, with no Misc.asUByte conversion on the
			// way in and no Misc.asShort conversion on the way out.
			sbyte[] data_ = (sbyte[]) Adapter.ToArray1Number<sbyte>(data);
			return Adapter.ToObject<sbyte>(SendFrameWithByteArray(data_));
		}
		object KWP2000Device_Dispatch.SendFrameWithShortArray(object data)
		{
			short[] data_ = (short[]) Adapter.ToArray1Number<short>(data);
			return Adapter.ToObject<short>(SendFrameWithShortArray(data_));
		}
		object KWP2000Device_Dispatch.SendMessageWithByteArray(object data)
		{
			sbyte[] data_ = (sbyte[]) Adapter.ToArray1Number<sbyte>(data);
			return Adapter.ToObject<sbyte>(SendMessageWithByteArray(data_));
		}
		object KWP2000Device_Dispatch.SendMessageWithShortArray(object data)
		{
			short[] data_ = (short[]) Adapter.ToArray1Number<short>(data);
			return Adapter.ToObject<short>(SendMessageWithShortArray(data_));
		}
		bool KWP2000Device_Dispatch.SetCyclicDiagnosticMessageWithByteArray(int mode, int delay, object data)
		{
			sbyte[] data_ = (sbyte[]) Adapter.ToArray1Number<sbyte>(data);
			// The bool result needs no Adapter conversion. A rejected argument and a failed call
			// both reach COM as false.
			return SetCyclicDiagnosticMessageWithByteArray(mode, delay, data_);
		}
		bool KWP2000Device_Dispatch.SetCyclicDiagnosticMessageWithShortArray(int mode, int delay, object data)
		{
			short[] data_ = (short[]) Adapter.ToArray1Number<short>(data);
			return SetCyclicDiagnosticMessageWithShortArray(mode, delay, data_);
		}
		object KWP2000Device_Dispatch.StartDiagnosticCommunication(int protocolType, object timingParameter, int baud, int w1, int w2, int w3, int w4Min, int w4Max, int w5, int tiniL, int wuP, int activationLine, int activationType, int target, int source)
		{
			short protocolType_ = (short) protocolType;
			// The timing list is the only array argument of this call and is converted to int[].
			int[] timingParameter_ = (int[]) Adapter.ToArray1Number<int>(timingParameter);
			short baud_ = (short) baud;
			short w1_ = (short) w1;
			short w2_ = (short) w2;
			short w3_ = (short) w3;
			short w4Min_ = (short) w4Min;
			short w4Max_ = (short) w4Max;
			short w5_ = (short) w5;
			short activationLine_ = (short) activationLine;
			short activationType_ = (short) activationType;
			short target_ = (short) target;
			short source_ = (short) source;
			// tiniL and wuP stay int and pass through unchanged; every other scalar argument of
			// this call was narrowed to short above.
			return Adapter.ToObject<short>(StartDiagnosticCommunication(protocolType_, timingParameter_, baud_, w1_, w2_, w3_, w4Min_, w4Max_, w5_, tiniL, wuP, activationLine_, activationType_, target_, source_));
		}
		object KWP2000Device_Dispatch.StartDiagnosticSession(int diagnosticMode, int baudrateIdentifier)
		{
			short diagnosticMode_ = (short) diagnosticMode;
			short baudrateIdentifier_ = (short) baudrateIdentifier;
			return Adapter.ToObject<short>(StartDiagnosticSession(diagnosticMode_, baudrateIdentifier_));
		}
		object KWP2000Device_Dispatch.StartDiagnosticSession115200Baud(int diagnosticMode)
		{
			short diagnosticMode_ = (short) diagnosticMode;
			return Adapter.ToObject<short>(StartDiagnosticSession115200Baud(diagnosticMode_));
		}
		object KWP2000Device_Dispatch.StartDiagnosticSession19200Baud(int diagnosticMode)
		{
			short diagnosticMode_ = (short) diagnosticMode;
			return Adapter.ToObject<short>(StartDiagnosticSession19200Baud(diagnosticMode_));
		}
		object KWP2000Device_Dispatch.StartDiagnosticSession38400Baud(int diagnosticMode)
		{
			short diagnosticMode_ = (short) diagnosticMode;
			return Adapter.ToObject<short>(StartDiagnosticSession38400Baud(diagnosticMode_));
		}
		object KWP2000Device_Dispatch.StartDiagnosticSession57600Baud(int diagnosticMode)
		{
			short diagnosticMode_ = (short) diagnosticMode;
			return Adapter.ToObject<short>(StartDiagnosticSession57600Baud(diagnosticMode_));
		}
		object KWP2000Device_Dispatch.StartDiagnosticSession9600Baud(int diagnosticMode)
		{
			short diagnosticMode_ = (short) diagnosticMode;
			return Adapter.ToObject<short>(StartDiagnosticSession9600Baud(diagnosticMode_));
		}
		object KWP2000Device_Dispatch.StartDiagnosticSessionUserDefinedBaud(int diagnosticMode, int baudrate)
		{
			short diagnosticMode_ = (short) diagnosticMode;
			return Adapter.ToObject<short>(StartDiagnosticSessionUserDefinedBaud(diagnosticMode_, baudrate));
		}
		object KWP2000Device_Dispatch.StartRoutineByAddress(int routineAddress, object routineEntryOption)
		{
			short[] routineEntryOption_ = (short[]) Adapter.ToArray1Number<short>(routineEntryOption);
			return Adapter.ToObject<short>(StartRoutineByAddress(routineAddress, routineEntryOption_));
		}
		object KWP2000Device_Dispatch.StartRoutineByLocalIdentifier(int routineLocalIdentifier, object routineEntryOption)
		{
			short routineLocalIdentifier_ = (short) routineLocalIdentifier;
			short[] routineEntryOption_ = (short[]) Adapter.ToArray1Number<short>(routineEntryOption);
			return Adapter.ToObject<short>(StartRoutineByLocalIdentifier(routineLocalIdentifier_, routineEntryOption_));
		}
		object KWP2000Device_Dispatch.StopDiagnosticSession()
		{
			return Adapter.ToObject<short>(StopDiagnosticSession());
		}
		object KWP2000Device_Dispatch.StopRoutineByAddress(int routineAddress, object routineExitOption)
		{
			short[] routineExitOption_ = (short[]) Adapter.ToArray1Number<short>(routineExitOption);
			return Adapter.ToObject<short>(StopRoutineByAddress(routineAddress, routineExitOption_));
		}
		object KWP2000Device_Dispatch.StopRoutineByLocalIdentifier(int routineLocalIdentifier, object routineExitOption)
		{
			short routineLocalIdentifier_ = (short) routineLocalIdentifier;
			short[] routineExitOption_ = (short[]) Adapter.ToArray1Number<short>(routineExitOption);
			return Adapter.ToObject<short>(StopRoutineByLocalIdentifier(routineLocalIdentifier_, routineExitOption_));
		}
		object KWP2000Device_Dispatch.TesterPresent()
		{
			return Adapter.ToObject<short>(TesterPresent());
		}
		object KWP2000Device_Dispatch.TransferData(object transferRequestParameter)
		{
			short[] transferRequestParameter_ = (short[]) Adapter.ToArray1Number<short>(transferRequestParameter);
			return Adapter.ToObject<short>(TransferData(transferRequestParameter_));
		}
		object KWP2000Device_Dispatch.WriteDataByCommonIdentifier(int recordCommonIdentifier, object memData)
		{
			short recordCommonIdentifier_ = (short) recordCommonIdentifier;
			short[] memData_ = (short[]) Adapter.ToArray1Number<short>(memData);
			return Adapter.ToObject<short>(WriteDataByCommonIdentifier(recordCommonIdentifier_, memData_));
		}
		object KWP2000Device_Dispatch.WriteDataByLocalIdentifier(int recordLocalIdentifier, object memData)
		{
			short recordLocalIdentifier_ = (short) recordLocalIdentifier;
			short[] memData_ = (short[]) Adapter.ToArray1Number<short>(memData);
			return Adapter.ToObject<short>(WriteDataByLocalIdentifier(recordLocalIdentifier_, memData_));
		}
		object KWP2000Device_Dispatch.WriteMemoryByAddress(int memoryAddress, object memData)
		{
			short[] memData_ = (short[]) Adapter.ToArray1Number<short>(memData);
			return Adapter.ToObject<short>(WriteMemoryByAddress(memoryAddress, memData_));
		}
		object KWP2000Device_Dispatch.GetAllPageNames()
		{
			return Adapter.ToObject<string>(GetAllPageNames());
		}
		object KWP2000Device_Dispatch.GetDataAddressRanges()
		{
			return Adapter.ToObject<long>(GetDataAddressRanges());
		}
		object KWP2000Device_Dispatch.GetDataAddressRangesAsHexString()
		{
			return Adapter.ToObject<string>(GetDataAddressRangesAsHexString());
		}
		object KWP2000Device_Dispatch.GetExRAMAddressRanges()
		{
			return Adapter.ToObject<long>(GetExRAMAddressRanges());
		}
		object KWP2000Device_Dispatch.GetSupportedFlashPortNames()
		{
			return Adapter.ToObject<string>(GetSupportedFlashPortNames());
		}
		object KWP2000Device_Dispatch.ReadFromDataPage(int start, int length)
		{
			// The int widens to long with its sign kept, so a COM value whose top bit is set stays
			// negative. For example, 0x80000000 arrives as -2147483648.
			long start_ = start;
			long length_ = length;

			return Adapter.ToObject<sbyte>(ReadFromDataPage(start_, length_));
		}
		object KWP2000Device_Dispatch.ReadFromExRAM(int start, int length)
		{
			long start_ = start;
			long length_ = length;

			return Adapter.ToObject<sbyte>(ReadFromExRAM(start_, length_));
		}
		object KWP2000Device_Dispatch.ReadFromExRAM32(uint start, uint length)
		{
			// start and length are uint on both sides and are passed unchanged, so the full 32-bit
			// range reaches ReadFromExRAM32 without sign extension.
			return Adapter.ToObject<sbyte>(ReadFromExRAM32(start, length));
		}
		bool KWP2000Device_Dispatch.SetWorkingDataSet(object dispatch_aDataSet)
		{
			// This cast throws InvalidCastException if the COM argument is not a DataSet; a null
			// argument passes through as null.
			DataSet aDataSet = (DataSet) dispatch_aDataSet;
			return SetWorkingDataSet(aDataSet);
		}
		bool KWP2000Device_Dispatch.UploadWorkbaseUsePageNamesConditional(string rpName, string wpName, int rpCondition, int wpCondition)
		{
			// Both conditions widen from int to long with their sign kept.
			long rpCondition_ = rpCondition;
			long wpCondition_ = wpCondition;

			return UploadWorkbaseUsePageNamesConditional(rpName, wpName, rpCondition_, wpCondition_);
		}
		bool KWP2000Device_Dispatch.WriteToDataPage(int start, int length, object values)
		{
			long start_ = start;
			long length_ = length;
			sbyte[] values_ = (sbyte[]) Adapter.ToArray1Number<sbyte>(values);

			return WriteToDataPage(start_, length_, values_);
		}
		bool KWP2000Device_Dispatch.WriteToExRAM(int start, int length, object values)
		{
			long start_ = start;
			long length_ = length;
			sbyte[] values_ = (sbyte[]) Adapter.ToArray1Number<sbyte>(values);

			return WriteToExRAM(start_, length_, values_);
		}
		bool KWP2000Device_Dispatch.InCircuit2ExperimentPreparation(object emulatedLabelNames, string controlFlow)
		{
			string[] emulatedLabelNames_ = (string[]) Adapter.ToArray1Object<string>(emulatedLabelNames);

			return InCircuit2ExperimentPreparation(emulatedLabelNames_, controlFlow);
		}
		object KWP2000Device_Dispatch.ActivateRci2ForAcquisitionRate(string name)
		{
			return Adapter.ToObject<sbyte>(ActivateRci2ForAcquisitionRate(name));
		}
		object KWP2000Device_Dispatch.GetAllAcquisitionRates()
		{
			return Adapter.ToObject<string>(GetAllAcquisitionRates());
		}
		object KWP2000Device_Dispatch.GetAllAcquisitionRatesFor(string aVarName)
		{
			return Adapter.ToObject<string>(GetAllAcquisitionRatesFor(aVarName));
		}
		object KWP2000Device_Dispatch.GetASAP2Module()
		{
			// The module goes back to COM as it is, without Adapter conversion.
			return GetASAP2Module();
		}

		#endregion
	}
}
