/*
 * Event handlers for a Tekla Structures plugin dialog. The Apply, Get, Modify, selection-toggle
 * and close buttons hand off to the PluginFormBase methods. Combo box selections decide which
 * controls are enabled or visible. Range text boxes are rewritten into a grouped list of whole
 * numbers. A chosen file's full path is split across fifteen hidden text boxes and stored as
 * attributes. The only shared state is the needsTabReset flag, which ResetTabs reads and clears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

namespace ElmeVo
{
    public partial class CSRebarsInWallSimplifiedNetM057Form : PluginFormBase
    {
        /// <summary>
        /// Rewrites a list of numbers as whole numbers with equal neighbours grouped. For typed
        /// values 100, 100, 200, the first 100 becomes the current value. The second raises group
        /// to 2. The 200 emits "2", cvr(24397), "100", cvr(24387), and after the loop "200" and
        /// cvr(24387) are added. Only adjacent equal values merge, so 100, 200, 100 stays three
        /// entries. Every entry ends with the cvr(24387) separator.
        /// </summary>
        void FormatRangeText( object sender, EventArgs e )
        {
            // Any exception, such as Convert.ToInt32 overflowing on a huge value, leaves the text
            // as the user typed it.
            try
            {
                var tbx = ( TextBox )sender;
                if ( tbx.Text != string.Empty )
                {
                    List<double> newList = new List<double>();
                    cs_net_lib.Input.ParseFloatList( tbx.Text, ref newList );

                    List<int> roundedValues = new List<int>();
                    foreach ( var item in newList )
                        roundedValues.Add( Convert.ToInt32( Math.Round( item, 0 ) ) );

                    string newText = string.Empty;
                    // int.MinValue marks that no value has been read yet, so the first item only
                    // starts a group and emits nothing.
                    int currentNum = int.MinValue;
                    int group = 1;
                    foreach ( var item in roundedValues )
                    {
                        if ( item == currentNum )
                            group++;
                        else if ( currentNum != int.MinValue )
                        {
                            if ( group > 1 )
                                newText += group + StringResources.cvr( 24397 ) + currentNum + StringResources.cvr( 24387 );
                            else
                                newText += currentNum + StringResources.cvr( 24387 );
                            currentNum = item;
                            group = 1;
                        }
                        else
                        {
                            currentNum = item;
                            group = 1;
                        }
                    }

                    // The last group is still pending when the loop ends and is written here.
                    if ( currentNum != int.MinValue )
                    {
                        if ( group > 1 )
                            newText += group + StringResources.cvr( 24397 ) + currentNum + StringResources.cvr( 24387 );
                        else
                            newText += currentNum + StringResources.cvr( 24387 );
                    }

                    tbx.Text = newText;
                }
            }
            catch { }
        }

        /// <summary>
        /// Digits, the space and '*' pass, and so does backspace, because it is a control character
        /// and not whitespace. Tab, Enter, '.', '-' and '+' fall into the blocked categories.
        /// </summary>
        void FilterNumericKey( object sender, KeyPressEventArgs e )
        {
            if ( char.IsLetter( e.KeyChar )
                || char.IsSymbol( e.KeyChar )
                || ( char.IsWhiteSpace( e.KeyChar ) && e.KeyChar != ' ' )
                || ( char.IsPunctuation( e.KeyChar ) && e.KeyChar != '*' ) )
                e.Handled = true;
        }

        private void OnApplyClick( object sender, EventArgs e )
        {
            this.Apply();
        }

        private void OnCloseClick( object sender, EventArgs e )
        {
            this.Close();
        }

        private void OnGetClick( object sender, EventArgs e )
        {
            this.Get();
        }

        private void OnModifyClick( object sender, EventArgs e )
        {
            this.Modify();
        }

        /// <summary>
        /// Apply runs before Close so the values are written while the form still exists.
        /// </summary>
        private void OnApplyAndCloseClick( object sender, EventArgs e )
        {
            this.Apply();
            this.Close();
        }

        private void OnToggleSelectionClick( object sender, EventArgs e )
        {
            this.ToggleSelection();
        }

        private void ResetTabs( object sender, EventArgs e )
        {
            // Runs only while needsTabReset is true and then clears it, so the tab cycling below
            // happens once.
            if ( !needsTabReset )
                return;

            // rearrange tabs
            mainTabControl.SelectedIndex = 3;
            // Going down from index 3 to 0 shows each of the four tabs in turn and leaves the
            // first one selected. A tab control with fewer than four pages would throw on the
            // first assignment.
            mainTabControl.SelectedIndex = 2;
            mainTabControl.SelectedIndex = 1;
            mainTabControl.SelectedIndex = 0;

            needsTabReset = false;
        }

        /// <summary>
        /// Only the direct children of the collection are changed, not controls nested in inner
        /// containers. The type checks are exact, so a Label subclass is still switched.
        /// </summary>
        private void SetEnabledExcept( Control.ControlCollection controls, bool enabled, params Control[] exceptions )
        {
            List<Control> excluded = new List<Control>();
            excluded.AddRange( exceptions );
            foreach ( Control control in controls )
            {
                if ( !containsControlName( control, excluded ) && control.GetType() != typeof( Label ) && control.GetType() != typeof( PictureBox ) )
                    control.Enabled = enabled;
            }
        }

        private void UpdateGroupOneEnabled( object sender, EventArgs e )
        {
            // The driving combo and its check box are excluded, so the user can always change the
            // selection back. Group one is enabled for any index except 0.
            SetEnabledExcept( groupBox19.Controls, groupOneImageCombo.SelectedIndex != 0, groupOneImageCombo, checkBox132 );
        }
        private void UpdateGroupThreeEnabled( object sender, EventArgs e )
        {
            SetEnabledExcept( groupBox22.Controls, imageComboThree.SelectedIndex != 0, imageComboThree, checkBox161 );
        }
        private void UpdateGroupTwoEnabled( object sender, EventArgs e )
        {
            // Unlike groups one and three, group two is enabled only when its combo is at index 0.
            SetEnabledExcept( groupBox21.Controls, imageComboTwo.SelectedIndex == 0, imageComboTwo, checkBox144 );
        }

        private void UpdateFileRowEnabled( object sender, EventArgs e )
        {
            bool enabled = imageListComboBox1.SelectedIndex == 0;
            // This ternary chain reduces to one rule: the row is enabled only when
            // imageListComboBox1 is at index 0 and comboBox3 is at index 1 or 2.
            bool fileRowEnabled = !enabled
                ? false : ( comboBox3.SelectedIndex == 1 ) ? true : ( comboBox3.SelectedIndex == 2 );

            browseButton.Enabled = fileRowEnabled;
            checkBox165.Enabled = fileRowEnabled;
        }

        private void UpdateSetOneVisibility( object sender, EventArgs e )
        {
            // Exactly one text box and check box pair is shown. Index 0 shows 107/126 and indices
            // 1–5 show 108/127. Index 6 and above, or -1 with nothing selected, falls to the else
            // branch and shows 110/130.
            if ( comboBox7.SelectedIndex == 0 )
            {
                textBox110.Visible = false;
                checkBox130.Visible = false;
                textBox108.Visible = false;
                checkBox127.Visible = false;
                textBox107.Visible = true;
                checkBox126.Visible = true;
            }
            else if ( comboBox7.SelectedIndex > 0 && comboBox7.SelectedIndex < 6 )
            {
                textBox110.Visible = false;
                checkBox130.Visible = false;
                textBox108.Visible = true;
                checkBox127.Visible = true;
                textBox107.Visible = false;
                checkBox126.Visible = false;
            }
            else
            {
                textBox110.Visible = true;
                checkBox130.Visible = true;
                textBox108.Visible = false;
                checkBox127.Visible = false;
                textBox107.Visible = false;
                checkBox126.Visible = false;
            }
        }

        private void UpdateSetThreeVisibility( object sender, EventArgs e )
        {
            // Same three-way split as UpdateSetOneVisibility, applied to the set-three controls
            // chosen by comboBox8.
            if ( comboBox8.SelectedIndex == 0 )
            {
                textBox126.Visible = false;
                checkBox159.Visible = false;
                textBox124.Visible = false;
                checkBox157.Visible = false;
                textBox123.Visible = true;
                checkBox155.Visible = true;
            }
            else if ( comboBox8.SelectedIndex > 0 && comboBox8.SelectedIndex < 6 )
            {
                textBox126.Visible = false;
                checkBox159.Visible = false;
                textBox124.Visible = true;
                checkBox157.Visible = true;
                textBox123.Visible = false;
                checkBox155.Visible = false;
            }
            else
            {
                textBox126.Visible = true;
                checkBox159.Visible = true;
                textBox124.Visible = false;
                checkBox157.Visible = false;
                textBox123.Visible = false;
                checkBox155.Visible = false;
            }
        }

        /// <summary>
        /// Applies the same file-row rule as UpdateFileRowEnabled and also enables comboBox3 and
        /// checkBox90 whenever imageListComboBox1 is at index 0.
        /// </summary>
        private void UpdateAllEnabled( object sender, EventArgs e )
        {
            bool enabled = imageListComboBox1.SelectedIndex == 0;
            bool fileRowEnabled = !enabled
                ? false : ( comboBox3.SelectedIndex == 1 ) ? true : ( comboBox3.SelectedIndex == 2 );

            comboBox3.Enabled = imageListComboBox1.SelectedIndex == 0;
            checkBox90.Enabled = imageListComboBox1.SelectedIndex == 0;
            browseButton.Enabled = fileRowEnabled;
            checkBox165.Enabled = fileRowEnabled;
        }

        private void BrowseFile( object sender, EventArgs e )
        {
            OpenFileDialog reportSelector = new OpenFileDialog();

            reportSelector.Filter = StringResources.cvr(24385);
            reportSelector.FilterIndex = 1;
            reportSelector.Title = this.Text;
            
            // The dialog opens in the folder of the currently open model.
            reportSelector.InitialDirectory = new Model().GetInfo().ModelPath;
            reportSelector.FileName = string.Empty;

            if ( reportSelector.ShowDialog() == DialogResult.OK )
            {
                // Only the bare file name is shown here; the full path is kept in the part boxes
                // below.
                fileNameBox.Text = Path.GetFileName(reportSelector.FileName);

                // The full path is split by StringChunking.Chunk with a size of 75 so it fits the
                // fifteen part boxes.
                List<string> parts = new List<string>(StringChunking.Chunk(reportSelector.FileName, 75));

                List<TextBox> boxList = new List<TextBox>();

                // The list is filled in reverse, so the first chunk goes to filePathPart15 and the
                // fifteenth to filePathPart01.
                boxList.Add(filePathPart15);
                boxList.Add(filePathPart14);
                boxList.Add(filePathPart13);
                boxList.Add(filePathPart12);
                boxList.Add(filePathPart11);
                boxList.Add(filePathPart10);
                boxList.Add(filePathPart09);
                boxList.Add(filePathPart08);
                boxList.Add(filePathPart07);
                boxList.Add(filePathPart06);
                boxList.Add(filePathPart05);
                boxList.Add(filePathPart04);
                boxList.Add(filePathPart03);
                boxList.Add(filePathPart02);
                boxList.Add(filePathPart01);

                for (int i = 0; i < parts.Count; i++)
                {
                    // Chunks beyond the fifteenth are dropped, so a very long path is stored cut
                    // short.
                    if (i < 15)
                    {
                        // Both the stored attribute and the visible text are set, so the two
                        // agree.
                        SetAttributeValue(boxList[i], parts[i]);
                        boxList[i].Text = parts[i];
                    }
                }

                // Boxes after the last chunk are cleared, so no tail of a longer, earlier path
                // stays joined to the new one.
                for (int i = parts.Count; i < boxList.Count; i++)
                {
                    SetAttributeValue(boxList[i], string.Empty);
                    boxList[i].Text = string.Empty;
                }
            }
            // The dialog is disposed whether the user confirmed or cancelled.
            reportSelector.Dispose();
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

    }
}
