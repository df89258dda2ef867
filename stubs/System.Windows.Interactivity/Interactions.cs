// Stand-in for the ei: DataTrigger and ChangePropertyAction (XAML namespace
// http://schemas.microsoft.com/expression/2010/interactions), which are not served: written from
// this project's caller (TestHarnessLib's CTestCaseStatusView).
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Markup;
using TriggerAction = System.Windows.Interactivity.TriggerAction;
using TriggerBase = System.Windows.Interactivity.TriggerBase;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactions", "Microsoft.Expression.Interactivity.Core")]

namespace Microsoft.Expression.Interactivity.Core
{
    /// <summary>
    /// Invokes its actions when, attached or on a change, the bound value equals Value.
    /// </summary>
    public class DataTrigger : TriggerBase
    {
        public static readonly DependencyProperty BindingProperty = DependencyProperty.Register(
            "Binding", typeof(object), typeof(DataTrigger), new PropertyMetadata(null, vOnChanged));

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(DataTrigger), new PropertyMetadata(null, vOnChanged));

        /// <summary> The value watched (set by a binding) </summary>
        public object Binding
        {
            get { return GetValue(BindingProperty); }
            set { SetValue(BindingProperty, value); }
        }

        /// <summary> The value that fires the trigger </summary>
        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        protected override void OnAttached()
        {
            vEvaluate();
        }

        private static void vOnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataTrigger trigger = (DataTrigger)d;
            if (trigger.AssociatedObject != null)
            {
                trigger.vEvaluate();
            }
        }

        /// <summary>
        /// Invokes the actions when Binding equals Value (a text Value is read as Binding's type).
        /// </summary>
        private void vEvaluate()
        {
            object binding = Binding;
            object value = Value;
            if (binding != null && value is string && !(binding is string))
            {
                value = TypeDescriptor.GetConverter(binding.GetType()).ConvertFromInvariantString((string)value);
            }
            if (Equals(binding, value))
            {
                InvokeActions(binding);
            }
        }
    }

    /// <summary>
    /// Sets the property PropertyName of TargetObject (or of the element) to Value.
    /// </summary>
    public class ChangePropertyAction : TriggerAction
    {
        public static readonly DependencyProperty TargetObjectProperty = DependencyProperty.Register(
            "TargetObject", typeof(object), typeof(ChangePropertyAction));

        public static readonly DependencyProperty PropertyNameProperty = DependencyProperty.Register(
            "PropertyName", typeof(string), typeof(ChangePropertyAction));

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(ChangePropertyAction));

        /// <summary> The object whose property is set; the element when not given </summary>
        public object TargetObject
        {
            get { return GetValue(TargetObjectProperty); }
            set { SetValue(TargetObjectProperty, value); }
        }

        /// <summary> The name of the property set </summary>
        public string PropertyName
        {
            get { return (string)GetValue(PropertyNameProperty); }
            set { SetValue(PropertyNameProperty, value); }
        }

        /// <summary> The value set (a text is read as the property's type) </summary>
        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        protected override void Invoke(object parameter)
        {
            object target = TargetObject ?? AssociatedObject;
            System.Reflection.PropertyInfo property = target.GetType().GetProperty(PropertyName);
            object value = Value;
            if (value is string && property.PropertyType != typeof(string) && property.PropertyType != typeof(object))
            {
                value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)value);
            }
            property.SetValue(target, value, null);
        }
    }
}
