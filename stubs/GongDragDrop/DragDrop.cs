// Stand-in for GongSolutions.Wpf.DragDrop.DragDrop: marks an element as a drag source or drop target; nothing
// reads the marks and no dragging is done, so they are not kept.
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>The attached drag-and-drop flags of an element.</summary>
    public static class DragDrop
    {
        /// <summary>Marks the element as a source of drags.</summary>
        public static void SetIsDragSource(UIElement target, bool value)
        {
        }

        /// <summary>Marks the element as a target of drops.</summary>
        public static void SetIsDropTarget(UIElement target, bool value)
        {
        }
    }
}
