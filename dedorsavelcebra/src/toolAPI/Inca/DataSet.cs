/*
 * Wraps one remote data-set as a COM-visible database item. Each operation builds an
 * InstanceMethodCall naming a remote method, hands it to call, and reads a typed result back from
 * the same call object. Failures never reach the caller: they are logged through logEntry and
 * become false or null. Move and CopyToFolder check the target folder before deferring to the base
 * class. The explicit DataSet_Dispatch members unwrap COM Object arguments and return results as
 * Object for late-bound clients.
 */
using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;

namespace de.dorsavel.cebra.toolAPI.Inca {
  /// <summary>
  /// This class represents a single data-set.
  /// </summary>
	[GuidAttribute("5C4C8B7E-3FD1-4408-BD4C-368CEF09DA51")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[ComVisibleAttribute(true)]
	[ProgIdAttribute("Inca.DataSet")]
	public class DataSet : de.dorsavel.cebra.toolAPI.Common.DataBaseItem, DataSet_Dispatch {
		/// <summary>
		/// Each constructor passes a database or folder plus the remote handle to the base class.
		/// The project overload takes the project's database, so a null project throws before the
		/// base constructor runs.
		/// </summary>
		public DataSet(DataBase db, de.dorsavel.types.Identifiable h) : base(db, h) { }

		public DataSet(Folder f, de.dorsavel.types.Identifiable h) : base(f, h) { }

		public DataSet(Asap2Project p, de.dorsavel.types.Identifiable h) : base(p.GetDataBase(), h) { }

        /// <summary>
        /// Asks the remote side to clear the read-only flag and returns its boolean answer, or
        /// false on any exception. The catches go from most specific to Exception, as C# requires,
        /// so each kind gets its own log text.
        /// </summary>
        public virtual bool ClearReadOnly() {
            try {
				InstanceMethodCall methodCall =
					createInstanceMethodCall("clearReadOnly");
				call(methodCall);
				return methodCall.ResultBoolean;
            }
            catch (NullHandleException ) {
                logEntry(GetType().FullName + "ClearReadOnly :-)");
            }
			catch (ErrorResultException ae) {
				logEntry(GetType().FullName +
					".ClearReadOnly(): failed -> APIError" + ae);
			}
			catch(Exception) {
                logEntry(GetType().FullName + ".ClearReadOnly(): failed.");
            }
            return false;
        }

        /// <summary>
        /// Accepts only a non-null folder with a live handle that reports itself as an ASAP2
        /// project folder. Anything else is logged and returns null without a remote call.
        /// </summary>
        public override DataBaseItem CopyToFolder(string name, Folder folder) {
            if (folder == null || folder.nullHandle() || !folder.IsAsap2ProjectFolder()) {
                logEntry(GetType().FullName + ".CopyToFolder(): failed -> item is invald");
                return null;
            }

            return base.CopyToFolder(name, folder);
        }

        /// <summary>
        /// The remote method name ends in a colon and takes exactly one appended argument, the
        /// target path. Every exception, including a null-handle one, yields false.
        /// </summary>
        public virtual bool CreateHexFile(String pathName) {

			try {
				InstanceMethodCall methodCall =
					createInstanceMethodCall("createHexFile:");
				methodCall.appendParameter(pathName);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch(Exception) {
				logEntry(GetType().FullName + ".CreateHexFile(" + pathName +
					"): failed.");
			}
			return false;
		}

        /// <summary>
        /// Returns true once the remote call and the read of its result object both finish without
        /// throwing. The content of that result does not affect the return value.
        /// </summary>
        public virtual bool Delete() {
            try {
				InstanceMethodCall methodCall =
					createInstanceMethodCall("deleteInDataBase");
				call(methodCall);
				de.dorsavel.types.Identifiable result = methodCall.ResultRemoteObject;
				return true;
            }
            catch (NullHandleException ) {
                logEntry(GetType().FullName + "Delete :-)");
            }
			catch (ErrorResultException ae) {
				logEntry(GetType().FullName +
					".Delete(): failed -> APIError" + ae);
			}
			catch(Exception) {
                logEntry(GetType().FullName + ".Delete(): failed.");
            }
            return false;
        }

        /// <summary>
        /// Wraps the new remote handle in a fresh DataSet bound to this item's database.
        /// </summary>
        public virtual DataSet Duplicate() {
            try {
				InstanceMethodCall methodCall =
					createInstanceMethodCall("duplicate");
				call(methodCall);
				return new DataSet(GetDataBase(), methodCall.ResultRemoteObject);
            }
            catch (NullHandleException ) {
                logEntry(GetType().FullName + "Duplicate :-)");
            }
			catch (ErrorResultException ae) {
				logEntry(GetType().FullName +
					".Duplicate(): failed -> APIError" + ae);
			}
			catch(Exception) {
                logEntry(GetType().FullName + ".Duplicate(): failed.");
            }
            return null;
        }

        /// <summary>
        /// Returns the remote string. Any exception is logged with its text and yields null.
        /// </summary>
        public virtual String GetBinaryFileName() {
            try {
				InstanceMethodCall methodCall =
					createInstanceMethodCall("getBinaryFileName");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e) {
				logEntry(GetType().FullName +
					".GetBinaryFileName(): failed. -> APIError: " + e);
			}
			return null;
        }

        /// <summary>
        /// Wraps the remote project handle in a new Asap2Project on this item's database.
        /// </summary>
        public virtual Asap2Project GetProject()
        {
            try {
				InstanceMethodCall methodCall =
					createInstanceMethodCall("getProject");
				call(methodCall);
				return new Asap2Project(GetDataBase(), methodCall.ResultRemoteObject);
            }
            catch (NullHandleException ) {
                logEntry(GetType().FullName + "GetProject :-)");
            }
			catch (ErrorResultException ae) {
				logEntry(GetType().FullName +
					".GetProject(): failed -> APIError" + ae);
			}
			catch(Exception) {
                logEntry(GetType().FullName + ".GetProject(): failed.");
            }
            return null;
        }

        public override bool IsDataSet()
        {
			return true;
        }        
        
        /// <summary>
        /// A failed query returns false, so it looks the same as a real false answer.
        /// </summary>
        public virtual bool IsMasterData()
        {
            try {
				InstanceMethodCall methodCall =
					createInstanceMethodCall("isMasterData");
				call(methodCall);
				return methodCall.ResultBoolean;
            }
            catch (NullHandleException ) {
                logEntry(GetType().FullName + "IsMasterData :-)");
            }
			catch (ErrorResultException ae) {
				logEntry(GetType().FullName +
					".IsMasterData(): failed -> APIError" + ae);
			}
			catch(Exception) {
                logEntry(GetType().FullName + ".IsMasterData(): failed.");
            }
            return false;
        }

        public virtual bool IsReadOnly()
        {
            try {
				InstanceMethodCall methodCall =
					createInstanceMethodCall("isReadOnly");
				call(methodCall);
				return methodCall.ResultBoolean;
            }
            catch (NullHandleException ) {
                logEntry(GetType().FullName + "IsReadOnly :-)");
            }
			catch (ErrorResultException ae) {
				logEntry(GetType().FullName +
					".IsReadOnly(): failed -> APIError" + ae);
			}
			catch(Exception) {
                logEntry(GetType().FullName + ".IsReadOnly(): failed.");
            }
            return false;
        }

        /// <summary>
        /// Applies the same folder check as CopyToFolder, but a rejected folder yields false.
        /// </summary>
        public override bool Move(Folder folder) {
            if (folder == null || folder.nullHandle() || !folder.IsAsap2ProjectFolder()) {
                logEntry(GetType().FullName + ".Move(): failed -> item is invald");
                return false;
            }

            return base.Move(folder);
        }

        /// <summary>
        /// Sets the remote read-only flag and returns the remote boolean, or false on failure.
        /// </summary>
        public virtual bool SetReadOnly() {
            try {
				InstanceMethodCall methodCall =
					createInstanceMethodCall("setReadOnly");
				call(methodCall);
				return methodCall.ResultBoolean;
            }
            catch (NullHandleException ) {
                logEntry(GetType().FullName + "SetReadOnly :-)");
            }
			catch (ErrorResultException ae) {
				logEntry(GetType().FullName +
					".SetReadOnly(): failed -> APIError" + ae);
			}
			catch(Exception) {
                logEntry(GetType().FullName + ".SetReadOnly(): failed.");
            }
            return false;
        }

        /// <summary>
        /// COM entry point that casts the Object argument to Folder. A non-Folder throws
        /// InvalidCastException here instead of reaching the folder check, while null passes the
        /// cast and CopyToFolder rejects it.
        /// </summary>
        Object DataSet_Dispatch.CopyToFolder(String name, Object dispatch_folder)
        {
			Folder folder = (Folder)dispatch_folder;
			return CopyToFolder(name, folder);
        }

        Object DataSet_Dispatch.Duplicate()
        {
			return Duplicate();
        }

        Object DataSet_Dispatch.GetProject()
        {
			return GetProject();
        }

        bool DataSet_Dispatch.Move(Object dispatch_folder)
        {
			Folder folder = (Folder)dispatch_folder;
			return Move(folder);
        }

        Object DataSet_Dispatch.Copy(String name)
        {
			return Copy(name);
        }

        /// <summary>
        /// Adapter converts the referenced items into a single Object for the COM caller.
        /// </summary>
        Object DataSet_Dispatch.GetAllReferecedDataBaseItems()
        {
			return Adapter.ToObject<DataBaseItem>(GetAllReferecedDataBaseItems());
        }

        Object DataSet_Dispatch.GetParentFolder()
        {
			return GetParentFolder();
        }

		/// <summary>
		/// Explicit, so it does not hide Object.GetType; COM clients get the component type string
		/// instead.
		/// </summary>
		String DataSet_Dispatch.GetType() {
			return GetComponentType();
		}

        Object DataSet_Dispatch.GetDataBase()
        {
			return GetDataBase();
        }
    }
}
