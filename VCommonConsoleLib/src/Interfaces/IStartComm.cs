/*
 * Declares the calls for creating and resetting a virtual console, writing values to named
 * objects' state variables, sending hardware and keypress input, and exporting a show.
 */
using System;
using VCommonConsoleLib.Common;

namespace VCommonConsoleLib.Interfaces
{
    public interface IStartComm
    {
        
        /// <summary>
        /// Uinstance is passed by ref, so the implementation can hand a value back through it as
        /// well as through the UInt16 return.
        /// </summary>
        UInt16 CreateVirtualConsoleInstance(ref UInt64 Uinstance, int nConsoleType, IntPtr nptrPopup);
        void ResetConsole(int nResetConsole);
        
        void SetValue(string strObjectName, UInt16 nStateVariableId, byte nNewValue);
        
        void SetValue(string strObjectName, UInt16 nStateVariableId, UInt32 nNewValue);

        
        void SetValue(string strObjectName, UInt16 nStateVariableId, UInt16 nNewValue);

        void SendUWordInner(string strObjectName, string strInnerObjectName, int nDestSV, UInt16 nNewValue, UInt32 nExtendedValue);
        void SendStringInner(string strObjectName, string strInnerObjectName, int nDestSV, string strNewValue);

        
        bool SendHardwareEvent(int nHardwareid, int nData);
        
        void SendKeypressMessage(string strControlID, char chVal);
        
        DBErrcode ExportShow(string strShowFilename);
        

    }
}
