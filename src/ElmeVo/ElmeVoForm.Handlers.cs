/*
 * Event handlers and helpers for the plugin dialog. They enable, disable, show or hide groups of
 * controls according to combo box selections, filter and reformat numeric text input, and forward
 * button clicks to Apply, Get, Modify and ToggleSelection. A chosen file path is stored across
 * fifteen text boxes: BrowseModelFile splits it and UpdateFileNameLabel joins it back to show the
 * name. The layer mode handlers set the layer flags, which UpdateDependentControlsEnabled then
 * reads. needsWidthScaling and needsTabReset make their methods run once. SetControlsEnabled is
 * the shared routine that switches a panel's children on or off while leaving named exceptions
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Tekla.Structures.Dialog;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using cs_net_lib;
using Tekla.Structures.Model;
using System.IO;
using Point = System.Drawing.Point;
namespace ElmeVo
{
    public partial class ElmeVoForm : PluginFormBase
    {
        /// <summary>
        /// Показать имя файла по сохранённому пути.
        /// </summary>
        private void UpdateFileNameLabel(object sender, EventArgs e)
        {
            // The fifteen stored attribute values are joined in order 1 to 15 and only the part
            // after the last directory separator is shown, so "C:\m\a.csv" displays as "a.csv". It
            // reads the attribute values, not the boxes' Text, and BrowseModelFile writes both so
            // they agree after a browse.
            fileNameLabel.Text = Path.GetFileName(
                GetAttributeValue<string>(filePathPart1) +
                GetAttributeValue<string>(filePathPart2) +
                GetAttributeValue<string>(filePathPart3) +
                GetAttributeValue<string>(filePathPart4) +
                GetAttributeValue<string>(filePathPart5) +
                GetAttributeValue<string>(filePathPart6) +
                GetAttributeValue<string>(filePathPart7) +
                GetAttributeValue<string>(filePathPart8) +
                GetAttributeValue<string>(filePathPart9) +
                GetAttributeValue<string>(filePathPart10) +
                GetAttributeValue<string>(filePathPart11) +
                GetAttributeValue<string>(filePathPart12) +
                GetAttributeValue<string>(filePathPart13) +
                GetAttributeValue<string>(filePathPart14) +
                GetAttributeValue<string>(filePathPart15)
                );
        }
        /// <summary>
        /// Увеличить ширину полей с учётом разрешения экрана (один раз).
        /// </summary>
        private void ScaleControlWidths()
        {
            // One-shot guard: the flag is cleared before the widths change, so a later call adds
            // nothing and the combos do not keep growing.
            if (needsWidthScaling)
            {
                needsWidthScaling = false;
                // A 1x1 bitmap is created only to read the screen's horizontal DPI. At 96 DPI the
                // factor is 1; at 144 DPI it is 1.5, so a WidthPadding of 20 would become 30.
                Bitmap bitmap = new Bitmap(1, 1);
                int DXC = Convert.ToInt32(WidthPadding * (bitmap.HorizontalResolution / 96));
                bitmap.Dispose();
                // Below 96 DPI the scaled value would be smaller than WidthPadding, so it is
                // clamped up to keep at least the base padding.
                if (DXC < WidthPadding) { DXC = WidthPadding; }
                // The same increment goes to every listed combo; combos not named here keep their
                // designer width.
                layerCountCombo.Width += DXC;
                layerOneModeCombo.Width += DXC;
                layerTwoModeCombo.Width += DXC;
                layerThreeModeCombo.Width += DXC;
                layerFourModeCombo.Width += DXC;
                firstEndModeCombo.Width += DXC;
                secondEndModeCombo.Width += DXC;
                mainOptionCombo1.Width += DXC;
                mainOptionCombo2.Width += DXC;
                mainOptionCombo3.Width += DXC;
                mainOptionCombo4.Width += DXC;
                groupCCombo.Width += DXC;
                groupBCombo.Width += DXC;
                groupACombo.Width += DXC;
                endsModeCombo.Width += DXC;
                firstGroupCombo.Width += DXC;
                detailCombo1.Width += DXC;
                detailCombo4.Width += DXC;
                detailCombo2.Width += DXC;
                detailCombo5.Width += DXC;
                detailCombo3.Width += DXC;
                detailCombo6.Width += DXC;
                fourthGroupCombo.Width += DXC;
                rebarCombo1.Width += DXC;
                rebarCombo4.Width += DXC;
                rebarCombo2.Width += DXC;
                rebarCombo5.Width += DXC;
                rebarCombo3.Width += DXC;
                rebarCombo6.Width += DXC;
                extraSettingCombo.Width += DXC;
                extraModeCombo.Width += DXC;
                barCombo4.Width += DXC;
                barCombo3.Width += DXC;
                barCombo2.Width += DXC;
                barCombo1.Width += DXC;
                generalCombo4.Width += DXC;
                generalCombo2.Width += DXC;
                generalCombo3.Width += DXC;
                generalCombo1.Width += DXC;
                // Repaint so the widened combos show at once.
                Refresh();
            }
        }
 
        private void OnFirstGroupSelectionChanged(object sender, EventArgs e)
        {
            // This panel is enabled only while the first item (index 0) is selected, which is the
            // opposite sense of groups A, B and C. The combo and its caption are excluded so the
            // user can still switch back.
            SetControlsEnabled(firstGroupPanel.Controls, firstGroupCombo.SelectedIndex == 0, firstGroupCombo, firstGroupCaption);
        }
 
        private void HandleTabKeyPress(object sender, KeyPressEventArgs e)
        {
            // A tab character arriving in KeyPress moves focus forward through tab-stop controls,
            // including nested ones, and wraps after the last control.
            if (e.KeyChar == '\t')
            {
                // Tab.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
        /// <summary>
        /// Проверить, есть ли в списке элемент управления с тем же именем.
        /// </summary>
        /// <param name="control">Принимаемый элемент управления.</param>
        /// <param name="listitems">Элементы управления, не являющиеся частью проверяемых.</param>
        /// <returns>Значение является частью коллекции Control из списка listItems или нет.</returns>
        private bool ContainsControlName(Control control, List<Control> listitems)
        {
            // The match is by Name, not by reference, so a different control with the same name
            // also counts. The scan stops at the first hit, and an empty list gives false.
            bool status = false;
            foreach (Control it in listitems)
            {
                if (it.Name == control.Name)
                {
                    status = true;
                    break;
                }
            }
            return status;
        }
        /// <summary>
        /// Свернуть повторяющиеся значения в тексте поля.
        /// </summary>
        private void FormatIntegerRuns(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a TextBox, a parse failure or an Int32 overflow throws. The
                // empty catch then leaves the box text as it was.
                TextBox textBox = (TextBox)sender;
                if (textBox.Text != string.Empty)
                {
                    List<double> lis3 = new List<double>();
                    Input.ParseFloatList(textBox.Text, ref lis3);
                    List<int> lis4 = new List<int>();
                    foreach (double d in lis3)
                    {
                        // Math.Round with no mode rounds halves to even, so 2.5 becomes 2 and 3.5
                        // becomes 4 before the conversion to int.
                        lis4.Add(Convert.ToInt32(Math.Round(d, 0)));
                    }
                    string text2 = string.Empty;
                    // int.MinValue marks "no run started yet", so the first value starts a run
                    // without emitting anything.
                    int runValue = int.MinValue;
                    int count1 = 1;
                    // Run-length grouping: only adjacent equal values merge. For 5,5,5,7,5 this
                    // gives runs 5×3, 7×1 and 5×1. A run longer than one is written as its count,
                    // a resource separator and the value; a single value is written alone. Each
                    // run is followed by a second resource string.
                    foreach (var t in lis4)
                    {
                        if (t == runValue)
                        {
                            count1++;
                        }
                        else
                        {
                            // A value that differs from the current run first writes the finished
                            // run, then starts a new run at count 1.
                            if (runValue != int.MinValue)
                            {
                                if (count1 > 1) { text2 = text2 + count1.ToString() + StringResources.cvr(24397) + runValue + StringResources.cvr(24387); }
                                else { text2 = text2 + runValue + StringResources.cvr(24387); }
                                runValue = t;
                                count1 = 1;
                            }
                            else
                            {
                                runValue = t;
                                count1 = 1;
                            }
                        }
                    }
                    // The last run is still pending after the loop and is written here. If nothing
                    // was parsed, runValue stays at the sentinel and the box is cleared.
                    if (runValue != int.MinValue)
                    {
                        if (count1 > 1) { text2 = text2 + count1.ToString() + StringResources.cvr(24397) + runValue + StringResources.cvr(24387); }
                        else { text2 = text2 + runValue + StringResources.cvr(24387); }
                    }
                    textBox.Text = text2;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Запретить ввод букв, символов и знаков препинания, кроме '*'.
        /// </summary>
        private void FilterKeyPress(object sender, KeyPressEventArgs InEventArgs)
        {
                // Setting Handled discards the key. Letters are rejected first, then symbols (such
                // as +, =, $). Whitespace other than a plain space is rejected, so tab and Enter
                // are dropped. Punctuation other than '*' is rejected, which includes '.', ',' and
                // '-'. Digits, space, '*' and control keys such as backspace pass through.
                bool isLetter = char.IsLetter(InEventArgs.KeyChar);
                if (isLetter) { InEventArgs.Handled = true; }
                else
                {
                    bool isSymbol = char.IsSymbol(InEventArgs.KeyChar);
                    if (isSymbol) { InEventArgs.Handled = true; }
                    else
                    {
                        bool isWhiteSpace = char.IsWhiteSpace(InEventArgs.KeyChar);
                        if (isWhiteSpace && InEventArgs.KeyChar != ' ') { InEventArgs.Handled = true; }
                        else if (char.IsPunctuation(InEventArgs.KeyChar))
                        {
                            if (InEventArgs.KeyChar != '*') { InEventArgs.Handled = true; }
                        }
                    }
                }
        }
        /// <summary>
        /// Применить параметры.
        /// </summary>
        private void OnApplyClicked(object sender, EventArgs e)
        {
            // Apply is inherited from the plugin form base.
            Apply();
        }
        
        /// <summary>
        /// Закрыть форму.
        /// </summary>
        private void OnCloseClicked(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Получить данные.
        /// </summary>
        private void OnGetClicked(object sender, EventArgs e)
        {
            Get();
        }
        /// <summary>
        /// Изменить данные.
        /// </summary>
        private void OnModifyClicked(object sender, EventArgs e)
        {
            Modify();
        }
        private void OnApplyAndCloseClicked(object sender, EventArgs e)
        {
            // Apply runs before Close so the values are applied while the form and its controls
            // still exist.
            Apply();
            Close();
        }
        /// <summary>
        /// Переключить выбор элемента.
        /// </summary>
        private void OnToggleSelectionClicked(object sender, EventArgs e)
        {
            ToggleSelection();
        }
        /// <summary>
        /// Загрузка каждой вкладки.
        /// </summary>
        private void ResetTabSelection(object sender, EventArgs e)
        {
            // Runs once. Selecting tabs 3, 2, 1 and then 0 shows each page in turn and leaves the
            // first tab selected at the end.
            if (needsTabReset)
            {
                mainTabs.SelectedIndex = 3;
                mainTabs.SelectedIndex = 2;
                mainTabs.SelectedIndex = 1;
                mainTabs.SelectedIndex = 0;
                needsTabReset = false;
            }
        }
        /// <summary>
        /// Включить или выключить элементы коллекции, кроме исключённых, надписей и рисунков.
        /// </summary>
        private void SetControlsEnabled(Control.ControlCollection controls, bool enabled, params Control[] excluded)
        {
            // The excluded controls are copied into a list for the name check. Only direct
            // children of the collection are visited, not controls nested inside them.
            List<Control> listitems = new List<Control>();
            listitems.AddRange(excluded);
            foreach (Control control in controls)
            {
                // The type test is exact, so Label and PictureBox are skipped but subclasses of
                // them are switched like any other control.
                if (!ContainsControlName(control, listitems) && control.GetType() != typeof(Label) && control.GetType() != typeof(PictureBox))
                {
                    control.Enabled = enabled;
                }
            }
        }
        private void OnLayerOneModeChanged(object sender, EventArgs e)
        {
            // Index 1 means custom. The flag is kept because UpdateDependentControlsEnabled must
            // not switch these boxes back on when the layer is not custom.
            layerOneCustom = layerOneModeCombo.SelectedIndex == 1;
            layerOneValueBox.Enabled = layerOneCustom;
            layerOneValueCheck.Enabled = layerOneCustom;
        }
        private void OnLayerTwoModeChanged(object sender, EventArgs e)
        {
            layerTwoCustom = layerTwoModeCombo.SelectedIndex == 1;
            layerTwoValueBox.Enabled = layerTwoCustom;
            layerTwoValueCheck.Enabled = layerTwoCustom;
        }
        private void OnLayerThreeModeChanged(object sender, EventArgs e)
        {
            layerThreeCustom = layerThreeModeCombo.SelectedIndex == 1;
            layerThreeValueBox.Enabled = layerThreeCustom;
            layerThreeValueCheck.Enabled = layerThreeCustom;
        }
        private void OnLayerFourModeChanged(object sender, EventArgs e)
        {
            layerFourCustom = layerFourModeCombo.SelectedIndex == 1;
            layerFourValueBox.Enabled = layerFourCustom;
            layerFourValueCheck.Enabled = layerFourCustom;
        }
        private void UpdateGroupAEnabled(object sender, EventArgs e)
        {
            SetControlsEnabled(groupAPanel.Controls, groupACombo.SelectedIndex != 0, groupACombo, groupACaption);
        }
        private void UpdateGroupBEnabled(object sender, EventArgs e)
        {
            SetControlsEnabled(groupBPanel.Controls, groupBCombo.SelectedIndex != 0, groupBCombo, groupBCaption);
        }
        private void UpdateDependentControlsEnabled(object sender, EventArgs e)
        {
            // The dependent panel is enabled only at index 1. The long exclusion list keeps those
            // controls out of the panel-wide switch, so their state stays with their own handlers.
            SetControlsEnabled(dependentPanel.Controls, dependentModeCombo.SelectedIndex == 1,
                dependentModeCombo, dependentCaption, valueCheck8, valueBox8, valueCheck2, valueBox2, valueCheck9, valueBox9,
                valueCheck7, valueBox7, valueCheck1, valueBox1, valueCheck10, valueBox10, mainOptionCombo1, mainOptionCombo2,
                mainOptionCombo3, valueCheck5, valueBox5, valueCheck6, valueBox6, valueCheck3, valueBox3, valueCheck4, valueBox4,
                endsHeader3, endsHeader2, mainOptionCombo4, dependentHeader, layerHeader1, layerHeader3, layerHeader2,
                layerExtraBox5, layerExtraCheck5, layerExtraBox4, layerExtraCheck4, layerExtraBox3, layerExtraCheck3,
                layerExtraBox2, layerExtraCheck2, layerExtraBox1, layerExtraCheck1);
            // After the panel switch, each layer's value box and check are forced off when that
            // layer is not custom. When it is custom, they keep whatever state they already have.
            if (!layerOneCustom)
            {
                layerOneValueBox.Enabled = layerOneCustom;
                layerOneValueCheck.Enabled = layerOneCustom;
            }
            if (!layerTwoCustom)
            {
                layerTwoValueBox.Enabled = layerTwoCustom;
                layerTwoValueCheck.Enabled = layerTwoCustom;
            }
            if (!layerThreeCustom)
            {
                layerThreeValueBox.Enabled = layerThreeCustom;
                layerThreeValueCheck.Enabled = layerThreeCustom;
            }
            if (!layerFourCustom)
            {
                layerFourValueBox.Enabled = layerFourCustom;
                layerFourValueCheck.Enabled = layerFourCustom;
            }
        }
        private void UpdateGroupCEnabled(object sender, EventArgs e)
        {
            SetControlsEnabled(groupCPanel.Controls, groupCCombo.SelectedIndex != 0, groupCCombo, groupCCaption);
        }
        private void UpdateFirstEndEnabled(object sender, EventArgs e)
        {
            // With the ends combo at 0 all six controls are off. Otherwise the main pair is on for
            // any mode but 0, the Alt pair only for mode 1, and the Default pair only for mode 0.
            // For example, ends at 2 and mode 1 turns on the main and Alt pairs and turns off the
            // Default pair.
            firstEndBox.Enabled = firstEndModeCombo.SelectedIndex != 0 && endsModeCombo.SelectedIndex != 0;
            firstEndCheck.Enabled = firstEndModeCombo.SelectedIndex != 0 && endsModeCombo.SelectedIndex != 0;
            firstEndAltBox.Enabled = firstEndModeCombo.SelectedIndex == 1 && endsModeCombo.SelectedIndex != 0;
            firstEndAltCheck.Enabled = firstEndModeCombo.SelectedIndex == 1 && endsModeCombo.SelectedIndex != 0;
            firstEndDefaultBox.Enabled = firstEndModeCombo.SelectedIndex == 0 && endsModeCombo.SelectedIndex != 0;
            firstEndDefaultCheck.Enabled = firstEndModeCombo.SelectedIndex == 0 && endsModeCombo.SelectedIndex != 0;
        }
        private void UpdateSecondEndEnabled(object sender, EventArgs e)
        {
            // Same rule as the first end, applied to the second end's mode combo.
            secondEndBox.Enabled = secondEndModeCombo.SelectedIndex != 0 && endsModeCombo.SelectedIndex != 0;
            secondEndCheck.Enabled = secondEndModeCombo.SelectedIndex != 0 && endsModeCombo.SelectedIndex != 0;
            secondEndAltBox.Enabled = secondEndModeCombo.SelectedIndex == 1 && endsModeCombo.SelectedIndex != 0;
            secondEndAltCheck.Enabled = secondEndModeCombo.SelectedIndex == 1 && endsModeCombo.SelectedIndex != 0;
            secondEndDefaultBox.Enabled = secondEndModeCombo.SelectedIndex == 0 && endsModeCombo.SelectedIndex != 0;
            secondEndDefaultCheck.Enabled = secondEndModeCombo.SelectedIndex == 0 && endsModeCombo.SelectedIndex != 0;
        }
        private void UpdateEndsGroupEnabled(object sender, EventArgs e)
        {
            // The per-end handlers run after the panel switch because SetControlsEnabled may set
            // the end boxes to the plain panel state. Recomputing here restores the mode-specific
            // result.
            SetControlsEnabled(endsPanel.Controls, endsModeCombo.SelectedIndex != 0, endsModeCombo, endsCaption, endsHeader1, endsHeader2, endsHeader3);
            UpdateFirstEndEnabled(sender, e);
            UpdateSecondEndEnabled(sender, e);
        }
        private void UpdateFourthGroupEnabled(object sender, EventArgs e)
        {
            // Enabled at index 0, the same sense as the first group.
            SetControlsEnabled(fourthGroupPanel.Controls, fourthGroupCombo.SelectedIndex == 0, fourthGroupCombo, fourthGroupCaption);
        }
        private void UpdateExtraValueEnabled(object sender, EventArgs e)
        {
            bool enabled;
            // The value box is usable only when the extra mode is 0 and the extra type is 1 or 2;
            // any other mode turns it off whatever the type.
            if (extraModeCombo.SelectedIndex != 0)
            {
                enabled = false;
            }
            else
            {
                enabled = extraTypeCombo.SelectedIndex == 1 || extraTypeCombo.SelectedIndex == 2;
            }
            extraValueBox.Enabled = enabled;
            extraValueCheck.Enabled = enabled;
        }
        private void UpdateVisibilityGroupOne(object sender, EventArgs e)
        {
            // Index 0 shows the fixed pair and indexes 1 to 5 show the Alt pair. Any other index,
            // including 6 and above and -1 when nothing is selected, shows the main box pair.
            // Exactly one pair is visible in each case.
            if (visibilityOneCombo.SelectedIndex == 0)
            {
                visibilityOneBox.Visible = false;
                visibilityOneCheck.Visible = false;
                visibilityOneAltBox.Visible = false;
                visibilityOneAltCheck.Visible = false;
                visibilityOneFixedBox.Visible = true;
                visibilityOneFixedCheck.Visible = true;
            }
            else if (visibilityOneCombo.SelectedIndex >= 1 && visibilityOneCombo.SelectedIndex <= 5)
            {
                visibilityOneBox.Visible = false;
                visibilityOneCheck.Visible = false;
                visibilityOneAltBox.Visible = true;
                visibilityOneAltCheck.Visible = true;
                visibilityOneFixedBox.Visible = false;
                visibilityOneFixedCheck.Visible = false;
            }
            else
            {
                visibilityOneBox.Visible = true;
                visibilityOneCheck.Visible = true;
                visibilityOneAltBox.Visible = false;
                visibilityOneAltCheck.Visible = false;
                visibilityOneFixedBox.Visible = false;
                visibilityOneFixedCheck.Visible = false;
            }
        }
        private void UpdateVisibilityGroupTwo(object sender, EventArgs e)
        {
            // Same three-way visibility rule as group one, for group two's controls.
            if (visibilityTwoCombo.SelectedIndex == 0)
            {
                visibilityTwoBox.Visible = false;
                visibilityTwoCheck.Visible = false;
                visibilityTwoAltBox.Visible = false;
                visibilityTwoAltCheck.Visible = false;
                visibilityTwoFixedBox.Visible = true;
                visibilityTwoFixedCheck.Visible = true;
            }
            else if (visibilityTwoCombo.SelectedIndex >= 1 && visibilityTwoCombo.SelectedIndex <= 5)
            {
                visibilityTwoBox.Visible = false;
                visibilityTwoCheck.Visible = false;
                visibilityTwoAltBox.Visible = true;
                visibilityTwoAltCheck.Visible = true;
                visibilityTwoFixedBox.Visible = false;
                visibilityTwoFixedCheck.Visible = false;
            }
            else
            {
                visibilityTwoBox.Visible = true;
                visibilityTwoCheck.Visible = true;
                visibilityTwoAltBox.Visible = false;
                visibilityTwoAltCheck.Visible = false;
                visibilityTwoFixedBox.Visible = false;
                visibilityTwoFixedCheck.Visible = false;
            }
        }
        private void UpdateVisibilityGroupThree(object sender, EventArgs e)
        {
            // Same three-way visibility rule as group one, for group three's controls.
            if (visibilityThreeCombo.SelectedIndex == 0)
            {
                visibilityThreeBox.Visible = false;
                visibilityThreeCheck.Visible = false;
                visibilityThreeAltBox.Visible = false;
                visibilityThreeAltCheck.Visible = false;
                visibilityThreeFixedBox.Visible = true;
                visibilityThreeFixedCheck.Visible = true;
            }
            else if (visibilityThreeCombo.SelectedIndex >= 1 && visibilityThreeCombo.SelectedIndex <= 5)
            {
                visibilityThreeBox.Visible = false;
                visibilityThreeCheck.Visible = false;
                visibilityThreeAltBox.Visible = true;
                visibilityThreeAltCheck.Visible = true;
                visibilityThreeFixedBox.Visible = false;
                visibilityThreeFixedCheck.Visible = false;
            }
            else
            {
                visibilityThreeBox.Visible = true;
                visibilityThreeCheck.Visible = true;
                visibilityThreeAltBox.Visible = false;
                visibilityThreeAltCheck.Visible = false;
                visibilityThreeFixedBox.Visible = false;
                visibilityThreeFixedCheck.Visible = false;
            }
        }
        private void UpdateVisibilityGroupFour(object sender, EventArgs e)
        {
            // Same three-way visibility rule as group one, for group four's controls.
            if (visibilityFourCombo.SelectedIndex == 0)
            {
                visibilityFourBox.Visible = false;
                visibilityFourCheck.Visible = false;
                visibilityFourAltBox.Visible = false;
                visibilityFourAltCheck.Visible = false;
                visibilityFourFixedBox.Visible = true;
                visibilityFourFixedCheck.Visible = true;
            }
            else if (visibilityFourCombo.SelectedIndex >= 1 && visibilityFourCombo.SelectedIndex <= 5)
            {
                visibilityFourBox.Visible = false;
                visibilityFourCheck.Visible = false;
                visibilityFourAltBox.Visible = true;
                visibilityFourAltCheck.Visible = true;
                visibilityFourFixedBox.Visible = false;
                visibilityFourFixedCheck.Visible = false;
            }
            else
            {
                visibilityFourBox.Visible = true;
                visibilityFourCheck.Visible = true;
                visibilityFourAltBox.Visible = false;
                visibilityFourAltCheck.Visible = false;
                visibilityFourFixedBox.Visible = false;
                visibilityFourFixedCheck.Visible = false;
            }
        }
        private void UpdateExtraTypeAndValueEnabled(object sender, EventArgs e)
        {
            bool enabled;
            // Same value rule as UpdateExtraValueEnabled. This handler also switches the type
            // combo and its caption, which stay usable only while the mode is 0.
            if (extraModeCombo.SelectedIndex != 0)
            {
                enabled = false;
            }
            else
            {
                enabled = extraTypeCombo.SelectedIndex == 1 || extraTypeCombo.SelectedIndex == 2;
            }
            extraTypeCombo.Enabled = extraModeCombo.SelectedIndex == 0;
            extraTypeCaption.Enabled = extraModeCombo.SelectedIndex == 0;
            extraValueBox.Enabled = enabled;
            extraValueCheck.Enabled = enabled;
        }
        /// <summary>
        /// Выбрать файл в папке модели и сохранить путь к нему по частям.
        /// </summary>
        private void BrowseModelFile(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The filter comes from a resource string, and the dialog title is the form's own
            // caption.
            dialog.Filter = StringResources.cvr(24385);
            dialog.FilterIndex = 1;
            dialog.Title = Text;
            // The dialog opens in the current model's folder, read from a new Model object.
            dialog.InitialDirectory = new Model().GetInfo().ModelPath;
            dialog.FileName = string.Empty;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                fileNameLabel.Text = Path.GetFileName(dialog.FileName);
                // The full path is cut into pieces with a chunk size of 75. The first loop stops
                // at 15, so any pieces past the fifteenth are not stored.
                List<string> parts = new List<string>(StringChunking.Chunk(dialog.FileName, 75));
                List<TextBox> boxes = new List<TextBox>();
                boxes.Add(filePathPart1);
                boxes.Add(filePathPart2);
                boxes.Add(filePathPart3);
                boxes.Add(filePathPart4);
                boxes.Add(filePathPart5);
                boxes.Add(filePathPart6);
                boxes.Add(filePathPart7);
                boxes.Add(filePathPart8);
                boxes.Add(filePathPart9);
                boxes.Add(filePathPart10);
                boxes.Add(filePathPart11);
                boxes.Add(filePathPart12);
                boxes.Add(filePathPart13);
                boxes.Add(filePathPart14);
                boxes.Add(filePathPart15);
                for (int i = 0; i < parts.Count && i < 15; i++)
                {
                    // Both the attribute and the visible Text are set so they stay in step;
                    // UpdateFileNameLabel rebuilds the path from the attributes.
                    SetAttributeValue(boxes[i], parts[i]);
                    boxes[i].Text = parts[i];
                }
                // Boxes after the last piece are cleared so leftovers from an earlier, longer path
                // are not appended when the parts are joined. If there are 15 or more pieces this
                // loop does nothing.
                for (int i = parts.Count; i < boxes.Count; i++)
                {
                    SetAttributeValue(boxes[i], string.Empty);
                    boxes[i].Text = string.Empty;
                }
            }
            // The dialog is disposed whether the user confirmed or cancelled.
            dialog.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container; it is disposed only on an explicit dispose,
            // and only when it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
