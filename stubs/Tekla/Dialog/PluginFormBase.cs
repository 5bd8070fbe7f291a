// Stands in for the host's dialog library: PluginFormBase, the base form of a plug-in dialog.
// Each value control is bound to a PluginData key (and its on/off check box) by Bind, called from
// the designer code. Value of a bound control: TextBox -> its Text (string); ComboBox and
// ImageListComboBox -> SelectedIndex (int). Apply, Get and Modify go through PluginHost.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Tekla.Structures.Plugins;

namespace Tekla.Structures.Dialog
{
    public class PluginFormBase : Form
    {
        private class AttributeBinding
        {
            public Control Control;
            public string Name;
            public CheckBox OnOff;
        }

        private readonly List<AttributeBinding> bindings = new List<AttributeBinding>();

        /// <summary>Binds a value control to a PluginData key; onOff (may be null) is its check box for Modify.</summary>
        public void Bind(Control valueControl, string attributeName, CheckBox onOff)
        {
            bindings.Add(new AttributeBinding { Control = valueControl, Name = attributeName, OnOff = onOff });
        }

        public T GetAttributeValue<T>(Control control)
        {
            object value = ReadControl(control);
            if (value == null)
            {
                return default(T);
            }
            try
            {
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        public void SetAttributeValue(Control control, object value)
        {
            ComboBox combo = control as ComboBox;
            if (combo != null)
            {
                int index;
                if (value != null && int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out index)
                    && index >= -1 && index < combo.Items.Count)
                {
                    combo.SelectedIndex = index;
                }
                return;
            }
            control.Text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Every bound key's value goes to the applied values of this dialog's plug-in.</summary>
        public bool Apply()
        {
            string pluginName = PluginHost.PluginNameForForm(GetType());
            if (pluginName == null)
            {
                return false;
            }
            Dictionary<string, object> applied = PluginHost.AppliedValues(pluginName);
            foreach (KeyValuePair<string, object> pair in ReadValues())
            {
                applied[pair.Key] = pair.Value;
            }
            return true;
        }

        /// <summary>Writes the values whose on/off check box is checked into the selected plug-in instance.</summary>
        public bool Modify()
        {
            PluginInstance selected = PluginHost.Selected;
            if (selected == null)
            {
                return false;
            }
            foreach (AttributeBinding binding in bindings)
            {
                if (binding.OnOff != null && !binding.OnOff.Checked)
                {
                    continue;
                }
                object value = ReadControl(binding.Control);
                if (value != null)
                {
                    selected.Values[binding.Name] = value;
                }
            }
            return true;
        }

        /// <summary>Loads the selected plug-in instance's values into the controls.</summary>
        public bool Get()
        {
            PluginInstance selected = PluginHost.Selected;
            if (selected == null)
            {
                return false;
            }
            WriteValues(selected.Values);
            return true;
        }

        /// <summary>All on/off check boxes on if any is off, else all off.</summary>
        public void ToggleSelection()
        {
            bool anyOff = false;
            foreach (AttributeBinding binding in bindings)
            {
                if (binding.OnOff != null && !binding.OnOff.Checked)
                {
                    anyOff = true;
                }
            }
            foreach (AttributeBinding binding in bindings)
            {
                if (binding.OnOff != null)
                {
                    binding.OnOff.Checked = anyOff;
                }
            }
        }

        /// <summary>The value of every bound control by key (SaveLoad, Apply).</summary>
        internal Dictionary<string, object> ReadValues()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (AttributeBinding binding in bindings)
            {
                object value = ReadControl(binding.Control);
                if (value != null)
                {
                    values[binding.Name] = value;
                }
            }
            return values;
        }

        /// <summary>Sets every bound control whose key is in values (SaveLoad, Get).</summary>
        internal void WriteValues(IDictionary<string, object> values)
        {
            foreach (AttributeBinding binding in bindings)
            {
                object value;
                if (values.TryGetValue(binding.Name, out value))
                {
                    SetAttributeValue(binding.Control, value);
                }
            }
        }

        // A combo with nothing selected has no value.
        private static object ReadControl(Control control)
        {
            ComboBox combo = control as ComboBox;
            if (combo != null)
            {
                return combo.SelectedIndex < 0 ? null : (object)combo.SelectedIndex;
            }
            return control.Text;
        }
    }
}
