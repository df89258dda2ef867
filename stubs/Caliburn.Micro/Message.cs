// Stand-in for Caliburn.Micro's WPF part (the Message.Attach attached property and the XAML
// namespace http://www.caliburnproject.org), which is not served: written from this project's callers.
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Markup;
using Expression = System.Linq.Expressions.Expression;

[assembly: XmlnsDefinition("http://www.caliburnproject.org", "Caliburn.Micro")]

namespace Caliburn.Micro
{
    /// <summary>
    /// Message.Attach="[Event E] = [Action M(args)]" (or "[E] = [M(args)]", several separated by ';'):
    /// on event E of the element, calls method M of the element's DataContext. An argument is
    /// $source (the sender), $eventargs, or a literal converted to the parameter type.
    /// </summary>
    public static class Message
    {
        #region Private Members

        /// <summary> One message: [Event E] = [Action M(args)] </summary>
        private static readonly Regex m_rxMessage = new Regex(
            @"^\s*\[\s*(?:Event\s+)?(\w+)\s*\]\s*=\s*\[\s*(?:Action\s+)?(\w+)\s*(?:\((.*)\))?\s*\]\s*$");

        #endregion

        #region Attach

        /// <summary> The Message.Attach attached property </summary>
        public static readonly DependencyProperty AttachProperty = DependencyProperty.RegisterAttached(
            "Attach", typeof(string), typeof(Message), new PropertyMetadata(null, vOnAttachChanged));

        /// <summary> Sets the messages of an element </summary>
        public static void SetAttach(DependencyObject d, string attachText)
        {
            d.SetValue(AttachProperty, attachText);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Hooks each message's event on the element.
        /// </summary>
        private static void vOnAttachChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)d;
            foreach (string strMessage in ((string)e.NewValue ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Match match = m_rxMessage.Match(strMessage);
                if (!match.Success)
                {
                    throw new FormatException("Message.Attach: cannot read \"" + strMessage + "\"");
                }
                EventInfo eventInfo = element.GetType().GetEvent(match.Groups[1].Value);
                if (eventInfo == null)
                {
                    throw new ArgumentException("Message.Attach: " + element.GetType().Name + " has no event " + match.Groups[1].Value);
                }
                string strMethod = match.Groups[2].Value;
                string[] arrArguments = match.Groups[3].Value.Split(',').Select(strArg => strArg.Trim())
                    .Where(strArg => strArg.Length > 0).ToArray();

                // A handler of the event's own delegate type that hands sender and arguments on.
                ParameterExpression[] arrParameters = eventInfo.EventHandlerType.GetMethod("Invoke").GetParameters()
                    .Select(parameter => Expression.Parameter(parameter.ParameterType)).ToArray();
                Action<object, object> invoke = (sender, args) => vInvoke(element, strMethod, arrArguments, sender, args);
                Expression body = Expression.Invoke(Expression.Constant(invoke),
                    Expression.Convert(arrParameters[0], typeof(object)), Expression.Convert(arrParameters[1], typeof(object)));
                eventInfo.AddEventHandler(element, Expression.Lambda(eventInfo.EventHandlerType, body, arrParameters).Compile());
            }
        }

        /// <summary>
        /// Calls the method of the element's DataContext that has the name and argument count.
        /// An event that comes before the element has a DataContext has no target and is dropped.
        /// </summary>
        private static void vInvoke(FrameworkElement element, string strMethod, string[] arrArguments, object sender, object eventArgs)
        {
            object target = element.DataContext;
            if (target == null)
            {
                return;
            }
            MethodInfo method = target.GetType().GetMethods()
                .FirstOrDefault(m => m.Name == strMethod && m.GetParameters().Length == arrArguments.Length);
            if (method == null)
            {
                throw new MissingMethodException("Message.Attach: no method " + strMethod + " with "
                    + arrArguments.Length + " arguments on " + target.GetType().FullName);
            }

            ParameterInfo[] arrParameters = method.GetParameters();
            object[] arrValues = new object[arrArguments.Length];
            for (int nIndex = 0; nIndex < arrArguments.Length; nIndex++)
            {
                string strArgument = arrArguments[nIndex];
                switch (strArgument.ToLowerInvariant())
                {
                    case "$source": arrValues[nIndex] = sender; break;
                    case "$eventargs": arrValues[nIndex] = eventArgs; break;
                    default:
                        Type type = arrParameters[nIndex].ParameterType;
                        strArgument = strArgument.Trim('\'', '"');
                        arrValues[nIndex] = type.IsAssignableFrom(typeof(string)) ? strArgument
                            : TypeDescriptor.GetConverter(type).ConvertFromInvariantString(strArgument);
                        break;
                }
            }
            method.Invoke(target, arrValues);
        }

        #endregion
    }
}
