// Stand-in for Caliburn.Micro's WPF part (IWindowManager, WindowManager), which is not served:
// written from this project's callers.
using System.Windows;

namespace Caliburn.Micro
{
    /// <summary>
    /// Shows view models in windows.
    /// </summary>
    public interface IWindowManager
    {
        /// <summary> Shows the view of a view model in a window </summary>
        void ShowWindow(object rootModel);
    }

    /// <summary>
    /// Shows view models in windows.
    /// </summary>
    public class WindowManager : IWindowManager
    {
        /// <summary>
        /// Locates the view of the model (a Window), binds and shows it.
        /// </summary>
        /// <param name="rootModel">the view model</param>
        public void ShowWindow(object rootModel)
        {
            UIElement view = ViewLocator.LocateForModel(rootModel, null, null);
            ViewModelBinder.Bind(rootModel, view, null);
            ((Window)view).Show();
        }
    }
}
