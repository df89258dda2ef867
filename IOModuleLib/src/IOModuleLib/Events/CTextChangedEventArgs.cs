/*
 * Carries the text of an edit box when an edit ends; the edit box view model raises it with the
 * new text once that text has changed and is not empty.
 */
namespace IOModuleLib.Events
{
    using System;
    public class CTextChangedEventArgs : EventArgs
    {
        public CTextChangedEventArgs(String strDisplayText)
        {
            m_strDisplayText = strDisplayText;
        }

        private String m_strDisplayText;

        public String Text
        {
            get
            {
                return m_strDisplayText;
            }
            set
            {
                m_strDisplayText = value;
            }

        }
    }
}
