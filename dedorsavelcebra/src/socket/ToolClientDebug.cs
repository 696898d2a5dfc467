/*
 * Wraps the base tool client so every non-null message received or sent is written to the log,
 * then handed on unchanged; logging itself is switched through the static LogFile calls.
 */
using System;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket
{
	[ComVisible(false)]
	public class ToolClientDebug : ToolClient
	{
		internal  ToolClientDebug(String name, ToolEntry entry) : base(name, entry) {}
		
		internal override CebraMessage receiveCebraMessage()
		{
			CebraMessage msg = base.receiveCebraMessage();
			// A null result from the base read is returned without logging.
			if ( msg != null )
			{
				lf.logMessage("Receive:\r\n" + msg.ToString());
			}

			return msg;
		}
		internal override bool sendCebraMessage(CebraMessage msg)
		{
			if (msg != null)
			{
				// Logged before delegating, so the message is recorded even if the base send
				// returns false.
				lf.logMessage("Send:\r\n" + msg.ToString());
			}

			return base.sendCebraMessage(msg);
		}
			 
		public override void SwitchLoggingOff()
		{
			de.dorsavel.util.LogFile.enableLogging(false);
		}

		public override void SwitchLoggingOn()
		{
			de.dorsavel.util.LogFile.enableLogging(true);
		}
	}
}
