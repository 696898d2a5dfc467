using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;
using de.dorsavel.util;
namespace de.dorsavel.cebra.toolAPI
{
	/// <summary>
	/// The base of every API object: the handle of its object in the tool, the sender of its
	/// connection and the API log.
	/// </summary>
	public class ToolAPI : ObjectHandle
	{
		private static LogFile apiLog = null;

		protected internal ClientSender sender;

		/// <summary>
		/// The sender of the connection to the tool; null when there is none.
		/// </summary>
		public ClientSender Sender
		{
			get {return sender;}
		}

		/// <summary>
		/// Writes to ToolAPI.log in the Cebra log folder, which is created when the first entry
		/// is written.
		/// </summary>
		public static void LogEntryStatic(string msg)
		{
			lock (typeof(ToolAPI))
			{
				if (apiLog == null)
					apiLog = new LogFile(Cebra.cebraLogPath + Cebra.FS + "ToolAPI.log");
			}
			apiLog.logMessage(msg);
		}
	}
}
