/*
 * Declares a WPF message box call that takes footer text beyond the standard arguments.
 */
using System.Windows;
namespace VCommonConsoleLib.Interfaces
{
    public interface IStratGUI
    {
        MessageBoxResult SCMessageBox(Window Owner, string strMessageBoxText, string strCaption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, string strFooterText);
    }
}
