// Stands in for the CAD host's plug-in runner (host side of Tekla.Structures.Plugins): the host is a
// CAD program that is not on these machines and is not rebuilt. It keeps the applied dialog values
// per plug-in, fills a plug-in's data object from them by StructuresField key, and records the
// plug-in instances it created. Used by the dialogs, the tests and the example.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Tekla.Structures.Plugins
{
    public class PluginInstance
    {
        public string Name;
        public Dictionary<string, object> Values;
    }

    public static class PluginHost
    {
        private static readonly Dictionary<string, Dictionary<string, object>> applied = new Dictionary<string, Dictionary<string, object>>();
        private static readonly List<PluginInstance> instances = new List<PluginInstance>();

        public static List<PluginInstance> Instances { get { return instances; } }

        /// <summary>The selected plug-in instance (the one Get and Modify work on), or null.</summary>
        public static PluginInstance Selected { get; set; }

        /// <summary>The applied values of a plug-in (created empty on first use).</summary>
        public static Dictionary<string, object> AppliedValues(string pluginName)
        {
            Dictionary<string, object> values;
            if (!applied.TryGetValue(pluginName, out values))
            {
                values = new Dictionary<string, object>();
                applied[pluginName] = values;
            }
            return values;
        }

        /// <summary>The Plugin name of the class whose PluginUserInterface names the form type, or null.</summary>
        public static string PluginNameForForm(Type formType)
        {
            foreach (Type t in LoadedTypes())
            {
                var ui = (PluginUserInterfaceAttribute)Attribute.GetCustomAttribute(t, typeof(PluginUserInterfaceAttribute));
                var plugin = (PluginAttribute)Attribute.GetCustomAttribute(t, typeof(PluginAttribute));
                if (ui != null && plugin != null && ui.Description == formType.FullName) return plugin.Name;
            }
            return null;
        }

        /// <summary>The class that carries [Plugin(pluginName)] in the loaded assemblies, or null.</summary>
        public static Type PluginType(string pluginName)
        {
            foreach (Type t in LoadedTypes())
            {
                var plugin = (PluginAttribute)Attribute.GetCustomAttribute(t, typeof(PluginAttribute));
                if (plugin != null && plugin.Name == pluginName) return t;
            }
            return null;
        }

        /// <summary>
        /// A new data object whose StructuresField fields hold the values under their keys, converted
        /// (invariant culture); a missing or unconvertible value gives the unset marker.
        /// </summary>
        public static object CreateData(Type dataType, IDictionary<string, object> values)
        {
            object data = Activator.CreateInstance(dataType);
            foreach (FieldInfo field in dataType.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var key = (StructuresFieldAttribute)Attribute.GetCustomAttribute(field, typeof(StructuresFieldAttribute));
                if (key == null) continue;
                object value;
                if (values == null || !values.TryGetValue(key.AttributeName, out value) || !TryConvert(value, field.FieldType, out value))
                    value = UnsetMarker(field.FieldType);
                field.SetValue(data, value);
            }
            return data;
        }

        /// <summary>
        /// Creates the plug-in with its data filled from the applied values, records the instance
        /// (name and a copy of the values) and makes it the selected one.
        /// </summary>
        public static PluginBase CreatePlugin(string pluginName)
        {
            Type type = PluginType(pluginName);
            ConstructorInfo ctor = null;
            foreach (ConstructorInfo c in type.GetConstructors())
                if (c.GetParameters().Length == 1) ctor = c;
            Dictionary<string, object> values = AppliedValues(pluginName);
            object data = CreateData(ctor.GetParameters()[0].ParameterType, values);
            var plugin = (PluginBase)ctor.Invoke(new[] { data });
            var instance = new PluginInstance { Name = pluginName, Values = new Dictionary<string, object>(values) };
            instances.Add(instance);
            Selected = instance;
            return plugin;
        }

        internal static object UnsetMarker(Type type)
        {
            if (type == typeof(int)) return int.MinValue;
            if (type == typeof(double)) return (double)int.MinValue;
            if (type == typeof(string)) return "";
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        private static bool TryConvert(object value, Type type, out object result)
        {
            result = null;
            try
            {
                if (value == null) return false;
                if (type == typeof(string)) result = Convert.ToString(value, CultureInfo.InvariantCulture);
                else if (value is string && type == typeof(int)) result = int.Parse((string)value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                else if (value is string && type == typeof(double)) result = double.Parse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture);
                else result = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static IEnumerable<Type> LoadedTypes()
        {
            var list = new List<Type>();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types) if (t != null) list.Add(t);
            }
            return list;
        }
    }
}
