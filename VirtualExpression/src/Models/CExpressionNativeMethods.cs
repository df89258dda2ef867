/*
 * Declares P/Invoke entry points into the native ExpressionDLL.dll for creating and starting a
 * virtual console instance, registering managed callbacks, and pushing switch, keypress, string
 * and numeric values into named console objects. Every import uses the Cdecl convention, so the
 * native exports must use it too. The instance calls pass the console handle as a 64-bit ulong.
 * The instance and setup calls return a ushort status code, the send calls return bool, and the
 * callback and SetValue calls return nothing.
 */
using System;
using System.Runtime.InteropServices;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;

namespace VirtualExpression.Models
{
    internal static class CExpressionNativeMethods
    {
        /// <summary>
        /// The library is loaded by this name on the first call to any import. If it cannot be
        /// found, that call throws DllNotFoundException, and a missing export throws
        /// EntryPointNotFoundException.
        /// </summary>
        private const string strDllLocation = "ExpressionDLL.dll";

        /// <summary>
        /// hInstance is passed by reference so the native side can write the new instance handle
        /// into it; consoleType goes across as a 32-bit int.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl, 
            EntryPoint = "CreateVirtualConsoleInstance")]
        internal static extern ushort CreateVirtualConsoleInstance(ref ulong hInstance, int consoleType);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "vSetConsoleInstance")]
        internal static extern ushort vSetConsoleInstance(ulong hConsoleInstance);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "SetupVirtualConsoleInstance")]
        internal static extern ushort SetupVirtualConsoleInstance(ulong hInstance);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "errWaitForObjectsReady")]
        internal static extern ushort errWaitForObjectsReady(ulong hConsoleInstance);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "errResumeConsoleInstanceStartup")]
        internal static extern ushort errResumeConsoleInstanceStartup(ulong hConsoleInstance);

        /// <summary>
        /// hMainWindow is a raw window handle passed as IntPtr; CharSet has no effect here because
        /// no string is marshaled.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
                   EntryPoint = "SetupTouchscreen")]
        internal static extern ushort SetupTouchscreen(IntPtr hMainWindow);

        #region Messaging functions.
        /// <summary>
        /// A bool return is marshaled as a 4-byte Win32 BOOL, so any nonzero native result reads as
        /// true.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl, 
            EntryPoint = "bSendHardwareEvent")]
        internal static extern bool bSendHardwareEvent(int HardwareId, int ulData);

        /// <summary>
        /// Each delegate becomes a native function pointer that stays valid only while the managed
        /// delegate is reachable, so the caller must keep references for as long as the native side
        /// may call back.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "vSetupVirtualCallbacksSimple")]
        internal static extern void vSetupVirtualCallbacksSimple(ulong hConsoleInstance, [MarshalAs(UnmanagedType.FunctionPtr)]
        CallbackFnLong pfnUlong, [MarshalAs(UnmanagedType.FunctionPtr)]
        CallbackFnString pfnString);

        /// <summary>
        /// With no CharSet given, string and char marshal as ANSI, so data is sent as a single ANSI
        /// byte.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "SendKeypressMessage")]
        internal static extern bool SendKeypressMessage(string name, char data);

        /// <summary>
        /// The bool parameter is marshaled as a 4-byte BOOL, so it arrives as 0 or 1.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "SendSwitchMessage")]
        internal static extern bool SendSwitchMessage(string name, bool data);

        /// <summary>
        /// DBErrcode's underlying type must match the width of the native return value, or the
        /// result is misread.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "Export")]
        internal static extern DBErrcode Export(string sExportFilename);

        /// <summary>
        /// The eleven callbacks are positional and must follow the native parameter order exactly.
        /// Three slots share CallbackFnWord, so swapping them still compiles but routes values to
        /// the wrong handler.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "vSetupCallbacksHCA2KToVirtualMHxD")]
        public static extern void vSetupCallbacksHCA2KToVirtualMHxD(ulong hConsoleInstance, [MarshalAs(UnmanagedType.FunctionPtr)] 
        CallbackFnByte pfnByte, 
       [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnWord pfnWord,
       [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnWord pfnLevelWord,
       [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnWord pfnEncoderWord,
       [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnString pfnString,
       [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnExByte pfnEncoderLed,
       [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnLong pfnEncoderSegmentLeds,
       [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnBlock pfnBlock,
       [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnStatus pfnStatus,
       [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnStringEx pfnStringEx,
       [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnUInt16Ex pfnUInt16Ex);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            EntryPoint = "SendStringInner")]
        internal static extern bool SendStringInner(string sObjectNameANSI, string sInnerObjectNameANSI,
            int nDestSv, string sValue);

        /// <summary>
        /// extendedValue carries a 32-bit unsigned value alongside the 16-bit nValue.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            EntryPoint = "SendUWordInner")]
        internal static extern bool SendUWordInner(string sObjectNameANSI, string sInnerObjectNameANSI, int nDestSv, 
            ushort nValue, UInt32 extendedValue);

        /// <summary>
        /// These setters return void, so the native side reports no failure to the caller.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "SetValueUByte")]
        internal static extern void SetValueUByte(string objectName, UInt16 svId, byte newValue);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "SetValueULong")]
        internal static extern void SetValueULong(string objectName, UInt16 svId, UInt32 newValue);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "SetValueUWord")]
        internal static extern void SetValueUWord(string objectName, UInt16 svId, ushort newValue);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi,
            EntryPoint = "ResetConsole")]
        internal static extern bool ResetConsole(int nResetScope);
        #endregion
    }
}
