/*
 * Creates an instance of an out-of-process COM server from its class GUID and returns it as a
 * plain object for late-bound dispatch calls. The Type overload reduces to the GUID overload,
 * which calls CoCreateInstance limited to the local-server context and asks for IUnknown.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorsavel.Base.ComSupport.IncaComAPI.ClientProcess 
{
    [ComVisible(false)]
    public static class DotNetAsLocalServerLoader
    {
        public static Object LoadLocalServerDotNETComponent_ForDispatch(Guid DotNetServerImplementationTypeGUID)
        {
            return ConnectToDotNETLocalServer(DotNetServerImplementationTypeGUID);
        }

        /// <summary>
        /// Passes the type's Type.GUID on as the class GUID to activate.
        /// </summary>
        internal static Object LoadLocalServerDotNETComponent_ForDispatch(Type DotNetServerImplementationType)
        {
            return LoadLocalServerDotNETComponent_ForDispatch(DotNetServerImplementationType.GUID);
        }

        private static Object ConnectToDotNETLocalServer(Guid ServerToLoadGuid)
        {
            try
            {
                Object ServerAsUnknown = null;

                // The returned status code is not read, so failure is recognised only through a
                // null out object in the check below.
                Ole32MethodWrapper.CoCreateInstance(ref ServerToLoadGuid, null, Ole32MethodWrapper.CLSCTX_LOCAL_SERVER, ref Ole32MethodWrapper.IID_IUnknown, out ServerAsUnknown);

                if (ServerAsUnknown == null )
                {
                    throw new Exception("Accessing dynamically registered and registry free COM Server failed - Server GUID: " + ServerToLoadGuid.ToString());
                }

                return ServerAsUnknown;
            }
            catch (Exception)
            {
                throw;
            } // try-catch - exception handling 
        } // ConnectToDotNETLocalServer

    } // class
}
