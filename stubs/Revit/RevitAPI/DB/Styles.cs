// Stand-in for the Revit API (RevitAPI.dll): categories with their line-style subcategories, graphics styles,
// line patterns and colours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Ids of built-in categories.</summary>
    public enum BuiltInCategory
    {
        OST_Lines = -2000051
    }

    /// <summary>Which graphics of a category: only projection is asked for.</summary>
    public enum GraphicsStyleType
    {
        Projection
    }

    /// <summary>A red, green and blue colour.</summary>
    public class Color
    {
        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public byte Red { get; }

        public byte Green { get; }

        public byte Blue { get; }
    }

    /// <summary>A document's settings.</summary>
    public class Settings
    {
        internal Settings(Document document)
        {
            Categories = new Categories(document);
        }

        public Categories Categories { get; }
    }

    /// <summary>A document's categories.</summary>
    public class Categories
    {
        private readonly Document _document;
        private readonly Dictionary<BuiltInCategory, Category> _categories = new Dictionary<BuiltInCategory, Category>();

        internal Categories(Document document)
        {
            _document = document;
        }

        public Category this[BuiltInCategory categoryId] => _categories.TryGetValue(categoryId, out var category) ? category : null;

        /// <summary>Adds a subcategory, with its projection graphics style, to a category.</summary>
        public Category NewSubcategory(Category parentCategory, string name)
        {
            if (string.IsNullOrEmpty(name) || parentCategory.SubCategories.Cast<Category>().Any(c => c.Name == name))
            {
                throw new ArgumentException("The name is empty or already used by a subcategory.", nameof(name));
            }

            var subcategory = new Category(_document, name);
            parentCategory.AddSubcategory(subcategory);
            _document.Add(subcategory.Style);
            return subcategory;
        }

        internal Category AddBuiltIn(BuiltInCategory categoryId, string name)
        {
            return _categories[categoryId] = new Category(_document, name);
        }
    }

    /// <summary>A category or subcategory; the stand-in draws nothing, so its line weight and pattern are not kept.</summary>
    public class Category
    {
        private readonly Document _document;
        private readonly List<Category> _subcategories = new List<Category>();

        internal Category(Document document, string name)
        {
            _document = document;
            Name = name;
            Style = new GraphicsStyle { Name = name };
        }

        internal string Name { get; }

        public Color LineColor { get; set; }

        public CategoryNameMap SubCategories => new CategoryNameMap(_subcategories);

        internal GraphicsStyle Style { get; }

        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType graphicsStyleType)
        {
            return Style;
        }

        public void SetLineWeight(int lineWeight, GraphicsStyleType graphicsStyleType)
        {
        }

        public void SetLinePatternId(ElementId linePatternId, GraphicsStyleType graphicsStyleType)
        {
        }

        internal void AddSubcategory(Category subcategory)
        {
            _document.Record(() => _subcategories.Remove(subcategory));
            _subcategories.Add(subcategory);
        }
    }

    /// <summary>The subcategories of a category.</summary>
    public class CategoryNameMap : IEnumerable
    {
        private readonly List<Category> _categories;

        internal CategoryNameMap(IEnumerable<Category> categories)
        {
            _categories = categories.ToList();
        }

        public IEnumerator GetEnumerator() => _categories.GetEnumerator();
    }

    /// <summary>How elements of a category are drawn; a line style is the graphics style of a subcategory of Lines.</summary>
    public class GraphicsStyle : Element
    {
        internal GraphicsStyle()
        {
        }
    }

    /// <summary>A line pattern kept in a document.</summary>
    public class LinePatternElement : Element
    {
        internal LinePatternElement()
        {
        }

        public static LinePatternElement GetLinePatternElementByName(Document document, string name)
        {
            return document.Elements.OfType<LinePatternElement>().FirstOrDefault(p => p.Name == name);
        }
    }
}
