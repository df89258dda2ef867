/*
 * Displays an owned WPF message box built from the given text, caption, buttons, icon and default
 * result, and hands back the result the user picked.
 */
using System.Windows;
using VCommonConsoleLib.Interfaces;


namespace VCommonConsoleLib.Models
{
    public class CStratGUI_W7 : IStratGUI
    {
        public MessageBoxResult SCMessageBox(
            Window Owner,
            string strMessageBoxText, 
            string strCaption, 
            MessageBoxButton button,
            MessageBoxImage icon, 
            MessageBoxResult defaultResult,
            string strFooterText)
        {
            // Passing Owner makes the dialog belong to that window rather than appearing unowned.
            return MessageBox.Show(
                Owner,
                strMessageBoxText,
                strCaption, 
                button, 
                icon,
                defaultResult);
        }
    }
}
