using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Helpers that stand in for the Java runtime features the converted code expects:
/// threads, tokenizers, byte conversions, stream reads and date formatting.
/// </summary>
[ComVisible(false)]
public class SupportClass
{
	/// <summary> Encodes a string as UTF-8. </summary>
	public static byte[] ToByteArray(string sourceString)
	{
		return Encoding.UTF8.GetBytes(sourceString);
	}

	/// <summary> Copies signed bytes into unsigned ones, bit for bit. </summary>
	public static byte[] ToByteArray(sbyte[] sbyteArray)
	{
		byte[] byteArray = new byte[sbyteArray.Length];
		Buffer.BlockCopy(sbyteArray, 0, byteArray, 0, sbyteArray.Length);
		return byteArray;
	}

	public static sbyte[] ToSByteArray(byte[] byteArray)
	{
		sbyte[] sbyteArray = new sbyte[byteArray.Length];
		Buffer.BlockCopy(byteArray, 0, sbyteArray, 0, byteArray.Length);
		return sbyteArray;
	}

	/// <summary> Decodes signed bytes as UTF-8. </summary>
	public static char[] ToCharArray(sbyte[] sByteArray)
	{
		return Encoding.UTF8.GetChars(ToByteArray(sByteArray));
	}

	/// <summary>
	/// Reads count bytes into target at start, fewer only at the end of the stream; -1 when it
	/// ends before the first byte.
	/// </summary>
	public static int ReadInput(Stream sourceStream, sbyte[] target, int start, int count)
	{
		if (target.Length == 0)
			return 0;
		byte[] receiver = new byte[count];
		int bytesRead = 0, read;
		while (bytesRead < count && (read = sourceStream.Read(receiver, bytesRead, count - bytesRead)) > 0)
			bytesRead += read;
		if (bytesRead == 0)
			return -1;
		Buffer.BlockCopy(receiver, 0, target, start, bytesRead);
		return bytesRead;
	}

	/// <summary> Unsigned right shift (Java's >>>). </summary>
	public static long URShift(long number, int bits)
	{
		return (long)((ulong)number >> bits);
	}

	public static string FormatDateTime(DateTimeFormatInfo format, DateTime date)
	{
		return date.ToString(format.ShortDatePattern + " " + format.LongTimePattern, format);
	}

	/// <summary> The culture's date and time format; the style arguments are not used. </summary>
	public static DateTimeFormatInfo GetDateTimeFormatInstance(int dateStyle, int timeStyle, CultureInfo culture)
	{
		return (DateTimeFormatInfo)culture.DateTimeFormat.Clone();
	}

	/// <summary> A thread that runs the Run method of its subclass. </summary>
	public class ThreadClass : IThreadRunnable
	{
		private static readonly Hashtable running = Hashtable.Synchronized(new Hashtable());
		private System.Threading.Thread threadField;

		public ThreadClass(string name)
		{
			threadField = new System.Threading.Thread(new System.Threading.ThreadStart(RunThread));
			threadField.Name = name;
			threadField.IsBackground = true;
		}

		private void RunThread()
		{
			running[threadField] = this;
			try
			{
				Run();
			}
			finally
			{
				running.Remove(threadField);
			}
		}

		public virtual void Run()
		{
		}

		public virtual void Start()
		{
			threadField.Start();
		}

		/// <summary> The ThreadClass whose thread is running this code, or null. </summary>
		public static ThreadClass Current()
		{
			return (ThreadClass)running[System.Threading.Thread.CurrentThread];
		}
	}

	/// <summary> Splits a string at any of the delimiter characters (Java's StringTokenizer). </summary>
	public class Tokenizer
	{
		private readonly ArrayList tokens = new ArrayList();
		private int position;

		public Tokenizer(string source, string delimiters) : this(source, delimiters, false)
		{
		}

		public Tokenizer(string source, string delimiters, bool includeDelimiters)
		{
			StringBuilder token = new StringBuilder();
			foreach (char c in source)
			{
				if (delimiters.IndexOf(c) < 0)
				{
					token.Append(c);
					continue;
				}
				if (token.Length > 0)
					tokens.Add(token.ToString());
				token.Length = 0;
				if (includeDelimiters)
					tokens.Add(c.ToString());
			}
			if (token.Length > 0)
				tokens.Add(token.ToString());
		}

		/// <summary> The number of tokens not yet taken. </summary>
		public int Count
		{
			get { return tokens.Count - position; }
		}

		public string NextToken()
		{
			if (position >= tokens.Count)
				throw new ArgumentOutOfRangeException();
			return (string)tokens[position++];
		}
	}

	/// <summary> Links buttons to their commands; Windows Forms needs nothing more. </summary>
	public class CommandManager
	{
		public static void CheckCommand(System.Windows.Forms.Button button)
		{
		}
	}

	public class DialogSupport
	{
		/// <summary> Makes a form behave as a fixed dialog. </summary>
		public static System.Windows.Forms.Form CreateDialog(System.Windows.Forms.Form form)
		{
			form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			return form;
		}
	}

	public class RandomAccessFileSupport
	{
		/// <summary> Opens the file for reading and writing, creating it if needed. </summary>
		public static FileStream CreateRandomAccessFile(string fileName, string mode)
		{
			return new FileStream(fileName, FileMode.OpenOrCreate, mode.IndexOf('w') >= 0 ? FileAccess.ReadWrite : FileAccess.Read);
		}

		public static void WriteBytes(string data, FileStream fileStream)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(data);
			fileStream.Write(bytes, 0, bytes.Length);
		}
	}
}
