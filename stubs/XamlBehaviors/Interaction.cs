// Stand-in for Microsoft.Xaml.Behaviors.Interaction: holds the triggers attached to an element.
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>The attached Triggers collection (i:Interaction.Triggers in XAML).</summary>
    public static class Interaction
    {
        // Registered under another name so XAML goes through GetTriggers, which creates the collection.
        private static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction));

        /// <summary>Gets the triggers of the element, creating the collection on first use.</summary>
        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection();
                obj.SetValue(TriggersProperty, triggers);
            }

            return triggers;
        }
    }
}
