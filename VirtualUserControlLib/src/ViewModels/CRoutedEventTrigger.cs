using System;
using System.Windows;
using System.Windows.Interactivity;

namespace VirtualUserControlLib.ViewModels
{
    using System.Windows;
    using System.Windows.Interactivity;

    /// <summary>
    /// Fires the attached actions whenever the routed event set in RoutedEvent reaches the
    /// associated element.
    /// </summary>
    public class CRoutedEventTrigger : EventTriggerBase<DependencyObject>
    {
        // This fires when an assigned routed event occurs
        private void OnRoutedEvent(Object sender, RoutedEventArgs args)
        {
            this.OnEvent(args);
        }

        // Expose the routed event as a property so that is can be set in XAML
        private RoutedEvent _routedEvent;
        public RoutedEvent RoutedEvent
        { get { return _routedEvent; } set { _routedEvent = value; } }

        // When the trigger has been attached to an object, assign the event handler to the routed event
        protected override void OnAttached()
        {
            FrameworkElement associatedElement = AssociatedObject as FrameworkElement;

            // When the trigger sits inside a Behavior, the handler is added to that behavior's
            // element instead.
            if (AssociatedObject is Behavior)
            {
                associatedElement = (AssociatedObject as IAttachedObject).AssociatedObject as FrameworkElement;
            }

            if (associatedElement == null)
            {
                throw new ArgumentException("Routed Event trigger can only be associated to framework elements");
            }

            // RoutedEvent must be set before attachment. If it is set later, no handler is added.
            if (RoutedEvent != null)
                associatedElement.AddHandler(RoutedEvent, new RoutedEventHandler(OnRoutedEvent));
        }

        // Override the GetEventName method so thtat the base class can provide a string representation
        // of the name of the event interacted with.
        protected override string GetEventName()
        {
            // Requires RoutedEvent to be set.
            return RoutedEvent.Name;
        }
    }
}
