using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows;

using Caliburn.Micro;

using VirtualUserControlLib.Common;
using VirtualUserControlLib.Views;

namespace VirtualUserControlLib.ViewModels
{
    public sealed class CAboutWindowViewModel : ViewAware
    {
        private string m_strAboutWndTitle;

        private string m_strSiProductName = null;
        private string m_strSiVirtualVersion = null;
        private string m_strSiConsoleVersion = null;

        private string m_strPellenorCopyright = null;
        private string m_strPellenorWebsite   = null;

        private CButtonViewModel m_cOkSwitch;
        public CButtonViewModel OKSwitch { get{ return m_cOkSwitch; } }

        private Window m_wndAboutDlg;

        public string AboutWindowTitle { get { return m_strAboutWndTitle; } }

        public string SiProductName { get { return m_strSiProductName; } }
        public string SiVirtualVersion { get { return m_strSiVirtualVersion; } }
        public string SiConsoleVersion { get { return m_strSiConsoleVersion; } }

        public string PellenorCopyright { get { return m_strPellenorCopyright; } }
        public string PellenorWebsite { get { return m_strPellenorWebsite; } }
        /// <summary>
        /// Constructor
        /// </summary>
        public CAboutWindowViewModel(string strAssemblyTitle, string strAssemblyCopyright,
                                    string strApplicationVersion, string strDLLVersion)
        {
            // Fill the text fields before the binding below, because the view reads them only once
            // and later changes would not reach it.
            vInitializeDataFields(strAssemblyTitle, strAssemblyCopyright,
                                  strApplicationVersion, strDLLVersion);
            m_cOkSwitch = new CButtonViewModel( eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                                CVirtualConstData.strABOUT_OK__BTN_CAPTION, 0);
            m_cOkSwitch.vUpdateElement((int)eButtonColorState.E_ON_BUTTON_FIRST_COLOR); // Virtual button

            // Binding attaches the view, which sets m_wndAboutDlg through OnViewAttached;
            // vOpenAboutTab and vOnClickedOK depend on that field being set first.
            UIElement formViewElement = ViewLocator.LocateForModel(this, null, null);
            ViewModelBinder.Bind(this, formViewElement, null);

            OKSwitch.RaiseOnMouseButtonEvnt += this.vOnClickedOK;
        }
        private void vInitializeDataFields(string strAssemblyTitle, string strAssemblyCopyright,
                                               string strApplicationVersion, string strDLLFileInfo)
        {
            m_strSiProductName = strAssemblyTitle;
            m_strAboutWndTitle = m_strSiProductName + CVirtualConstData.strABOUT_BOX_CAPTION;

            // Example: title "App" with application version "1.2" gives "App : Ver. 1.2".
            m_strSiVirtualVersion = string.Format(CultureInfo.CurrentCulture,
                                        "{0} : Ver. {1}",
                                        m_strSiProductName, strApplicationVersion);
            m_strSiConsoleVersion = string.Format(CultureInfo.CurrentCulture,
                                        "{0}",
                                        strDLLFileInfo);

            m_strPellenorWebsite      = "www.mixer.example";
            m_strPellenorCopyright    = strAssemblyCopyright;
        }
        public void vOnClickedOK(object sender, EventArgs e)
        {
            // Reacts only while the button reports IsMouseDown; an event raised with it false
            // leaves the window open.
            if (((CButtonViewModel)sender).IsMouseDown){
                m_wndAboutDlg.Hide();
            }
        }
        public void vWebsiteclicked()
        {
            Process.Start("http://www.mixer.example");
        }
        public void vOpenAboutTab()
        {
            m_wndAboutDlg.Show();
        }
        protected override void OnViewAttached(object view, object context)
        {
            base.OnViewAttached(view, context);
            m_wndAboutDlg = (CAboutWindowView)view;
        }
    }
}
