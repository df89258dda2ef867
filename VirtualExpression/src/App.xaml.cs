namespace VirtualExpression
{
    using System.Windows;
    using VirtualExpression.Common;
    using VirtualExpression.Models;
    using VirtualExpression.ViewModels;

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
