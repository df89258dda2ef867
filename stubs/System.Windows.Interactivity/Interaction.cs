// Stand-in for System.Windows.Interactivity (Interaction.Triggers, TriggerBase, TriggerAction,
// EventTriggerBase<T>, Behavior, IAttachedObject), which is not served: written from this project's
// callers (VirtualUserControlLib's CRoutedEventTrigger, TestHarnessLib's CTestCaseStatusView).
using System.Collections.Specialized;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]

namespace System.Windows.Interactivity
{
    /// <summary>
    /// An object attached to an element.
    /// </summary>
    public interface IAttachedObject
    {
        /// <summary> The element it is attached to </summary>
        DependencyObject AssociatedObject { get; }

        /// <summary> Attaches it to an element </summary>
        void Attach(DependencyObject dependencyObject);
    }

    /// <summary>
    /// Holds the Interaction.Triggers attached collection of an element.
    /// </summary>
    public static class Interaction
    {
        /// <summary> Registered under another name so that XAML reaches the collection through GetTriggers </summary>
        private static readonly DependencyProperty m_TriggersProperty = DependencyProperty.RegisterAttached(
            "ShadowTriggers", typeof(AttachableCollection<TriggerBase>), typeof(Interaction));

        /// <summary>
        /// The triggers of an element, created and attached to it on first use.
        /// </summary>
        public static AttachableCollection<TriggerBase> GetTriggers(DependencyObject obj)
        {
            AttachableCollection<TriggerBase> triggers = (AttachableCollection<TriggerBase>)obj.GetValue(m_TriggersProperty);
            if (triggers == null)
            {
                triggers = new AttachableCollection<TriggerBase>();
                obj.SetValue(m_TriggersProperty, triggers);
                triggers.Attach(obj);
            }
            return triggers;
        }
    }

    /// <summary>
    /// A collection that attaches its items to the element it is attached to, also those added later.
    /// Being a Freezable held by the element, it hands the element's DataContext and names on to
    /// the bindings of its items.
    /// </summary>
    public class AttachableCollection<T> : FreezableCollection<T>, IAttachedObject where T : DependencyObject, IAttachedObject
    {
        public AttachableCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += vOnCollectionChanged;
        }

        /// <summary> The element it is attached to </summary>
        public DependencyObject AssociatedObject { get; private set; }

        /// <summary> Attaches it and its items to an element </summary>
        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            foreach (T item in this)
            {
                item.Attach(dependencyObject);
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new AttachableCollection<T>();
        }

        private void vOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (AssociatedObject != null && e.NewItems != null)
            {
                foreach (T item in e.NewItems)
                {
                    item.Attach(AssociatedObject);
                }
            }
        }
    }

    /// <summary>
    /// A trigger: attached to an element, it invokes its actions.
    /// </summary>
    [ContentProperty("Actions")]
    public abstract class TriggerBase : Freezable, IAttachedObject
    {
        private static readonly DependencyProperty m_ActionsProperty = DependencyProperty.Register(
            "Actions", typeof(AttachableCollection<TriggerAction>), typeof(TriggerBase));

        protected TriggerBase()
        {
            SetValue(m_ActionsProperty, new AttachableCollection<TriggerAction>());
        }

        /// <summary> The actions it invokes </summary>
        public AttachableCollection<TriggerAction> Actions
        {
            get { return (AttachableCollection<TriggerAction>)GetValue(m_ActionsProperty); }
        }

        /// <summary> The element it is attached to </summary>
        public DependencyObject AssociatedObject { get; private set; }

        /// <summary> Attaches it and its actions to an element </summary>
        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            Actions.Attach(dependencyObject);
            OnAttached();
        }

        /// <summary> Runs once it is attached </summary>
        protected virtual void OnAttached()
        {
        }

        /// <summary> Invokes every action </summary>
        protected void InvokeActions(object parameter)
        {
            foreach (TriggerAction action in Actions)
            {
                action.vCallInvoke(parameter);
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>
    /// An action that a trigger invokes.
    /// </summary>
    public abstract class TriggerAction : Freezable, IAttachedObject
    {
        /// <summary> The element it is attached to </summary>
        public DependencyObject AssociatedObject { get; private set; }

        /// <summary> Attaches it to an element </summary>
        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
        }

        /// <summary> Does the action </summary>
        protected abstract void Invoke(object parameter);

        internal void vCallInvoke(object parameter)
        {
            Invoke(parameter);
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>
    /// A trigger that a derived class fires through OnEvent when its event occurs.
    /// </summary>
    public abstract class EventTriggerBase<T> : TriggerBase where T : DependencyObject
    {
        /// <summary> The element it is attached to </summary>
        public new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }

        /// <summary> The name of the event it listens to </summary>
        protected abstract string GetEventName();

        /// <summary> Invokes the actions with the event's arguments </summary>
        protected virtual void OnEvent(EventArgs eventArgs)
        {
            InvokeActions(eventArgs);
        }
    }

    /// <summary>
    /// A behavior attached to an element. Nothing here derives from it: CRoutedEventTrigger only
    /// tests for it and reads its AssociatedObject through IAttachedObject.
    /// </summary>
    public abstract class Behavior : Freezable, IAttachedObject
    {
        /// <summary> The element it is attached to </summary>
        public abstract DependencyObject AssociatedObject { get; }

        /// <summary> Attaches it to an element </summary>
        public abstract void Attach(DependencyObject dependencyObject);
    }
}
