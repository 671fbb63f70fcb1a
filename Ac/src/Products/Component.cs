using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Ac.Products
{
    /// <summary>A component (one program) of a package.</summary>
    public class Component
    {
        internal Component(XElement element)
        {
            Definition = new ComponentDefinition((string)element.Attribute("Id"), (string)element.Attribute("Name"));
            DisplayName = (string)element.Attribute("DisplayName");
            Parameters = new ParameterCollection(element);
        }

        /// <summary>Identity of the component.</summary>
        public ComponentDefinition Definition { get; }

        /// <summary>The name users see.</summary>
        public string DisplayName { get; }

        /// <summary>The component's parameters.</summary>
        public ParameterCollection Parameters { get; }
    }

    /// <summary>A component's identity.</summary>
    public class ComponentDefinition
    {
        internal ComponentDefinition(string id, string name)
        {
            Id = id;
            Name = name;
        }

        /// <summary>The component id (a GUID).</summary>
        public string Id { get; }

        /// <summary>The component's internal name.</summary>
        public string Name { get; }
    }

    /// <summary>The components of a package.</summary>
    public class ComponentCollection
    {
        private readonly List<Component> _components;

        internal ComponentCollection(IEnumerable<Component> components)
        {
            _components = components.ToList();
        }

        /// <summary>How many components the package has.</summary>
        public int Count => _components.Count;

        internal IEnumerable<string> Ids => _components.Select(c => c.Definition.Id);

        /// <summary>The component with the id (case ignored), or null.</summary>
        public Component GetComponent(string id)
        {
            return _components.FirstOrDefault(c => string.Equals(c.Definition.Id, id, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>Named text values of a package or component (Parameter elements).</summary>
    public class ParameterCollection
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        internal ParameterCollection(XElement owner)
        {
            foreach (var parameter in owner.Elements("Parameter"))
            {
                _values[(string)parameter.Attribute("Name")] = (string)parameter.Attribute("Value");
            }
        }

        /// <summary>The value of the parameter, or null when it is not defined.</summary>
        public string GetValue(string name)
        {
            return _values.TryGetValue(name, out var value) ? value : null;
        }
    }
}
