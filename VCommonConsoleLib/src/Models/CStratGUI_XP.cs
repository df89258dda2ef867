/*
 * Shows a WPF message box without an owner window. Any non-empty footer is appended to the message
 * on its own line. The result the user picks is returned unchanged.
 */
using System;
using VCommonConsoleLib.Interfaces;
using System.Windows;


namespace VCommonConsoleLib.Models
{
    public class CStratGUI_XP : IStratGUI
    {
        public MessageBoxResult SCMessageBox(
            Window Owner,
            string strMessageBoxText, 
            string strCaption, 
            MessageBoxButton button,
            MessageBoxImage icon, 
            MessageBoxResult defaultResult,
            string strFooterText )
        {
            String fullMessagge = strMessageBoxText;
            // Null and empty footers are both skipped, so no trailing newline is added. For
            // example, "Saved" with footer "Check disk" becomes "Saved\nCheck disk".
            if( strFooterText != null && strFooterText != "" )
            {
                fullMessagge = fullMessagge + "\n" + strFooterText;
            }
            // This overload takes no owner, so the Owner argument does not reach the dialog.
            return MessageBox.Show(
                     fullMessagge, 
                     strCaption,
                     button,
                     icon,
                     defaultResult);
        }

    }
}
