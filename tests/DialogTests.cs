// The two settings dialogs as the user drives them: values typed and applied reach the next
// plug-in run, the handlers' enabling/visibility rules, the path parts, the key filter, the
// save/load bar and the button bar's Get/Modify/On-Off/OK on the selected instance.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ElmeVo;
using Tekla.Structures.Dialog;
using Tekla.Structures.Plugins;
using Xunit;

/// <summary>
/// Each test opens a real form, drives its controls by their field names through reflection, and
/// then checks either the form's own state or what PluginHost holds afterwards. Host.cs turns off
/// parallel test runs for the whole assembly, and these tests rely on that because they change
/// PluginHost.Selected, the applied values and MODEL_PATH.
/// </summary>
public class DialogTests
{
    /// <summary>
    /// Instance members of any visibility, so private designer fields and protected On... methods
    /// are found by the same lookups.
    /// </summary>
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    /// <summary>
    /// Show raises Load and DoEvents works off queued messages, so the form's startup handlers have
    /// run before a test reads or sets any control.
    /// </summary>
    static T Open<T>() where T : Form, new()
    {
        var form = new T();
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>A control of the form by its field name.</summary>
    static Control C(Form form, string field) => (Control)form.GetType().GetField(field, Any).GetValue(form);

    /// <summary>
    /// Setting SelectedIndex raises SelectedIndexChanged, which is what runs the form's enabling
    /// and visibility handlers. An index beyond the combo's items throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    static void Pick(Form form, string combo, int index) => ((ComboBox)C(form, combo)).SelectedIndex = index;

    /// <summary>
    /// Searches every child of the bar for a control with that Name and calls its protected
    /// OnClick, so the Click handlers run without focus or a mouse. The [0] throws when no control
    /// has that name.
    /// </summary>
    static void Click(Control bar, string button) =>
        typeof(Button).GetMethod("OnClick", Any).Invoke(bar.Controls.Find(button, true)[0], new object[] { EventArgs.Empty });

    /// <summary>
    /// Calls the protected OnKeyPress so the box's KeyPress handlers see the key. A handler that
    /// rejects the key sets Handled, so true means refused.
    /// </summary>
    static bool Refused(Control box, char key)
    {
        var args = new KeyPressEventArgs(key);
        typeof(Control).GetMethod("OnKeyPress", Any).Invoke(box, new object[] { args });
        return args.Handled;
    }

    /// <summary>Shows the tab page that holds the control, then tells whether it is visible.</summary>
    static bool Shown(Control c)
    {
        // A control on an unselected TabPage reports Visible false even when its own flag is set.
        // Each enclosing page is therefore selected in its TabControl, nested ones included.
        for (Control p = c.Parent; p != null; p = p.Parent)
            if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
        // Visible takes in the whole parent chain, so after the loop it is false only when the
        // control or a parent that is not a tab page hides it.
        return c.Visible;
    }

    /// <summary>
    /// A config table whose file name alone is long enough to span three 75-character parts, so
    /// the file-name label is right only when the parts are joined in order.
    /// </summary>
    static string LongConfigFile()
    {
        string dir = Path.Combine(Path.GetTempPath(), "dlg_paths");
        Directory.CreateDirectory(dir);
        // The file name alone is 5 + 150 + 4 = 159 characters, so it reaches over at least three
        // 75-character parts whatever the folder's length.
        string file = Path.Combine(dir, "wall_" + new string('t', 150) + ".cfg");
        // One row. The next run's UserConfig.Lookup(3000, 2700) must find it, and its fourth
        // number, 14, is the secondary value that the apply tests check.
        File.WriteAllText(file, "3000 2700 12 14 16\n");
        return file;
    }

    static WallRebarBuilder NextRun(string plugin)
    {
        // Referencing the plug-in type keeps the plug-ins' assembly loaded before PluginHost
        // creates the plug-in by name.
        GC.KeepAlive(typeof(ElmeVoPlugin));
        // The plug-in is built from the values last applied under that name, so its
        // WallRebarBuilder shows what the dialog's Apply stored. Host.Builder returns null when no
        // such field exists, and the asserts then throw.
        return Host.Builder(PluginHost.CreatePlugin(plugin));
    }

    [Fact]
    public void ElmeVoAppliedValuesAndPathReachNextRun()
    {
        string file = LongConfigFile();
        // Cleared first, so values applied by an earlier test cannot satisfy the asserts below.
        PluginHost.AppliedValues(Host.ElmeVo).Clear();
        using (var f = Open<ElmeVoForm>())
        {
            C(f, "textBox39").Text = "B500B";      // GradeHorizontal
            C(f, "textBox83").Text = "3";          // CountAbove
            C(f, "textBox161").Text = "25.5";      // ExtraFrontOffset
            Pick(f, "firstGroupCombo", 1);         // WindowHorizontal: 0 = on
            // The path is split as the dialog does it: a 200-character path gives parts of 75, 75
            // and 50, which go to filePathPart1, 2 and 3 in that order.
            int i = 0;                             // as BrowseModelFile splits the path
            foreach (string part in file.Chunk(75))
            {
                var box = C(f, "filePathPart" + ++i);
                // The part is written both to the dialog's attribute value for the box and to its
                // Text.
                f.SetAttributeValue(box, part);
                box.Text = part;
            }
            // The label shows only the file name, so it matches only when the parts were joined
            // back in their order.
            Assert.Equal(Path.GetFileName(file), C(f, "fileNameLabel").Text);
            // Apply stores the values under the plug-in's name, where NextRun picks them up after
            // the form is disposed.
            Click(C(f, "buttonBar"), "Apply");
        }
        WallRebarBuilder b = NextRun(Host.ElmeVo);
        Assert.Equal("B500B", b.GradeHorizontal);
        // The "3" typed for CountAbove arrives as three start/end entries of WindowHorizontal.
        // Index 1 of its selector arrives as not enabled.
        Assert.Equal(3, b.WindowHorizontal.StartEnd.Count);
        Assert.False(b.WindowHorizontal.IsEnabled);
        Assert.Equal(25.5, b.ExtraFrontOffset);
        Assert.NotNull(b.UserConfig);
        // This row can only come from the table file, so finding it shows that the next run
        // rebuilt the whole path from its parts.
        Assert.Equal(14, b.UserConfig.Lookup(3000, 2700).SecondaryValue);
    }

    [Fact]
    public void SimplifiedAppliedValuesAndPathReachNextRun()
    {
        string file = LongConfigFile();
        PluginHost.AppliedValues(Host.Simplified).Clear();
        using (var f = Open<CSRebarsInWallSimplifiedNetM057Form>())
        {
            C(f, "textBox80").Text = "B500B";      // GradeHorizontal
            C(f, "textBox35").Text = "3";          // CountAbove
            Pick(f, "imageListComboBox2", 1);      // WindowHorizontal: 0 = on
            // As BrowseFile splits the path: the first part goes to filePathPart15, the next to 14, ...
            int i = 15;
            foreach (string part in file.Chunk(75))
            {
                var box = C(f, "filePathPart" + (i--).ToString("00"));
                f.SetAttributeValue(box, part);
                box.Text = part;
            }
            // This form shows the file name in a box rather than a label, and it must likewise
            // match only when the parts are rejoined from 15 downward.
            Assert.Equal(Path.GetFileName(file), C(f, "fileNameBox").Text);
            Click(C(f, "okApplyCancelControl"), "Apply");
        }
        WallRebarBuilder b = NextRun(Host.Simplified);
        Assert.Equal("B500B", b.GradeHorizontal);
        Assert.Equal(3, b.WindowHorizontal.StartEnd.Count);
        Assert.False(b.WindowHorizontal.IsEnabled);
        Assert.NotNull(b.UserConfig);
        Assert.Equal(14, b.UserConfig.Lookup(3000, 2700).SecondaryValue);
    }

    [Fact]
    public void ElmeVoEnablingRules()
    {
        using (var f = Open<ElmeVoForm>())
        {
            // Groups switched by their selector: (combo, a control of the group, enabled at index 0)
            foreach (var g in new[] { Tuple.Create("firstGroupCombo", "textBox83", true), Tuple.Create("fourthGroupCombo", "textBox85", true),
                Tuple.Create("groupACombo", "textBox48", false), Tuple.Create("groupBCombo", "textBox56", false), Tuple.Create("groupCCombo", "textBox64", false) })
            {
                // For each group, index 0 gives Item3 and index 1 its opposite. The first and
                // fourth groups are on at 0, while groups A, B and C are off at 0.
                Pick(f, g.Item1, 0);
                Assert.Equal(g.Item3, C(f, g.Item2).Enabled);
                Pick(f, g.Item1, 1);
                Assert.Equal(!g.Item3, C(f, g.Item2).Enabled);
                // The selector itself stays enabled either way, so the user can always switch the
                // group back.
                Assert.True(C(f, g.Item1).Enabled);
            }
            // CreateHorizontal switches its panel but the excluded values; a layer's value needs its mode 1.
            string[] layers = { "One", "Two", "Three", "Four" };
            // Mode 1 on the dependent combo first, so each layer's value box answers only to its
            // own mode combo.
            Pick(f, "dependentModeCombo", 1);
            foreach (string n in layers)
            {
                Pick(f, "layer" + n + "ModeCombo", 1);
                Assert.True(C(f, "layer" + n + "ValueBox").Enabled);
                Pick(f, "layer" + n + "ModeCombo", 0);
                Assert.False(C(f, "layer" + n + "ValueBox").Enabled);
            }
            // Layer one is left at mode 1 and the others at mode 0 by the loop. Switching the
            // dependent mode off and on again must therefore bring back layer one's box alone.
            Pick(f, "layerOneModeCombo", 1);
            Pick(f, "dependentModeCombo", 0);
            Assert.False(C(f, "textBox39").Enabled);
            Assert.False(C(f, "layerOneValueBox").Enabled);
            // valueBox1 does not depend on dependentModeCombo and stays enabled at its 0.
            Assert.True(C(f, "valueBox1").Enabled);
            Pick(f, "dependentModeCombo", 1);
            Assert.True(C(f, "textBox39").Enabled);
            Assert.True(C(f, "layerOneValueBox").Enabled);
            foreach (string n in new[] { "Two", "Three", "Four" })
                Assert.False(C(f, "layer" + n + "ValueBox").Enabled);
            // Vertical ends: main value for mode != 0, alternate for 1, default for 0, all off with the group.
            Pick(f, "endsModeCombo", 1);
            // With endsModeCombo at 1, each end's mode combo at 1 enables the main and alternate
            // boxes, and at 0 it enables only the default box.
            foreach (string end in new[] { "first", "second" })
            {
                Pick(f, end + "EndModeCombo", 1);
                Assert.True(C(f, end + "EndBox").Enabled && C(f, end + "EndAltBox").Enabled);
                Assert.False(C(f, end + "EndDefaultBox").Enabled);
                Pick(f, end + "EndModeCombo", 0);
                Assert.False(C(f, end + "EndBox").Enabled || C(f, end + "EndAltBox").Enabled);
                Assert.True(C(f, end + "EndDefaultBox").Enabled);
            }
            Assert.True(C(f, "textBox72").Enabled);
            // Both end combos are left at 0, which alone would enable their default boxes. The
            // group's combo at 0 must still switch them off together with textBox72.
            Pick(f, "endsModeCombo", 0);
            Assert.False(C(f, "textBox72").Enabled || C(f, "firstEndDefaultBox").Enabled || C(f, "secondEndDefaultBox").Enabled);
            // Extra value: mode 0 and type 1 or 2.
            Pick(f, "extraModeCombo", 0);
            // With the mode at 0, type 2 enables the value box and type 0 disables it.
            Pick(f, "extraTypeCombo", 2);
            Assert.True(C(f, "extraValueBox").Enabled);
            Pick(f, "extraTypeCombo", 0);
            Assert.False(C(f, "extraValueBox").Enabled);
            Pick(f, "extraTypeCombo", 1);
            // Mode 1 disables both the value box and the type combo, even with type 1 selected.
            Pick(f, "extraModeCombo", 1);
            Assert.False(C(f, "extraValueBox").Enabled || C(f, "extraTypeCombo").Enabled);
        }
    }

    [Fact]
    public void SimplifiedEnablingRules()
    {
        using (var f = Open<CSRebarsInWallSimplifiedNetM057Form>())
        {
            // Each tuple: selector, a box of its group, that box's check box, and whether the box
            // is enabled at index 0.
            foreach (var g in new[] { Tuple.Create("groupOneImageCombo", "textBox101", "checkBox132", false), Tuple.Create("imageComboThree", "textBox117", "checkBox161", false),
                Tuple.Create("imageComboTwo", "textBox114", "checkBox144", true), Tuple.Create("imageListComboBox2", "textBox35", "checkBox35", true) })
            {
                Pick(f, g.Item1, 0);
                Assert.Equal(g.Item4, C(f, g.Item2).Enabled);
                Pick(f, g.Item1, 1);
                Assert.Equal(!g.Item4, C(f, g.Item2).Enabled);
                // The selector and the check box stay enabled at both indexes; only the group's
                // box follows the selector.
                Assert.True(C(f, g.Item1).Enabled && C(f, g.Item3).Enabled);
            }
            // The file row: CB8 at 0 and CB9 at 1 or 2.
            Pick(f, "imageListComboBox1", 0);
            // With the row's selector at 0, comboBox3 at 2 enables the browse button and
            // checkBox165, at 0 neither, and at 1 the browse button.
            Pick(f, "comboBox3", 2);
            Assert.True(C(f, "comboBox3").Enabled && C(f, "browseButton").Enabled && C(f, "checkBox165").Enabled);
            Pick(f, "comboBox3", 0);
            Assert.False(C(f, "browseButton").Enabled || C(f, "checkBox165").Enabled);
            Pick(f, "comboBox3", 1);
            Assert.True(C(f, "browseButton").Enabled);
            Pick(f, "imageListComboBox1", 1);
            // Selector index 1 disables the whole row, the combo included.
            Assert.False(C(f, "comboBox3").Enabled || C(f, "checkBox90").Enabled || C(f, "browseButton").Enabled);
        }
    }

    /// <summary>Index 0 shows the fixed pair, 1 to 5 the alternate pair, any other the main pair.</summary>
    static void AssertVisibilityRule(Form f, string combo, params string[] mainAltFixed)
    {
        // Indexes 0, 3 and 6 sample the three ranges: the fixed pair, the alternate pair for 1 to
        // 5, and the main pair. The combo needs at least seven items, or Pick throws.
        foreach (int index in new[] { 0, 3, 6 })
        {
            Pick(f, combo, index);
            // Maps the index to a pair number that matches k / 2 for main (0), alternate (1) and
            // fixed (2). Index 3 gives 1, so entries 2 and 3 must be shown and the other four
            // hidden.
            int shown = index == 0 ? 2 : index == 3 ? 1 : 0;
            for (int k = 0; k < 6; k++)
                Assert.True(Shown(C(f, mainAltFixed[k])) == (k / 2 == shown), combo + "=" + index + ": " + mainAltFixed[k]);
        }
    }

    [Fact]
    public void ElmeVoVisibilityRules()
    {
        using (var f = Open<ElmeVoForm>())
            foreach (string n in new[] { "One", "Two", "Three", "Four" })
            {
                string v = "visibility" + n;
                // All four ElmeVo groups follow one naming pattern: Box/Check for main,
                // AltBox/AltCheck and FixedBox/FixedCheck.
                AssertVisibilityRule(f, v + "Combo", v + "Box", v + "Check", v + "AltBox", v + "AltCheck", v + "FixedBox", v + "FixedCheck");
            }
    }

    [Fact]
    public void SimplifiedVisibilityRules()
    {
        using (var f = Open<CSRebarsInWallSimplifiedNetM057Form>())
        {
            // The simplified form's two groups, given as main, alternate and fixed pairs by their
            // designer field names.
            AssertVisibilityRule(f, "comboBox7", "textBox110", "checkBox130", "textBox108", "checkBox127", "textBox107", "checkBox126");
            AssertVisibilityRule(f, "comboBox8", "textBox126", "checkBox159", "textBox124", "checkBox157", "textBox123", "checkBox155");
        }
    }

    [Fact]
    public void ListBoxesRefuseLetters()
    {
        using (var e = Open<ElmeVoForm>())
        using (var s = Open<CSRebarsInWallSimplifiedNetM057Form>())
            foreach (Control box in new[] { C(e, "visibilityTwoBox"), C(e, "textBox75"), C(s, "textBox101"), s.Controls.Find("TopAbovDiaBox", true)[0] })
            {
                // Letters and the decimal point are refused, while digits and '*' are accepted.
                Assert.True(Refused(box, 'a'), box.Name);
                Assert.True(Refused(box, '.'), box.Name);
                Assert.False(Refused(box, '7'), box.Name);
                Assert.False(Refused(box, '*'), box.Name);
            }
    }

    [Theory]
    [InlineData(typeof(ElmeVoForm), "saveLoad", "textBox39", "groupACombo")]
    [InlineData(typeof(CSRebarsInWallSimplifiedNetM057Form), "saveLoadControl", "textBox80", "groupOneImageCombo")]
    public void SaveLoadBringsSetBack(Type formType, string bar, string text, string combo)
    {
        string folder = Path.Combine(Path.GetTempPath(), "dlg_sets");
        Directory.CreateDirectory(folder);
        // MODEL_PATH is pointed at a temporary folder for the Save and Load, and the old value is
        // put back in finally. Putting back null removes the variable again.
        string old = Environment.GetEnvironmentVariable("MODEL_PATH");
        Environment.SetEnvironmentVariable("MODEL_PATH", folder);
        try
        {
            using (var f = (Form)Activator.CreateInstance(formType))
            {
                f.Show();
                Application.DoEvents();
                // The set's name is typed into the bar's SetName box before saving.
                C(f, bar).Controls.Find("SetName", true)[0].Text = "dialog_test";
                C(f, text).Text = "B500B";
                Pick(f, combo, 2);
                Click(C(f, bar), "Save");
                // Both values are changed between Save and Load, so the asserts can pass only when
                // Load brought the saved set back.
                C(f, text).Text = "other";
                Pick(f, combo, 1);
                Click(C(f, bar), "Load");
                Assert.Equal("B500B", C(f, text).Text);
                Assert.Equal(2, ((ComboBox)C(f, combo)).SelectedIndex);
            }
        }
        finally { Environment.SetEnvironmentVariable("MODEL_PATH", old); }
    }

    [Theory]
    [InlineData(typeof(ElmeVoForm), Host.ElmeVo, "buttonBar", "textBox39", "checkBox39", "textBox83")]
    [InlineData(typeof(CSRebarsInWallSimplifiedNetM057Form), Host.Simplified, "okApplyCancelControl", "textBox80", "checkBox88", "textBox35")]
    public void ButtonBarGetModifyOnOffOk(Type formType, string plugin, string bar, string grade, string gradeOnOff, string count)
    {
        // The selected instance holds an int for CountAbove, which Get must show as the text "4".
        var selected = new PluginInstance { Name = plugin, Values = new Dictionary<string, object> { ["GradeHorizontal"] = "A1", ["CountAbove"] = 4 } };
        // Get and Modify act on whatever PluginHost.Selected holds.
        PluginHost.Selected = selected;
        PluginHost.AppliedValues(plugin).Clear();
        var f = (Form)Activator.CreateInstance(formType);
        using (f)
        {
            f.Show();
            Application.DoEvents();
            Control buttons = C(f, bar);
            Click(buttons, "Get");
            Assert.Equal("A1", C(f, grade).Text);
            Assert.Equal("4", C(f, count).Text);
            C(f, grade).Text = "B2";
            ((CheckBox)C(f, gradeOnOff)).Checked = false;
            Click(buttons, "On/Off");                  // one was off: all on
            // The grade's check box was switched back on, so Modify writes B2 into the selected
            // instance.
            Click(buttons, "Modify");
            Assert.Equal("B2", selected.Values["GradeHorizontal"]);
            C(f, grade).Text = "C3";
            // With every check box off, the following Modify must leave the earlier B2 in the
            // instance.
            Click(buttons, "On/Off");                  // all off
            Assert.False(((CheckBox)C(f, gradeOnOff)).Checked);
            Click(buttons, "Modify");
            Assert.Equal("B2", selected.Values["GradeHorizontal"]);
            // OK applies C3 even though the grade's check box is off, and then hides the form.
            Click(buttons, "OK");
            Assert.Equal("C3", PluginHost.AppliedValues(plugin)["GradeHorizontal"]);
            Assert.False(f.Visible);
        }
    }
}
