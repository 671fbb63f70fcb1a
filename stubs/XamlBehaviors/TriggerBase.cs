// Stand-in for Microsoft.Xaml.Behaviors.TriggerBase and TriggerAction: a trigger runs its actions.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>A trigger attached to an element; it invokes its actions when it fires.</summary>
    [ContentProperty("Actions")]
    public abstract class TriggerBase
    {
        /// <summary>Gets the element the trigger is attached to.</summary>
        public DependencyObject AssociatedObject { get; private set; }

        /// <summary>Gets the actions run when the trigger fires.</summary>
        public Collection<TriggerAction> Actions { get; } = new Collection<TriggerAction>();

        /// <summary>Attaches the trigger to the element.</summary>
        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            OnAttached();
        }

        /// <summary>Detaches the trigger from its element.</summary>
        public void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        /// <summary>Called after the trigger is attached.</summary>
        protected virtual void OnAttached()
        {
        }

        /// <summary>Called before the trigger is detached.</summary>
        protected virtual void OnDetaching()
        {
        }

        /// <summary>Runs every action with the parameter.</summary>
        protected void InvokeActions(object parameter)
        {
            foreach (var action in Actions)
            {
                action.Invoke(parameter);
            }
        }
    }

    /// <summary>An action a trigger runs.</summary>
    public abstract class TriggerAction
    {
        /// <summary>Runs the action.</summary>
        protected internal abstract void Invoke(object parameter);
    }
}
