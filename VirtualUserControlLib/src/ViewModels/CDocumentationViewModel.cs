/*
 * Backs the documentation window. It builds a white OK button at font size 18, sets the header
 * from the assembly title, binds the view, and then loads release notes as RTF into the view's
 * rich text box. The loading step needs the box, which is taken from the view in OnViewAttached
 * during binding, so it has to run after binding. OK hides the window and vShowDocumentationTab
 * shows it again.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Caliburn.Micro;

using VirtualUserControlLib.Common;
using VirtualUserControlLib.Views;

namespace VirtualUserControlLib.ViewModels
{
    public sealed class CDocumentationViewModel : ViewAware
    {
        private string m_strDocumentationHeader;

        /// <summary> OK Button in documentation Panel </summary>
        private CButtonViewModel m_OkSwitch;
        public CButtonViewModel OkSwitch { get { return m_OkSwitch; } }

        private Window m_wndDocumentationView;

        public string DocumentationHeader { get { return m_strDocumentationHeader; } }

        private RichTextBox m_richTextBox;

        public CDocumentationViewModel(string strAssemblyTitle, string strSetupName)
        {
            m_OkSwitch = new CButtonViewModel( eButtonColor.E_COL_WHITE, eButtonColor.E_COL_NONE,
                                                 CVirtualConstData.strABOUT_OK__BTN_CAPTION, 0);
            m_OkSwitch.vUpdateElement((int)eButtonColorState.E_ON_BUTTON_FIRST_COLOR); // Virtual button
            m_OkSwitch.SetFontSize = 18;

            m_strDocumentationHeader = strAssemblyTitle + CVirtualConstData.strUSER_DOCUMENTATION_CAPTION;

            UIElement formViewElement = ViewLocator.LocateForModel(this, null, null);
            ViewModelBinder.Bind(this, formViewElement, null);

            m_OkSwitch.RaiseOnMouseButtonEvnt += this.vOnClickedOK;

            // The fallback path is the setup name placed between a fixed header path and a fixed
            // footer path.
            string strRichTxtPathfileName = CVirtualConstData.strDEVELOPER_RELEASE_NOTES_HEADER_PATH + strSetupName + CVirtualConstData.strDEVELOPER_RELEASE_NOTES_FOOTER_PATH;
            vUpdateDocumentationPanel(strRichTxtPathfileName);
        }
        /// <summary> update the documentation panel dynamically </summary>
        public void vUpdateDocumentationPanel(string strReleaseNotesPath)
        {
            // The fixed file is tried first and the passed path is used only when that file is
            // missing; if neither exists, the panel keeps its current content.
            string strReleaseNotesFile = CVirtualConstData.strUSER_RELEASE_NOTES_CAPTION;
            if (File.Exists(strReleaseNotesFile) == false) {
                strReleaseNotesFile = strReleaseNotesPath;
            }
            if (File.Exists(strReleaseNotesFile) == true) {
                using (var fileStream = new FileStream(strReleaseNotesFile, FileMode.Open, FileAccess.Read))
                {
                    // The range spans the whole document, so loading replaces any earlier text
                    // instead of appending to it.
                    var textRange = new TextRange(m_richTextBox.Document.ContentStart,
                                                      m_richTextBox.Document.ContentEnd);
                    textRange.Load(fileStream, DataFormats.Rtf);
                }
            }
        }
        public void vOnClickedOK(object sender, System.EventArgs e)
        {
            // As in the About window, only an event raised while the button is down hides the
            // window.
            if (((CButtonViewModel)sender).IsMouseDown) {
                m_wndDocumentationView.Hide();
            }
        }
        public void vShowDocumentationTab()
        {
            m_wndDocumentationView.Show();
        }
        protected override void OnViewAttached(object view, object context)
        {
            base.OnViewAttached(view, context);

            m_wndDocumentationView = (CDocumentationView)view;

            m_richTextBox = ((CDocumentationView)view).DocumentationPanel;
        }
    }
}
