/*
 * Static entry point that sets up a tool's runtime, resolves paths, ports and hosts from ini
 * files, keeps a registry of class aliases and logs, and starts and stops the server socket and
 * tool clients. A caller first runs initCebraToolIndependent, which creates the log files and the
 * optional config ini. It then runs initCebraToolDependent, which reads the default ini and may
 * launch the tool. The port, host and timeout getters fall back to built-in values until that
 * default ini exists. The initialized flag makes both init calls no-ops until closeTool clears it.
 */
using System;
using System.Collections;
using de.dorsavel.util;
using de.dorsavel.multitasking;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;
using System.IO;

namespace de.dorsavel.cebra
{
    /// <summary>
    /// Holds only static state, and its private constructor blocks instances, so all callers share
    /// one set of paths, ini files, logs and registries.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Cebra
    {
        /// <summary>
        /// Reads section "port", key "SERVER", from the default ini and gives 30001 when that ini
        /// is absent or the key is empty; a non-numeric value lets Int32.Parse throw.
        /// </summary>
        public static int DefaultServerPort
        {
            get
            {
                if (defaultIniFile != null)
                {
                    String port;
                    if ((port = defaultIniFile.IniReadValue("port", "SERVER")) != "")
                    {
                        return Int32.Parse(port);
                    }
                }

                return 30001;
            }
        }

        /// <summary>
        /// Same lookup as DefaultServerPort but with key "DEFAULT" and fallback 30005, the same
        /// value getDefaultPort returns for a missing entry.
        /// </summary>
        public static int DefaultToolPort
        {
            get
            {
                if (defaultIniFile != null)
                {
                    String port;
                    if ((port = defaultIniFile.IniReadValue("port", "DEFAULT")) != "")
                    {
                        return Int32.Parse(port);
                    }
                }

                return 30005;
            }
        }

        /// <summary>
        /// Reads section "java", key "TimeOut", and clamps the result to at least 250; for example
        /// "100" gives 250, "400" gives 400, and unparsable text gives 250 because the exception is
        /// caught.
        /// </summary>
        public static long ShutDownTimeOut
        {
            get
            {
                String timeOutStr;
                long timeout = 250;
                if (defaultIniFile != null)
                {
                    if ((timeOutStr = defaultIniFile.IniReadValue("java", "TimeOut")) != "")
                    {
                        try
                        {
                            timeout = Int32.Parse(timeOutStr);
                        }
                        catch (Exception)
                        {
                            return timeout;
                        }

                        if (timeout < 250)
                        {
                            timeout = 250;
                        }

                        return timeout;
                    }
                }

                return timeout;
            }
        }

        /// <summary>
        /// Offset added to each identifier and incremented on every call, so two calls in the same
        /// millisecond still get distinct values.
        /// </summary>
        private static long globalID = 0;
        /// <summary>
        /// Alias-to-Type map filled by addClassNameAlias and read by getClassByName; both also lock
        /// on typeof(Cebra).
        /// </summary>
        private static Hashtable listOfClasses = Hashtable.Synchronized(new Hashtable());
        private static MessageBox messageBox = new MessageBox();
        /// <summary>
        /// Optional config ini from initCebraToolIndependent, read only through getItemFromSection;
        /// kept apart from defaultIniFile.
        /// </summary>
        private static de.dorsavel.util.IniFile iniFile = null;
        /// <summary>
        /// The cebra.ini under cebraPrgPath, set by initCebraToolDependent; while it is null, every
        /// port, host and timeout getter uses its built-in fallback.
        /// </summary>
        private static de.dorsavel.util.IniFile defaultIniFile = null;
        public static String cebraLogPath = null;
        public static String cebraConfigPath = null;
        public static String cebraPrgPath = null;
        public static String cebraSharedPath = null;
        public const String cebraConfigFileExtension = "ccf";
        public static String FS = System.IO.Path.DirectorySeparatorChar.ToString();
        public static String PS = System.IO.Path.PathSeparator.ToString();
        public static String LF = System.Environment.NewLine;
        public static String BIN = ".bin";
        public static bool debug = false;
        public static bool visible = false;
        /// <summary>
        /// Target of print and println; null until initCebraToolIndependent runs.
        /// </summary>
        private static de.dorsavel.util.LogFile commonLogFile = null;

        public static LogFile startupLogFile = null;

        public const String registeredClassesName = "Registered Classes";

        private Cebra()
        {
        }

        /// <summary>
        /// A repeated alias is logged as a warning and then overwritten, so the last registration
        /// wins.
        /// </summary>
        public static void addClassNameAlias(String alias, System.Type clazz)
        {
            lock (typeof(Cebra))
            {
                if (listOfClasses.ContainsKey(alias))
                {
                    Cebra.println("Warning: Class " + alias + " was used more the one time.");
                }

                listOfClasses[alias] = clazz;
            }
        }

        public static String cebraIniFile()
        {
            return "cebra.ini";
        }

        private static CebraServerSocket cebraServerSocket = null;


        /// <summary>
        /// Shuts down the named tool client, and also the placeholder "undefined Tool Name" when it
        /// is the only tool left. It then stops the server of the current thread and clears
        /// initialized so a later init runs again. The cast requires the calling thread to be a
        /// ServerScript.
        /// </summary>
        public static void closeTool(String toolName)
        {
            long timeOut = ShutDownTimeOut;
            ToolClient.shutDownToolClient(toolName, timeOut);
            String[] registeredTools = ToolClient.AllRegisteredTools;
            if ((registeredTools.Length == 1)
                && (registeredTools[0].Equals("undefined Tool Name")))
            {
                ToolClient.shutDownToolClient(registeredTools[0], timeOut);
            }

            CebraServer.shutDownCebraServer(((ServerScript)SupportClass.ThreadClass.Current()).CebraServer, false, timeOut);
            initialized = false;
        }

        /// <summary>
        /// Sends a "shutDown" call for SGPerformerClient to every registered tool that yields a
        /// sender. The process is ended only when this run did not auto-start the tool.
        /// </summary>
        public static void exit()
        {
            String[] toolNames = ToolClient.AllRegisteredTools;
            foreach (String toolName in toolNames)
            {
                ClientSender sender = ToolClient.initToolSocket(toolName);
                if (sender != null)
                {
                    ClassMethodCall cmc = new ClassMethodCall("SGPerformerClient", "shutDown", null);
                    sender.sendMessage(cmc.Message);
                }
            }

            if (!automaticStart)
            {
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Resolves the library for prgID to its directory and walks up parent directories until
        /// one holds a file or folder named tool plus ".bin". For example, library C:\a\b\x.dll
        /// with tool T checks C:\a\b\T.bin, then C:\a\T.bin, then C:\T.bin, and then returns the
        /// current directory.
        /// </summary>
        public static String getApplicationStartupPath(String tool, String prgID)
        {
            String library = de.dorsavel.util.DorsavelGeneralDll.getCOMDLLPath(prgID);
            // An unknown or empty library path falls back to the current directory without any search.
            if (library == null || library.Length == 0)
            {
                return Environment.CurrentDirectory;
            }

            // When the path names an existing file, the search starts from its directory;
            // otherwise the path itself is taken as the first directory.
            FileInfo info = new FileInfo(library);
            if (File.Exists(info.FullName))
            {
                library = info.DirectoryName;
            }

            do
            {
                info = new FileInfo(library);
                if ((File.Exists(new FileInfo(info.FullName + FS + tool + BIN).FullName))
                    || (Directory.Exists(new FileInfo(info.FullName + FS + tool + BIN).FullName)))
                {
                    return info.FullName;
                }
                else
                {
                    // DirectoryName is null at a root, which ends the loop.
                    library = info.DirectoryName;
                }
            } while (library != null);

            return Environment.CurrentDirectory;
        }

        /// <summary>
        /// Registered aliases are checked first, so an alias can shadow a real type name.
        /// </summary>
        public static System.Type getClassByName(String name)
        {
            lock (typeof(Cebra))
            {
                if (name == null)
                {
                    return null;
                }

                System.Type aClass = (System.Type)listOfClasses[name];
                if (aClass != null)
                {
                    return aClass;
                }

                // Any failure of the type lookup yields null rather than an exception; a type
                // found by its full name is given only when it is registered.
                try
                {
                    aClass = System.Type.GetType(name);
                }
                catch (Exception)
                {
                    return null;
                }

                return listOfClasses.ContainsValue(aClass) ? aClass : null;
            }
        }

        public static String getDefaultHost()
        {
            return System.Net.IPAddress.Loopback.ToString();
        }

        /// <summary>
        /// Reads section "host" with the upper-cased name as key. A non-empty entry goes through
        /// Utilities.checkHostName, while an empty entry or a missing default ini gives the
        /// loopback address. When the ini exists, a null name throws at ToUpper.
        /// </summary>
        public static String getDefaultHost(String name)
        {
            String host;

            if (defaultIniFile != null)
            {
                host = defaultIniFile.IniReadValue("host", name.ToUpper());
                if (host == "")
                {
                    try
                    {
                        host = Cebra.getDefaultHost();
                    }
                    catch (Exception)
                    {
                        host = null;
                    }
                }
                else
                {
                    return Utilities.checkHostName(host);
                }
            }
            else
            {
                try
                {
                    host = Cebra.getDefaultHost();
                }
                catch (Exception)
                {
                    host = null;
                }
            }

            return host;
        }

        /// <summary>
        /// Reads section "port" with the upper-cased name as key; an empty entry or a missing
        /// default ini gives 30005, and non-numeric text lets Int32.Parse throw.
        /// </summary>
        public static int getDefaultPort(String name)
        {
            if (defaultIniFile != null)
            {
                String portStr = defaultIniFile.IniReadValue("port", name.ToUpper());
                if (portStr == "")
                {
                    return 30005;
                }
                else
                {
                    return Int32.Parse(portStr);
                }
            }

            return 30005;
        }

        /// <summary>
        /// Note the argument order: IniReadValue takes the section first, so item and section are
        /// swapped here; null means no config ini was given.
        /// </summary>
        public static String getItemFromSection(String item, String section)
        {
            if (iniFile == null)
            {
                return null;
            }

            return iniFile.IniReadValue(section, item);
        }

        public static Object getMessage(String name)
        {
            return messageBox.receiveMessage(name);
        }

        /// <summary>
        /// Ticks count 100 ns, so subtracting the constant and dividing by 10000 gives
        /// milliseconds, to which globalID is added. For example, a difference of 20000 ticks with
        /// globalID 5 gives 2 + 5 = 7, and globalID becomes 6.
        /// </summary>
        public static void getNewIdentifier(Identifiable obj)
        {
            lock (typeof(Cebra))
            {
                obj.setIdentifier((DateTime.Now.Ticks - (621355968000000000)) / 10000 + globalID++);
            }
        }

        /// <summary>
        /// Needs initCebraToolIndependent first, because it logs through startupLogFile. A second
        /// call after success returns at once.
        /// </summary>
        public static void initCebraToolDependent(String toolName, String prgIdOrStartupPath, bool automaticStart)
        {
            if (initialized)
            {
                return;

            }

            // An existing directory is registered as the startup path directly; anything else is
            // treated as a program ID and resolved by the parent-directory search.
            if (Directory.Exists(new FileInfo(prgIdOrStartupPath).FullName))
            {
                DorsavelGeneralDll.registerApplication(toolName, prgIdOrStartupPath);
            }
            else
            {
                String path = getApplicationStartupPath(toolName, prgIdOrStartupPath);
                DorsavelGeneralDll.registerApplication(toolName, path);
            }


            cebraSharedPath = DorsavelGeneralDll.GetDorsavelSharedFilePath("Cebra");

            if (cebraSharedPath.Length == 0)
            {
                cebraSharedPath = Environment.CurrentDirectory;
            }

            cebraConfigPath = DorsavelGeneralDll.GetApplicationDataPath();
            if (cebraConfigPath.Length != 0)
            {
                // The suffix is appended with no separator added; an empty result from the call
                // falls back to the current directory.
                cebraConfigPath += "Cebra\\Configuration";
            }
            else
            {
                cebraConfigPath = Environment.CurrentDirectory;
            }

            cebraPrgPath = DorsavelGeneralDll.GetApplicationProgramPath();

            if (cebraPrgPath.Length != 0)
            {
                cebraPrgPath += "Cebra";
            }
            else
            {
                cebraPrgPath = Environment.CurrentDirectory;
            }

            // From here on, the port, host and timeout getters read this file instead of their
            // fallbacks.
            defaultIniFile = new de.dorsavel.util.IniFile(Cebra.cebraPrgPath + FS + Cebra.cebraIniFile());

            Cebra.startupLogFile.logMessage("Shared Path: " + cebraSharedPath);
            Console.Out.WriteLine("Shared File: " + cebraSharedPath);
            Cebra.startupLogFile.logMessage("Program Path: " + cebraPrgPath);
            Console.Out.WriteLine("Program Path: " + cebraPrgPath);
            Cebra.startupLogFile.logMessage("Data Path : " + cebraConfigPath);
            Console.Out.WriteLine("Data Path : " + cebraConfigPath);
            bool isLocal = true;
            bool success = true;

            // Without a host entry this is the loopback address, so the tool counts as local.
            String host = Cebra.getDefaultHost(toolName);
            if (host != null)
            {
                isLocal = Utilities.isLocalHost(host);
            }

            // The tool is launched only for a local host with automatic start requested; arguments
            // default to "-ietas" and the timeout to 90000.
            if ((isLocal) && (automaticStart))
            {
                String arguments;
                if ((arguments = defaultIniFile.IniReadValue("appstart", "arguments")) == "")
                {
                    arguments = "-ietas";
                }

                int timeout;
                if ((defaultIniFile.IniReadValue("appstart", "timeout")) == "")
                {
                    timeout = 90000;
                }
                else
                {
                    timeout = Int32.Parse(defaultIniFile.IniReadValue("appstart", "timeout"));
                }

                if (de.dorsavel.util.DorsavelGeneralDll.startApplication(de.dorsavel.util.DorsavelGeneralDll.GetApplicationProgramPath(), toolName, arguments, timeout))
                {
                    Cebra.startupLogFile.logMessage("Application Start: " + de.dorsavel.util.DorsavelGeneralDll.GetApplicationProgramPath() + toolName + ".exe " + arguments + " (" + timeout + ")");
                    Console.Out.WriteLine("Application Start: " + de.dorsavel.util.DorsavelGeneralDll.GetApplicationProgramPath() + toolName + ".exe " + arguments + " (" + timeout + ")");
                    success = true;
                }
                else
                {
                    Cebra.startupLogFile.logMessage("Application start failed (timeout): " + de.dorsavel.util.DorsavelGeneralDll.GetApplicationProgramPath() + toolName + ".exe " + arguments + " (" + timeout + ")");
                    Console.Out.WriteLine("Application start failed (timeout): " + de.dorsavel.util.DorsavelGeneralDll.GetApplicationProgramPath() + toolName + ".exe " + arguments + " (" + timeout + ")");
                    // A failed launch leaves initialized false, so the next call runs the whole
                    // setup again.
                    success = false;
                }
                if (success)
                {
                    // Recorded only after a successful launch; exit then leaves the process
                    // running.
                    Cebra.automaticStart = automaticStart;
                }
            }

            // When no launch was attempted, success stays true and the setup counts as complete.
            if (success)
            {
                initialized = true;
            }
        }

        /// <summary>
        /// Does not set initialized itself, so it is skipped only after initCebraToolDependent or a
        /// later setup has succeeded.
        /// </summary>
        public static void initCebraToolIndependent(bool debug,
                                                    bool visible, String config,
                                                    String classPath)
        {
            if (initialized)
            {
                return;
            }

            Cebra.debug = debug;
            Cebra.visible = visible;
            // Logging is switched on or off globally from the debug flag before any log file is
            // created.
            de.dorsavel.util.LogFile.enableLogging(debug);
            cebraLogPath = de.dorsavel.util.DorsavelGeneralDll.GetDorsavelLogFilePath();
            if (cebraLogPath.Length != 0)
            {
                cebraLogPath += "Cebra";
                // The log directory is created up front so the two LogFile instances below can
                // write into it.
                Directory.CreateDirectory(new FileInfo(cebraLogPath).FullName);
            }
            else
            {
                cebraLogPath = Environment.CurrentDirectory;
            }
            commonLogFile = new de.dorsavel.util.LogFile(cebraLogPath + FS + "CebraLog.log");
            startupLogFile = new de.dorsavel.util.LogFile(cebraLogPath + FS + "startupLog.log");

            // A null config leaves iniFile null, and getItemFromSection then returns null.
            if (config != null)
            {
                iniFile = new de.dorsavel.util.IniFile(config);
            }

            if (classPath != null)
            {
                Utilities.addToClassPath(classPath);
            }
            Cebra.startupLogFile.logMessage("Log File: " + cebraLogPath);
            Console.Out.WriteLine("Log File: " + cebraLogPath);
        }

        /// <summary>
        /// Exceptions are swallowed, so logging before initCebraToolIndependent, while
        /// commonLogFile is null, is dropped silently; the four print and println overloads log the
        /// same way.
        /// </summary>
        public static void print(int msg)
        {
            lock (typeof(Cebra))
            {
                try
                {
                    commonLogFile.logMessage((String)msg.ToString());
                }
                catch (Exception)
                {
                }
            }
        }

        public static void print(String msg)
        {
            lock (typeof(Cebra))
            {
                try
                {
                    commonLogFile.logMessage(msg);
                }
                catch (Exception)
                {
                }
            }
        }

        public static void println(int msg)
        {
            lock (typeof(Cebra))
            {
                try
                {
                    commonLogFile.logMessage((String)msg.ToString());
                }
                catch (Exception)
                {
                }
            }
        }

        public static void println(String msg)
        {
            lock (typeof(Cebra))
            {
                try
                {
                    commonLogFile.logMessage(msg);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Every registered tool client gets the same clamped timeout from ShutDownTimeOut.
        /// </summary>
        public static void shutDown()
        {
            long timeOut = ShutDownTimeOut;
            Cebra.println("Shutdown ToolClient ...");
            ToolClient.shutDownAllToolClients(timeOut);
            Cebra.println("done.");
        }

        /// <summary>
        /// Runs once: a non-null socket skips all of it. Before initCebraToolDependent the port is
        /// the fallback 30001.
        /// </summary>
        public static void startServer()
        {
            if (cebraServerSocket == null)
            {
                Cebra.print("Starting CEBRA server...");
                // The tool calls closeTool back by this class's full name.
                addClassNameAlias(typeof(Cebra).FullName, typeof(Cebra));
                Cebra.cebraServerSocket = new CebraServerSocket(DefaultServerPort);
                Cebra.println("done.");
            }
        }

        /// <summary>
        /// Set by a successful initCebraToolDependent and cleared by closeTool; both init methods
        /// return early while it is true.
        /// </summary>
        public static bool initialized = false;
        /// <summary>
        /// True only when initCebraToolDependent launched the tool; it keeps exit from ending the
        /// process.
        /// </summary>
        private static bool automaticStart = false;
    }
}
