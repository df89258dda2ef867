using System;
using VCommonConsoleLib.Interfaces;
using VCommonConsoleLib.Common;
using VirtualExpression.Common;

namespace VirtualExpression.Models
{
    /// <summary>
    /// This class is used to set communication with Virtual console
    /// </summary>
    public class CStartCommExp : IStartComm
    {
        /// <summary>
        /// This is used to create a new virtual console instance.
        /// </summary>
        /// <param name="hInstance"></param>
        /// <param name="nConsoleType"></param>
        /// <param name="nptrPopup"></param>
        /// <returns></returns>
        public UInt16 CreateVirtualConsoleInstance(ref ulong hInstance, Int32 nConsoleType, IntPtr nptrPopup)
        {
            // Zero means success. It is also returned unchanged when hInstance is already non-zero
            // and nothing is created.
            UInt16 nErrorCode = 0;
            try
            {
                // Create only if no console instance exists yet
                if (0 == hInstance)
                {
                    // The native call fills hInstance through ref. The steps below run only if it
                    // returns zero.
                    nErrorCode = CExpressionNativeMethods.CreateVirtualConsoleInstance(ref hInstance, nConsoleType);
                    if (0 == nErrorCode)
                    {
                        // Each later step runs only while every step before it returned zero,
                        // so the first nonzero code is the one that reaches the caller.
                        nErrorCode = CExpressionNativeMethods.vSetConsoleInstance(hInstance);

                        if (0 == nErrorCode)
                        {
                            //Virtual console objects
                            CExpressionNativeMethods.vSetupVirtualCallbacksSimple(hInstance, CVirtualConsoleInterface.ExpressionInterop.callbackLong, CVirtualConsoleInterface.ExpressionInterop.callbackString);

                            // Callbacks to the virtual MH objects, as required.
                            CExpressionNativeMethods.vSetupCallbacksHCA2KToVirtualMHxD(hInstance,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackByte,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackWord,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackWord,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackWord,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackString,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackExByte,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackLong,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackBlock,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackStatus,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackStringEx,
                                                                                                    CVirtualConsoleInterface.ExpressionInterop.callbackUint16Ex);

                            // Callbacks are registered and the touchscreen is set up with nptrPopup
                            // before SetupVirtualConsoleInstance. Readiness is then awaited both
                            // before and after startup resumes.
                            nErrorCode = CExpressionNativeMethods.SetupTouchscreen(nptrPopup); // Virtual Touchscreen
                        }

                        // Set up the virtual console instance.
                        if (0 == nErrorCode)
                            nErrorCode = CExpressionNativeMethods.SetupVirtualConsoleInstance(hInstance);

                        //Wait for objects to be ready 
                        if (0 == nErrorCode)
                            nErrorCode = CExpressionNativeMethods.errWaitForObjectsReady(hInstance);
               
                        // Resume the console instance startup.
                        if (0 == nErrorCode)
                            nErrorCode = CExpressionNativeMethods.errResumeConsoleInstanceStartup(hInstance);

                        //Wait for objects to be ready
                        if (0 == nErrorCode)
                            nErrorCode = CExpressionNativeMethods.errWaitForObjectsReady(hInstance);
                    }
                }
            }
            catch (Exception e)
            {
                // After an exception the code is nonzero, so a half-made console does not read as
                // created.
                nErrorCode = UInt16.MaxValue;
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
            return nErrorCode;
        }

        /// <summary>
        /// This method is use to send the FPGA Harware events.
        /// </summary>
        /// <param name="nHardwareid"></param>
        /// <param name="nData"></param>
        /// <returns></returns>
        public bool SendHardwareEvent(int nHardwareid, int nData)
        {
            bool bStatus = false;
            try
            {
                // False both when the native call returns false and when it throws.
                bStatus = CExpressionNativeMethods.bSendHardwareEvent(nHardwareid, nData);
              
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
            return bStatus;
        }

        /// <summary>
        /// This method is used to send the keypress message.
        /// </summary>
        /// <param name="strControlID"></param>
        public void SendKeypressMessage(string strControlID, char chVal)
        {
            try
            {
                // Exceptions are reported and swallowed, and the caller gets no result.
                CExpressionNativeMethods.SendKeypressMessage(strControlID, chVal);
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

        /// <summary>
        /// This method is used to export the show to the given file.
        /// </summary>
        /// <param name="strShowFilename"></param>
        /// <returns></returns>
        public DBErrcode ExportShow(string strShowFilename)
        {
            // This value is returned as it is if Export throws, so default(DBErrcode) alone does
            // not show that the export ran.
            DBErrcode eDBErrcode = default(DBErrcode);

            try
            {
                //Call unmanaged code
                eDBErrcode = CExpressionNativeMethods.Export(strShowFilename);
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
            return eDBErrcode;
        }

        /// <summary>
        /// This method is used to send string inner.
        /// </summary>
        /// <param name="strObjectName"></param>
        /// <param name="strInnerObjectName"></param>
        /// <param name="nDestSV"></param>
        /// <param name="strNewValue"></param>
        public void SendStringInner(string strObjectName, string strInnerObjectName, int nDestSV, string strNewValue)
        {
            try
            {
                CExpressionNativeMethods.SendStringInner(strObjectName, strInnerObjectName, nDestSV, strNewValue);
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
                // Unlike the other senders, this one rethrows after reporting, so callers must
                // handle the exception.
                throw;
            }
        }

        /// <summary>
        /// This method is used to set the value to UWord.
        /// </summary>
        /// <param name="strObjectName"></param>
        /// <param name="strInnerObjectName"></param>
        /// <param name="nDestSV"></param>
        /// <param name="nNewValue"></param>
        /// <param name="nExtendedValue"></param>
        public void SendUWordInner(string strObjectName, string strInnerObjectName, int nDestSV, UInt16 nNewValue, UInt32 nExtendedValue)
        {
            try
            {
                CExpressionNativeMethods.SendUWordInner(strObjectName, strInnerObjectName, nDestSV, nNewValue, nExtendedValue);
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
                // Reports the exception, then rethrows it to the caller, as SendStringInner does.
                throw;
            }
        }

        /// <summary>
        /// This method is used to set value to Byte.
        /// </summary>
        /// <param name="strObjectName"></param>
        /// <param name="nStateVariableId"></param>
        /// <param name="nNewValue"></param>
        public void SetValue(string strObjectName, ushort nStateVariableId, byte nNewValue)
        {
            // The overload is chosen from the static type of nNewValue: byte goes to
            // SetValueUByte, UInt16 to SetValueUWord and uint to SetValueULong. An int constant
            // picks the narrowest type that fits: 5 comes here, 300 goes to the UInt16 overload
            // and 70000 to the uint one.
            try
            {
                CExpressionNativeMethods.SetValueUByte(strObjectName, nStateVariableId, nNewValue);
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

        /// <summary>
        /// This method is used to set value to UWord.
        /// </summary>
        /// <param name="strObjectName"></param>
        /// <param name="nStateVariableId"></param>
        /// <param name="nNewValue"></param>
        public void SetValue(string strObjectName, ushort nStateVariableId, UInt16 nNewValue)
        {
            // Exceptions from each native setter are reported and swallowed, so the caller learns
            // nothing of a failed set.
            try
            {
                CExpressionNativeMethods.SetValueUWord(strObjectName, nStateVariableId, nNewValue);
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

        /// <summary>
        /// This method is used to set value to ULong.
        /// </summary>
        /// <param name="strObjectName"></param>
        /// <param name="nStateVariableId"></param>
        /// <param name="nNewValue"></param>
        public void SetValue(string strObjectName, ushort nStateVariableId, uint nNewValue)
        {
            try
            {
                CExpressionNativeMethods.SetValueULong(strObjectName, nStateVariableId, nNewValue);
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

        /// <summary>
        /// This method is used to reset console.
        /// </summary>
        /// <param name="nResetScope"></param>
        public void ResetConsole(int nResetScope)
        {
            try
            {
                // nResetScope is passed to the native side unchecked.
                CExpressionNativeMethods.ResetConsole(nResetScope);
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

    }

   
}
