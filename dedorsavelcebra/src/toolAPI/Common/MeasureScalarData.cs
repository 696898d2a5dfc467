using System;
using System.Runtime.InteropServices;
using de.dorsavel.types;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
	///
	// This class can be used to retrieve the value of an measured calibration or
	// data variable. An MDOMeasureScalarData is created by the ToolAPI as an object that contains the value of an AccessElement.
	// <p>
	// <B><U><FONT COLOR="#800080"> Constraints: </FONT> </U></B>
	// Values of measurement data items can only be accessed through this class when the
	// Inca variable is represented on the target computer in the scalar data format.
	// <p>
	// <em> Stateful object </em>, handle should only be cached within system ( transaction )
	//
	// <P>
	// In Inca measurement values within a variable represented by a
	// MeasureElement and AccessElement object are provided by the measurement
	// engine. If the MeasureElement is in active state, whenever the target writes data
	// to the Inca Database, the Inca database is notified about the update with this AccessElement.<BR>
	// The wrapper will benefit from this notification by providing the values updated automatically even for the
	// wrapper object level.
	// </P>
	// If the MeasureElement/MDOAccessElement is not active, the MDOMeasureScalarData Objects have to be recreated in order to retrieve
	// current values (e.g. via  MeasureElement.getValue  ).
	//
	// <p>
	// <B><U><FONT COLOR="#800080">
	// Example for get methods </B></U></FONT>
	// <p>
	// The messages are sent via a proxy variable,
	// which you have to obtain first. The messages can be sent directly via a ToolAPI object ( <em> connection </em> ) by using the prefix.
	//
	// The fragment to get a REF value should look like this:
	// <pre>
	// <SPAN CLASS="SmalltalkCode">ref := connection getMeasureElementForAsap2Name: </SPAN><SPAN CLASS="SmalltalkString">'REF_XAX'; </SPAN>experiment: experiment.
	//ref getValueForAcquisitionRate: 'PeriodicTask8ms'.
	//value := ref getValue. 
	//value getDoublePhysValue.</pre>
	// <p>
	// Alternatively, the methods
	//<PRE><I><font color="#B80000">&quot;reading from a variable&quot;</font></I><br>
	//<I><font color="#B80000">&quot;went over an existing connection&quot;</font></I><br>
	//&nbsp;<br>
	//hda := connection getHDAInfoByName: <b><font color="#B80000"> 'Inca_MAIN' </font></b>.<br>
	//variable := connection getMeasureElementForAsap2Name: <b><font color="#B80000"> 'main.g_MyBank.scalarVal' </font></b> experiment: experiment.<br>
	//clmData := variable getValueForHDA: hda usingAcquisitionRate: <b><font color="#B80000"> 'FamilyNoTrig_1ms' </font></b>.<br>
	//clmData getLongPhysValue.              <I><font color="#B80000">&quot;reads current value&quot;</font></I><br>
	//<p>
	//<I><font color="#B80000">&quot;enshorted use by:&quot;</font></I><br>
	//mDOScalarData := connection getMeasureElementForAsap2Name: <b><font color="#B80000">#fmMasterUsr.usrFmIGN.pStartAdd</font></b> experiment: experiment.<br>
	//mDOScalarData getValueForAcquisitionRate: <b><font color="#B80000">'FamilyNoTrig_1ms'</font></b>.<br>
	//item2 := mDOScalarData  getValue.<br>
	//currentValue := item2 getLongPhysValue.      <I><font color="#B80000">&quot;reads current value&quot;</font></I><br>
	//</PRE>
	// <p>
	// <font size="-1" face="Arial, Helvetica, sans-serif"> This is a wrapper for VWSTInca's MDOMeasureScalarData class.</font>
	[Guid("99B9D506-66AB-43D1-A70A-11698C76E03C"), ComVisible(true), ProgId("Inca.MeasureScalarData"), ClassInterface(ClassInterfaceType.None)]
	public class MeasureScalarData : MeasureDataItem, MeasureScalarData_Dispatch
	{
		/// <summary>
		/// The scalar getters return value types. They report failure by logging and throwing
		/// ErrorResultException, never by returning a default value.
		/// </summary>
		protected internal ExperimentElement experimentElement;
		/// <summary>
		/// Both RCI 2 handles stay null until something assigns them through the properties. The
		/// setters store the given array reference without copying it, so later changes to that
		/// array show through the getters.
		/// </summary>
		protected internal sbyte[] signalRCI2Id = null;
		protected internal sbyte[] grpRCI2Id = null;

		public virtual sbyte[] SignalRCI2Id
		{
			get
			{
				return signalRCI2Id;
			}
			set
			{
				signalRCI2Id = value;
			}
		}

		public virtual sbyte[] GrpRCI2Id
		{
			get
			{
				return grpRCI2Id;
			}
			set
			{
				grpRCI2Id = value;
			}
		}

		//Constructors supported:
		public MeasureScalarData(Experiment e, Identifiable h) : base(e, h)
		{
		}

		public MeasureScalarData(ExperimentElement el, Identifiable h) : base(el, h)
		{
		}

		public MeasureScalarData(SmalltalkToolAPI existingHandle, Identifiable newHandle) : base(existingHandle, newHandle)
		{
		}

		///
		// Returns the RCI 2 signal handle of this measure element.
		// <p>
		// <em>Note:</em> This method only works if a expirement is running and
		// the measure element has been activated beforehand by calling activateRci2.
		// <br>
		// 
		// @return a byte array containing the RCI 2 notification signal handle
		//
		public virtual sbyte[] GetRCI2SignalHandle()
		{
			// No engine call is made here. This returns the stored handle, or null if it was never
			// set.
			return SignalRCI2Id;
		}

		///
		// Returns the RCI 2 group handle of this measure element.
		// <p>
		// <em>Note:</em> This method only works if a expirement is running and
		// the measure element has been activated beforehand by calling activateRci2. 
		// <br>
		// 
		// @return a byte array containing the RCI 2 notification group handle
		//
		public virtual sbyte[] GetRCI2GrpHandle()
		{
			return GrpRCI2Id;
		}

		///
		// Returns the value of this wrapper object as a boolean.
		//
		// @return the boolean physical representation
		//
		public virtual bool GetBooleanPhysValue()
		{
			string error = "";
			// The catch blocks go from specific to general, because C# rejects a catch that an
			// earlier, broader catch already covers. Each case writes its own message.
			try
			{
				// This call runs before every physical read. An exception from it is handled like
				// a failed read.
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (NullHandleException)
			{
				error = GetType().FullName + ".GetBooleanPhysValue() failed. Component handle is null.";
			}
			catch (ErrorResultException uice)
			{
				error = GetType().FullName + ".GetBooleanPhysValue() failed: " + uice;
			}
			catch (Exception)
			{
				error = GetType().FullName + ".GetBooleanPhysValue() failed.";
			}
			logEntry(error);
			// The logged text is also the exception message, so the caller sees the same reason.
			throw new ErrorResultException(error);
		}

		///
		// Returns the value of the measure element as a string.
		//
		// <hr>
		// <table width="98%" border="0" cellspacing="0" cellpadding="3" class="arg">
		// <tr bgcolor="#C8FFFF" valign="top">
		//   <td width="75%">
		//	<font size="-1" face="Arial, Helvetica, sans-serif">
		//	<b>Version 5.0, March 2014</b></font>
		// 	<p><font size="-1" face="Arial, Helvetica, sans-serif">
		//         Method added.</font>
		//	</td>
		// </tr>
		// </table>
		//		
		// @return the value of the measure element as a <TT>string</TT>	
		//
		public virtual string GetCharPhysValue()
		{
			string errorReason = "";
			try
			{
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception ec)
			{
				errorReason = GetType().FullName + ".GetCharPhysValue() failed -> APIError:" + ec;
			}
			logEntry(errorReason);
			throw new ErrorResultException(errorReason);
		}

		///
		// Returns the value of this wrapper object as a double.
		//
		// <em>Note: </em> If the underlying integer value can't be represented exactly as a
		// double, the integer will be converted to the nearest double.
		//
		// @return the double physical representation 
		//
		public virtual double GetDoublePhysValue()
		{
			string error = "";
			try
			{
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				return methodCall.ResultDouble;
			}
			catch (WrongResultTypeException wrte)
			{
				try
				{
					InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
					call(methodCall);
					return methodCall.ResultInteger;
				}
				catch (Exception)
				{
					error = GetType().FullName + ".GetDoublePhysValue(): failed -> APIError: " + wrte;
				}
			}
			catch (Exception e)
			{
				error = GetType().FullName + ".GetDoublePhysValue(): failed -> APIError: " + e;
			}
			logEntry(error);
			throw new ErrorResultException(error);
		}

		///
		// Returns the value of this wrapper object as a float.
		//
		// @return the float physical representation
		//
		public virtual float GetFloatPhysValue()
		{
			string error = "";
			try
			{
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				return methodCall.ResultFloat;
			}
			catch (Exception e)
			{
				error = GetType().FullName + ".GetFloatPhysValue() failed -> APIError: " + e;
			}
			logEntry(error);
			throw new ErrorResultException(error);
		}

		///
		// Returns the implementation value of this wrapper object.
		//
		// @return the implementation value as a double
		//
		public virtual double GetImplValue()
		{
			try
			{
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getImplValue");
				call(methodCall);
				return methodCall.ResultDouble;
			}
			catch (Exception ec)
			{
				logEntry(GetType().FullName + ".GetImplValue(): failed -> APIError: " + ec);
			}
			// This path throws without a message; the reason exists only in the log entry above.
			throw new ErrorResultException();
		}

		///
		// Returns the value of the measure element as an integer ( <code>int</code> ) value.
		//
		// @return the value of the measure element as an <TT>int</TT>
		//
		public virtual int GetIntegerPhysValue()
		{
			string errorReason = "";
			try
			{
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				return methodCall.ResultInteger;
			}
			catch (Exception ec)
			{
				errorReason = GetType().FullName + ".GetIntegerPhysValue() failed -> APIError:" + ec;
			}
			logEntry(errorReason);
			throw new ErrorResultException(errorReason);
		}

		///
		// Returns the value of this wrapper object as a long.
		//
		// @return the long physical representation
		//
		public virtual long GetLongPhysValue()
		{
			string error = "";
			try
			{
				get();
				InstanceMethodCall methodCall = createInstanceMethodCall("getPhysValue");
				call(methodCall);
				// The value is tried as long first.
				return methodCall.ResultLong;
			}
			catch (WrongResultTypeException)
			{
				try
				{
					// A type mismatch falls back to the int reader, which runs its own get
					// call. That reader logs and throws on its own failure. Its exception is
					// wrapped again here without another log entry.
					return GetIntegerPhysValue();
				}
				catch (Exception e)
				{
					throw new ErrorResultException(e.ToString());
				}
			}
			catch (NullHandleException)
			{
				error = GetType().FullName + ".GetLongPhysValue() failed. Component handle is null.";
			}
			catch (ErrorResultException uice)
			{
				error = GetType().FullName + ".GetLongPhysValue() failed: " + uice;
			}
			catch (Exception)
			{
				error = GetType().FullName + ".GetLongPhysValue() failed.";
			}
			logEntry(error);
			throw new ErrorResultException(error);
		}

		public override bool IsScalar() // Returns true
		{
			return true;
		}

		object MeasureScalarData_Dispatch.GetRCI2SignalHandle()
		{
			return Adapter.ToObject(GetRCI2SignalHandle());
		}

		object MeasureScalarData_Dispatch.GetRCI2GrpHandle()
		{
			return Adapter.ToObject(GetRCI2GrpHandle());
		}

		double MeasureScalarData_Dispatch.GetFloatPhysValue()
		{
			// The dispatch interface declares double for this value, so the float reaches COM as a
			// double.
			return Adapter.ToDouble(GetFloatPhysValue());
		}

		int MeasureScalarData_Dispatch.GetLongPhysValue()
		{
			// The dispatch interface declares int. Unless the build enables overflow checking,
			// this cast keeps only the low 32 bits, e.g. 2147483648 arrives as -2147483648.
			return (int) GetLongPhysValue();
		}

		object MeasureScalarData_Dispatch.ActivateRci2()
		{
			return Adapter.ToObject(ActivateRci2());
		}
	}
}
