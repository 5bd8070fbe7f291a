// Stands in for the CAD host's API (Tekla.Structures.Plugins): the host is a CAD program that is not
// on these machines and is not rebuilt. The plug-in base class, its input and its attributes.
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Tekla.Structures.Plugins
{
    public abstract class PluginBase
    {
        public enum InputObjectDependency { NOT_DEPENDENT, DEPENDENT, GEOMETRY_DEPENDENT, NOT_DEPENDENT_MODIFIABLE }

        /// <summary>One input of a plug-in: a picked object's identifier or a picked point.</summary>
        public class InputDefinition
        {
            private readonly object input;

            public InputDefinition(Identifier id) { input = id; }
            public InputDefinition(Point point) { input = point; }

            /// <summary>A fresh copy of the Identifier or Point given.</summary>
            public object GetInput()
            {
                var id = input as Identifier;
                if (id != null) return new Identifier(id.ID);
                var point = input as Point;
                return point == null ? null : new Point(point);
            }
        }

        public abstract List<InputDefinition> DefineInput();
        public abstract bool Run(List<InputDefinition> Input);

        // The host's unset markers (see PluginHost): int.MinValue, (double)int.MinValue, "".
        public bool IsDefaultValue(int value) { return value == int.MinValue; }
        public bool IsDefaultValue(double value) { return value == (double)int.MinValue; }
        public bool IsDefaultValue(string value) { return value == ""; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public string Name { get; private set; }
        public PluginAttribute(string name) { Name = name; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PluginUserInterfaceAttribute : Attribute
    {
        public string Description { get; private set; }
        public PluginUserInterfaceAttribute(string description) { Description = description; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class InputObjectDependencyAttribute : Attribute
    {
        public PluginBase.InputObjectDependency Type { get; private set; }
        public InputObjectDependencyAttribute(PluginBase.InputObjectDependency type) { Type = type; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class StructuresFieldAttribute : Attribute
    {
        public string AttributeName { get; private set; }
        public StructuresFieldAttribute(string attributeName) { AttributeName = attributeName; }
    }
}
