// Stand-in for the Revit API (RevitAPI.dll): text notes and their types. A note's bounding box is worked out
// from its text, its type's size and border offset, its width, alignment and rotation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Where a note's text sits against its insertion point.</summary>
    public enum HorizontalTextAlignment
    {
        Left,
        Center,
        Right
    }

    /// <summary>Type, alignment and rotation of a note to make.</summary>
    public class TextNoteOptions
    {
        public TextNoteOptions()
        {
        }

        public TextNoteOptions(ElementId typeId)
        {
            TypeId = typeId;
        }

        public ElementId TypeId { get; set; }

        public HorizontalTextAlignment HorizontalAlignment { get; set; }

        /// <summary>Rotation in radians, counterclockwise about the insertion point.</summary>
        public double Rotation { get; set; }

        public bool KeepRotatedTextReadable { get; set; }
    }

    /// <summary>A text type: size, font, border offset, background and style parameters.</summary>
    public class TextNoteType : ElementType
    {
        internal TextNoteType()
        {
        }
    }

    /// <summary>A text note in a view.</summary>
    public class TextNote : Element
    {
        /// <summary>Width of an average character and height of a line, as parts of the text size.</summary>
        private const double CharacterWidthFactor = 0.6;
        private const double LineHeightFactor = 1.5;

        private readonly ElementId _typeId;
        private readonly HorizontalTextAlignment _alignment;
        private readonly double _rotation;
        private XYZ _coord;
        private double? _width;

        private TextNote(XYZ coord, string text, TextNoteOptions options)
        {
            _typeId = options.TypeId;
            _coord = coord;
            Text = text;
            _alignment = options.HorizontalAlignment;
            _rotation = options.Rotation;
        }

        public static TextNote Create(Document document, ElementId viewId, XYZ position, string text, TextNoteOptions options)
        {
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentException("The text is empty.", nameof(text));
            }

            return document.Add(new TextNote(position, text, options) { OwnerViewId = viewId });
        }

        /// <summary>The note's text.</summary>
        public string Text { get; }

        public TextNoteType TextNoteType => Document?.GetElement(_typeId) as TextNoteType;

        /// <summary>The insertion point: the top of the text, at its left, centre or right by alignment.</summary>
        public XYZ Coord
        {
            get => _coord;
            set => Change(_coord, value, v => _coord = v);
        }

        /// <summary>The width of the text area; a note whose width was never set is as wide as its longest line.</summary>
        public double Width
        {
            get => _width ?? Lines(null).Max(l => l.Length) * CharacterWidth;
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }

                Change(_width, value, v => _width = v);
            }
        }

        private double TextSize => TextNoteType?.get_Parameter(BuiltInParameter.TEXT_SIZE)?.AsDouble() ?? 0;

        private double CharacterWidth => TextSize * CharacterWidthFactor;

        public override BoundingBoxXYZ get_BoundingBox(View view)
        {
            var offset = TextNoteType?.get_Parameter(BuiltInParameter.LEADER_OFFSET_SHEET)?.AsDouble() ?? 0;
            var width = Width;
            var height = Lines(_width).Count * TextSize * LineHeightFactor;
            var left = _alignment == HorizontalTextAlignment.Left ? 0 : _alignment == HorizontalTextAlignment.Center ? -width / 2 : -width;
            var corners = new[]
            {
                new[] { left - offset, offset },
                new[] { left + width + offset, offset },
                new[] { left - offset, -height - offset },
                new[] { left + width + offset, -height - offset }
            };
            var cos = Math.Cos(_rotation);
            var sin = Math.Sin(_rotation);
            var xs = corners.Select(c => _coord.X + c[0] * cos - c[1] * sin).ToList();
            var ys = corners.Select(c => _coord.Y + c[0] * sin + c[1] * cos).ToList();
            return new BoundingBoxXYZ { Min = new XYZ(xs.Min(), ys.Min(), _coord.Z), Max = new XYZ(xs.Max(), ys.Max(), _coord.Z) };
        }

        /// <summary>The text's lines: its paragraphs, each wrapped by words to the width when one is given.</summary>
        private List<string> Lines(double? width)
        {
            var lines = new List<string>();
            var perLine = width.HasValue && CharacterWidth > 0 ? Math.Max(1, (int)(width.Value / CharacterWidth)) : int.MaxValue;
            foreach (var paragraph in Text.Replace("\r\n", "\n").Split('\n', '\r'))
            {
                var line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    if (line.Length > 0 && line.Length + 1 + word.Length > perLine)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                    {
                        line = line.Length > 0 ? line + " " + word : word;
                    }
                }

                lines.Add(line);
            }

            return lines;
        }
    }
}
