/*
 * Ninject module that registers Caliburn.Micro's window manager and event aggregator, plus three
 * view models. All are registered as singletons, so every resolution shares one instance.
 */
using Caliburn.Micro;
using Ninject.Modules;
using VirtualExpression.ViewModels;

namespace VirtualExpression
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class VirtualBinding : NinjectModule
    {
        public override void Load()
        {
            Bind<IWindowManager>().To<WindowManager>().InSingletonScope();
            Bind<IEventAggregator>().To<EventAggregator>().InSingletonScope();
            // Each view model binding is also named, so a lookup can select it by these strings.
            Bind<CMainWindowViewModel>().To<CMainWindowViewModel>().InSingletonScope().Named("Expression Main Window");
            Bind<CConsoleChooserViewModel>().To<CConsoleChooserViewModel>().InSingletonScope().Named("Expression Console");
            Bind<CMainFormExpViewModel>().To<CMainFormExpViewModel>().InSingletonScope().Named("Expression Form");
        }

    }    

}
