using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Dorsavel.Base.ComSupport.IncaComAPI.ClientProcess;
using Dorsavel.Base.ComSupport;
using de.dorsavel.cebra.toolAPI.Inca;
using IncaCOM.de.dorsavel.util;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    /// <summary>
    /// bildet INCA PollEng mir Kommandos zum Steuern der Messung von KFZ-Steuergerären mittels eines Diagnostikwerkzeugs ab
    /// 
    /// This class wraps INCA PollEng by commands to control the measurement on vehicle electronics via a diagnostic device. 
    /// To Call Static Methods (singleton): PrefixSemLayer.GetQualifiedClassname(thisQualifiedClassname) + ".xyz()" 
    /// To Call Instance Methods (individual instances wich will support multiple instances): PrefixSemLayer.GetQualifiedClassname(thisQualifiedClassname) + ".fsd()" 
    /// </summary>
    //Variante 1)
    //Schmal wegen die einfachen Ansteuerung aus Jscript, COM-Interface
    [ComVisible(true), 
    ProgId("Inca.DServerDiagnosticExperimentAccess"), 
    Guid("D2019F79-4829-48C6-9F00-3E10639B5A1C"), 
    ClassInterface(ClassInterfaceType.None)]                //---DServerDiagnosticExperimentAccess--- blockiert andere ClassInterface
    public class DServerDiagnosticExperimentAccess : IInternalTagIncaComApiDotNetPublicWrapper, ITagIncaComApiDotNetPublicWrapper, DServerDiagnosticExperimentAccess_Dispatch
    {
        //cannot be accessed by COM
        private static DServerDiagnosticExperimentAccess _SingletonInstance = null;

        //cannot be accessed by COM
        /// <summary>
        /// Nur für Variante 2) siehe dotNET.ITagIncaComApiDotNetPublicWrapper
        /// </summary>
        private Guid ODXdotNETSingletonFactory_GUID = new Guid("CCC385B2-CDB5-412A-85D9-6B2B967279E6");

        //cannot be accessed by COM
        /// <summary>
        /// ComObjekt der Software, stellt ODX verfügbar XML-API zu Verfügung
        /// 
        /// COM object of software that makes the ODX-XML-API available
        /// </summary>
        private System.Type _ODXDotNETSingletonFactory_ComType = null;

        //cannot be accessed by COM
        /// <summary>
        /// mit der .NET-API des COM ObJekts verknüpftes .NET-Objekt
        /// 
        /// .NET object bound to the .NET-API of the COM object
        /// </summary>
        private System.Object _ODXDotNETSingletonFactory_ComTunneleddotNETInstance = null;

        //cannot be accessed by COM
        /// <summary>
        /// ComObjekt der Software INCA, bildet Build-In Action ab, sendet doanch DiagREQ an Steuergerät
        /// 
        /// COM object of software INCA that is referred to as Build-In Action and that send DiagREQ to device under test
        /// </summary>
        private System.Type _IINCAVirtualDeviceToPollEngAdapter_ComType = null;

        //cannot be accessed by COM
        /// <summary>
        /// mit der .NET-API des COM ObJekts verknüpftes .NET-Objekt
        /// 
        /// .NET object bound to the .NET-API of the COM object
        /// </summary>
        private System.Object _IINCAVirtualDeviceToPollEngAdapter_ComTunneleddotNETInstance = null;

        //cannot be accessed by COM
        /// <summary>
        /// erzwingt Schema bei Umgang mit Singleton
        /// </summary>
        private DServerDiagnosticExperimentAccess()
        {
        }

        //cannot be accessed by COM
        /// <summary>
        /// räumt auf
        /// </summary>
        ~DServerDiagnosticExperimentAccess()
        {
            // Only the factory reference is released here.
            try
            {
                //COM Cleanup
                if (_ODXDotNETSingletonFactory_ComTunneleddotNETInstance != null)
                {
                    //cleanup reference to COM control
                    Marshal.FinalReleaseComObject(_ODXDotNETSingletonFactory_ComTunneleddotNETInstance);
                }
            }
            catch (Exception Ex001)
            {
                // The failure is logged instead of rethrown, because an exception escaping a
                // finalizer would end the process.
                ToolAPI.LogEntryStatic
                    (
                    this.GetType().FullName
                    + "~DServerDiagnosticExperimentAccess(): com cleanup failed. -> COMError: " + Ex001
                    );
            }
        }

        //cannot be accessed by COM
        /// <summary>
        /// liefert die statische identitische Instanz robust - fabriziert sie falls nötig bzw. erneuert die COM-Verbindung robust, sobald sie wegbricht
        /// </summary>
        /// <returns>Instanz</returns>
        internal static DServerDiagnosticExperimentAccess GetSingletonConnectedInstance()
        {
            // Creation is lazy and has no lock. Callers on several threads at once could each
            // create an instance.
            if (_SingletonInstance == null)
            {
                _SingletonInstance = new DServerDiagnosticExperimentAccess();
            }

            // Reconnection happens only here, when the held reference is null. It happens on the
            // first use or after a failed connect.
            if (!_SingletonInstance.IsConnectedToCOMServer())
            {
                _SingletonInstance.ConnectInstanceToODXHostetInINCAProcess();
            }

            return _SingletonInstance;
        }

        //cannot be accessed by COM
        /// <summary>
        /// verknüpft Instanz mit dem von INCA geholten COMpoment
        /// 
        /// During the call of this function we will try to connect to the COM component offered by the INCA host (INCA should be running first ). 
        /// </summary>
        /// <returns></returns>
        internal bool ConnectInstanceToODXHostetInINCAProcess()
        {
            // Exceptions from loading or probing are swallowed so that callers only see the
            // boolean result.
            try
            {
                //use prefered entry point; if no singleton exists one will be instantiated
                object temp = DotNetAsLocalServerLoader.LoadLocalServerDotNETComponent_ForDispatch(ODXdotNETSingletonFactory_GUID);

                // The loader may return null when the component cannot be reached. That case falls
                // through to the reset below.
                if (temp != null)
                {
                    // work with a typecast as Interface "_dispatch" inherits from IDispatch. So query of interface "_dispatch" succeeds but implementation is blank
                    System.Type temp_type = temp.GetType();
                    // test access
                    Object adapter = temp_type.InvokeMember(
                                                "GetINCAVrDevToPollEngAdapterSingleton",
                                                BindingFlags.InvokeMethod,
                                                null,
                                                temp,
                                                null);

                    // A connection counts only if the probe call returns a non-null object. A
                    // loaded component that cannot answer the probe is treated as not connected.
                    if (adapter != null)
                    {
                        _ODXDotNETSingletonFactory_ComType = temp_type;
                        _ODXDotNETSingletonFactory_ComTunneleddotNETInstance = temp;

                        // The adapter fields are set to the object returned by the probe call,
                        // so adapter calls go to the adapter and factory calls to the factory.
                        _IINCAVirtualDeviceToPollEngAdapter_ComType = adapter.GetType();
                        _IINCAVirtualDeviceToPollEngAdapter_ComTunneleddotNETInstance = adapter;

                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any failure clears all four fields. IsConnectedToCOMServer then reports false, and
            // the next GetSingletonConnectedInstance call tries to connect again.
            _ODXDotNETSingletonFactory_ComType = null;
            _ODXDotNETSingletonFactory_ComTunneleddotNETInstance = null;
            _IINCAVirtualDeviceToPollEngAdapter_ComType = null;
            _IINCAVirtualDeviceToPollEngAdapter_ComTunneleddotNETInstance = null;

            return false;
        }

        //cannot be accessed by COM
        /// <summary>
        /// prüft Verknüpfung handwerklich, damit wir unsere undurchsichtige Proxyarchitektur in INCA noch besser in Griff bekommen
        /// </summary>
        /// <returns>Information</returns>
        private bool IsConnectedToCOMServer()
        {
            // This checks only that a reference is held. It does not contact the remote object, so
            // a link that has broken while the reference is still set still counts as connected
            // until a call fails.
            return (_IINCAVirtualDeviceToPollEngAdapter_ComTunneleddotNETInstance != null);
        }

        /// <summary>ermittelt Diagnostic Trigger Conditions in Tooljargon</summary>
        /// <remarks> einziger Rückgabewert ist array</remarks>
        /// <returns></returns>
        public virtual DriveRecorderAction[] GetAvailableDiagnosticActions()
        {
            try
            {
                IsConnectedToCOMServer();

                String[] Ids, Labels, Texts;
                String OdxCatLabel;
                Ids = _IINCAVirtualDeviceToPollEngAdapter_ComType.InvokeMember(
                                                        "GetAvailableDiagnosticActionIDs",
                                                        BindingFlags.InvokeMethod,
                                                        null,
                                                        _IINCAVirtualDeviceToPollEngAdapter_ComTunneleddotNETInstance,
                                                        null) as String[];

                Labels = _IINCAVirtualDeviceToPollEngAdapter_ComType.InvokeMember(
                                                        "GetAvailableDiagnosticActionLabels",
                                                        BindingFlags.InvokeMethod,
                                                        null,
                                                        _IINCAVirtualDeviceToPollEngAdapter_ComTunneleddotNETInstance,
                                                        null) as String[];

                Texts = _IINCAVirtualDeviceToPollEngAdapter_ComType.InvokeMember(
                                                        "GetAvailableDiagnosticActionDescriptionTexts",
                                                        BindingFlags.InvokeMethod,
                                                        null,
                                                        _IINCAVirtualDeviceToPollEngAdapter_ComTunneleddotNETInstance,
                                                        null) as String[];

                // There is one category label, and it is shared by every action built below.
                OdxCatLabel = _IINCAVirtualDeviceToPollEngAdapter_ComType.InvokeMember(
                                                        "GetDiagnosticActionODXCategoryLabel",
                                                        BindingFlags.InvokeMethod,
                                                        null,
                                                        _IINCAVirtualDeviceToPollEngAdapter_ComTunneleddotNETInstance,
                                                        null) as String;

                // The defaults are cast with "as". A result of another array type becomes null,
                // and indexing it later throws into the catch.
                bool[] ResultLoggingEnabled = _IINCAVirtualDeviceToPollEngAdapter_ComType.InvokeMember(
                                                        "GetAvailableDiagnosticActionDefaultValueIsResultLoggingEnabled",
                                                        BindingFlags.InvokeMethod,
                                                        null,
                                                        _IINCAVirtualDeviceToPollEngAdapter_ComTunneleddotNETInstance,
                                                        null) as bool[];

                // The result length comes from Ids alone. Labels, Texts and ResultLoggingEnabled
                // are read at the same index, so each must be at least as long. A shorter or null
                // array throws, and the catch below turns that into an empty result.
                DriveRecorderAction[] Temp = new DriveRecorderAction[Ids.Length];

                for (int i = 0; i < Ids.Length; i++)
                {
                    Temp[i] = new DriveRecorderAction(Ids[i], Labels[i], Texts[i], OdxCatLabel, ResultLoggingEnabled[i]);
                }

                return Temp;
            }
            catch (Exception)
            {
            }

            // Callers get an empty array on any failure, including no connection or a partial
            // answer, and never get null.
            return new DriveRecorderAction[0];
        }

        /// <summary>
        /// bildet ab
        /// </summary>
        /// <param name="ActionID">ID</param> 
        /// <param name="IsResultLoggingEnabled">true-enabled ResultLogging</param> 
        /// <param name="AbsoluteLogFilePathFileNamePrefix">Verzeichnis + Präfix</param> 
        internal static void BeginFireNonBlockingActionProxy
            (
            string ActionID,
            bool IsResultLoggingEnabled,
            string AbsoluteLogFilePathFileNamePrefix
            )
        {
            // This static entry point always works through the singleton. It never takes an
            // instance of its own.
            try
            {
                // The singleton is created and connected here if needed. Remaining failures are
                // swallowed.
                GetSingletonConnectedInstance().BeginFireNonBlockingAction(
                    ActionID,
                    IsResultLoggingEnabled,
                    AbsoluteLogFilePathFileNamePrefix);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>löst Diagnostic Action nicht blockierend aus</summary>
        private void BeginFireNonBlockingAction
            (
            string ActionID,
            bool IsResultLoggingEnabled,
            string AbsoluteLogFilePath
            )
        {
            try
            {
                if (IsConnectedToCOMServer())
                {
                    // The argument order must match the remote BeginFireNonBlockingAction
                    // signature: ID, logging flag, then log path prefix.
                    object[] args = new object[] { ActionID, IsResultLoggingEnabled, AbsoluteLogFilePath };

                    Convert.ToBoolean
                        (_IINCAVirtualDeviceToPollEngAdapter_ComType.InvokeMember(
                                            "BeginFireNonBlockingAction",
                                            BindingFlags.InvokeMethod,
                                            null,
                                            _IINCAVirtualDeviceToPollEngAdapter_ComTunneleddotNETInstance,
                                            args));
                }
            }
            catch (Exception)
            {
            }
        }

        //cannot be accessed by COM
        /// <summary>ermittelt ob ein ODX-Projekt geladen ist</summary>
        internal bool IsODXProjectLoaded()
        {
            // Exceptions from the remote call are swallowed, so a failing call reads the same as
            // "not loaded".
            try
            {
                //jetzt mit dem eigentlich Aufruf..
                if (IsConnectedToCOMServer())
                {
                    // The factory fields are used here.
                    return Convert.ToBoolean(_ODXDotNETSingletonFactory_ComType.InvokeMember(
                                                                                    "IsODXProjectLoaded",
                                                                                    BindingFlags.InvokeMethod,
                                                                                    null,
                                                                                    _ODXDotNETSingletonFactory_ComTunneleddotNETInstance,
                                                                                    null));
                }
            }
            catch (Exception)
            {
            }

            // Reported as false both when no project is loaded and when there is no connection or
            // the call fails.
            return false;
        }

        Object DServerDiagnosticExperimentAccess_Dispatch.GetAvailableDiagnosticActions()
        {
            // The COM dispatch interface returns a plain Object, so the typed array is converted
            // for script callers.
            return Adapter.ToObject<DriveRecorderAction>(this.GetAvailableDiagnosticActions());
        }
    }
}
