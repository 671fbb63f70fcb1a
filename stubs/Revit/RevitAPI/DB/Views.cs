// Stand-in for the Revit API (RevitAPI.dll): views and view family types.
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Kinds of views.</summary>
    public enum ViewType
    {
        FloorPlan,
        DraftingView,
        Legend
    }

    /// <summary>Families of view types.</summary>
    public enum ViewFamily
    {
        Drafting
    }

    /// <summary>A view of the project.</summary>
    public class View : Element
    {
        private int _scale = 100;

        internal View(ViewType viewType)
        {
            ViewType = viewType;
        }

        public ViewType ViewType { get; }

        /// <summary>The view scale: 100 means 1:100.</summary>
        public int Scale
        {
            get => _scale;
            set => Change(_scale, value, v => _scale = v);
        }
    }

    /// <summary>A drafting view: drawn details not tied to the model.</summary>
    public class ViewDrafting : View
    {
        private ViewDrafting() : base(ViewType.DraftingView)
        {
        }

        /// <summary>Makes a drafting view named "Drafting N" (the first N not yet used by a view).</summary>
        public static ViewDrafting Create(Document document, ElementId viewFamilyTypeId)
        {
            var number = 1;
            while (document.Elements.OfType<View>().Any(v => v.Name == "Drafting " + number))
            {
                number++;
            }

            return document.Add(new ViewDrafting { Name = "Drafting " + number });
        }
    }

    /// <summary>A type of views of one family.</summary>
    public class ViewFamilyType : ElementType
    {
        internal ViewFamilyType(ViewFamily viewFamily)
        {
            ViewFamily = viewFamily;
        }

        public ViewFamily ViewFamily { get; }
    }
}
