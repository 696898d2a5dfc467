/*
 * Base for a client that drives a remote tool over a socket. The main constructor starts the tool
 * connection, creates the remote main API object for the currently opened database, and makes it
 * the receiver of later calls. Most methods then send one keyword selector, read a typed result,
 * and on any exception log it and return null, false or 0. Path and language queries address a
 * named remote class instead, and CloseTool or DisconnectFromTool end the session by shutting down
 * the tool client, closing the sender and clearing Cebra.initialized.
 */
using System;
using System.Collections;
using de.dorsavel.cebra.toolAPI.Inca;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	public abstract class DorsavelTool:SmalltalkToolAPI
	{
		
		protected internal System.Collections.ArrayList evListeners;
		
		public DorsavelTool()
		{
		}
		
		
		/// <summary>
		/// Attaches to an existing sender with no startup and no handshake; no remote identifier is
		/// set here.
		/// </summary>
		public DorsavelTool(ClientSender q):base(q)
		{
		}
		
		public DorsavelTool(bool automaticStartup, System.String toolName)
		{
			System.GC.Collect();
			
			// ProgId() is virtual and runs here, before any subclass constructor body. An override
			// of ProgId, ToolName or APIVersion therefore can't rely on fields the subclass sets
			// in its own constructor.
			Cebra.initCebraToolDependent(toolName, ProgId(), automaticStartup);
			// Host and port come from Cebra's defaults for this tool name. The resulting sender
			// must go through init before any call is created below.
			ClientSender toolReceiver = ToolClient.initToolSocket(toolName, new ToolEntry(Cebra.getDefaultHost(toolName), Cebra.getDefaultPort(toolName)));
			
			init(toolReceiver);

            try
            {
			// A class method call addresses the DorsavelMainAPI class by name, so it can run
			// before setIdentifier. Its result object becomes the receiver of every
			// InstanceMethodCall this tool sends afterwards.
			ClassMethodCall tCA = createClassMethodCall("DorsavelMainAPI", "createForCurrentOpenedDatabase");
			call(tCA);
			setIdentifier(tCA.ResultRemoteObject);

            //INTERNAL...must be first communication with the tool to ensure correct intialization!
            WriteToMonitor("...established INCA-COM access");

            // Acts on the local sender only, after the handshake message has been sent.
            SwitchLoggingOff();
            }
            catch (NullHandleException nhe)
            {
                // All three failure paths set the same error handle, so callers learn of a failed
                // startup through IsToolErrorAvailable and the error code, not through an
                // exception. WriteToMonitor catches its own errors and never reaches these
                // branches.
                logEntry("DorsavelTool(" + toolName + ", " + automaticStartup + "): " + nhe);
                ToolError = new ErrorHandle(920, "No connection");
            }
            catch (ErrorResultException re)
            {
                logEntry("DorsavelTool(" + toolName + ", " + automaticStartup + "): " + re);
                ToolError = new ErrorHandle(920, "No connection");
            }
            catch (System.Exception)
            {
                logEntry("Instantiation of " + toolName + " failed.");
                ToolError = new ErrorHandle(920, "No connection");
            }
        }
		
		public bool AddMenuButton(string aMenuButtonName, string aMenuName, string aViewName)
		{
			try
			{
				// The three parameters fill the selector's keywords in order: button name, menu,
				// view.
				InstanceMethodCall tCA = createInstanceMethodCall("addMenuButton:inMenu:forView:");
				tCA.appendParameter(aMenuButtonName);
				tCA.appendParameter(aMenuName);
				tCA.appendParameter(aViewName);
				call(tCA);
				
				return tCA.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".AddMenuButton(): failed.");
			}
			return false;
		}

		/// <summary>
		/// An empty string leaves ProgId without a version suffix.
		/// </summary>
		public virtual string APIVersion()
		{
			return "";
		}
		
		public virtual bool ClearMonitor()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("clearMonitor");
				call(tCA);
				Identifiable cleared = tCA.ResultRemoteObject;
				
				return true;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".ClearMonitor(): failed. " + ex);
			}
			return false;
		}
		
		public bool CloseDatabase()
		{
			return false;
		}
		
		public bool CloseTool()
		{
			try
			{
				System.GC.Collect();
				
				// The exit message is sent while the connection is still open, because the client
				// shutdown and close() that follow take that connection away.
				InstanceMethodCall tCA = createInstanceMethodCall("exit");
				
				call(tCA, false);
				ToolClient.shutDownToolClient(ToolName(), Cebra.ShutDownTimeOut);
				close();
				
				// Only after the connection is closed is the Cebra.initialized flag cleared.
				Cebra.initialized = false;

				return true;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".CloseTool(): failed -> APIError" + ex);
			}
			return false;
		}

		public virtual int CreateSeed()
		{
			try
			{
				// The literal 1 is the single argument of the selector. Zero is returned on any
				// failure.
				InstanceMethodCall tCA = createInstanceMethodCall("getNewValidSeed:");
				tCA.appendParameter(1);
				call(tCA);
				
				return tCA.ResultInteger;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".CreateSeed(): failed -> APIError" + ex);
			}
			return 0;
		}
		
		public virtual bool DisconnectFromTool()
		{
			try
			{
				// Unlike CloseTool, no exit instance message is sent here. A ControlMessageCall
				// goes through callQuit, and then the same local shutdown steps follow.
				MethodCall tCA = new ControlMessageCall(this);
				callQuit(tCA);
				ToolClient.shutDownToolClient(ToolName(), Cebra.ShutDownTimeOut);
				close();
				Cebra.initialized = false;
				
				return true;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".DisconnectFromTool(): failed -> APIError" + ex);
			}
			return false;
		}
		
		private void  doggedToolAccess(bool automaticStartup, System.String toolName)
		{
		}
		
		
		public void  Exit(int exitNumber)
		{
			// Ends the whole process at once with the given code, without running CloseTool or
			// DisconnectFromTool.
			System.Environment.Exit(exitNumber);
		}
		
		public override void  finalize()
		{
		}
		
		
		/// <summary>
		/// Looks up the Hashtable stored under name. When the entry is missing and creation is
		/// true, a synchronized table is stored and returned; when creation is false, null comes
		/// back. A stored value that isn't a Hashtable makes the cast throw InvalidCastException.
		/// </summary>
		protected internal virtual Hashtable get(Hashtable h, string name, bool creation)
		{
			Hashtable vHashtable = (Hashtable) h[name];
			if (vHashtable == null & creation)
			{
				vHashtable = Hashtable.Synchronized(new Hashtable());
				h[name] = vHashtable;
			}
			return vHashtable;
		}
		
		public System.String[] GetAllToolboxNames()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("getAllToolboxNames");
				call(tCA);
				
				// The remote collection is converted to strings, and null from this method means
				// the call failed.
				OrderedCollection tIL = new OrderedCollection(this, tCA.ResultRemoteObject);
				
				return getStringsFromCollection(tIL);
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetAllToolboxNames(): failed :-)");
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".GetAllToolboxNames(): failed -> APIError" + ex);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetAllToolboxNames(): failed." );
			}
			
			return null;
		}
		
		public virtual System.String GetApplicationDataPath()
		{
			try
			{
				// This query and the other path and language queries below address the
				// DorsavelGeneralDllApi class by name instead of the handle set in the
				// constructor. Each returns the remote string, or null on failure.
				ClassMethodCall amC = createClassMethodCall("DorsavelGeneralDllApi", "getAppDataPath");
				call(amC);
				return amC.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry("GetApplicationDataPath() failed: " + ex);
			}
			
			return null;
		}
		
		public virtual System.String GetApplicationLanguage()
		{
			try
			{
				ClassMethodCall amC = createClassMethodCall("DorsavelGeneralDllApi", "getLanguageForApp");
				call(amC);
				return amC.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry("GetApplicationLanguage() failed: " + ex);
			}
			
			return null;
		}
		
		public virtual System.String GetApplicationProgramPath()
		{
			try
			{
				ClassMethodCall amC = createClassMethodCall("DorsavelGeneralDllApi", "getAppProgramPath");
				call(amC);
				return amC.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry("GetApplicationProgramPath() failed: " + ex);
			}
			
			return null;
		}
		
		public virtual System.String GetApplicationSharedPath()
		{
			try
			{
				ClassMethodCall amC = createClassMethodCall("DorsavelGeneralDllApi", "getDORSAVELSharedFilePath");
				call(amC);
				return amC.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry("GetApplicationSharedPath() failed: " + ex);
			}
			
			return null;
		}
		
		
		
		public DorsavelCDMToolbox GetCDMToolbox()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("getCDMToolbox");
				call(tCA);
				
				// The wrapper is bound to this tool and to the returned handle.
				return new DorsavelCDMToolbox(this, tCA.ResultRemoteObject);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetCDMToolbox(): failed.");
			}
			return null;
		}
		
		public System.String GetCurrentVersion()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("getCurrentVersion");
				call(tCA);

                return tCA.ResultString;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetCurrentVersion(): failed");
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".GetCurrentVersion(): failed -> APIError:" + ex);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetCurrentVersion(): failed.");
			}
			
			
			return null;
		}
		
		public virtual System.String GetDORSAVELLogFilePath()
		{
			try
			{
				ClassMethodCall amC = createClassMethodCall("DorsavelGeneralDllApi", "getDORSAVELLogFilePath");
				call(amC);
				return amC.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry("GetDORSAVELLogFilePath() failed: " + ex);
			}
			
			return null;
		}
		
		public virtual System.String GetDORSAVELManualPath()
		{
			try
			{
				ClassMethodCall amC = createClassMethodCall("DorsavelGeneralDllApi", "getDORSAVELManualFilePath");
				call(amC);
				return amC.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry("GetDORSAVELManualPath() failed: " + ex);
			}
			
			return null;
		}
		
		public virtual System.String GetDORSAVELTempPath()
		{
			try
			{
				ClassMethodCall amC = createClassMethodCall("DorsavelGeneralDllApi", "getDORSAVELTempFilePath");
				call(amC);
				return amC.ResultString;
			}
			catch (System.Exception ex)
			{
				logEntry("GetDORSAVELTempPath() failed: " + ex);
			}
			
			return null;
		}
		
		
		public DorsavelLicenseManager GetLicenseManager()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("getLicenseManager");
				call(tCA);
				
				// The manager is built with this tool, so it shares the tool's sender while
				// addressing the returned license manager handle.
				return new DorsavelLicenseManager(this, tCA.ResultRemoteObject);
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetLicenseManager(): failed :-)");
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".GetLicenseManager(): failed -> APIError" + ex);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetLicenseManager(): failed." );
			}
			return null;
		}
		
		/// <summary> Returns the opened {@link Experiment}, e.g. the measurement
		/// configuration which provides the opened {@link ExperimentView},
		/// which is visible in INCA.
		/// </summary>
		public virtual Experiment GetOpenedExperiment()
		{
			try
			{
				InstanceMethodCall iMC = createInstanceMethodCall("getOpenedExperiment");
				call(iMC);
				
				// The wrapper is built through Experiment.factory and not through a constructor
				// call as in the other getters.
				return Experiment.factory(this, iMC.ResultRemoteObject);
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetOpenedExperiment(): failed :-)");
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".GetOpenedExperiment(): failed -> APIError" + ex);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetOpenedExperiment(): failed." );
			}
			return null;
		}
		
		/// <summary> Returns the currently opened {@link ExperimentView} e.g. whats visible in the INCA main window.
		/// </summary>
		public virtual IncaExperimentView GetOpenedExperimentView()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("getOpenedExperimentView");
                call(tCA);
			    // This wrapper receives Sender, not this, unlike most getters here.
			    return new IncaExperimentView(Sender, tCA.ResultRemoteObject);
            }
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetOpenedExperimentView(): failed :-)");
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".GetOpenedExperimentView(): failed -> APIError" + ex);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetOpenedExperimentView(): failed." );
			}


			return null;
		}

		public override int GetToolErrorCode()
		{
			return base.GetToolErrorCode();
		}

		public override string GetToolErrorMessage()
		{
			return base.GetToolErrorMessage();
		}

		private static System.String getToolName()
		{
			return "Unknown";
		}
		
		protected internal override void init(ClientSender t)
		{
			base.init(t);
		}
		
		public virtual bool IsDatabaseLocked()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("isDatabaseLocked");
				call(tCA);
				
				// False is also the failure result here and in the other lock and message-box
				// methods, so a false return alone doesn't show whether the remote state is false
				// or the call failed.
				return tCA.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".IsDatabaseLocked(): failed -> APIError" + ex);
			}
			
			return false;
		}

		public override bool IsToolErrorAvailable()
		{
			return base.IsToolErrorAvailable();
		}

		public virtual bool IsToolLocked()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("isToolLocked");
				call(tCA);
				
				return tCA.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".IsToolLocked(): failed -> APIError" + ex);
			}
			
			return false;
		}
		
		public virtual bool LockDatabase()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("lockDatabase");
				call(tCA);
				
				return tCA.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".LockDatabase(): failed -> APIError" + ex);
			}
			return false;
		}
		
		public virtual bool LockTool()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("lockTool");
				call(tCA);
				
				return tCA.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".LockTool(): failed -> APIError" + ex);
			}
			return false;
		}
		
		public virtual bool PermitMessageBoxes()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("permitMessageBoxes");
				call(tCA);
				
				return tCA.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".PermitMessageBoxes(): failed -> APIError" + ex);
			}
			return false;
		}
		
		public virtual System.String ProgId()
		{
			// Example: with ToolName returning "Unknown" and an empty APIVersion, the result is
			// "Unknown.Unknown"; an APIVersion of "2" gives "Unknown.Unknown.2".
			System.String sz = ToolName() + "." + ToolName();
			
			System.String sz2 = APIVersion();
			
			if (sz2.Length != 0)
			{
				sz = sz + "." + sz2;
			}
			return sz;
		}
		
		public virtual bool SuppressMessageBoxes()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("suppressMessageBoxes");
				call(tCA);
				
				return tCA.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".SuppressMessageBoxes(): failed -> APIError" + ex);
			}
			return false;
		}
		
		public virtual void  SwitchCatchWalkbackOff()
		{
			try
			{
				// Sent as a ControlMessageCall rather than an instance call. Errors are only
				// logged, and the caller gets no result.
				ControlMessageCall tCA = createControlMessageCall("switchCatchWalkbackOff");
				call(tCA);
				tCA.ResultBoolean.Equals(null);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".SwitchCatchWalkbackOff(): failed -> APIError" + ex);
			}
		}
		
		public virtual void  SwitchCatchWalkbackOn()
		{
			try
			{
				ControlMessageCall tCA = createControlMessageCall("switchCatchWalkbackOn");
				call(tCA);
				tCA.ResultBoolean.Equals(null);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".SwitchCatchWalkbackOn(): failed -> APIError" + ex);
			}
		}
		
		public virtual void  SwitchLoggingOff()
		{
			// Acts on the local sender only; no message reaches the remote tool.
			sender.SwitchLoggingOff();
		}
		
		public virtual void  SwitchLoggingOn()
		{
			sender.SwitchLoggingOn();
		}

	    private int testHelp()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("getCurrentValidKey");
				call(tCA);
				return tCA.ResultInteger;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".testHelp(): failed -> APIError" + ex);
			}
			return 0;
		}
		
		public virtual System.String ToolName()
		{
			// Returns "Unknown" unless a subclass overrides it. ProgId and the client shutdown in
			// CloseTool and DisconnectFromTool use this name, while startup used the constructor's
			// toolName argument.
			return getToolName();
		}
		
		public virtual bool UnlockDatabase()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("unlockDatabase");
				call(tCA);
				
				return tCA.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".UnlockDatabase(): failed -> APIError" + ex);
			}
			return false;
		}

		public virtual bool UnlockTool()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("unlockTool");
				call(tCA);
				
				return tCA.ResultBoolean;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".UnlockTool(): failed -> APIError" + ex);
			}
			return false;
		}
		
		public virtual MessageBox WaitMessage(System.String text)
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("waitMessage:");
				tCA.appendParameter(text);
				call(tCA);
				
				// Wraps the remote object the tool returns for the message, using this tool's
				// sender. Null means the call failed.
				return new MessageBox(this.Sender, tCA.ResultRemoteObject);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".WaitMessage(" + text + "): failed." + ex);
			}
			return null;
		}
		
		
		public  virtual bool WriteMonitorLogFileToPath(System.String pathName)
		{
			try
			{
				
				InstanceMethodCall tCA = createInstanceMethodCall("saveMonitorContentsToPath:");
				tCA.appendParameter(pathName);
				call(tCA);
				
				// An ErrorResultException is logged with its details, while other failures are
				// logged without them; both lead to false.
				return tCA.ResultBoolean;
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".WriteMonitorLogFileToPath(): failed. -> APIError: " + ex);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".WriteMonitorLogFileToPath(): failed." );
			}
			
			return false;
		}
		
		public  virtual bool WriteMonitorLogFileToPathUsingFileName(System.String pathName, string fileName)
		{
			try
			{
				
				InstanceMethodCall tCA = createInstanceMethodCall("saveMonitorContentsToPath:fileName:");
				// Path then file name, matching the selector's keyword order.
				tCA.appendParameter(pathName);
				tCA.appendParameter(fileName);
				call(tCA);
				
				return tCA.ResultBoolean;
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".WriteMonitorLogFileToPathUsingFileName(): failed. -> APIError: " + ex);
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".WriteMonitorLogFileToPathUsingFileName(): failed." );
			}
			
			return false;
		}
		
		public virtual bool WriteReadyToMonitor()
		{
			try
			{
				InstanceMethodCall tCA = createInstanceMethodCall("writeReadyToMonitor");
				call(tCA);
				
				// Success means only that the call completed without an exception; no remote
				// result is read.
				return true;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".WriteReadyToMonitor(): failed." );
			}
			return false;
		}
		
		public virtual bool WriteToMonitor(System.String text)
		{
			try
			{
				// The constructor sends its handshake through this method, and because failures
				// are caught here the constructor never sees them. The text is also copied into
				// the local failure message.
				InstanceMethodCall tCA = createInstanceMethodCall("writeToMonitor:");
				tCA.appendParameter(text);
				call(tCA);
				
				return true;
			}
			catch (System.Exception ex)
			{
				logEntry(GetType().FullName + ".WriteToMonitor(" + text + "): failed." );
			}
			return false;
		}
		
	}
}
