/*
 * Backs a Tekla Structures plugin dialog built on PluginFormBase. The constructor creates the
 * controls, attaches position and help helpers, translates the controls and shows a version
 * string. A layout handler widens all thirty image-list combo boxes once, by a step scaled to the
 * screen resolution. That step is guarded by the one-shot widthAdjustPending flag, which the
 * constructor arms before the controls exist. Other handlers rebuild the bare file name in
 * fileNameBox from fifteen path-fragment text boxes, enable or disable the contents of groupBox13
 * from one combo's selection, and move focus on Tab.
 */
namespace ElmeVo
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using cs_net_lib;
    using System.Drawing;
    using System.IO;

    public partial class CSRebarsInWallSimplifiedNetM057Form : PluginFormBase
    {
        /// <summary>
        /// Named scale factor of 1. adjustControlWidths takes its scale from the ratio of the
        /// screen resolution to BaseDpi, not from this value.
        /// </summary>
        private const double ScaleFactorOne = 1;
        /// <summary>
        /// Reference resolution in dots per inch at which the width step equals MinimumWidthStep
        /// exactly. A screen at 144 dpi gives a ratio of 1.5 against it, and one at 192 dpi gives
        /// 2.
        /// </summary>
        private const double BaseDpi = 96;
        /// <summary>
        /// Besides being the step at 96 dpi, this value is the floor for the computed step, so each
        /// combo grows by at least 5 pixels even on a screen that reports less than 96 dpi.
        /// </summary>
        private const int MinimumWidthStep = 5; //минимальная ширина контрола
        /// <summary>
        /// A second scale factor of 1, differing from ScaleFactorOne only in name. Neither one
        /// enters the width calculation in adjustControlWidths.
        /// </summary>
        private const double ScaleFactorDefault = 1;
        /// <summary>
        /// One-shot switch. True means the next adjustControlWidths call performs the widening, and
        /// that call sets it back to false so later calls return at once. Only the constructor sets
        /// it to true.
        /// </summary>
        private bool widthAdjustPending; // #ru: Рассчатывается ли разметка на лету
        /// <summary>
        /// Kept for the form's lifetime after the constructor has used it to translate the
        /// controls.
        /// </summary>
        private CSLocalization localization;
        /// <summary>
        /// Component container of the kind the Windows Forms designer declares; the constructor and
        /// handlers here do not use it directly.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Order matters here. The width flag is armed first, then the controls are created.
        /// Helpers and translation run only once those controls exist, and the version label is
        /// written after translation, so anything Localize puts into it is replaced by the version
        /// string.
        /// </summary>
        public CSRebarsInWallSimplifiedNetM057Form()
        {
            // #ru: При создании окна рассчет разметки откл.
            this.widthAdjustPending = true;

            // Creates the controls that the helpers, Localize and versionLabel below depend on.
            // Moving any of those calls above this line would hand them control fields that are
            // not yet assigned.
            this.InitializeComponent();

            // The UIPosition instance is not stored. Any effect it has comes from its constructor,
            // which receives this form and the flag true.
            new UIPosition(this, true);
            // Also unstored, UIHelp receives the form, helpProvider, saveLoadControl and a
            // resource string fetched by number through StringResources.cvr. Both control fields
            // must already exist, which is why this call follows InitializeComponent.
            new UIHelp(this, this.helpProvider, this.saveLoadControl, StringResources.cvr(25081));

            // The localization object is built from another numbered resource string and kept in
            // the field before it translates the form.
            this.localization = new CSLocalization(StringResources.cvr(24482));

            // #ru: Создаем перевод для всех контролов
            this.localization.Localize(this);

            // Runs after Localize, so the label ends up showing the value from
            // Constants.GetProtectedVersion no matter what translation did to it.
            this.versionLabel.Text = Constants.GetProtectedVersion();
        }

        /// <summary>
        /// Layout event handler that forwards to adjustControlWidths. Because of the one-shot flag,
        /// only the first call after construction changes any width, and each later one costs a
        /// single flag test.
        /// </summary>
        private void handleLayoutChanged(object sender, System.EventArgs e)
        {
            this.adjustControlWidths();
        }

        /// <summary>
        /// Event handler that rebuilds the displayed file name from the attribute values of the
        /// fifteen fragment text boxes. It overwrites fileNameBox on every call, so it always
        /// reflects the current fragments.
        /// </summary>
        private void updateSelectedFileName(object sender, System.EventArgs e)
        {
            // Fragments are joined from filePathPart15 down to filePathPart01, so the
            // highest-numbered box holds the start of the path. A null from GetAttributeValue adds
            // nothing, since C# string concatenation treats null as empty. Path.GetFileName then
            // keeps only the text after the last directory separator: if part15 holds C:\Data\ and
            // part14 holds plan.dxf with the rest unset, the box shows plan.dxf. A joined path
            // that ends with a separator yields an empty name.
            this.fileNameBox.Text = System.IO.Path.GetFileName(
            GetAttributeValue<string>(this.filePathPart15) + GetAttributeValue<string>(this.filePathPart14) + GetAttributeValue<string>(this.filePathPart13) + GetAttributeValue<string>(this.filePathPart12) + GetAttributeValue<string>(this.filePathPart11) +
            GetAttributeValue<string>(this.filePathPart10) + GetAttributeValue<string>(this.filePathPart09) + GetAttributeValue<string>(this.filePathPart08) + GetAttributeValue<string>(this.filePathPart07) + GetAttributeValue<string>(this.filePathPart06) +
            GetAttributeValue<string>(this.filePathPart05) + GetAttributeValue<string>(this.filePathPart04) + GetAttributeValue<string>(this.filePathPart03) + GetAttributeValue<string>(this.filePathPart02) + GetAttributeValue<string>(this.filePathPart01));
        }

        // #ru: Пересчитывает ширину ячеек необходимых комбобоксов учитывая размер шрифта
        private void adjustControlWidths()
        {
            // Widths are increased relative to their current value, so a second run would widen
            // every combo again. The flag makes the widening happen once per armed constructor.
            if (!this.widthAdjustPending) return; // #ru: Перерассчитываем разметку, только если разрешено правилами.

            // Cleared before any width changes. If a width change raises another layout event that
            // reaches this method, that call finds the flag false and returns instead of adding
            // the step a second time.
            this.widthAdjustPending = false;

            // A freshly created GDI+ bitmap carries the screen resolution, and a 1x1 size keeps it
            // as small as possible, since only its resolution is read.
            Bitmap bit = new Bitmap(1, 1);

            // Scales the 5-pixel step by the screen's dpi ratio. At 96 dpi this gives 5, and at
            // 120 dpi 6.25 becomes 6. At 144 dpi 7.5 becomes 8, because Convert.ToInt32 rounds
            // halves to the even integer. At 192 dpi the step is 10.
            int delta_x = Convert.ToInt32(MinimumWidthStep * (bit.HorizontalResolution / BaseDpi));
            // Released right after its resolution has been read, because the bitmap has no other
            // use.
            bit.Dispose();

            // Clamps the step from below. For example, a 72 dpi screen gives 5 × 0.75 = 3.75,
            // which rounds to 4 and is raised back to 5 here.
            if (delta_x < MinimumWidthStep)
            {
                delta_x = MinimumWidthStep;
            }

            // Every ImageListComboBox field this class declares, thirty in all, gets the same step
            // in the list below, while the plain ComboBox fields keep their size. A new image-list
            // combo that should grow with the font must be added to this list.
            this.imageListComboBox13.Width += delta_x;
            this.imageListComboBox12.Width += delta_x;
            this.imageListComboBox11.Width += delta_x;
            this.imageListComboBox10.Width += delta_x;
            this.groupOneImageCombo.Width += delta_x;
            this.imageComboThree.Width += delta_x;
            this.imageListComboBox2.Width += delta_x;
            this.imageListComboBox3.Width += delta_x;
            this.imageListComboBox6.Width += delta_x;
            this.imageListComboBox4.Width += delta_x;
            this.imageListComboBox7.Width += delta_x;
            this.imageListComboBox5.Width += delta_x;
            this.imageListComboBox8.Width += delta_x;
            this.imageComboTwo.Width += delta_x;
            this.imageListComboBox28.Width += delta_x;
            this.imageListComboBox25.Width += delta_x;
            this.imageListComboBox27.Width += delta_x;
            this.imageListComboBox24.Width += delta_x;
            this.imageListComboBox26.Width += delta_x;
            this.imageListComboBox23.Width += delta_x;
            this.imageListComboBox9.Width += delta_x;
            this.imageListComboBox1.Width += delta_x;
            this.imageListComboBox17.Width += delta_x;
            this.imageListComboBox16.Width += delta_x;
            this.imageListComboBox15.Width += delta_x;
            this.imageListComboBox14.Width += delta_x;
            this.imageListComboBox22.Width += delta_x;
            this.imageListComboBox20.Width += delta_x;
            this.imageListComboBox21.Width += delta_x;
            this.imageListComboBox19.Width += delta_x;

            // Repaints the form at once so the widened combos show without waiting for the next
            // paint cycle.
            this.Refresh();
        }

        /// <summary>
        /// Event handler that switches the controls of groupBox13 according to the selection in
        /// imageListComboBox2, and it recomputes the state on every call.
        /// </summary>
        private void handleOptionChanged(object sender, System.EventArgs e)
        {
            // The flag is true only when the first entry, index 0, is selected. Any other index,
            // including -1 for no selection, gives false. The driving combo itself and checkBox35
            // are passed as the exception array alongside the group's control collection.
            this.SetEnabledExcept(this.groupBox13.Controls, this.imageListComboBox2.SelectedIndex == 0, new System.Windows.Forms.Control[] { this.imageListComboBox2, this.checkBox35 });
        }

        /// <summary>
        /// #ru: Для перехода по нажатию tab по формам.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="T:System.Windows.Forms.KeyPressEventArgs"></see> that contains the event data.</param>
        private void handleKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\t':
                    // Moves forward to the next control that has TabStop set, looks inside nested
                    // containers, and wraps from the last control back to the first. The search
                    // starts at whichever control is active when the key arrives.
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    break;
                // Characters other than Tab are ignored here. e.Handled is never set, so every
                // key, Tab included, still goes on to normal processing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Reports whether the list holds a control with the same Name as the given one. Matching
        /// is by name rather than by reference, so two distinct controls sharing a Name count as a
        /// match.
        /// </summary>
        private bool containsControlName(System.Windows.Forms.Control control, List<System.Windows.Forms.Control> controls)
        {
            bool found = false;
            // Scans in list order and stops at the first hit. An empty list returns false, and a
            // null list throws when the foreach starts.
            foreach (System.Windows.Forms.Control item in controls)
            {
                // Uses ordinal, case-sensitive string equality, so names that differ only in
                // letter case do not match.
                if (item.Name == control.Name)
                {
                    found = true;
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Set to true by its field initializer before the constructor body runs.
        /// </summary>
        private bool needsTabReset = true;

        private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
        /// <summary>
        /// Passed to UIHelp in the constructor, so InitializeComponent must create it before that
        /// call.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoadControl;
        private System.Windows.Forms.TableLayoutPanel buttonLayoutPanel;
        private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyCancelControl;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Also handed to UIHelp in the constructor, together with saveLoadControl.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.CheckBox checkBox19;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.CheckBox checkBox22;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.CheckBox checkBox25;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.CheckBox checkBox26;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.CheckBox checkBox27;
        private System.Windows.Forms.TextBox textBox28;
        private System.Windows.Forms.CheckBox checkBox28;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.CheckBox checkBox29;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.CheckBox checkBox30;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.CheckBox checkBox31;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.CheckBox checkBox32;
        private System.Windows.Forms.ImageList imageList4;
        private System.Windows.Forms.ImageList imageList5;
        private System.Windows.Forms.ImageList imageList6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox33;
        private System.Windows.Forms.CheckBox checkBox33;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.CheckBox checkBox34;
        private System.Windows.Forms.ImageList imageList7;
        private System.Windows.Forms.ImageList imageList8;
        /// <summary>
        /// Its Controls collection is what handleOptionChanged hands to SetEnabledExcept whenever
        /// the selection in imageListComboBox2 changes.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox13;
        /// <summary>
        /// Listed with imageListComboBox2 in the array that handleOptionChanged passes as
        /// exceptions for groupBox13.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox35;
        private System.Windows.Forms.CheckBox checkBox36;
        private System.Windows.Forms.CheckBox checkBox37;
        private System.Windows.Forms.CheckBox checkBox38;
        private System.Windows.Forms.CheckBox checkBox39;
        private System.Windows.Forms.CheckBox checkBox40;
        private System.Windows.Forms.CheckBox checkBox41;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ImageList imageList9;
        private System.Windows.Forms.ImageList imageList10;
        private System.Windows.Forms.ImageList imageList11;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.CheckBox checkBox42;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.CheckBox checkBox43;
        private System.Windows.Forms.CheckBox checkBox44;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// A plain Windows Forms ComboBox. Unlike the ImageListComboBox fields, it is not widened
        /// by adjustControlWidths.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.TextBox textBox38;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.CheckBox checkBox45;
        private System.Windows.Forms.CheckBox checkBox46;
        private System.Windows.Forms.CheckBox checkBox47;
        private System.Windows.Forms.CheckBox checkBox48;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.TextBox textBox43;
        private System.Windows.Forms.TextBox textBox44;
        private System.Windows.Forms.CheckBox checkBox49;
        private System.Windows.Forms.CheckBox checkBox50;
        private System.Windows.Forms.CheckBox checkBox51;
        private System.Windows.Forms.CheckBox checkBox52;
        private System.Windows.Forms.TextBox textBox45;
        private System.Windows.Forms.TextBox textBox46;
        private System.Windows.Forms.TextBox textBox47;
        private System.Windows.Forms.TextBox textBox48;
        private System.Windows.Forms.CheckBox checkBox53;
        private System.Windows.Forms.CheckBox checkBox54;
        private System.Windows.Forms.CheckBox checkBox55;
        private System.Windows.Forms.CheckBox checkBox56;
        private System.Windows.Forms.TextBox textBox49;
        private System.Windows.Forms.TextBox textBox50;
        private System.Windows.Forms.TextBox textBox51;
        private System.Windows.Forms.TextBox textBox52;
        private System.Windows.Forms.CheckBox checkBox57;
        private System.Windows.Forms.CheckBox checkBox58;
        private System.Windows.Forms.CheckBox checkBox59;
        private System.Windows.Forms.CheckBox checkBox60;
        private System.Windows.Forms.TextBox textBox53;
        private System.Windows.Forms.TextBox textBox54;
        private System.Windows.Forms.TextBox textBox55;
        private System.Windows.Forms.TextBox textBox56;
        private System.Windows.Forms.CheckBox checkBox61;
        private System.Windows.Forms.CheckBox checkBox62;
        private System.Windows.Forms.CheckBox checkBox63;
        private System.Windows.Forms.CheckBox checkBox64;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.TextBox textBox57;
        private System.Windows.Forms.TextBox textBox58;
        private System.Windows.Forms.TextBox textBox59;
        private System.Windows.Forms.TextBox textBox60;
        private System.Windows.Forms.CheckBox checkBox65;
        private System.Windows.Forms.CheckBox checkBox66;
        private System.Windows.Forms.CheckBox checkBox67;
        private System.Windows.Forms.CheckBox checkBox68;
        private System.Windows.Forms.TextBox textBox61;
        private System.Windows.Forms.TextBox textBox62;
        private System.Windows.Forms.TextBox textBox63;
        private System.Windows.Forms.TextBox textBox64;
        private System.Windows.Forms.CheckBox checkBox69;
        private System.Windows.Forms.CheckBox checkBox70;
        private System.Windows.Forms.CheckBox checkBox71;
        private System.Windows.Forms.CheckBox checkBox72;
        private System.Windows.Forms.TextBox textBox65;
        private System.Windows.Forms.TextBox textBox66;
        private System.Windows.Forms.TextBox textBox67;
        private System.Windows.Forms.TextBox textBox68;
        private System.Windows.Forms.CheckBox checkBox73;
        private System.Windows.Forms.CheckBox checkBox74;
        private System.Windows.Forms.CheckBox checkBox75;
        private System.Windows.Forms.CheckBox checkBox76;
        private System.Windows.Forms.TextBox textBox69;
        private System.Windows.Forms.TextBox textBox70;
        private System.Windows.Forms.TextBox textBox71;
        private System.Windows.Forms.TextBox textBox72;
        private System.Windows.Forms.CheckBox checkBox77;
        private System.Windows.Forms.CheckBox checkBox78;
        private System.Windows.Forms.CheckBox checkBox79;
        private System.Windows.Forms.CheckBox checkBox80;
        private System.Windows.Forms.TextBox textBox73;
        private System.Windows.Forms.TextBox textBox74;
        private System.Windows.Forms.TextBox textBox75;
        private System.Windows.Forms.TextBox textBox76;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox checkBox81;
        private System.Windows.Forms.CheckBox checkBox82;
        private System.Windows.Forms.CheckBox checkBox83;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox checkBox84;
        private System.Windows.Forms.TextBox textBox77;
        private System.Windows.Forms.CheckBox checkBox85;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox textBox78;
        private System.Windows.Forms.CheckBox checkBox86;
        private System.Windows.Forms.TextBox textBox79;
        private System.Windows.Forms.CheckBox checkBox87;
        private System.Windows.Forms.ImageList imageList12;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TextBox textBox80;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox checkBox88;
        private System.Windows.Forms.ImageList imageList13;
        private System.Windows.Forms.CheckBox checkBox89;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.CheckBox checkBox90;
        private System.Windows.Forms.ComboBox comboBox3;
        /// <summary>
        /// Filled at the end of the constructor with the string from Constants.GetProtectedVersion.
        /// </summary>
        private System.Windows.Forms.Label versionLabel;
        /// <summary>
        /// One of the thirty image-list combos that adjustControlWidths widens by the dpi-scaled
        /// step.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox1;
        /// <summary>
        /// Drives handleOptionChanged. Index 0 passes true for groupBox13, and any other index
        /// passes false. This combo is also one of the two controls listed as exceptions.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox2;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox3;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox4;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox5;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox6;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox7;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox8;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.Label label26;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox9;
        private System.Windows.Forms.CheckBox checkBox91;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox checkBox92;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox checkBox93;
        private System.Windows.Forms.CheckBox checkBox94;
        private System.Windows.Forms.TextBox textBox81;
        private System.Windows.Forms.CheckBox checkBox95;
        private System.Windows.Forms.TextBox textBox82;
        private System.Windows.Forms.CheckBox checkBox96;
        private System.Windows.Forms.TextBox textBox83;
        private System.Windows.Forms.CheckBox checkBox97;
        private System.Windows.Forms.TextBox textBox84;
        private System.Windows.Forms.CheckBox checkBox98;
        private System.Windows.Forms.TextBox textBox85;
        private System.Windows.Forms.CheckBox checkBox99;
        private System.Windows.Forms.TextBox textBox86;
        private System.Windows.Forms.CheckBox checkBox100;
        private System.Windows.Forms.TextBox textBox87;
        private System.Windows.Forms.CheckBox checkBox101;
        private System.Windows.Forms.TextBox textBox88;
        private System.Windows.Forms.CheckBox checkBox102;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.GroupBox groupBox17;
        /// <summary>
        /// This block of four combos, numbers 10 to 13, is the first that adjustControlWidths
        /// widens.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox10;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox11;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox12;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox13;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.CheckBox checkBox103;
        private System.Windows.Forms.CheckBox checkBox104;
        private System.Windows.Forms.TextBox textBox89;
        private System.Windows.Forms.CheckBox checkBox105;
        private System.Windows.Forms.TextBox textBox90;
        private System.Windows.Forms.CheckBox checkBox106;
        private System.Windows.Forms.TextBox textBox91;
        private System.Windows.Forms.CheckBox checkBox107;
        private System.Windows.Forms.TextBox textBox92;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBox93;
        private System.Windows.Forms.CheckBox checkBox108;
        private System.Windows.Forms.TextBox textBox94;
        private System.Windows.Forms.CheckBox checkBox109;
        private System.Windows.Forms.CheckBox checkBox110;
        private System.Windows.Forms.TextBox textBox95;
        private System.Windows.Forms.TextBox textBox96;
        private System.Windows.Forms.TextBox textBox97;
        private System.Windows.Forms.CheckBox checkBox111;
        private System.Windows.Forms.CheckBox checkBox112;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBox98;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckBox checkBox113;
        private System.Windows.Forms.GroupBox groupBox18;
        /// <summary>
        /// Combos 14 to 17 are widened as well, in reverse numeric order within their block.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox14;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox15;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox16;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox17;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.CheckBox checkBox114;
        private System.Windows.Forms.CheckBox checkBox115;
        private System.Windows.Forms.CheckBox checkBox116;
        private System.Windows.Forms.CheckBox checkBox117;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox checkBox118;
        private System.Windows.Forms.TextBox textBox99;
        private System.Windows.Forms.CheckBox checkBox119;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox100;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.GroupBox groupBox19;
        /// <summary>
        /// Differs in naming from the numbered combos, but it is widened by the same step as they
        /// are.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox groupOneImageCombo;
        private System.Windows.Forms.TextBox textBox101;
        private System.Windows.Forms.CheckBox checkBox120;
        private System.Windows.Forms.TextBox textBox102;
        private System.Windows.Forms.CheckBox checkBox121;
        private System.Windows.Forms.TextBox textBox103;
        private System.Windows.Forms.CheckBox checkBox122;
        private System.Windows.Forms.TextBox textBox104;
        private System.Windows.Forms.CheckBox checkBox123;
        private System.Windows.Forms.TextBox textBox105;
        private System.Windows.Forms.CheckBox checkBox124;
        private System.Windows.Forms.TextBox textBox106;
        private System.Windows.Forms.CheckBox checkBox125;
        private System.Windows.Forms.TextBox textBox107;
        private System.Windows.Forms.CheckBox checkBox126;
        private System.Windows.Forms.TextBox textBox108;
        private System.Windows.Forms.CheckBox checkBox127;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.CheckBox checkBox128;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBox109;
        private System.Windows.Forms.CheckBox checkBox129;
        private System.Windows.Forms.TextBox textBox110;
        private System.Windows.Forms.CheckBox checkBox130;
        private System.Windows.Forms.TextBox textBox111;
        private System.Windows.Forms.CheckBox checkBox131;
        private System.Windows.Forms.CheckBox checkBox132;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.GroupBox groupBox20;
        /// <summary>
        /// Combos 19 to 22 close the widening list in adjustControlWidths. No imageListComboBox18
        /// field is declared in this class.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox19;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox20;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox21;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox22;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.TextBox textBox112;
        private System.Windows.Forms.CheckBox checkBox133;
        private System.Windows.Forms.CheckBox checkBox134;
        private System.Windows.Forms.CheckBox checkBox135;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.CheckBox checkBox136;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.CheckBox checkBox137;
        private System.Windows.Forms.TextBox textBox113;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.CheckBox checkBox138;
        private System.Windows.Forms.GroupBox groupBox21;
        /// <summary>
        /// Combos 23 to 28 are all widened, together with imageComboTwo declared right after them.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox23;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox24;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox25;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox26;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox27;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox28;
        /// <summary>
        /// Widened alongside the numbered combos even though it carries a word instead of a number.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboTwo;
        private System.Windows.Forms.TextBox textBox114;
        private System.Windows.Forms.CheckBox checkBox139;
        private System.Windows.Forms.CheckBox checkBox140;
        private System.Windows.Forms.CheckBox checkBox141;
        private System.Windows.Forms.CheckBox checkBox142;
        private System.Windows.Forms.CheckBox checkBox143;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.CheckBox checkBox144;
        private System.Windows.Forms.CheckBox checkBox145;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.CheckBox checkBox146;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBox115;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.CheckBox checkBox147;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.CheckBox checkBox148;
        private System.Windows.Forms.TextBox textBox116;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.TextBox textBox117;
        private System.Windows.Forms.CheckBox checkBox149;
        private System.Windows.Forms.TextBox textBox118;
        private System.Windows.Forms.CheckBox checkBox150;
        private System.Windows.Forms.TextBox textBox119;
        private System.Windows.Forms.CheckBox checkBox151;
        private System.Windows.Forms.TextBox textBox120;
        private System.Windows.Forms.CheckBox checkBox152;
        private System.Windows.Forms.TextBox textBox121;
        private System.Windows.Forms.CheckBox checkBox153;
        private System.Windows.Forms.TextBox textBox122;
        private System.Windows.Forms.CheckBox checkBox154;
        private System.Windows.Forms.TextBox textBox123;
        private System.Windows.Forms.CheckBox checkBox155;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox textBox124;
        private System.Windows.Forms.CheckBox checkBox156;
        private System.Windows.Forms.CheckBox checkBox157;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox textBox125;
        private System.Windows.Forms.CheckBox checkBox158;
        private System.Windows.Forms.TextBox textBox126;
        private System.Windows.Forms.CheckBox checkBox159;
        private System.Windows.Forms.TextBox textBox127;
        private System.Windows.Forms.CheckBox checkBox160;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        /// <summary>
        /// Also in the widening list, placed right after groupOneImageCombo there.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboThree;
        private System.Windows.Forms.CheckBox checkBox161;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.CheckBox checkBox162;
        private System.Windows.Forms.TextBox textBox128;
        private System.Windows.Forms.CheckBox checkBox163;
        private System.Windows.Forms.ComboBox comboBox9;
        private CreatePluginOnSelected pluginCreator;
        private System.Windows.Forms.CheckBox checkBox164;
        /// <summary>
        /// Last fragment in the concatenation done by updateSelectedFileName, so its text ends the
        /// joined path.
        /// </summary>
        private System.Windows.Forms.TextBox filePathPart01;
        private System.Windows.Forms.TextBox filePathPart02;
        private System.Windows.Forms.TextBox filePathPart03;
        private System.Windows.Forms.TextBox filePathPart04;
        private System.Windows.Forms.TextBox filePathPart05;
        private System.Windows.Forms.TextBox filePathPart06;
        private System.Windows.Forms.TextBox filePathPart07;
        private System.Windows.Forms.TextBox filePathPart08;
        private System.Windows.Forms.TextBox filePathPart09;
        private System.Windows.Forms.TextBox filePathPart10;
        private System.Windows.Forms.TextBox filePathPart11;
        private System.Windows.Forms.TextBox filePathPart12;
        private System.Windows.Forms.TextBox filePathPart13;
        private System.Windows.Forms.TextBox filePathPart14;
        /// <summary>
        /// First fragment in the concatenation, so its text starts the joined path before any
        /// lower-numbered box is appended.
        /// </summary>
        private System.Windows.Forms.TextBox filePathPart15;
        private System.Windows.Forms.Button browseButton;
        /// <summary>
        /// Written by updateSelectedFileName with only the file-name part of the joined fragments,
        /// replacing whatever it held before.
        /// </summary>
        private System.Windows.Forms.TextBox fileNameBox;
        private System.Windows.Forms.CheckBox checkBox165;
    }
}
