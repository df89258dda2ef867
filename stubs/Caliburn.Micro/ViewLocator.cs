// Stand-in for Caliburn.Micro's WPF part (ViewLocator, ViewModelBinder), which is not served:
// written from this project's callers, on top of the served Caliburn.Micro.Core.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Caliburn.Micro
{
    /// <summary>
    /// Finds the view of a view model by name: namespace ...ViewModels becomes ...Views and the
    /// suffix ViewModel becomes View.
    /// </summary>
    public static class ViewLocator
    {
        #region Private Members

        /// <summary> Assemblies searched after the model's own (the bootstrapper's SelectAssemblies) </summary>
        internal static readonly List<Assembly> m_lstAssemblies = new List<Assembly>();

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the view of a view model.
        /// </summary>
        /// <param name="model">the view model</param>
        /// <param name="displayLocation">where the view will be shown (unused)</param>
        /// <param name="context">the view context (unused)</param>
        /// <returns>a new instance of the view</returns>
        public static UIElement LocateForModel(object model, DependencyObject displayLocation, object context)
        {
            string strViewName = model.GetType().FullName.Replace(".ViewModels.", ".Views.");
            if (strViewName.EndsWith("ViewModel"))
            {
                strViewName = strViewName.Substring(0, strViewName.Length - "Model".Length);
            }

            Type viewType = new[] { model.GetType().Assembly }.Concat(m_lstAssemblies)
                .Select(assembly => assembly.GetType(strViewName))
                .FirstOrDefault(type => type != null);
            if (viewType == null)
            {
                throw new InvalidOperationException("No view " + strViewName + " for " + model.GetType().FullName);
            }
            return (UIElement)Activator.CreateInstance(viewType);
        }

        #endregion
    }

    /// <summary>
    /// Joins a view to its view model.
    /// </summary>
    public static class ViewModelBinder
    {
        #region Private Members

        /// <summary> Shows a child view model as its located, bound view </summary>
        private static readonly IValueConverter m_cViewConverter = new CModelToViewConverter();

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the view's DataContext, shows each child view model in the ContentControl named
        /// like its property, and attaches the view to the view model (OnViewAttached runs now).
        /// </summary>
        /// <param name="viewModel">the view model</param>
        /// <param name="view">the view</param>
        /// <param name="context">the view context</param>
        public static void Bind(object viewModel, DependencyObject view, object context)
        {
            FrameworkElement element = view as FrameworkElement;
            if (element != null)
            {
                element.DataContext = viewModel;
                foreach (ContentControl control in lstFindContentControls(view))
                {
                    if (viewModel.GetType().GetProperty(control.Name) != null)
                    {
                        control.SetBinding(ContentControl.ContentProperty,
                            new Binding(control.Name) { Converter = m_cViewConverter });
                    }
                }
            }

            IViewAware viewAware = viewModel as IViewAware;
            if (viewAware != null)
            {
                viewAware.AttachView(view, context);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The named ContentControls (of that exact type) in the logical tree below an element.
        /// </summary>
        private static List<ContentControl> lstFindContentControls(DependencyObject parent)
        {
            List<ContentControl> lstControls = new List<ContentControl>();
            foreach (DependencyObject child in LogicalTreeHelper.GetChildren(parent).OfType<DependencyObject>())
            {
                ContentControl control = child as ContentControl;
                if (control != null && control.GetType() == typeof(ContentControl) && !string.IsNullOrEmpty(control.Name))
                {
                    lstControls.Add(control);
                }
                lstControls.AddRange(lstFindContentControls(child));
            }
            return lstControls;
        }

        #endregion

        /// <summary>
        /// Turns a view model into its located view, bound to it.
        /// </summary>
        private class CModelToViewConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                {
                    return null;
                }
                UIElement view = ViewLocator.LocateForModel(value, null, null);
                Bind(value, view, null);
                return view;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
