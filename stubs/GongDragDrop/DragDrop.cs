// Stand-in for GongSolutions.Wpf.DragDrop.DragDrop: records on an element whether it is a drag source or a
// drop target; no dragging is done.
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>The attached drag-and-drop flags of an element.</summary>
    public static class DragDrop
    {
        private static readonly DependencyProperty IsDragSourceProperty =
            DependencyProperty.RegisterAttached("IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false));

        private static readonly DependencyProperty IsDropTargetProperty =
            DependencyProperty.RegisterAttached("IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false));

        /// <summary>Marks the element as a source of drags.</summary>
        public static void SetIsDragSource(UIElement target, bool value)
        {
            target.SetValue(IsDragSourceProperty, value);
        }

        /// <summary>Marks the element as a target of drops.</summary>
        public static void SetIsDropTarget(UIElement target, bool value)
        {
            target.SetValue(IsDropTargetProperty, value);
        }
    }
}
