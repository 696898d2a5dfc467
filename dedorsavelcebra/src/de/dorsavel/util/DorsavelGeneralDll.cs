using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;

namespace de.dorsavel.util
{
	/// <summary>
	/// encapsulates the PInvoke calls to the DorsavelGeneral dll library
	/// </summary>
	[ComVisibleAttribute(false)]
	public class DorsavelGeneralDll
	{

		/// <summary>
		/// the name of the dll
		/// </summary>
		private const string dorsavelGeneralName = "DorsavelGeneral142.dll";

		/// <summary>
		/// call the native RegisterApp function in the DorsavelGeneral dll
		/// </summary>
		/// <param name="applicationName">the name of the application, copied from the 
		/// parameter</param>
		/// <param name="applicationPath">the application path, copied from the 
		/// parameter</param>
		[DllImport(dorsavelGeneralName, EntryPoint = "RegisterApp", CallingConvention = CallingConvention.Cdecl)]
		public static extern void registerApplication(string applicationName, string applicationPath);

		/// <summary>
		/// get the application data from registry and return a ptr
		/// </summary>
		[DllImport(dorsavelGeneralName, EntryPoint="getAppDataPath", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr apiGetApplicationDataPath();

		/// <summary>
		/// Returns the path of the application as found in the registry. <strong>No</strong> check
		/// is being done whether the application actually being exsits on disk.
		/// </summary>
		[DllImport(dorsavelGeneralName, EntryPoint="GetAppPathFromRegistry", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr apiGetApplicationProgramPath();

		/// <summary>
		/// Returns the path to the DORSAVEL specific log file as found in the registry.
		/// </summary>
		[DllImport(dorsavelGeneralName, EntryPoint="getDORSAVELLogFilePath", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr apiGetDorsavelLogFilePath();

		/// <summary>
		/// Returns the path for the DORSAVEL temp directory as found in the registry.
		/// </summary>
		[DllImport(dorsavelGeneralName, EntryPoint="getDORSAVELTempFilePath", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr apiGetDorsavelTempFilePath();

		/// <summary>
		/// Returns the absolute path of the dll that has been passed. If the dll is within the DORSAVEL application data
		/// directory, the path to this directory is being used, else the path to the ascet executable. 
		/// </summary>
		/// <param name="sharedName">name of the dll to search for in the DORSAVEL directory or in the ASCET executable directory</param>
		/// <returns>If the dll is found in the directories that mentioned above the full path of this dll is retruned, else 
		/// null is returned</returns>
		[DllImport(dorsavelGeneralName, EntryPoint="GetSharedDllPathFromRegistry", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr apiGetDorsavelSharedFilePath(System.String sharedName);


		/// <summary>
		/// Returns the path where the DORSAVEL directory of the application has to be found.
		/// </summary>
		/// <returns>Returns the path of the DORSAVEL specific directory in application data</returns>
		public static System.String GetApplicationDataPath()
		{
			return Marshal.PtrToStringAnsi(apiGetApplicationDataPath());
		}
		/// <summary>
		/// Returns the path of the application as found in the registry. <strong>No</strong> check
		/// is being done whether the application actually being exsits on disk.
		/// </summary>
		/// <returns>Returns the path to the "DORSAVEL specific" location of the application</returns>
		public static System.String GetApplicationProgramPath()
		{
			return Marshal.PtrToStringAnsi(apiGetApplicationProgramPath());
		}
		/// <summary>
		/// Returns the path to the "DORSAVEL specific" log file as found in the registry.
		/// </summary>
		/// <returns>Returns the path to the "DORSAVEL specific" log file</returns>
		public static System.String GetDorsavelLogFilePath()
		{
			return Marshal.PtrToStringAnsi(apiGetDorsavelLogFilePath());
		}
		/// <summary>
		/// Returns the path for the "DORSAVEL specific" temp directory as found in the registry.
		/// </summary>
		/// <returns>Returns the path to the "DORSAVEL specific" temp directory </returns>
		public static System.String GetDorsavelTempFilePath()
		{
			return Marshal.PtrToStringAnsi(apiGetDorsavelTempFilePath());
		}
		/// <summary>
		/// Returns the absolute path of the dll that has been passed. If the dll is within the DORSAVEL application data
		/// directory, the path to this directory is being used, else the path to the ascet executable. 
		/// </summary>
		/// <param name="sharedName">name of the dll to search for in the DORSAVEL directory or in the ASCET executable directory</param>
		/// <returns>If the dll is found in the directories that are mentioned above the full path of this dll is retruned, else 
		/// null is returned</returns>
		public static System.String GetDorsavelSharedFilePath(System.String sharedName)
		{
			return Marshal.PtrToStringAnsi(apiGetDorsavelSharedFilePath(sharedName));
		}

		/// <summary>
		/// returns the full path of a COM DLL with specified progId
		/// </summary>
		/// <param name="programId">progId of COM DLL to get full path for</param>
		/// <returns>full path to COM DLL with specified progId or null if it can't be determined</returns>
		public static System.String getCOMDLLPath(System.String programId)
		{
			// An unknown progId, or a runtime without COM, gives null.
			System.Type comType;
			try
			{
				comType = System.Type.GetTypeFromProgID(programId);
			}
			catch (System.Exception)
			{
				comType = null;
			}
			if (comType == null)
				return null;
			System.Guid clsid = comType.GUID;
            RegistryKey root = Registry.ClassesRoot;
            if (root != null) 
			{
                RegistryKey clsids = root.OpenSubKey("CLSID");
                if (clsids != null)
				{
                    // The CLSID subkeys are named with braces, so the plain Guid string gets
                    // wrapped, e.g. {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}.
                    System.String clsstr = "{" + clsid.ToString() + "}";
                    RegistryKey addin = clsids.OpenSubKey(clsstr);
                    if (addin != null)
					{
                        RegistryKey key = addin.OpenSubKey("InprocServer32");
                        if (key != null)
						{
                            // The default value of InprocServer32 names the server DLL. A missing
                            // default value gives null, and CompareTo then throws.
                            clsstr = (System.String) key.GetValue("");
                            // mscoree.dll means a .NET component hosted by the runtime, so the
                            // real assembly location is read from CodeBase. The comparison is case
                            // sensitive.
                            if (clsstr.CompareTo("mscoree.dll") == 0)
							{
                                System.String filePrefix = "file:///";
                                int filePrefixLen = filePrefix.Length;
                                clsstr = (System.String) key.GetValue("CodeBase");
                                if (clsstr.IndexOf(filePrefix) == 0)
								{
                                    clsstr = clsstr.Substring(filePrefixLen);
                                    return clsstr.Replace("/", "\\");
                                }
                                return clsstr;
                            }
                            return clsstr;
                        }
                    }
                }
            }
            // Reached when any registry key along the chain is missing.
            return null;
		}


		/// <summary>
		/// call the DORSAVEL start app
		/// </summary>
		/// <param name="applicationPath">the file explorer path of the tool to start</param>
		/// <param name="toolName">the name of the tool</param>
		/// <param name="arguments">the commandline</param>
		/// <param name="timeout">the maximum wait time to wait</param>
		/// <returns>true, if the app has been lauched successfully, otherwise false</returns>
        public static bool startApplication(System.String applicationPath, System.String toolName, System.String arguments, int timeout)
		{
			// The running tool is detected through a named mutex "<TOOLNAME> Mutex", e.g. "ASCET
			// Mutex" for toolName "ascet". If it already exists, no second process is started.
			if (isAscetAlive(toolName.ToUpper() + " Mutex"))
			{
                return true;
			}

            // applicationPath is joined directly, so it must end with a directory separator, e.g.
            // "C:\Tool\" + "ascet" + ".exe".
            ProcessStartInfo info = new ProcessStartInfo(applicationPath + toolName + ".exe");
            info.Arguments = arguments;
            info.WorkingDirectory = applicationPath;
            info.WindowStyle = ProcessWindowStyle.Normal;
            Process.Start(info);
			
			int startTime = 0;
			int sleepTime = 250;
			
			// Polls every 250 ms until timeout milliseconds have passed. A timeout of 0 or less
			// does no polling and returns false even if the process was started.
			while(startTime < timeout)
			{
                if (isAscetAlive(toolName.ToUpper() + " Mutex"))
				{
					return true;
				}

				// Only sleep time is counted, not time spent opening the mutex, so the real wait
				// can be a little longer than timeout.
				startTime += sleepTime;
                Thread.Sleep(TimeSpan.FromMilliseconds(sleepTime));
			}

            return false;
		}

        /// <summary>
        /// Try to open the mutex.
        /// </summary>
        /// <param name="mutexName">the mutex to open</param>
        /// <returns>true, if the mutex could be opened, otherwise false</returns>
        protected static bool isAscetAlive(String mutexName)
        {
            // Only the mutex's existence matters, so the handle is closed at once without waiting
            // on it.
            try
            {
                Mutex mut = Mutex.OpenExisting(mutexName);
                mut.Close();
            }
            catch (System.IO.IOException)
            {
                // Opening the mutex fails this way when no mutex with that name exists. Other
                // failures, such as access denied, are not caught and reach the caller.
                return false;
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                return false;
            }
            return true;
        }

	}

}
