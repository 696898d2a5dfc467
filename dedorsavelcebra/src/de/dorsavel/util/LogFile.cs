/*
 * Appends timestamped messages to a per-instance log file, but only while a static switch shared
 * by every instance is on. The constructor removes whatever already exists at the path and records
 * the start time. Each entry therefore carries the milliseconds elapsed since construction.
 * Setting Name moves the current file to the new path.
 */
using System;
using de.dorsavel.cebra;
using System.Globalization;
namespace de.dorsavel.util
{
	
	public class LogFile
	{
		public virtual System.String Name
		{
			get
			{
				return dateiName;
			}
			set
			{
				// Case-insensitive comparison, so "log.txt" to "LOG.TXT" returns without moving
				// anything or changing the stored name.
				if (dateiName.ToUpper().Equals(value.ToUpper()))
                    return ;
				try
				{
                    System.IO.FileInfo old = new System.IO.FileInfo(dateiName);
					System.IO.FileInfo f = new System.IO.FileInfo(value);
					// The target is cleared first because FileInfo.MoveTo throws when the
					// destination already exists.
					if (System.IO.File.Exists(f.FullName))
					{
						System.IO.File.Delete(f.FullName);
					}
					else if (System.IO.Directory.Exists(f.FullName))
					{
						System.IO.Directory.Delete(f.FullName);
					}
					if (old.Exists)
					{
						old.MoveTo(f.FullName);
					}
					// Updated only after a successful move (or when no old file exists yet), so on
					// failure Name still points at the old file.
					dateiName = value;
				}
				catch (System.Exception ex)
				{
                    // Failure is only printed, not rethrown.
                    Cebra.println("Could not rename " + dateiName + " to " + value + ".");
					Cebra.println("Exception :" + Cebra.LF + ex);
				}
			}
			
		}
		private System.String dateiName;
		/// <summary>
		/// Ticks are 100-nanosecond units taken from DateTime.Now at construction.
		/// </summary>
		private long startZeit;
		/// <summary>
		/// Static and false by default, so no instance writes until enableLogging(true) is called.
		/// </summary>
		private static bool logEnabled;
		private static System.Globalization.DateTimeFormatInfo formatter;
		
		
		public LogFile(System.String path)
		{
			dateiName = path;
			try
			{
				System.IO.FileInfo f = new System.IO.FileInfo(path);
				if (System.IO.File.Exists(f.FullName))
				{
					System.IO.File.Delete(f.FullName);
				}
				else if (System.IO.Directory.Exists(f.FullName))
				{
					System.IO.Directory.Delete(f.FullName);
				}
			}
			catch (System.Exception ex)
			{
				Cebra.println("Exception in " + GetType().FullName + ": " + ex);
			}
			startZeit = System.DateTime.Now.Ticks;
		}
		public static void  enableLogging(bool t)
		{
			lock (typeof(LogFile))
			{
				logEnabled = t;
			}
		}
		protected internal static System.String getTimeString()
		{
            return SupportClass.FormatDateTime(formatter, System.DateTime.Now);
		}
		protected internal static System.String getTimeString(ref System.DateTime t)
		{
            return SupportClass.FormatDateTime(formatter, t);
		}
		public static bool loggingEnabled()
		{
			lock (typeof(LogFile))
			{
				return logEnabled;
			}
		}
		public virtual void  logMessage(System.String msg)
		{
			// Serializes writes made through one instance; the open, seek, write and close must
			// not interleave.
			lock (this)
			{
				// A null message is dropped without any output.
				if (msg == null)
				{
					return ;
				}
				if (logEnabled)
				{
					try
					{
						System.DateTime t = System.DateTime.Now;
						System.String zeitStr = getTimeString(ref t);
						// 10,000 ticks make one millisecond, so a difference of 25,000,000 ticks
						// becomes 2500 ms.
						long diff = (t.Ticks - startZeit) / 10000; // ticks -> ms
						System.IO.FileStream log = SupportClass.RandomAccessFileSupport.CreateRandomAccessFile(dateiName, "rw");
						// Seeking to the current length makes each write append after earlier
						// entries.
						log.Seek(log.Length, System.IO.SeekOrigin.Begin);
						SupportClass.RandomAccessFileSupport.WriteBytes("(" + zeitStr + " = " + diff + " ms after start):" + Cebra.LF + msg + Cebra.LF + "--------------------------------------------------------------------------------" + Cebra.LF, log);
						log.Close();
					}
					catch (System.IO.IOException)
					{
						// On an IO error the message is silently lost.
						return ;
					}
				}
			}
		}
		static LogFile()
		{
			// Runs once before first use of the type, so formatter is set before any time string
			// is built.
			formatter = SupportClass.GetDateTimeFormatInstance(2, 2, CultureInfo.CurrentCulture);
		}
	}
}
