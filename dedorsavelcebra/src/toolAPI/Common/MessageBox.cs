using System;
using System.Runtime.InteropServices;
using de.dorsavel.types;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
	///
	// A
	// message box
	// belongs to a dialog; message boxes can be used to
	// communicate with the user of the tool (to prompt for OK, to present short lists of options, etc...)<p>
	// A message box (in Inca timing model) is a window containing a message and one or
	// more buttons from which the user can chose. An ECU application represents a
	// chosen menu entry by a button.<p>
	// In calibration systems a call back function is commonly used. In such systems the
	// application calls a function which is located in the system which is told to execute
	// on a certain event. Then this function in the system is entered, i.e. executed. In
	// these systems many customer specific menu functionalities are implemented in
	// these functions. When the function is left, i.e. finished, the control is given back
	// to the underlying application. <p>
	// In case of Inca no system specific source code is allowed to be integrated.
	// This restriction explains why this ToolAPI is necessary.
	// <p>
	// <em>Wrapper information:</em>
	// <br>This class is a specialization of the wrapper counterpart of <tt>VWSTInca_20.DialogElement</tt>.
	// <br>
	// Comments in Smalltalk portion of ToolAPI:
	// <br>
	// The following illustrates the hierarchy of the Objects within the dialog. A WindowElement
	// is not mentioned, because it is not used by any method of the Dialog.
	// <p>
	//      DialogElement<br>
	//        <em>dialogState</em> &lt;DialogElementProcessingEnum&gt; (32 bit unsigned long)<br>
	//        <em>parent</em> &lt;DialogElement&gt; (opt ref)<br>
	//        <p>
	//        GroupDefineElement (abstract)<br>
	//         <em>mnemonic</em> &lt;string&gt; (opt ref)<br>
	//         <em>label</em> &lt;string&gt; (opt ref)<br>
	//         <em>labelList</em> &lt;SequenceOfDialogChoiceElement&gt; (ref)<br>
	//          0..N dialog choices<br>
	//          <p>
	//          SliderDialogElement<br>
	//           <em>mnemonic</em> &lt;string&gt; (opt ref)<br>
	//           <em>byteCalElementId</em> &lt;sequence of 8bit signed<br>byte&gt; (must be 4 bytes long ref)<br>
	//           <em>valueEncoding</em> &lt;STEwordEncodingType&gt; (16bit unsigned short)<br>
	//           <br>
	//           MessageBox<br>
	//            <em>messageBoxPosition</em> &lt;BtvPosition&gt; (32 bit unsigned long)<br>
	//             <em>messegeBoxHandle</em> &lt;string&gt; (ref)<br>
	//              <em>buttonList</em> &lt;SequeneceOfMessage&gt; (ref !)<br>
	//               0..N DialogMessages with associated handles and hints<br>
	//            <br>
	// This class is the interface to the MessageBox object that belongs to a Dialog.
	[Guid("194B41D2-DF86-4D8F-96AA-A05759165B32"), ComVisible(true), ProgId("Inca.MessageBox"), ClassInterface(ClassInterfaceType.None)]
	public class MessageBox : Dialog, MessageBox_Dispatch
	{
		/// <summary>
		/// This wrapper adds only Close; everything else comes from the Dialog base class.
		/// </summary>
		public MessageBox(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		///
		// The message box becomes closed in its parent dialog.
		//
		public virtual bool Close()
		{
			try
			{
				// The engine's own boolean is returned. Any exception is logged and also yields
				// false, including a failure to read the result as a boolean. So false covers both
				// a negative answer from the engine and a failed call, and callers cannot tell the
				// two apart from the value alone.
				InstanceMethodCall methodCall = createInstanceMethodCall("close");
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".Close(): failed -> APIError: " + e);
			}
			return false;
		}
	}
}
