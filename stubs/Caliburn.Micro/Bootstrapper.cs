// Stand-in for Caliburn.Micro's WPF part (Bootstrapper<TRootModel>), which is not served:
// written from this project's callers (VirtualBootStrapper), on top of the served Caliburn.Micro.Core.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;

namespace Caliburn.Micro
{
    /// <summary>
    /// Starts the framework: configures the container, hands it to IoC and shows the root view
    /// model when the application starts.
    /// </summary>
    /// <typeparam name="TRootModel">the view model of the first window</typeparam>
    public class Bootstrapper<TRootModel>
    {
        /// <summary>
        /// Configures the framework; with useApplication it hooks the current Application's
        /// Startup and Exit.
        /// </summary>
        /// <param name="useApplication">whether to hook the current Application</param>
        public Bootstrapper(bool useApplication)
        {
            ViewLocator.m_lstAssemblies.AddRange(SelectAssemblies());
            if (useApplication)
            {
                Application.Current.Startup += OnStartup;
                Application.Current.Exit += OnExit;
            }
            Configure();
            IoC.GetInstance = GetInstance;
            IoC.GetAllInstances = GetAllInstances;
            IoC.BuildUp = BuildUp;
        }

        #region Protected Members

        /// <summary> Sets up the container </summary>
        protected virtual void Configure()
        {
        }

        /// <summary> Shows the root view model, resolved through IoC, with the window manager </summary>
        protected virtual void OnStartup(object sender, StartupEventArgs e)
        {
            IoC.Get<IWindowManager>().ShowWindow(IoC.GetInstance(typeof(TRootModel), null));
        }

        /// <summary> Runs when the application exits </summary>
        protected virtual void OnExit(object sender, EventArgs e)
        {
        }

        /// <summary> The assemblies searched for views </summary>
        protected virtual IEnumerable<Assembly> SelectAssemblies()
        {
            return new[] { GetType().Assembly };
        }

        /// <summary> Resolves a service </summary>
        protected virtual object GetInstance(Type service, string key)
        {
            return Activator.CreateInstance(service);
        }

        /// <summary> Resolves every instance of a service </summary>
        protected virtual IEnumerable<object> GetAllInstances(Type service)
        {
            return new[] { Activator.CreateInstance(service) };
        }

        /// <summary> Injects the dependencies of an existing object </summary>
        protected virtual void BuildUp(object instance)
        {
        }

        #endregion
    }
}
