// Stand-in for the Revit API (RevitAPI.dll): filled regions, their types and fill patterns.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>What a fill pattern is for: only drafting is asked for.</summary>
    public enum FillPatternTarget
    {
        Drafting
    }

    /// <summary>How a fill pattern is aligned.</summary>
    public enum FillPatternHostOrientation
    {
        ToView
    }

    /// <summary>A fill pattern's definition.</summary>
    public class FillPattern
    {
        public FillPattern(string name, FillPatternTarget target, FillPatternHostOrientation orientation)
        {
            Name = name;
            Target = target;
        }

        internal string Name { get; }

        public FillPatternTarget Target { get; }

        /// <summary>A pattern without hatch grids is a solid fill; the stand-in's patterns have no grids.</summary>
        public bool IsSolidFill => true;
    }

    /// <summary>A fill pattern kept in a document.</summary>
    public class FillPatternElement : Element
    {
        private readonly FillPattern _pattern;

        private FillPatternElement(FillPattern pattern)
        {
            _pattern = pattern;
            Name = pattern.Name;
        }

        public static FillPatternElement Create(Document document, FillPattern fillPattern)
        {
            return document.Add(new FillPatternElement(fillPattern));
        }

        public FillPattern GetFillPattern() => _pattern;
    }

    /// <summary>How filled regions are filled: a background and a foreground pattern, each with a colour.</summary>
    public class FilledRegionType : ElementType
    {
        private Color _foregroundPatternColor = new Color(0, 0, 0);
        private Color _backgroundPatternColor = new Color(255, 255, 255);
        private ElementId _foregroundPatternId = ElementId.InvalidElementId;
        private ElementId _backgroundPatternId = ElementId.InvalidElementId;

        internal FilledRegionType()
        {
        }

        public Color ForegroundPatternColor
        {
            get => _foregroundPatternColor;
            set => Change(_foregroundPatternColor, value, v => _foregroundPatternColor = v);
        }

        public Color BackgroundPatternColor
        {
            get => _backgroundPatternColor;
            set => Change(_backgroundPatternColor, value, v => _backgroundPatternColor = v);
        }

        public ElementId ForegroundPatternId
        {
            get => _foregroundPatternId;
            set => Change(_foregroundPatternId, value, v => _foregroundPatternId = v);
        }

        public ElementId BackgroundPatternId
        {
            get => _backgroundPatternId;
            set => Change(_backgroundPatternId, value, v => _backgroundPatternId = v);
        }
    }

    /// <summary>A filled area in a view.</summary>
    public class FilledRegion : Element
    {
        private readonly ElementId _typeId;

        private FilledRegion(ElementId typeId)
        {
            _typeId = typeId;
        }

        /// <summary>Makes a region in a view, bounded by closed curve loops.</summary>
        public static FilledRegion Create(Document document, ElementId typeId, ElementId viewId, IList<CurveLoop> boundaries)
        {
            if (boundaries.Any(b => !b.IsClosed))
            {
                throw new ArgumentException("The boundaries must be closed curve loops.", nameof(boundaries));
            }

            return document.Add(new FilledRegion(typeId) { OwnerViewId = viewId });
        }

        /// <summary>The id of the region's filled region type.</summary>
        public ElementId GetTypeId() => _typeId;
    }
}
