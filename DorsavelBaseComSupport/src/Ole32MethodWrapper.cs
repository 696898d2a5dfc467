/*
 * Declares COM constants and P/Invoke signatures for the ole32 functions that create, look up,
 * register and revoke COM class objects. The class holds no state besides the two interface GUIDs.
 * Callers pass the CLSCTX and REGCLS values as flags to these functions.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorsavel.Base.ComSupport
{
    public static class Ole32MethodWrapper
    {
        public static Guid GUID_IClassFactory = new Guid("00000001-0000-0000-C000-000000000046");
        /// <summary>
        /// This is a mutable static field because the client loader passes IID_IUnknown by ref,
        /// which a readonly field would not allow.
        /// </summary>
        public static Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        // context for running executable code
        public const UInt32 CLSCTX_INPROC_SERVER = 1u;
        public const UInt32 CLSCTX_INPROC_HANDLER = 2u;
        /// <summary>
        /// Each flag is a single bit, so adding them equals OR-ing them: INPROC is 1 + 2 = 3.
        /// </summary>
        public const UInt32 CLSCTX_INPROC = CLSCTX_INPROC_SERVER + CLSCTX_INPROC_HANDLER;
        public const UInt32 CLSCTX_LOCAL_SERVER = 4u;
        public const UInt32 CLSCTX_INPROC_SERVER16 = 8u;
        public const UInt32 CLSCTX_REMOTE_SERVER = 16u;
        public const UInt32 CLSCTX_INPROC_HANDLER16 = 32u;
        public const UInt32 CLSCTX_RESERVED1 = 64u;
        public const UInt32 CLSCTX_RESERVED2 = 128u;
        public const UInt32 CLSCTX_RESERVED3 = 256u;
        public const UInt32 CLSCTX_RESERVED4 = 512u;
        public const UInt32 CLSCTX_NO_CODE_DOWNLOAD = 1024u;
        public const UInt32 CLSCTX_RESERVED5 = 2048u;
        public const UInt32 CLSCTX_NO_CUSTOM_MARSHAL = 4096u;
        public const UInt32 CLSCTX_ENABLE_CODE_DOWNLOAD = 8192u;
        public const UInt32 CLSCTX_NO_FAILURE_LOG = 16384u;
        public const UInt32 CLSCTX_DISABLE_AAA = 32768u;
        public const UInt32 CLSCTX_ENABLE_AAA = 65536u;
        public const UInt32 CLSCTX_FROM_DEFAULT_CONTEXT = 131072u;
        public const UInt32 CLSCTX_ACTIVATE_32_BIT_SERVER = 262144u;
        public const UInt32 CLSCTX_ACTIVATE_64_BIT_SERVER = 524288u;
        /// <summary>
        /// SERVER is 1 + 4 + 16 = 21, and ALL adds INPROC_HANDLER to give 23.
        /// </summary>
        public const UInt32 CLSCTX_SERVER = CLSCTX_INPROC_SERVER + CLSCTX_LOCAL_SERVER + CLSCTX_REMOTE_SERVER;
        public const UInt32 CLSCTX_ALL = CLSCTX_SERVER + CLSCTX_INPROC_HANDLER;

        /// <summary>
        /// Values for the flags argument of CoRegisterClassObject.
        /// </summary>
        public const UInt32 REGCLS_MULTIPLEUSE = 1u;
        public const UInt32 REGCLS_MULTI_SEPARATE = 2u;

        /// <summary>
        /// Returns the raw HRESULT and yields the object through the out parameter, so no exception
        /// is raised on failure.
        /// </summary>
        [DllImport("ole32.Dll")]
        public static extern UInt32 CoCreateInstance(ref System.Guid clsid,
            [MarshalAs(UnmanagedType.IUnknown)] object inner,
            UInt32 context, ref System.Guid uuid,
            [MarshalAs(UnmanagedType.IUnknown)] out object rReturnedComObject);

        /// <summary>
        /// Returns an HRESULT and places a registration cookie in lpdwRegister, which
        /// CoRevokeClassObject takes to undo the registration.
        /// </summary>
        [DllImport("ole32.dll"), PreserveSig]
        public static extern int CoRegisterClassObject(
                [MarshalAs(UnmanagedType.LPStruct)] Guid rclsid
                , [MarshalAs(UnmanagedType.IUnknown)] object pUnk
                , uint dwClsContext
                , uint flags
                , out uint lpdwRegister);

        [DllImport("ole32.Dll")]
        public static extern int CoRevokeClassObject(uint register);

        /// <summary>
        /// With PreserveSig false, a failing HRESULT is thrown as an exception and the class object
        /// arrives as the return value.
        /// </summary>
        [DllImport("ole32.dll", ExactSpelling = true, CharSet = CharSet.Unicode, PreserveSig = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public static extern object CoGetClassObject(
        [In, MarshalAs(UnmanagedType.LPStruct)] Guid rclsid,
        UInt32 dwClsContext,
        IntPtr pServerInfo,
        [In, MarshalAs(UnmanagedType.LPStruct)] Guid riid);

        /// <summary>
        /// Makes the same call as the other CoCreateInstance, but the GUIDs are passed by value and
        /// failure surfaces as an exception instead of a status code.
        /// </summary>
        [DllImport("ole32.dll", ExactSpelling = true, PreserveSig = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public static extern object CoCreateInstance(
                [In][MarshalAs(UnmanagedType.LPStruct)] Guid rclsid,
                [MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter,
                uint dwClsContext,
                [In][MarshalAs(UnmanagedType.LPStruct)] System.Guid riid);
    }
}
