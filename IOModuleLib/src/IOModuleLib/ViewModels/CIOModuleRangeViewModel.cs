/*
 * Backs one range entry in a view, holding an index fixed at construction plus a checked flag, an
 * enabled flag, a label and a cursor. Each settable value raises PropertyChanged. Setting
 * RangeEnabled also switches the cursor between Hand and Arrow. vOnRangeCheckIsChecked passes an
 * incoming event on to RaiseProcessRangeClick subscribers with this instance as sender, so they
 * can read RangeIndex.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace IOModuleLib.ViewModels
{
    /// <summary>
    /// Description for CIOModuleRangeViewModel.
    /// </summary>
    public class CIOModuleRangeViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIOModuleRangeViewModel"/> class.
        /// </summary>
        public CIOModuleRangeViewModel(int nRangeIndex, bool bRangeBoxChecked, bool bRangeEnabled)
        {
            m_bRangeChecked = bRangeBoxChecked;
            m_bRangeEnabled = bRangeEnabled;
            // These are set through the fields, so the constructor raises no PropertyChanged. The
            // cursor follows bRangeEnabled as the RangeEnabled setter makes it: Hand when enabled.
            m_RangeCursor = m_bRangeEnabled ? Cursors.Hand : Cursors.Arrow;
            m_nRangeIndex = nRangeIndex;
        }


        /// <summary>
        /// It can be attached as an event handler. It drops the original sender and passes the same
        /// args on, so subscribers see this view model rather than the control.
        /// </summary>
        public void vOnRangeCheckIsChecked(object sender, EventArgs args)
        {
            // Copying the delegate before the null check keeps the call valid if the last
            // subscriber detaches between the check and the invocation.
            EventHandler handler = RaiseProcessRangeClick;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        #region Member Variables
        /// <summary>
        /// To handle the ranges change
        /// </summary>
        public event EventHandler RaiseProcessRangeClick;
        private int m_nRangeIndex;
        public int RangeIndex
        {
            get { return m_nRangeIndex; }
        }

        private bool m_bRangeChecked;
        private bool m_bRangeEnabled;
        /// <summary>
        /// The constructor does not set this, so RangeText is null until assigned.
        /// </summary>
        private string m_strRangeText;
        private Cursor m_RangeCursor;

        public Cursor RangeCursor
        {
            get
            {
                return m_RangeCursor;
            }
            private set
            {
                m_RangeCursor = value;
                OnPropertyChanged("RangeCursor");
            }
        }
        public string RangeText
        {
            get
            {
                return m_strRangeText;
            }
            set
            {
                m_strRangeText = value;
                OnPropertyChanged("RangeText");
            }
        }
        public bool RangeChecked
        {
            get
            {
                return m_bRangeChecked;
            }
            set
            {
                // PropertyChanged is raised even when the value is unchanged.
                m_bRangeChecked = value;
                OnPropertyChanged("RangeChecked");
            }
        }
        public bool RangeEnabled
        {
            get
            {
                return m_bRangeEnabled;
            }
            set
            {
                // The field is updated first so the cursor is picked from the new value. Listeners
                // receive the RangeCursor notification before the RangeEnabled one.
                m_bRangeEnabled = value;
                RangeCursor = m_bRangeEnabled ? Cursors.Hand : Cursors.Arrow;
                OnPropertyChanged("RangeEnabled");
            }
        }
       #endregion
        #region specification_for_INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscribers nothing is raised. Callers pass names as string literals, so
        /// renaming a property means updating its string too.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

    }// END OF CLASS - CIOModuleRangeViewModel
}
