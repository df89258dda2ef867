/*
 * Shows a WPF message box owned by the given window, with the supplied text, caption, buttons,
 * icon and default result. It returns the button the user chose.
 */
using System.Windows;

using VCommonConsoleLib.Interfaces;


namespace VCommonConsoleLib.Models
{
    public class CStratGUI_Vista : IStratGUI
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
            // This Show overload takes an owner, so the box is tied to that window.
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
