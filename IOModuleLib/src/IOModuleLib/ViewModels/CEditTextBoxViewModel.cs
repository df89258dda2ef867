/*
 * Drives an in-place editable text box. The box starts read-only; a double-click or F2 makes it
 * editable, and Return, F2 again, Escape or losing focus ends editing. When editing ends, the
 * box's text is copied back. If a TextChanged arrived and a handler is attached, the text is
 * reported through RaiseTextValueChangedEvent, or the text from when editing began is put back on
 * Escape or when the box is left empty. Gaining focus swaps in the focus brushes shared through
 * CIOModuleCommonData, and losing focus restores the saved ones. The view must call
 * vOnEditTextBoxLoaded first, because ending an edit reads the TextBox it hands over.
 */
namespace IOModuleLib.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Media;
    using System.Windows.Controls;
    using System.Windows.Input;

    using IOModuleLib.Common;
    using IOModuleLib.Events;
    using IOModuleLib.Views;

    public class CEditTextBoxViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Set by each TextChanged from the view, and cleared by the EditBoxText setter and after
        /// an edit is committed or reverted; while it is false, ending an edit raises nothing.
        /// </summary>
        private bool m_bDirty;
        private bool m_bCancelling;
        /// <summary>
        /// Guards the saved brushes, so a second got-focus before a lost-focus does not overwrite
        /// them with the focus brushes.
        /// </summary>
        private bool m_bColoursSaved;
        private bool m_bIsTextReadOnly;
        private bool m_bEditMode;

        private SolidColorBrush m_scbOldBackground;
        private SolidColorBrush m_scbOldForeground;
        private SolidColorBrush m_scbBackground;
        private SolidColorBrush m_scbForeground;
        private String m_strPrevText;

        private String[] m_strTextArray = new String[12];
        private String m_strDisplayText;
        /// <summary>
        /// Assigned only by vOnEditTextBoxLoaded; until then, leaving edit mode throws inside
        /// vUpdateEditBoxText, the exception is caught there and nothing is committed.
        /// </summary>
        private TextBox m_tbDisplayTextBox;

        /// <summary>
        /// Uses a transparent background and orange text for the idle state, and also replaces the
        /// static focus brushes in CIOModuleCommonData, which every instance reads when it gains
        /// focus.
        /// </summary>
        public CEditTextBoxViewModel()
        {
            m_strDisplayText = string.Empty;
            m_strPrevText = string.Empty;

            m_bCancelling = false;
            m_bColoursSaved = false;
            m_bDirty = false;
            m_bIsTextReadOnly = true;

            m_scbBackground = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
            m_scbForeground = new SolidColorBrush(Colors.Orange);

            CIOModuleCommonData.m_scbOnFocusForeGrndClr = new SolidColorBrush(Colors.White);
            CIOModuleCommonData.m_scbOnFocusBackGrndClr = new SolidColorBrush(Color.FromArgb(255, 25, 25, 63));

        }

        /// <summary>
        /// Takes the idle brushes from the caller and leaves the shared focus brushes in
        /// CIOModuleCommonData as they are.
        /// </summary>
        public CEditTextBoxViewModel(SolidColorBrush scbTextBoxForeGrnd, SolidColorBrush scbTextBoxBackGrnd)
        {
            m_strDisplayText = string.Empty;
            m_strPrevText = string.Empty;

            m_bCancelling = false;
            m_bColoursSaved = false;
            m_bDirty = false;
            m_bIsTextReadOnly = true;
            m_scbBackground = scbTextBoxBackGrnd;
            m_scbForeground = scbTextBoxForeGrnd;
            
        }

        // Binding Property
        public SolidColorBrush EditBoxForeGround
        {
            get
            {
                return m_scbForeground;
            }
            private set
            {
                m_scbForeground = value;
                this.OnPropertyChanged("EditBoxForeGround");
            }
        }

        // Binding Property
        public SolidColorBrush EditBoxBackGround
        {
            get
            {
                return m_scbBackground;
            }
            private set
            {
                m_scbBackground = value;
                this.OnPropertyChanged("EditBoxBackGround");
            }
        }

        // Binding Property
        public String EditBoxText
        {
            
            get
            {
                return m_strDisplayText;
            }
            // Clears IsDirty, so putting PrevText back through this setter does not count as a
            // pending change.
            set
            {
                m_strDisplayText = value;
                IsDirty = false;
                this.OnPropertyChanged("EditBoxText");
            }
        }

        public bool IsCancelling
        {
            get
            {
                return m_bCancelling;
            }
            private set
            {
                m_bCancelling = value;
            }
        }

        public bool IsDirty
        {
            get
            {
                return m_bDirty;
            }
            private set
            {
                m_bDirty = value;
            }
        }

        public string PrevText
        {
            get
            {
                return m_strPrevText;
            }

            private set
            {
                m_strPrevText = value;
            }
        }

        // Binding Property
        public bool IsTextReadOnly
        {
            get
            {
                return m_bIsTextReadOnly;
            }
            private set
            {
                m_bIsTextReadOnly = value;
                this.OnPropertyChanged("IsTextReadOnly");
            }
        }

        public ushort Slot
        {
            set;
            get;
        }

        public bool IsEditMode
        {
            get
            {
                return m_bEditMode;
            }
            // Acts only on a real change, so setting false while not editing does nothing.
            // Read-only is switched before the text is saved or committed.
            private set
            {
                if (value != m_bEditMode)
                {
                    m_bEditMode = value;
                    this.IsTextReadOnly = !m_bEditMode;
                    vUpdateEditBoxText(m_bEditMode);
                }
            }
            
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<CTextChangedEventArgs> RaiseTextValueChangedEvent;

        protected void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        private void vSaveDisplayColors()
        {
            m_scbOldBackground = EditBoxBackGround;
            m_scbOldForeground = EditBoxForeGround;
            m_bColoursSaved = true;
        }

        private void vRestoreDisplayColorProperty()
        {
            this.EditBoxForeGround = m_scbOldForeground;
            this.EditBoxBackGround = m_scbOldBackground;
            m_bColoursSaved = false;
        }

        private void vEditBoxGotFocus()
        {
            if (false == m_bColoursSaved)
            {
                vSaveDisplayColors();
            }

            this.EditBoxBackGround = CIOModuleCommonData.m_scbOnFocusBackGrndClr;
            this.EditBoxForeGround = CIOModuleCommonData.m_scbOnFocusForeGrndClr;
        }

        /// <summary>
        /// On entry, records the current text as PrevText, selects all the text and clears
        /// IsCancelling. On exit, clears the selection and copies the box text into the field
        /// directly, bypassing the setter so that IsDirty survives for the check below. Example:
        /// PrevText is "Ch 1" and the user types "Kick" and presses Return, so the handler gets
        /// "Kick"; if they empty the box instead, "Ch 1" is put back.
        /// </summary>
        private void vUpdateEditBoxText(bool bEditMode)
        {
            if (bEditMode)
            {
                this.PrevText = this.EditBoxText;
                if (null != m_tbDisplayTextBox)
                {
                    m_tbDisplayTextBox.SelectAll();
                }
                IsCancelling = false;
            }
            else
            {
                try
                {
                    m_tbDisplayTextBox.Select(0, 0);
                    m_strDisplayText = m_tbDisplayTextBox.Text;

                    // With no handler attached, or no TextChanged since the last commit, the typed
                    // text stays in the field, but nothing is raised and no PropertyChanged fires.
                    if ((RaiseTextValueChangedEvent != null) && (true == this.IsDirty))
                    {
                        if (!IsCancelling)
                        {
                            if (String.Empty != EditBoxText)
                            {
                                // Raised with a null sender, so handlers get the text only through
                                // the event args.
                                this.RaiseTextValueChangedEvent(null, new CTextChangedEventArgs(this.EditBoxText));
                            }
                            else
                            {
                                this.EditBoxText = this.PrevText;
                            }

                        }
                        else
                        {
                            EditBoxText = PrevText;
                        }
                        IsDirty = false;
                    }
                }
                catch (NullReferenceException)
		        {

		        }

            }
        }


        public void vOnEditTextBoxLoaded(object view)
        {
            // Throws InvalidCastException if the view is not a CEditTextBoxView.
            m_tbDisplayTextBox = (CEditTextBoxView)view;

        }

        public void vOnPreviewMouseDoubleClick()
        {
            this.IsEditMode = true;

        }

        public void vOnEditBoxGotFocus()
        {
            vEditBoxGotFocus();
        }

        /// <summary>
        /// Losing focus commits like Return unless Escape has already set IsCancelling.
        /// </summary>
        public void vOnEditBoxLostFocus()
        {
            vRestoreDisplayColorProperty();
            this.IsEditMode = false;
        }

        public void vOnEditBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        /// <summary>
        /// F2 toggles editing, Return commits and Escape reverts. Escape pressed while not editing
        /// leaves IsCancelling true until the next edit begins, where vUpdateEditBoxText resets it.
        /// </summary>
        public void vOnDisplayPreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.F2:
                    this.IsEditMode = !this.IsEditMode;
                    break;
                case Key.Return:
                    this.IsEditMode = false;
                    break;
                case Key.Escape:
                    IsCancelling = true;
                    this.IsEditMode = false;
                    break;
                default:
                    break;
            }

        }
    }
}
