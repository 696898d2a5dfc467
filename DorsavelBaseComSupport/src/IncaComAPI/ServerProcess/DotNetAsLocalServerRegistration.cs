/*
 * Registers .NET classes in the running process as local COM servers, so other processes can
 * activate them by class GUID. The public entry points first check that the class and its default
 * interface carry the required COM interop attributes. They then register the class once through
 * RegistrationServices. The cookie from each registration is kept per type in a shared static
 * dictionary, which blocks a second registration of the same type and holds what revocation needs.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;  // Assembly
using System.IO;  // file exits, path combine manipulations, 

namespace Dorsavel.Base.ComSupport.IncaComAPI.ServerProcess
{
    [ComVisible(false)]
    public static class DotNetAsLocalServerRegistration
    {
        /// <summary>
        /// Maps each registered type to the cookie returned by RegisterTypeForComClients;
        /// UnregisterTypeForComClients needs that cookie to revoke the registration.
        /// </summary>
        private static Dictionary<Type, int> GlobalTypeToCookieDictionary = new Dictionary<Type,int>();
        private static readonly RegistrationServices RegistrationServices = new RegistrationServices();

        /// <summary>
        /// Runs once, before the class is first used, so the exit handler is subscribed a single
        /// time per application domain.
        /// </summary>
        static DotNetAsLocalServerRegistration()
        {
            // Register the process event handler
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(AppDomainProcessExitEventHandler);
        }

        public static void RegisterServerImplForTunnel(Type InterfaceCOMServerFleshType, Type ITagIncaCOMAPIServerFleshImpl_Class)
        {
            CheckCOMInteropAttributationAndTyping(InterfaceCOMServerFleshType, ITagIncaCOMAPIServerFleshImpl_Class);
            RegisterTypeForTunnel(ITagIncaCOMAPIServerFleshImpl_Class);
        }

        /// <summary>
        /// Derives the interface from the class's single ComDefaultInterfaceAttribute, then runs
        /// the two-type overload, which repeats the full check, including that the class implements
        /// this interface.
        /// </summary>
        public static void RegisterServerImplForTunnel(Type ITagIncaCOMAPIServerFleshImpl_Class)
        {
            if( ITagIncaCOMAPIServerFleshImpl_Class.GetCustomAttributes(typeof(ComDefaultInterfaceAttribute), false).Length != 1)
            {
                throw new ArgumentException("ClassCOMServerFleshType requires exactly one ComDefaultInterfaceAttribute");
            }
            RegisterServerImplForTunnel(
                ((ComDefaultInterfaceAttribute)ITagIncaCOMAPIServerFleshImpl_Class.GetCustomAttributes(typeof(ComDefaultInterfaceAttribute), false)[0]).Value
                , ITagIncaCOMAPIServerFleshImpl_Class);
        }

        private static void UnregisterAllTypesFromTunnel()
        {
            // Revokes every class object registered through this class, then starts an empty
            // dictionary so that later registrations are not skipped because of stale entries.
            foreach (var TypeEntry in GlobalTypeToCookieDictionary)
            {
                RegistrationServices.UnregisterTypeForComClients(TypeEntry.Value);
            }
            GlobalTypeToCookieDictionary = new Dictionary<Type, int>();
        }

        private static void AppDomainProcessExitEventHandler(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The checks run in order and the first failing rule throws ArgumentException; for
        /// example, a class marked ComVisible but lacking a GuidAttribute passes the earlier checks
        /// and fails at the class GuidAttribute check.
        /// </summary>
        private static void CheckCOMInteropAttributationAndTyping(Type InterfaceCOMServerFleshType, Type ClassCOMServerFleshType)
        {
            if( !InterfaceCOMServerFleshType.IsInterface )
            {
                throw new ArgumentException("InterfaceCOMServerFleshType wrong type - an interface type is required");
            }
            if( !ClassCOMServerFleshType.IsClass || ClassCOMServerFleshType.IsAbstract )
            {
                throw new ArgumentException("ClassCOMServerFleshType wrong type - a non-abstract class type is required");
            }
            if( !InterfaceCOMServerFleshType.IsAssignableFrom( ClassCOMServerFleshType ))
            {
                throw new ArgumentException("ClassCOMServerFleshType not assignable to InterfaceCOMServerFleshType");
            }
            // Only the presence of ComVisibleAttribute is checked, so ComVisible(false) also
            // passes.
            if (InterfaceCOMServerFleshType.GetCustomAttributes(typeof(ComVisibleAttribute), false).Length < 1)
            {
                throw new ArgumentException("InterfaceCOMServerFleshType requires a ComVisibleAttribute");
            }
            if (ClassCOMServerFleshType.GetCustomAttributes(typeof(ComVisibleAttribute), false).Length < 1)
            {
                throw new ArgumentException("ClassCOMServerFleshType requires a ComVisibleAttribute");
            }
            if (InterfaceCOMServerFleshType.GetCustomAttributes(typeof (GuidAttribute), false).Length != 1 )
            {
                throw new ArgumentException("InterfaceCOMServerFleshType requires exactly one GuidAttribute");
            }
            if (ClassCOMServerFleshType.GetCustomAttributes(typeof (GuidAttribute), false).Length != 1 )
            {
                throw new ArgumentException("ClassCOMServerFleshType requires exactly one GuidAttribute");
            }
            if (ClassCOMServerFleshType.GetCustomAttributes(typeof(ComDefaultInterfaceAttribute), false).Length != 1)
            {
                throw new ArgumentException("ClassCOMServerFleshType requires exactly one ComDefaultInterfaceAttribute");
            }
            // The declared default interface must be exactly the given interface, so a base
            // interface that the class also implements is rejected.
            if (((ComDefaultInterfaceAttribute)ClassCOMServerFleshType.GetCustomAttributes(typeof(ComDefaultInterfaceAttribute), false)[0]).Value != InterfaceCOMServerFleshType)
            {
                throw new ArgumentException("InterfaceCOMServerFleshType not declared as ComDefaultInterfaceAttribute at ClassCOMServerFleshType");
            }

            // in aspect of late binding, with do not care if InterfaceCOMServerFleshType has exactly one Method

        }

        private static void RegisterTypeForTunnel(Type AType)
        {
            // Also admits interfaces, though the only shown caller reaches this after a
            // non-abstract class has already been required.
            if ( !( AType.IsInterface || (AType.IsClass && !AType.IsAbstract) ) )
            {
                throw new ArgumentException("Only Interfaces and Classes supported");
            }
            // A type already in the dictionary is skipped, so repeated registration calls do
            // nothing and the first cookie is kept.
            if( ! GlobalTypeToCookieDictionary.ContainsKey( AType ) )
            {
                // Registers the class object for out-of-process activation, with MultiSeparate
                // allowing it to serve more than one activation.
                Int32 Cookie = RegistrationServices.RegisterTypeForComClients(
                    AType
                    , RegistrationClassContext.LocalServer
                    , RegistrationConnectionType.MultiSeparate);
                GlobalTypeToCookieDictionary.Add(AType, Cookie);
            }
        }

    }
}
