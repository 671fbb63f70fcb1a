// Stand-in for Microsoft.Xaml.Behaviors.TriggerCollection: attaches each added trigger to the owner.
using System.Collections.ObjectModel;
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>The triggers of one element.</summary>
    public class TriggerCollection : Collection<TriggerBase>
    {
        private readonly DependencyObject _owner;

        internal TriggerCollection(DependencyObject owner)
        {
            _owner = owner;
        }

        /// <inheritdoc />
        protected override void InsertItem(int index, TriggerBase item)
        {
            base.InsertItem(index, item);
            item.Attach(_owner);
        }

        /// <inheritdoc />
        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }
    }
}
