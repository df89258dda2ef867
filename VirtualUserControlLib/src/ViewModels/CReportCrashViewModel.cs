using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media;

using Caliburn.Micro;

using VirtualUserControlLib.Common;
using VirtualUserControlLib.Views;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// Crash report window: gathers exception text plus system details, and offers copy to
    /// clipboard and close.
    /// </summary>
    public class CReportCrashViewModel : ViewAware
    {
        private Window m_wndCrashReport;        /// <summary>Handle of the Window object</summary>
        public Window CrashReportWnd { get { return m_wndCrashReport; } }

        private SolidColorBrush m_scbCrashReportWndBackColor; /// <summary> Dark gray background </summary>        
        private SolidColorBrush m_scbTextBackGrndColor;       /// <summary> Light gray background </summary>

        public SolidColorBrush CrashWndBackGround { get { return m_scbCrashReportWndBackColor; } }
        public SolidColorBrush TextBackGrndColor { get { return m_scbTextBackGrndColor; } }

        private string m_strCrashReportContent;
        public string CrashReportContent { get
                                           { return m_strCrashReportContent; }
                                    set
                                    {
                                        m_strCrashReportContent = value;
                                        NotifyOfPropertyChange(()=> CrashReportContent);
                                    }
                                         }

        // Local private variables
        private string m_strWinVersion;
        private string m_strCLRVersion;
        private string m_strSysFolder;
        private string m_strProdVer;

        private string m_strCompany;
        private string m_strProduct;
        private string m_strAssemblyVer;

        public event EventHandler RaiseCloseEvent;

        /* Parameterized constructtor */ 
        public CReportCrashViewModel(SolidColorBrush scbBackGrndColor, SolidColorBrush scbTextBoxBackGrnColor)
        {
            m_strCrashReportContent = string.Empty;

            // A null brush falls back to dark gray (63,63,63); the text box below falls back to a
            // lighter gray (127,127,127).
            if (scbBackGrndColor == null){
                m_scbCrashReportWndBackColor = new SolidColorBrush(Color.FromArgb(0xFF, 63, 63, 63)); 
            }else{
                m_scbCrashReportWndBackColor = scbBackGrndColor;  /* All Background colors of the various elements*/
            }
            if (scbTextBoxBackGrnColor == null){
                m_scbTextBackGrndColor = new SolidColorBrush(Color.FromArgb(0xFF, 127, 127, 127));
            }else{
                m_scbTextBackGrndColor = scbTextBoxBackGrnColor;
            }

            // Binding comes last, so the view reads the brushes set above; it attaches the view and
            // sets m_wndCrashReport, so the window exists as soon as construction finishes.
            UIElement formViewElement = ViewLocator.LocateForModel(this, null, null);
            ViewModelBinder.Bind(this, formViewElement, null);
        }
        protected override void OnViewAttached(object view, object context)
        {
            base.OnViewAttached(view, context);
            m_wndCrashReport = (CReportCrashView)view;
        }
        /* Cache setting the variables before showing the CrashReport */
        public void vSetCrashReportAssembly(string strWinVer, string strCLRVer, string strSysFolder,
                                             string strComapny, string strProduct, string strAssemblyVer)
        {
            m_strWinVersion = strWinVer;
            m_strCLRVersion = strCLRVer;
            m_strSysFolder = strSysFolder;

            m_strCompany = strComapny;
            m_strProduct = strProduct;
            m_strAssemblyVer = strAssemblyVer;
            // Pieces are joined with single spaces, for example "A B 1.0" from company A, product
            // B and version 1.0.
            m_strProdVer = m_strCompany + " " + m_strProduct + " " + m_strAssemblyVer;
        }
        public void vDisplayExceptioInfo(string strExceptionInfo, string strCurFolder, string strWorkingSet)
        {   /* Update the exception info and System setup */
            CrashReportContent = strExceptionInfo;
            // Goes through the property so each assignment raises a change notification; the
            // system block follows the exception text after a blank line.
            CrashReportContent = CrashReportContent + "\n\n" + m_strWinVersion + "\nCLR:" + m_strCLRVersion +
                                 "\n" + strCurFolder + "\n" + m_strSysFolder + "\n" + m_strProdVer +
                                 "\nWprkingSet:" + strWorkingSet;
        }
        public void vOnCopyCrashReportContent(){
            // Copies the text exactly as it is currently shown, including the appended system
            // details.
            Clipboard.SetText(CrashReportContent);
        }
        public void vOnCloseCrashReporWnd(){
            // Unlike the other windows this one is closed, not hidden, so it cannot be shown
            // again; its closing tells the listeners (vOnCrashReportWndClosing).
            CrashReportWnd.Close();
        }
        /// <summary>
        /// Closing by the Close button or the title-bar X: listeners are told with null sender and
        /// args, and end the program. A window never shown is closed by the program's exit, and
        /// tells no one.
        /// </summary>
        public void vOnCrashReportWndClosing(){
            if (CrashReportWnd.IsVisible && RaiseCloseEvent != null){ RaiseCloseEvent(null, null); }
        }
    }
}
