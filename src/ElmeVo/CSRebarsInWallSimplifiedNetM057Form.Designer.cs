namespace ElmeVo
{
    using System.Drawing;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog.UIControls;

    /// <summary>
    /// The dialog's designer part, in its plainest form: every declared control is made here, placed
    /// at a fixed position in a group box of a tab page and bound to its PluginData key with its on/off
    /// check box. The pictures and the images of the image lists are missing, so each is a blank
    /// placeholder made in code (one image per choice of the combo that uses the list). Labels show
    /// the key of the value next to them; rows without a declared label show it on their check box.
    /// The declared controls hold 167 values and the path; the plug-in reads 212 other keys. Those
    /// that no declared control is left for get plain rows made in code (AddExtraRow): the layers
    /// above and below with their end options and offsets (the fixed points of the simplified
    /// plug-in leave those layers empty), cover thicknesses A to D and three offsets. CB1Main has no
    /// control: the simplified plug-in does not read it.
    /// </summary>
    public partial class CSRebarsInWallSimplifiedNetM057Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainLayoutPanel = new TableLayoutPanel();
            this.saveLoadControl = new SaveLoad();
            this.buttonLayoutPanel = new TableLayoutPanel();
            this.okApplyCancelControl = new OkApplyModifyGetOnOffCancel();
            this.mainTabControl = new TabControl();
            this.tabPage1 = new TabPage();
            this.label1 = new Label();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.groupBox7 = new GroupBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.pictureBox6 = new PictureBox();
            this.pictureBox7 = new PictureBox();
            this.pictureBox8 = new PictureBox();
            this.groupBox8 = new GroupBox();
            this.groupBox9 = new GroupBox();
            this.pictureBox9 = new PictureBox();
            this.tabPage4 = new TabPage();
            this.pictureBox10 = new PictureBox();
            this.imageList1 = new ImageList(this.components);
            this.imageList2 = new ImageList(this.components);
            this.imageList3 = new ImageList(this.components);
            this.tabPage5 = new TabPage();
            this.groupBox10 = new GroupBox();
            this.pictureBox11 = new PictureBox();
            this.groupBox11 = new GroupBox();
            this.pictureBox12 = new PictureBox();
            this.groupBox12 = new GroupBox();
            this.pictureBox13 = new PictureBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.textBox1 = new TextBox();
            this.checkBox1 = new CheckBox();
            this.textBox2 = new TextBox();
            this.checkBox2 = new CheckBox();
            this.textBox3 = new TextBox();
            this.checkBox3 = new CheckBox();
            this.textBox4 = new TextBox();
            this.checkBox4 = new CheckBox();
            this.textBox5 = new TextBox();
            this.checkBox5 = new CheckBox();
            this.textBox6 = new TextBox();
            this.checkBox6 = new CheckBox();
            this.label11 = new Label();
            this.textBox7 = new TextBox();
            this.checkBox7 = new CheckBox();
            this.textBox8 = new TextBox();
            this.checkBox8 = new CheckBox();
            this.textBox9 = new TextBox();
            this.checkBox9 = new CheckBox();
            this.textBox10 = new TextBox();
            this.checkBox10 = new CheckBox();
            this.textBox11 = new TextBox();
            this.checkBox11 = new CheckBox();
            this.textBox12 = new TextBox();
            this.checkBox12 = new CheckBox();
            this.label12 = new Label();
            this.textBox13 = new TextBox();
            this.checkBox13 = new CheckBox();
            this.textBox14 = new TextBox();
            this.checkBox14 = new CheckBox();
            this.textBox15 = new TextBox();
            this.checkBox15 = new CheckBox();
            this.textBox16 = new TextBox();
            this.checkBox16 = new CheckBox();
            this.textBox17 = new TextBox();
            this.checkBox17 = new CheckBox();
            this.textBox18 = new TextBox();
            this.checkBox18 = new CheckBox();
            this.label13 = new Label();
            this.textBox19 = new TextBox();
            this.checkBox19 = new CheckBox();
            this.textBox20 = new TextBox();
            this.checkBox20 = new CheckBox();
            this.textBox21 = new TextBox();
            this.checkBox21 = new CheckBox();
            this.textBox22 = new TextBox();
            this.checkBox22 = new CheckBox();
            this.textBox23 = new TextBox();
            this.checkBox23 = new CheckBox();
            this.textBox24 = new TextBox();
            this.checkBox24 = new CheckBox();
            this.label14 = new Label();
            this.textBox25 = new TextBox();
            this.checkBox25 = new CheckBox();
            this.textBox26 = new TextBox();
            this.checkBox26 = new CheckBox();
            this.textBox27 = new TextBox();
            this.checkBox27 = new CheckBox();
            this.textBox28 = new TextBox();
            this.checkBox28 = new CheckBox();
            this.textBox29 = new TextBox();
            this.checkBox29 = new CheckBox();
            this.textBox30 = new TextBox();
            this.checkBox30 = new CheckBox();
            this.textBox31 = new TextBox();
            this.checkBox31 = new CheckBox();
            this.textBox32 = new TextBox();
            this.checkBox32 = new CheckBox();
            this.imageList4 = new ImageList(this.components);
            this.imageList5 = new ImageList(this.components);
            this.imageList6 = new ImageList(this.components);
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.textBox33 = new TextBox();
            this.checkBox33 = new CheckBox();
            this.textBox34 = new TextBox();
            this.checkBox34 = new CheckBox();
            this.imageList7 = new ImageList(this.components);
            this.imageList8 = new ImageList(this.components);
            this.groupBox13 = new GroupBox();
            this.checkBox35 = new CheckBox();
            this.checkBox36 = new CheckBox();
            this.checkBox37 = new CheckBox();
            this.checkBox38 = new CheckBox();
            this.checkBox39 = new CheckBox();
            this.checkBox40 = new CheckBox();
            this.checkBox41 = new CheckBox();
            this.label18 = new Label();
            this.imageList9 = new ImageList(this.components);
            this.imageList10 = new ImageList(this.components);
            this.imageList11 = new ImageList(this.components);
            this.pictureBox14 = new PictureBox();
            this.textBox35 = new TextBox();
            this.checkBox42 = new CheckBox();
            this.textBox36 = new TextBox();
            this.checkBox43 = new CheckBox();
            this.checkBox44 = new CheckBox();
            this.label19 = new Label();
            this.comboBox1 = new ComboBox();
            this.textBox37 = new TextBox();
            this.textBox38 = new TextBox();
            this.textBox39 = new TextBox();
            this.textBox40 = new TextBox();
            this.checkBox45 = new CheckBox();
            this.checkBox46 = new CheckBox();
            this.checkBox47 = new CheckBox();
            this.checkBox48 = new CheckBox();
            this.textBox41 = new TextBox();
            this.textBox42 = new TextBox();
            this.textBox43 = new TextBox();
            this.textBox44 = new TextBox();
            this.checkBox49 = new CheckBox();
            this.checkBox50 = new CheckBox();
            this.checkBox51 = new CheckBox();
            this.checkBox52 = new CheckBox();
            this.textBox45 = new TextBox();
            this.textBox46 = new TextBox();
            this.textBox47 = new TextBox();
            this.textBox48 = new TextBox();
            this.checkBox53 = new CheckBox();
            this.checkBox54 = new CheckBox();
            this.checkBox55 = new CheckBox();
            this.checkBox56 = new CheckBox();
            this.textBox49 = new TextBox();
            this.textBox50 = new TextBox();
            this.textBox51 = new TextBox();
            this.textBox52 = new TextBox();
            this.checkBox57 = new CheckBox();
            this.checkBox58 = new CheckBox();
            this.checkBox59 = new CheckBox();
            this.checkBox60 = new CheckBox();
            this.textBox53 = new TextBox();
            this.textBox54 = new TextBox();
            this.textBox55 = new TextBox();
            this.textBox56 = new TextBox();
            this.checkBox61 = new CheckBox();
            this.checkBox62 = new CheckBox();
            this.checkBox63 = new CheckBox();
            this.checkBox64 = new CheckBox();
            this.pictureBox15 = new PictureBox();
            this.pictureBox16 = new PictureBox();
            this.textBox57 = new TextBox();
            this.textBox58 = new TextBox();
            this.textBox59 = new TextBox();
            this.textBox60 = new TextBox();
            this.checkBox65 = new CheckBox();
            this.checkBox66 = new CheckBox();
            this.checkBox67 = new CheckBox();
            this.checkBox68 = new CheckBox();
            this.textBox61 = new TextBox();
            this.textBox62 = new TextBox();
            this.textBox63 = new TextBox();
            this.textBox64 = new TextBox();
            this.checkBox69 = new CheckBox();
            this.checkBox70 = new CheckBox();
            this.checkBox71 = new CheckBox();
            this.checkBox72 = new CheckBox();
            this.textBox65 = new TextBox();
            this.textBox66 = new TextBox();
            this.textBox67 = new TextBox();
            this.textBox68 = new TextBox();
            this.checkBox73 = new CheckBox();
            this.checkBox74 = new CheckBox();
            this.checkBox75 = new CheckBox();
            this.checkBox76 = new CheckBox();
            this.textBox69 = new TextBox();
            this.textBox70 = new TextBox();
            this.textBox71 = new TextBox();
            this.textBox72 = new TextBox();
            this.checkBox77 = new CheckBox();
            this.checkBox78 = new CheckBox();
            this.checkBox79 = new CheckBox();
            this.checkBox80 = new CheckBox();
            this.textBox73 = new TextBox();
            this.textBox74 = new TextBox();
            this.textBox75 = new TextBox();
            this.textBox76 = new TextBox();
            this.pictureBox17 = new PictureBox();
            this.pictureBox18 = new PictureBox();
            this.pictureBox19 = new PictureBox();
            this.pictureBox20 = new PictureBox();
            this.pictureBox21 = new PictureBox();
            this.pictureBox22 = new PictureBox();
            this.pictureBox23 = new PictureBox();
            this.pictureBox24 = new PictureBox();
            this.label20 = new Label();
            this.label21 = new Label();
            this.checkBox81 = new CheckBox();
            this.checkBox82 = new CheckBox();
            this.checkBox83 = new CheckBox();
            this.label22 = new Label();
            this.checkBox84 = new CheckBox();
            this.textBox77 = new TextBox();
            this.checkBox85 = new CheckBox();
            this.label23 = new Label();
            this.label24 = new Label();
            this.groupBox14 = new GroupBox();
            this.textBox78 = new TextBox();
            this.checkBox86 = new CheckBox();
            this.textBox79 = new TextBox();
            this.checkBox87 = new CheckBox();
            this.imageList12 = new ImageList(this.components);
            this.pictureBox25 = new PictureBox();
            this.groupBox15 = new GroupBox();
            this.textBox80 = new TextBox();
            this.label25 = new Label();
            this.checkBox88 = new CheckBox();
            this.imageList13 = new ImageList(this.components);
            this.checkBox89 = new CheckBox();
            this.comboBox2 = new ComboBox();
            this.groupBox16 = new GroupBox();
            this.checkBox90 = new CheckBox();
            this.comboBox3 = new ComboBox();
            this.versionLabel = new Label();
            this.imageListComboBox1 = new ImageListComboBox();
            this.imageListComboBox2 = new ImageListComboBox();
            this.imageListComboBox3 = new ImageListComboBox();
            this.imageListComboBox4 = new ImageListComboBox();
            this.imageListComboBox5 = new ImageListComboBox();
            this.imageListComboBox6 = new ImageListComboBox();
            this.imageListComboBox7 = new ImageListComboBox();
            this.imageListComboBox8 = new ImageListComboBox();
            this.pictureBox26 = new PictureBox();
            this.label26 = new Label();
            this.imageListComboBox9 = new ImageListComboBox();
            this.checkBox91 = new CheckBox();
            this.label27 = new Label();
            this.checkBox92 = new CheckBox();
            this.comboBox4 = new ComboBox();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label30 = new Label();
            this.checkBox93 = new CheckBox();
            this.checkBox94 = new CheckBox();
            this.textBox81 = new TextBox();
            this.checkBox95 = new CheckBox();
            this.textBox82 = new TextBox();
            this.checkBox96 = new CheckBox();
            this.textBox83 = new TextBox();
            this.checkBox97 = new CheckBox();
            this.textBox84 = new TextBox();
            this.checkBox98 = new CheckBox();
            this.textBox85 = new TextBox();
            this.checkBox99 = new CheckBox();
            this.textBox86 = new TextBox();
            this.checkBox100 = new CheckBox();
            this.textBox87 = new TextBox();
            this.checkBox101 = new CheckBox();
            this.textBox88 = new TextBox();
            this.checkBox102 = new CheckBox();
            this.comboBox5 = new ComboBox();
            this.comboBox6 = new ComboBox();
            this.pictureBox27 = new PictureBox();
            this.pictureBox28 = new PictureBox();
            this.groupBox17 = new GroupBox();
            this.imageListComboBox10 = new ImageListComboBox();
            this.imageListComboBox11 = new ImageListComboBox();
            this.imageListComboBox12 = new ImageListComboBox();
            this.imageListComboBox13 = new ImageListComboBox();
            this.label31 = new Label();
            this.checkBox103 = new CheckBox();
            this.checkBox104 = new CheckBox();
            this.textBox89 = new TextBox();
            this.checkBox105 = new CheckBox();
            this.textBox90 = new TextBox();
            this.checkBox106 = new CheckBox();
            this.textBox91 = new TextBox();
            this.checkBox107 = new CheckBox();
            this.textBox92 = new TextBox();
            this.label32 = new Label();
            this.textBox93 = new TextBox();
            this.checkBox108 = new CheckBox();
            this.textBox94 = new TextBox();
            this.checkBox109 = new CheckBox();
            this.checkBox110 = new CheckBox();
            this.textBox95 = new TextBox();
            this.textBox96 = new TextBox();
            this.textBox97 = new TextBox();
            this.checkBox111 = new CheckBox();
            this.checkBox112 = new CheckBox();
            this.label33 = new Label();
            this.textBox98 = new TextBox();
            this.label34 = new Label();
            this.checkBox113 = new CheckBox();
            this.groupBox18 = new GroupBox();
            this.imageListComboBox14 = new ImageListComboBox();
            this.imageListComboBox15 = new ImageListComboBox();
            this.imageListComboBox16 = new ImageListComboBox();
            this.imageListComboBox17 = new ImageListComboBox();
            this.label35 = new Label();
            this.checkBox114 = new CheckBox();
            this.checkBox115 = new CheckBox();
            this.checkBox116 = new CheckBox();
            this.checkBox117 = new CheckBox();
            this.label36 = new Label();
            this.checkBox118 = new CheckBox();
            this.textBox99 = new TextBox();
            this.checkBox119 = new CheckBox();
            this.label37 = new Label();
            this.textBox100 = new TextBox();
            this.pictureBox29 = new PictureBox();
            this.groupBox19 = new GroupBox();
            this.groupOneImageCombo = new ImageListComboBox();
            this.textBox101 = new TextBox();
            this.checkBox120 = new CheckBox();
            this.textBox102 = new TextBox();
            this.checkBox121 = new CheckBox();
            this.textBox103 = new TextBox();
            this.checkBox122 = new CheckBox();
            this.textBox104 = new TextBox();
            this.checkBox123 = new CheckBox();
            this.textBox105 = new TextBox();
            this.checkBox124 = new CheckBox();
            this.textBox106 = new TextBox();
            this.checkBox125 = new CheckBox();
            this.textBox107 = new TextBox();
            this.checkBox126 = new CheckBox();
            this.textBox108 = new TextBox();
            this.checkBox127 = new CheckBox();
            this.label38 = new Label();
            this.checkBox128 = new CheckBox();
            this.label39 = new Label();
            this.comboBox7 = new ComboBox();
            this.label40 = new Label();
            this.label41 = new Label();
            this.textBox109 = new TextBox();
            this.checkBox129 = new CheckBox();
            this.textBox110 = new TextBox();
            this.checkBox130 = new CheckBox();
            this.textBox111 = new TextBox();
            this.checkBox131 = new CheckBox();
            this.checkBox132 = new CheckBox();
            this.label42 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.groupBox20 = new GroupBox();
            this.imageListComboBox19 = new ImageListComboBox();
            this.imageListComboBox20 = new ImageListComboBox();
            this.imageListComboBox21 = new ImageListComboBox();
            this.imageListComboBox22 = new ImageListComboBox();
            this.pictureBox30 = new PictureBox();
            this.textBox112 = new TextBox();
            this.checkBox133 = new CheckBox();
            this.checkBox134 = new CheckBox();
            this.checkBox135 = new CheckBox();
            this.label45 = new Label();
            this.checkBox136 = new CheckBox();
            this.label46 = new Label();
            this.checkBox137 = new CheckBox();
            this.textBox113 = new TextBox();
            this.label47 = new Label();
            this.checkBox138 = new CheckBox();
            this.groupBox21 = new GroupBox();
            this.imageListComboBox23 = new ImageListComboBox();
            this.imageListComboBox24 = new ImageListComboBox();
            this.imageListComboBox25 = new ImageListComboBox();
            this.imageListComboBox26 = new ImageListComboBox();
            this.imageListComboBox27 = new ImageListComboBox();
            this.imageListComboBox28 = new ImageListComboBox();
            this.imageComboTwo = new ImageListComboBox();
            this.textBox114 = new TextBox();
            this.checkBox139 = new CheckBox();
            this.checkBox140 = new CheckBox();
            this.checkBox141 = new CheckBox();
            this.checkBox142 = new CheckBox();
            this.checkBox143 = new CheckBox();
            this.label48 = new Label();
            this.checkBox144 = new CheckBox();
            this.checkBox145 = new CheckBox();
            this.label49 = new Label();
            this.checkBox146 = new CheckBox();
            this.label50 = new Label();
            this.textBox115 = new TextBox();
            this.label51 = new Label();
            this.checkBox147 = new CheckBox();
            this.label52 = new Label();
            this.checkBox148 = new CheckBox();
            this.textBox116 = new TextBox();
            this.groupBox22 = new GroupBox();
            this.textBox117 = new TextBox();
            this.checkBox149 = new CheckBox();
            this.textBox118 = new TextBox();
            this.checkBox150 = new CheckBox();
            this.textBox119 = new TextBox();
            this.checkBox151 = new CheckBox();
            this.textBox120 = new TextBox();
            this.checkBox152 = new CheckBox();
            this.textBox121 = new TextBox();
            this.checkBox153 = new CheckBox();
            this.textBox122 = new TextBox();
            this.checkBox154 = new CheckBox();
            this.textBox123 = new TextBox();
            this.checkBox155 = new CheckBox();
            this.label53 = new Label();
            this.textBox124 = new TextBox();
            this.checkBox156 = new CheckBox();
            this.checkBox157 = new CheckBox();
            this.label54 = new Label();
            this.comboBox8 = new ComboBox();
            this.label55 = new Label();
            this.label56 = new Label();
            this.textBox125 = new TextBox();
            this.checkBox158 = new CheckBox();
            this.textBox126 = new TextBox();
            this.checkBox159 = new CheckBox();
            this.textBox127 = new TextBox();
            this.checkBox160 = new CheckBox();
            this.label57 = new Label();
            this.label58 = new Label();
            this.label59 = new Label();
            this.imageComboThree = new ImageListComboBox();
            this.checkBox161 = new CheckBox();
            this.label60 = new Label();
            this.checkBox162 = new CheckBox();
            this.textBox128 = new TextBox();
            this.checkBox163 = new CheckBox();
            this.comboBox9 = new ComboBox();
            this.pluginCreator = new Tekla.Structures.Dialog.CreatePluginOnSelected();
            this.checkBox164 = new CheckBox();
            this.filePathPart01 = new TextBox();
            this.filePathPart02 = new TextBox();
            this.filePathPart03 = new TextBox();
            this.filePathPart04 = new TextBox();
            this.filePathPart05 = new TextBox();
            this.filePathPart06 = new TextBox();
            this.filePathPart07 = new TextBox();
            this.filePathPart08 = new TextBox();
            this.filePathPart09 = new TextBox();
            this.filePathPart10 = new TextBox();
            this.filePathPart11 = new TextBox();
            this.filePathPart12 = new TextBox();
            this.filePathPart13 = new TextBox();
            this.filePathPart14 = new TextBox();
            this.filePathPart15 = new TextBox();
            this.browseButton = new Button();
            this.fileNameBox = new TextBox();
            this.checkBox165 = new CheckBox();
            this.SuspendLayout();

            // Names, as the designer writes them: containsControlName and the help and position
            // helpers go by Name.
            this.mainLayoutPanel.Name = "mainLayoutPanel";
            this.saveLoadControl.Name = "saveLoadControl";
            this.buttonLayoutPanel.Name = "buttonLayoutPanel";
            this.okApplyCancelControl.Name = "okApplyCancelControl";
            this.mainTabControl.Name = "mainTabControl";
            this.tabPage1.Name = "tabPage1";
            this.label1.Name = "label1";
            this.label2.Name = "label2";
            this.pictureBox1.Name = "pictureBox1";
            this.tabPage2.Name = "tabPage2";
            this.tabPage3.Name = "tabPage3";
            this.groupBox1.Name = "groupBox1";
            this.groupBox2.Name = "groupBox2";
            this.groupBox3.Name = "groupBox3";
            this.groupBox4.Name = "groupBox4";
            this.groupBox5.Name = "groupBox5";
            this.groupBox6.Name = "groupBox6";
            this.groupBox7.Name = "groupBox7";
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox8.Name = "pictureBox8";
            this.groupBox8.Name = "groupBox8";
            this.groupBox9.Name = "groupBox9";
            this.pictureBox9.Name = "pictureBox9";
            this.tabPage4.Name = "tabPage4";
            this.pictureBox10.Name = "pictureBox10";
            this.tabPage5.Name = "tabPage5";
            this.groupBox10.Name = "groupBox10";
            this.pictureBox11.Name = "pictureBox11";
            this.groupBox11.Name = "groupBox11";
            this.pictureBox12.Name = "pictureBox12";
            this.groupBox12.Name = "groupBox12";
            this.pictureBox13.Name = "pictureBox13";
            this.label3.Name = "label3";
            this.label4.Name = "label4";
            this.label5.Name = "label5";
            this.label6.Name = "label6";
            this.label7.Name = "label7";
            this.label8.Name = "label8";
            this.label9.Name = "label9";
            this.label10.Name = "label10";
            this.textBox1.Name = "textBox1";
            this.checkBox1.Name = "checkBox1";
            this.textBox2.Name = "textBox2";
            this.checkBox2.Name = "checkBox2";
            this.textBox3.Name = "textBox3";
            this.checkBox3.Name = "checkBox3";
            this.textBox4.Name = "textBox4";
            this.checkBox4.Name = "checkBox4";
            this.textBox5.Name = "textBox5";
            this.checkBox5.Name = "checkBox5";
            this.textBox6.Name = "textBox6";
            this.checkBox6.Name = "checkBox6";
            this.label11.Name = "label11";
            this.textBox7.Name = "textBox7";
            this.checkBox7.Name = "checkBox7";
            this.textBox8.Name = "textBox8";
            this.checkBox8.Name = "checkBox8";
            this.textBox9.Name = "textBox9";
            this.checkBox9.Name = "checkBox9";
            this.textBox10.Name = "textBox10";
            this.checkBox10.Name = "checkBox10";
            this.textBox11.Name = "textBox11";
            this.checkBox11.Name = "checkBox11";
            this.textBox12.Name = "textBox12";
            this.checkBox12.Name = "checkBox12";
            this.label12.Name = "label12";
            this.textBox13.Name = "textBox13";
            this.checkBox13.Name = "checkBox13";
            this.textBox14.Name = "textBox14";
            this.checkBox14.Name = "checkBox14";
            this.textBox15.Name = "textBox15";
            this.checkBox15.Name = "checkBox15";
            this.textBox16.Name = "textBox16";
            this.checkBox16.Name = "checkBox16";
            this.textBox17.Name = "textBox17";
            this.checkBox17.Name = "checkBox17";
            this.textBox18.Name = "textBox18";
            this.checkBox18.Name = "checkBox18";
            this.label13.Name = "label13";
            this.textBox19.Name = "textBox19";
            this.checkBox19.Name = "checkBox19";
            this.textBox20.Name = "textBox20";
            this.checkBox20.Name = "checkBox20";
            this.textBox21.Name = "textBox21";
            this.checkBox21.Name = "checkBox21";
            this.textBox22.Name = "textBox22";
            this.checkBox22.Name = "checkBox22";
            this.textBox23.Name = "textBox23";
            this.checkBox23.Name = "checkBox23";
            this.textBox24.Name = "textBox24";
            this.checkBox24.Name = "checkBox24";
            this.label14.Name = "label14";
            this.textBox25.Name = "textBox25";
            this.checkBox25.Name = "checkBox25";
            this.textBox26.Name = "textBox26";
            this.checkBox26.Name = "checkBox26";
            this.textBox27.Name = "textBox27";
            this.checkBox27.Name = "checkBox27";
            this.textBox28.Name = "textBox28";
            this.checkBox28.Name = "checkBox28";
            this.textBox29.Name = "textBox29";
            this.checkBox29.Name = "checkBox29";
            this.textBox30.Name = "textBox30";
            this.checkBox30.Name = "checkBox30";
            this.textBox31.Name = "textBox31";
            this.checkBox31.Name = "checkBox31";
            this.textBox32.Name = "textBox32";
            this.checkBox32.Name = "checkBox32";
            this.label15.Name = "label15";
            this.label16.Name = "label16";
            this.label17.Name = "label17";
            this.textBox33.Name = "textBox33";
            this.checkBox33.Name = "checkBox33";
            this.textBox34.Name = "textBox34";
            this.checkBox34.Name = "checkBox34";
            this.groupBox13.Name = "groupBox13";
            this.checkBox35.Name = "checkBox35";
            this.checkBox36.Name = "checkBox36";
            this.checkBox37.Name = "checkBox37";
            this.checkBox38.Name = "checkBox38";
            this.checkBox39.Name = "checkBox39";
            this.checkBox40.Name = "checkBox40";
            this.checkBox41.Name = "checkBox41";
            this.label18.Name = "label18";
            this.pictureBox14.Name = "pictureBox14";
            this.textBox35.Name = "textBox35";
            this.checkBox42.Name = "checkBox42";
            this.textBox36.Name = "textBox36";
            this.checkBox43.Name = "checkBox43";
            this.checkBox44.Name = "checkBox44";
            this.label19.Name = "label19";
            this.comboBox1.Name = "comboBox1";
            this.textBox37.Name = "textBox37";
            this.textBox38.Name = "textBox38";
            this.textBox39.Name = "textBox39";
            this.textBox40.Name = "textBox40";
            this.checkBox45.Name = "checkBox45";
            this.checkBox46.Name = "checkBox46";
            this.checkBox47.Name = "checkBox47";
            this.checkBox48.Name = "checkBox48";
            this.textBox41.Name = "textBox41";
            this.textBox42.Name = "textBox42";
            this.textBox43.Name = "textBox43";
            this.textBox44.Name = "textBox44";
            this.checkBox49.Name = "checkBox49";
            this.checkBox50.Name = "checkBox50";
            this.checkBox51.Name = "checkBox51";
            this.checkBox52.Name = "checkBox52";
            this.textBox45.Name = "textBox45";
            this.textBox46.Name = "textBox46";
            this.textBox47.Name = "textBox47";
            this.textBox48.Name = "textBox48";
            this.checkBox53.Name = "checkBox53";
            this.checkBox54.Name = "checkBox54";
            this.checkBox55.Name = "checkBox55";
            this.checkBox56.Name = "checkBox56";
            this.textBox49.Name = "textBox49";
            this.textBox50.Name = "textBox50";
            this.textBox51.Name = "textBox51";
            this.textBox52.Name = "textBox52";
            this.checkBox57.Name = "checkBox57";
            this.checkBox58.Name = "checkBox58";
            this.checkBox59.Name = "checkBox59";
            this.checkBox60.Name = "checkBox60";
            this.textBox53.Name = "textBox53";
            this.textBox54.Name = "textBox54";
            this.textBox55.Name = "textBox55";
            this.textBox56.Name = "textBox56";
            this.checkBox61.Name = "checkBox61";
            this.checkBox62.Name = "checkBox62";
            this.checkBox63.Name = "checkBox63";
            this.checkBox64.Name = "checkBox64";
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox16.Name = "pictureBox16";
            this.textBox57.Name = "textBox57";
            this.textBox58.Name = "textBox58";
            this.textBox59.Name = "textBox59";
            this.textBox60.Name = "textBox60";
            this.checkBox65.Name = "checkBox65";
            this.checkBox66.Name = "checkBox66";
            this.checkBox67.Name = "checkBox67";
            this.checkBox68.Name = "checkBox68";
            this.textBox61.Name = "textBox61";
            this.textBox62.Name = "textBox62";
            this.textBox63.Name = "textBox63";
            this.textBox64.Name = "textBox64";
            this.checkBox69.Name = "checkBox69";
            this.checkBox70.Name = "checkBox70";
            this.checkBox71.Name = "checkBox71";
            this.checkBox72.Name = "checkBox72";
            this.textBox65.Name = "textBox65";
            this.textBox66.Name = "textBox66";
            this.textBox67.Name = "textBox67";
            this.textBox68.Name = "textBox68";
            this.checkBox73.Name = "checkBox73";
            this.checkBox74.Name = "checkBox74";
            this.checkBox75.Name = "checkBox75";
            this.checkBox76.Name = "checkBox76";
            this.textBox69.Name = "textBox69";
            this.textBox70.Name = "textBox70";
            this.textBox71.Name = "textBox71";
            this.textBox72.Name = "textBox72";
            this.checkBox77.Name = "checkBox77";
            this.checkBox78.Name = "checkBox78";
            this.checkBox79.Name = "checkBox79";
            this.checkBox80.Name = "checkBox80";
            this.textBox73.Name = "textBox73";
            this.textBox74.Name = "textBox74";
            this.textBox75.Name = "textBox75";
            this.textBox76.Name = "textBox76";
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox24.Name = "pictureBox24";
            this.label20.Name = "label20";
            this.label21.Name = "label21";
            this.checkBox81.Name = "checkBox81";
            this.checkBox82.Name = "checkBox82";
            this.checkBox83.Name = "checkBox83";
            this.label22.Name = "label22";
            this.checkBox84.Name = "checkBox84";
            this.textBox77.Name = "textBox77";
            this.checkBox85.Name = "checkBox85";
            this.label23.Name = "label23";
            this.label24.Name = "label24";
            this.groupBox14.Name = "groupBox14";
            this.textBox78.Name = "textBox78";
            this.checkBox86.Name = "checkBox86";
            this.textBox79.Name = "textBox79";
            this.checkBox87.Name = "checkBox87";
            this.pictureBox25.Name = "pictureBox25";
            this.groupBox15.Name = "groupBox15";
            this.textBox80.Name = "textBox80";
            this.label25.Name = "label25";
            this.checkBox88.Name = "checkBox88";
            this.checkBox89.Name = "checkBox89";
            this.comboBox2.Name = "comboBox2";
            this.groupBox16.Name = "groupBox16";
            this.checkBox90.Name = "checkBox90";
            this.comboBox3.Name = "comboBox3";
            this.versionLabel.Name = "versionLabel";
            this.imageListComboBox1.Name = "imageListComboBox1";
            this.imageListComboBox2.Name = "imageListComboBox2";
            this.imageListComboBox3.Name = "imageListComboBox3";
            this.imageListComboBox4.Name = "imageListComboBox4";
            this.imageListComboBox5.Name = "imageListComboBox5";
            this.imageListComboBox6.Name = "imageListComboBox6";
            this.imageListComboBox7.Name = "imageListComboBox7";
            this.imageListComboBox8.Name = "imageListComboBox8";
            this.pictureBox26.Name = "pictureBox26";
            this.label26.Name = "label26";
            this.imageListComboBox9.Name = "imageListComboBox9";
            this.checkBox91.Name = "checkBox91";
            this.label27.Name = "label27";
            this.checkBox92.Name = "checkBox92";
            this.comboBox4.Name = "comboBox4";
            this.label28.Name = "label28";
            this.label29.Name = "label29";
            this.label30.Name = "label30";
            this.checkBox93.Name = "checkBox93";
            this.checkBox94.Name = "checkBox94";
            this.textBox81.Name = "textBox81";
            this.checkBox95.Name = "checkBox95";
            this.textBox82.Name = "textBox82";
            this.checkBox96.Name = "checkBox96";
            this.textBox83.Name = "textBox83";
            this.checkBox97.Name = "checkBox97";
            this.textBox84.Name = "textBox84";
            this.checkBox98.Name = "checkBox98";
            this.textBox85.Name = "textBox85";
            this.checkBox99.Name = "checkBox99";
            this.textBox86.Name = "textBox86";
            this.checkBox100.Name = "checkBox100";
            this.textBox87.Name = "textBox87";
            this.checkBox101.Name = "checkBox101";
            this.textBox88.Name = "textBox88";
            this.checkBox102.Name = "checkBox102";
            this.comboBox5.Name = "comboBox5";
            this.comboBox6.Name = "comboBox6";
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox28.Name = "pictureBox28";
            this.groupBox17.Name = "groupBox17";
            this.imageListComboBox10.Name = "imageListComboBox10";
            this.imageListComboBox11.Name = "imageListComboBox11";
            this.imageListComboBox12.Name = "imageListComboBox12";
            this.imageListComboBox13.Name = "imageListComboBox13";
            this.label31.Name = "label31";
            this.checkBox103.Name = "checkBox103";
            this.checkBox104.Name = "checkBox104";
            this.textBox89.Name = "textBox89";
            this.checkBox105.Name = "checkBox105";
            this.textBox90.Name = "textBox90";
            this.checkBox106.Name = "checkBox106";
            this.textBox91.Name = "textBox91";
            this.checkBox107.Name = "checkBox107";
            this.textBox92.Name = "textBox92";
            this.label32.Name = "label32";
            this.textBox93.Name = "textBox93";
            this.checkBox108.Name = "checkBox108";
            this.textBox94.Name = "textBox94";
            this.checkBox109.Name = "checkBox109";
            this.checkBox110.Name = "checkBox110";
            this.textBox95.Name = "textBox95";
            this.textBox96.Name = "textBox96";
            this.textBox97.Name = "textBox97";
            this.checkBox111.Name = "checkBox111";
            this.checkBox112.Name = "checkBox112";
            this.label33.Name = "label33";
            this.textBox98.Name = "textBox98";
            this.label34.Name = "label34";
            this.checkBox113.Name = "checkBox113";
            this.groupBox18.Name = "groupBox18";
            this.imageListComboBox14.Name = "imageListComboBox14";
            this.imageListComboBox15.Name = "imageListComboBox15";
            this.imageListComboBox16.Name = "imageListComboBox16";
            this.imageListComboBox17.Name = "imageListComboBox17";
            this.label35.Name = "label35";
            this.checkBox114.Name = "checkBox114";
            this.checkBox115.Name = "checkBox115";
            this.checkBox116.Name = "checkBox116";
            this.checkBox117.Name = "checkBox117";
            this.label36.Name = "label36";
            this.checkBox118.Name = "checkBox118";
            this.textBox99.Name = "textBox99";
            this.checkBox119.Name = "checkBox119";
            this.label37.Name = "label37";
            this.textBox100.Name = "textBox100";
            this.pictureBox29.Name = "pictureBox29";
            this.groupBox19.Name = "groupBox19";
            this.groupOneImageCombo.Name = "groupOneImageCombo";
            this.textBox101.Name = "textBox101";
            this.checkBox120.Name = "checkBox120";
            this.textBox102.Name = "textBox102";
            this.checkBox121.Name = "checkBox121";
            this.textBox103.Name = "textBox103";
            this.checkBox122.Name = "checkBox122";
            this.textBox104.Name = "textBox104";
            this.checkBox123.Name = "checkBox123";
            this.textBox105.Name = "textBox105";
            this.checkBox124.Name = "checkBox124";
            this.textBox106.Name = "textBox106";
            this.checkBox125.Name = "checkBox125";
            this.textBox107.Name = "textBox107";
            this.checkBox126.Name = "checkBox126";
            this.textBox108.Name = "textBox108";
            this.checkBox127.Name = "checkBox127";
            this.label38.Name = "label38";
            this.checkBox128.Name = "checkBox128";
            this.label39.Name = "label39";
            this.comboBox7.Name = "comboBox7";
            this.label40.Name = "label40";
            this.label41.Name = "label41";
            this.textBox109.Name = "textBox109";
            this.checkBox129.Name = "checkBox129";
            this.textBox110.Name = "textBox110";
            this.checkBox130.Name = "checkBox130";
            this.textBox111.Name = "textBox111";
            this.checkBox131.Name = "checkBox131";
            this.checkBox132.Name = "checkBox132";
            this.label42.Name = "label42";
            this.label43.Name = "label43";
            this.label44.Name = "label44";
            this.groupBox20.Name = "groupBox20";
            this.imageListComboBox19.Name = "imageListComboBox19";
            this.imageListComboBox20.Name = "imageListComboBox20";
            this.imageListComboBox21.Name = "imageListComboBox21";
            this.imageListComboBox22.Name = "imageListComboBox22";
            this.pictureBox30.Name = "pictureBox30";
            this.textBox112.Name = "textBox112";
            this.checkBox133.Name = "checkBox133";
            this.checkBox134.Name = "checkBox134";
            this.checkBox135.Name = "checkBox135";
            this.label45.Name = "label45";
            this.checkBox136.Name = "checkBox136";
            this.label46.Name = "label46";
            this.checkBox137.Name = "checkBox137";
            this.textBox113.Name = "textBox113";
            this.label47.Name = "label47";
            this.checkBox138.Name = "checkBox138";
            this.groupBox21.Name = "groupBox21";
            this.imageListComboBox23.Name = "imageListComboBox23";
            this.imageListComboBox24.Name = "imageListComboBox24";
            this.imageListComboBox25.Name = "imageListComboBox25";
            this.imageListComboBox26.Name = "imageListComboBox26";
            this.imageListComboBox27.Name = "imageListComboBox27";
            this.imageListComboBox28.Name = "imageListComboBox28";
            this.imageComboTwo.Name = "imageComboTwo";
            this.textBox114.Name = "textBox114";
            this.checkBox139.Name = "checkBox139";
            this.checkBox140.Name = "checkBox140";
            this.checkBox141.Name = "checkBox141";
            this.checkBox142.Name = "checkBox142";
            this.checkBox143.Name = "checkBox143";
            this.label48.Name = "label48";
            this.checkBox144.Name = "checkBox144";
            this.checkBox145.Name = "checkBox145";
            this.label49.Name = "label49";
            this.checkBox146.Name = "checkBox146";
            this.label50.Name = "label50";
            this.textBox115.Name = "textBox115";
            this.label51.Name = "label51";
            this.checkBox147.Name = "checkBox147";
            this.label52.Name = "label52";
            this.checkBox148.Name = "checkBox148";
            this.textBox116.Name = "textBox116";
            this.groupBox22.Name = "groupBox22";
            this.textBox117.Name = "textBox117";
            this.checkBox149.Name = "checkBox149";
            this.textBox118.Name = "textBox118";
            this.checkBox150.Name = "checkBox150";
            this.textBox119.Name = "textBox119";
            this.checkBox151.Name = "checkBox151";
            this.textBox120.Name = "textBox120";
            this.checkBox152.Name = "checkBox152";
            this.textBox121.Name = "textBox121";
            this.checkBox153.Name = "checkBox153";
            this.textBox122.Name = "textBox122";
            this.checkBox154.Name = "checkBox154";
            this.textBox123.Name = "textBox123";
            this.checkBox155.Name = "checkBox155";
            this.label53.Name = "label53";
            this.textBox124.Name = "textBox124";
            this.checkBox156.Name = "checkBox156";
            this.checkBox157.Name = "checkBox157";
            this.label54.Name = "label54";
            this.comboBox8.Name = "comboBox8";
            this.label55.Name = "label55";
            this.label56.Name = "label56";
            this.textBox125.Name = "textBox125";
            this.checkBox158.Name = "checkBox158";
            this.textBox126.Name = "textBox126";
            this.checkBox159.Name = "checkBox159";
            this.textBox127.Name = "textBox127";
            this.checkBox160.Name = "checkBox160";
            this.label57.Name = "label57";
            this.label58.Name = "label58";
            this.label59.Name = "label59";
            this.imageComboThree.Name = "imageComboThree";
            this.checkBox161.Name = "checkBox161";
            this.label60.Name = "label60";
            this.checkBox162.Name = "checkBox162";
            this.textBox128.Name = "textBox128";
            this.checkBox163.Name = "checkBox163";
            this.comboBox9.Name = "comboBox9";
            this.checkBox164.Name = "checkBox164";
            this.filePathPart01.Name = "filePathPart01";
            this.filePathPart02.Name = "filePathPart02";
            this.filePathPart03.Name = "filePathPart03";
            this.filePathPart04.Name = "filePathPart04";
            this.filePathPart05.Name = "filePathPart05";
            this.filePathPart06.Name = "filePathPart06";
            this.filePathPart07.Name = "filePathPart07";
            this.filePathPart08.Name = "filePathPart08";
            this.filePathPart09.Name = "filePathPart09";
            this.filePathPart10.Name = "filePathPart10";
            this.filePathPart11.Name = "filePathPart11";
            this.filePathPart12.Name = "filePathPart12";
            this.filePathPart13.Name = "filePathPart13";
            this.filePathPart14.Name = "filePathPart14";
            this.filePathPart15.Name = "filePathPart15";
            this.browseButton.Name = "browseButton";
            this.fileNameBox.Name = "fileNameBox";
            this.checkBox165.Name = "checkBox165";

            // Image lists: blank placeholders, one per choice of the combos that use them. The choices
            // follow the engine's use of each key: placements 0 to 5 (ToPlacementType), window groups on
            // at 0, edge flags 0 to 3 (ToEdgeFlag), vertical end options 0 to 2, cover mode 0 to 2,
            // direction flipped at 1; imageList12 and imageList13 have no combo.
            this.AddBlankImages(this.imageList1, 6);
            this.AddBlankImages(this.imageList2, 2);
            this.AddBlankImages(this.imageList3, 4);
            this.AddBlankImages(this.imageList4, 4);
            this.AddBlankImages(this.imageList5, 4);
            this.AddBlankImages(this.imageList6, 4);
            this.AddBlankImages(this.imageList7, 3);
            this.AddBlankImages(this.imageList8, 3);
            this.AddBlankImages(this.imageList9, 2);
            this.AddBlankImages(this.imageList10, 2);
            this.AddBlankImages(this.imageList11, 2);
            this.AddBlankImages(this.imageList12, 0);
            this.AddBlankImages(this.imageList13, 0);
            this.groupOneImageCombo.ImageList = this.imageList1;
            this.imageComboThree.ImageList = this.imageList1;
            this.imageListComboBox2.ImageList = this.imageList2;
            this.imageComboTwo.ImageList = this.imageList2;
            this.imageListComboBox3.ImageList = this.imageList3;
            this.imageListComboBox4.ImageList = this.imageList3;
            this.imageListComboBox5.ImageList = this.imageList3;
            this.imageListComboBox6.ImageList = this.imageList3;
            this.imageListComboBox7.ImageList = this.imageList3;
            this.imageListComboBox8.ImageList = this.imageList3;
            this.imageListComboBox23.ImageList = this.imageList4;
            this.imageListComboBox24.ImageList = this.imageList4;
            this.imageListComboBox25.ImageList = this.imageList4;
            this.imageListComboBox26.ImageList = this.imageList4;
            this.imageListComboBox27.ImageList = this.imageList4;
            this.imageListComboBox28.ImageList = this.imageList4;
            this.imageListComboBox14.ImageList = this.imageList5;
            this.imageListComboBox15.ImageList = this.imageList5;
            this.imageListComboBox16.ImageList = this.imageList5;
            this.imageListComboBox17.ImageList = this.imageList5;
            this.imageListComboBox19.ImageList = this.imageList6;
            this.imageListComboBox20.ImageList = this.imageList6;
            this.imageListComboBox21.ImageList = this.imageList6;
            this.imageListComboBox22.ImageList = this.imageList6;
            this.imageListComboBox10.ImageList = this.imageList7;
            this.imageListComboBox11.ImageList = this.imageList7;
            this.imageListComboBox12.ImageList = this.imageList8;
            this.imageListComboBox13.ImageList = this.imageList9;
            this.imageListComboBox1.ImageList = this.imageList10;
            this.imageListComboBox9.ImageList = this.imageList11;

            // Plain combos: one item per value, the item's index is the value (spacing methods 0 to 6,
            // DefOffsetFroType 0 to 4, the rest two or three choices).
            this.AddIndexItems(this.comboBox1, 2);
            this.AddIndexItems(this.comboBox2, 2);
            this.AddIndexItems(this.comboBox3, 3);
            this.AddIndexItems(this.comboBox4, 2);
            this.AddIndexItems(this.comboBox5, 2);
            this.AddIndexItems(this.comboBox6, 5);
            this.AddIndexItems(this.comboBox7, 7);
            this.AddIndexItems(this.comboBox8, 7);
            this.AddIndexItems(this.comboBox9, 2);

            // Pictures: blank placeholders.
            this.SetBlankPicture(this.pictureBox1, 100, 80);
            this.SetBlankPicture(this.pictureBox2, 100, 80);
            this.SetBlankPicture(this.pictureBox3, 100, 80);
            this.SetBlankPicture(this.pictureBox4, 100, 80);
            this.SetBlankPicture(this.pictureBox5, 100, 80);
            this.SetBlankPicture(this.pictureBox6, 100, 80);
            this.SetBlankPicture(this.pictureBox7, 100, 80);
            this.SetBlankPicture(this.pictureBox8, 100, 80);
            this.SetBlankPicture(this.pictureBox9, 100, 80);
            this.SetBlankPicture(this.pictureBox10, 100, 80);
            this.SetBlankPicture(this.pictureBox11, 100, 80);
            this.SetBlankPicture(this.pictureBox12, 100, 80);
            this.SetBlankPicture(this.pictureBox13, 100, 80);
            this.SetBlankPicture(this.pictureBox14, 100, 80);
            this.SetBlankPicture(this.pictureBox15, 24, 20);
            this.SetBlankPicture(this.pictureBox16, 24, 20);
            this.SetBlankPicture(this.pictureBox17, 24, 20);
            this.SetBlankPicture(this.pictureBox18, 24, 20);
            this.SetBlankPicture(this.pictureBox19, 24, 20);
            this.SetBlankPicture(this.pictureBox20, 24, 20);
            this.SetBlankPicture(this.pictureBox21, 24, 20);
            this.SetBlankPicture(this.pictureBox22, 24, 20);
            this.SetBlankPicture(this.pictureBox23, 24, 20);
            this.SetBlankPicture(this.pictureBox24, 24, 20);
            this.SetBlankPicture(this.pictureBox25, 100, 80);
            this.SetBlankPicture(this.pictureBox26, 100, 80);
            this.SetBlankPicture(this.pictureBox27, 100, 80);
            this.SetBlankPicture(this.pictureBox28, 100, 80);
            this.SetBlankPicture(this.pictureBox29, 100, 80);
            this.SetBlankPicture(this.pictureBox30, 100, 80);

            // groupBox19
            this.groupBox19.Text = "groupBox19";
            this.PlaceRow(this.groupBox19, 8, 20, 130, 120, this.label38, this.groupOneImageCombo, this.checkBox132, "CreateMainHoriz");
            this.PlaceRow(this.groupBox19, 8, 46, 130, 120, this.label39, this.comboBox7, this.checkBox128, "MetMainSpa");
            this.PlaceRow(this.groupBox19, 8, 72, 130, 120, this.label40, this.textBox101, this.checkBox120, "TopMainDia");
            this.PlaceRow(this.groupBox19, 8, 98, 130, 120, this.label41, this.textBox102, this.checkBox121, "TopMainSpa");
            this.PlaceRow(this.groupBox19, 8, 124, 130, 120, this.label42, this.textBox103, this.checkBox122, "TopMainType");
            this.PlaceRow(this.groupBox19, 8, 150, 130, 120, this.label43, this.textBox104, this.checkBox123, "RestMainDia");
            this.PlaceRow(this.groupBox19, 8, 176, 130, 120, this.label44, this.textBox105, this.checkBox124, "RestMainType");
            this.PlaceRow(this.groupBox19, 8, 202, 130, 120, null, this.textBox107, this.checkBox126, "RestMainSpaI");
            this.PlaceRow(this.groupBox19, 8, 202, 130, 120, null, this.textBox108, this.checkBox127, "RestMainSpaD");
            this.PlaceRow(this.groupBox19, 8, 202, 130, 120, null, this.textBox110, this.checkBox130, "RestMainSpaL");
            this.PlaceRow(this.groupBox19, 8, 228, 130, 120, null, this.textBox106, this.checkBox125, "BotMainDia");
            this.PlaceRow(this.groupBox19, 8, 254, 130, 120, null, this.textBox109, this.checkBox129, "BotMainSpa");
            this.PlaceRow(this.groupBox19, 8, 280, 130, 120, null, this.textBox111, this.checkBox131, "BotMainType");
            this.pictureBox29.Location = new System.Drawing.Point(292, 20);
            this.groupBox19.Controls.Add(this.pictureBox29);
            this.groupBox19.Size = new System.Drawing.Size(400, 314);

            // groupBox13
            this.groupBox13.Text = "groupBox13";
            this.PlaceRow(this.groupBox13, 8, 20, 130, 120, this.label18, this.imageListComboBox2, this.checkBox35, "WindowHorizontal");
            this.PlaceRow(this.groupBox13, 8, 46, 130, 120, null, this.imageListComboBox3, this.checkBox36, "WindowStartAboveH");
            this.PlaceRow(this.groupBox13, 8, 72, 130, 120, null, this.imageListComboBox4, this.checkBox37, "WindowEndAboveH");
            this.PlaceRow(this.groupBox13, 8, 98, 130, 120, null, this.imageListComboBox5, this.checkBox38, "WindowStartMainH");
            this.PlaceRow(this.groupBox13, 8, 124, 130, 120, null, this.imageListComboBox6, this.checkBox39, "WindowEndMainH");
            this.PlaceRow(this.groupBox13, 8, 150, 130, 120, null, this.imageListComboBox7, this.checkBox40, "WindowStartBelowH");
            this.PlaceRow(this.groupBox13, 8, 176, 130, 120, null, this.imageListComboBox8, this.checkBox41, "WindowEndBelowH");
            this.PlaceRow(this.groupBox13, 8, 202, 130, 120, null, this.textBox35, this.checkBox42, "CountAbove");
            this.PlaceRow(this.groupBox13, 8, 228, 130, 120, null, this.textBox36, this.checkBox43, "CountBelow");
            this.pictureBox14.Location = new System.Drawing.Point(292, 20);
            this.groupBox13.Controls.Add(this.pictureBox14);
            this.groupBox13.Size = new System.Drawing.Size(400, 262);

            // groupBox18
            this.groupBox18.Text = "groupBox18";
            this.PlaceRow(this.groupBox18, 8, 20, 130, 120, this.label35, this.imageListComboBox14, this.checkBox114, "WallStartAboveH");
            this.PlaceRow(this.groupBox18, 8, 46, 130, 120, null, this.imageListComboBox15, this.checkBox115, "WallEndAboveH");
            this.PlaceRow(this.groupBox18, 8, 72, 130, 120, null, this.imageListComboBox16, this.checkBox116, "WallStartBelowH");
            this.PlaceRow(this.groupBox18, 8, 98, 130, 120, null, this.imageListComboBox17, this.checkBox117, "WallEndBelowH");
            this.PlaceRow(this.groupBox18, 8, 124, 130, 120, this.label36, this.textBox99, this.checkBox118, "CountTopH");
            this.PlaceRow(this.groupBox18, 8, 150, 130, 120, this.label37, this.textBox100, this.checkBox119, "CountBottomH");
            this.groupBox18.Size = new System.Drawing.Size(292, 184);

            // groupBox15
            this.groupBox15.Text = "groupBox15";
            this.PlaceRow(this.groupBox15, 8, 20, 130, 120, this.label1, this.comboBox2, this.checkBox89, "CreateHorizontal");
            this.PlaceRow(this.groupBox15, 8, 46, 130, 120, this.label25, this.textBox80, this.checkBox88, "GradeHorizontal");
            this.groupBox15.Size = new System.Drawing.Size(292, 80);

            // groupBox14
            this.groupBox14.Text = "groupBox14";
            this.PlaceRow(this.groupBox14, 8, 20, 130, 120, this.label2, this.textBox78, this.checkBox86, "MainStartOffset");
            this.PlaceRow(this.groupBox14, 8, 46, 130, 120, this.label24, this.textBox79, this.checkBox87, "MainEndOffset");
            this.pictureBox25.Location = new System.Drawing.Point(292, 20);
            this.groupBox14.Controls.Add(this.pictureBox25);
            this.groupBox14.Size = new System.Drawing.Size(400, 114);

            // groupBox22
            this.groupBox22.Text = "groupBox22";
            this.PlaceRow(this.groupBox22, 8, 20, 130, 120, this.label53, this.imageComboThree, this.checkBox161, "CreateVertical");
            this.PlaceRow(this.groupBox22, 8, 46, 130, 120, this.label54, this.comboBox8, this.checkBox156, "MetVertSpa");
            this.PlaceRow(this.groupBox22, 8, 72, 130, 120, this.label55, this.textBox117, this.checkBox149, "TopVertDia");
            this.PlaceRow(this.groupBox22, 8, 98, 130, 120, this.label56, this.textBox118, this.checkBox150, "TopVertSpa");
            this.PlaceRow(this.groupBox22, 8, 124, 130, 120, this.label57, this.textBox119, this.checkBox151, "TopVertType");
            this.PlaceRow(this.groupBox22, 8, 150, 130, 120, this.label58, this.textBox120, this.checkBox152, "RestVertDia");
            this.PlaceRow(this.groupBox22, 8, 176, 130, 120, this.label59, this.textBox121, this.checkBox153, "RestVertType");
            this.PlaceRow(this.groupBox22, 8, 202, 130, 120, null, this.textBox123, this.checkBox155, "RestVertSpaI");
            this.PlaceRow(this.groupBox22, 8, 202, 130, 120, null, this.textBox124, this.checkBox157, "RestVertSpaD");
            this.PlaceRow(this.groupBox22, 8, 202, 130, 120, null, this.textBox126, this.checkBox159, "RestVertSpaL");
            this.PlaceRow(this.groupBox22, 8, 228, 130, 120, null, this.textBox122, this.checkBox154, "BotVertDia");
            this.PlaceRow(this.groupBox22, 8, 254, 130, 120, null, this.textBox125, this.checkBox158, "BotVertSpa");
            this.PlaceRow(this.groupBox22, 8, 280, 130, 120, null, this.textBox127, this.checkBox160, "BotVertType");
            this.groupBox22.Size = new System.Drawing.Size(292, 314);

            // groupBox21
            this.groupBox21.Text = "groupBox21";
            this.PlaceRow(this.groupBox21, 8, 20, 130, 120, this.label48, this.imageComboTwo, this.checkBox144, "WindowVertical");
            this.PlaceRow(this.groupBox21, 8, 46, 130, 120, this.label52, this.imageListComboBox23, this.checkBox139, "WindowStartAboveV");
            this.PlaceRow(this.groupBox21, 8, 72, 130, 120, null, this.imageListComboBox24, this.checkBox140, "WindowEndAboveV");
            this.PlaceRow(this.groupBox21, 8, 98, 130, 120, null, this.imageListComboBox25, this.checkBox141, "WindowStartMainV");
            this.PlaceRow(this.groupBox21, 8, 124, 130, 120, null, this.imageListComboBox26, this.checkBox142, "WindowEndMainV");
            this.PlaceRow(this.groupBox21, 8, 150, 130, 120, null, this.imageListComboBox27, this.checkBox143, "WindowStartBelowV");
            this.PlaceRow(this.groupBox21, 8, 176, 130, 120, null, this.imageListComboBox28, this.checkBox145, "WindowEndBelowV");
            this.PlaceRow(this.groupBox21, 8, 202, 130, 120, this.label49, this.textBox114, this.checkBox146, "CountAboveV");
            this.PlaceRow(this.groupBox21, 8, 228, 130, 120, this.label50, this.textBox115, this.checkBox147, "CountBelowV");
            this.PlaceRow(this.groupBox21, 8, 254, 130, 120, this.label51, this.textBox116, this.checkBox148, "FrontOffset");
            this.groupBox21.Size = new System.Drawing.Size(292, 288);

            // groupBox20
            this.groupBox20.Text = "groupBox20";
            this.PlaceRow(this.groupBox20, 8, 20, 130, 120, this.label45, this.imageListComboBox19, this.checkBox133, "WallStartAboveV");
            this.PlaceRow(this.groupBox20, 8, 46, 130, 120, null, this.imageListComboBox20, this.checkBox134, "WallEndAboveV");
            this.PlaceRow(this.groupBox20, 8, 72, 130, 120, null, this.imageListComboBox21, this.checkBox135, "WallStartBelowV");
            this.PlaceRow(this.groupBox20, 8, 98, 130, 120, null, this.imageListComboBox22, this.checkBox136, "WallEndBelowV");
            this.PlaceRow(this.groupBox20, 8, 124, 130, 120, this.label46, this.textBox112, this.checkBox137, "CountTopV");
            this.PlaceRow(this.groupBox20, 8, 150, 130, 120, this.label47, this.textBox113, this.checkBox138, "CountBottomV");
            this.pictureBox30.Location = new System.Drawing.Point(292, 20);
            this.groupBox20.Controls.Add(this.pictureBox30);
            this.groupBox20.Size = new System.Drawing.Size(400, 184);

            // groupBox17
            this.groupBox17.Text = "groupBox17";
            this.PlaceRow(this.groupBox17, 8, 20, 130, 120, this.label31, this.imageListComboBox10, this.checkBox103, "CB6VerticalStart");
            this.PlaceRow(this.groupBox17, 8, 46, 130, 120, null, this.textBox89, this.checkBox105, "CB6StartDistance1");
            this.PlaceRow(this.groupBox17, 8, 72, 130, 120, null, this.textBox90, this.checkBox106, "CB6StartDistance2");
            this.PlaceRow(this.groupBox17, 8, 98, 130, 120, null, this.textBox91, this.checkBox107, "CB6StartDistance3");
            this.PlaceRow(this.groupBox17, 8, 124, 130, 120, this.label32, this.imageListComboBox11, this.checkBox104, "CB7VerticalEnd");
            this.PlaceRow(this.groupBox17, 8, 150, 130, 120, null, this.textBox92, this.NewOnOff(this.textBox92), "CB7EndDistance1");
            this.PlaceRow(this.groupBox17, 8, 176, 130, 120, null, this.textBox93, this.checkBox108, "CB7EndDistance2");
            this.PlaceRow(this.groupBox17, 292, 20, 130, 120, null, this.textBox94, this.checkBox109, "CB7EndDistance3");
            this.PlaceRow(this.groupBox17, 292, 46, 130, 120, null, this.imageListComboBox12, this.checkBox110, "CoverThicknesDHT");
            this.PlaceRow(this.groupBox17, 292, 72, 130, 120, null, this.imageListComboBox13, this.checkBox111, "CB11Direction");
            this.PlaceRow(this.groupBox17, 292, 98, 130, 120, this.label33, this.textBox95, this.checkBox112, "StartOffsetVer");
            this.PlaceRow(this.groupBox17, 292, 124, 130, 120, this.label34, this.textBox96, this.checkBox113, "EndOffsetVer");
            this.PlaceRow(this.groupBox17, 292, 150, 130, 120, null, this.textBox97, this.NewOnOff(this.textBox97), "GradeVertical");
            this.PlaceRow(this.groupBox17, 292, 176, 130, 120, null, this.textBox98, this.NewOnOff(this.textBox98), "CoverThicknesDH");
            this.groupBox17.Size = new System.Drawing.Size(576, 210);

            // groupBox6
            this.groupBox6.Text = "groupBox6";
            this.pictureBox15.Location = new System.Drawing.Point(8, 20);
            this.groupBox6.Controls.Add(this.pictureBox15);
            this.PlaceRow(this.groupBox6, 36, 20, 104, 56, this.label20, this.textBox37, this.checkBox45, "BendingRadius06");
            this.PlaceRow(this.groupBox6, 228, 20, 104, 56, this.label21, this.textBox38, this.checkBox46, "StirrupTypeA06");
            this.PlaceRow(this.groupBox6, 420, 20, 104, 56, this.label22, this.textBox39, this.checkBox47, "StirrupTypeB06");
            this.PlaceRow(this.groupBox6, 612, 20, 104, 56, null, this.textBox40, this.checkBox48, "StirrupTypeC06");
            this.pictureBox16.Location = new System.Drawing.Point(8, 46);
            this.groupBox6.Controls.Add(this.pictureBox16);
            this.PlaceRow(this.groupBox6, 36, 46, 104, 56, null, this.textBox41, this.checkBox49, "BendingRadius08");
            this.PlaceRow(this.groupBox6, 228, 46, 104, 56, null, this.textBox42, this.checkBox50, "StirrupTypeA08");
            this.PlaceRow(this.groupBox6, 420, 46, 104, 56, null, this.textBox43, this.checkBox51, "StirrupTypeB08");
            this.PlaceRow(this.groupBox6, 612, 46, 104, 56, null, this.textBox44, this.checkBox52, "StirrupTypeC08");
            this.pictureBox17.Location = new System.Drawing.Point(8, 72);
            this.groupBox6.Controls.Add(this.pictureBox17);
            this.PlaceRow(this.groupBox6, 36, 72, 104, 56, null, this.textBox45, this.checkBox53, "BendingRadius10");
            this.PlaceRow(this.groupBox6, 228, 72, 104, 56, null, this.textBox46, this.checkBox54, "StirrupTypeA10");
            this.PlaceRow(this.groupBox6, 420, 72, 104, 56, null, this.textBox47, this.checkBox55, "StirrupTypeB10");
            this.PlaceRow(this.groupBox6, 612, 72, 104, 56, null, this.textBox48, this.checkBox56, "StirrupTypeC10");
            this.pictureBox18.Location = new System.Drawing.Point(8, 98);
            this.groupBox6.Controls.Add(this.pictureBox18);
            this.PlaceRow(this.groupBox6, 36, 98, 104, 56, null, this.textBox49, this.checkBox57, "BendingRadius12");
            this.PlaceRow(this.groupBox6, 228, 98, 104, 56, null, this.textBox50, this.checkBox58, "StirrupTypeA12");
            this.PlaceRow(this.groupBox6, 420, 98, 104, 56, null, this.textBox51, this.checkBox59, "StirrupTypeB12");
            this.PlaceRow(this.groupBox6, 612, 98, 104, 56, null, this.textBox52, this.checkBox60, "StirrupTypeC12");
            this.pictureBox19.Location = new System.Drawing.Point(8, 124);
            this.groupBox6.Controls.Add(this.pictureBox19);
            this.PlaceRow(this.groupBox6, 36, 124, 104, 56, null, this.textBox53, this.checkBox61, "BendingRadius14");
            this.PlaceRow(this.groupBox6, 228, 124, 104, 56, null, this.textBox54, this.checkBox62, "StirrupTypeA14");
            this.PlaceRow(this.groupBox6, 420, 124, 104, 56, null, this.textBox55, this.checkBox63, "StirrupTypeB14");
            this.PlaceRow(this.groupBox6, 612, 124, 104, 56, null, this.textBox56, this.checkBox64, "StirrupTypeC14");
            this.pictureBox20.Location = new System.Drawing.Point(8, 150);
            this.groupBox6.Controls.Add(this.pictureBox20);
            this.PlaceRow(this.groupBox6, 36, 150, 104, 56, null, this.textBox57, this.checkBox65, "BendingRadius16");
            this.PlaceRow(this.groupBox6, 228, 150, 104, 56, null, this.textBox58, this.checkBox66, "StirrupTypeA16");
            this.PlaceRow(this.groupBox6, 420, 150, 104, 56, null, this.textBox59, this.checkBox67, "StirrupTypeB16");
            this.PlaceRow(this.groupBox6, 612, 150, 104, 56, null, this.textBox60, this.checkBox68, "StirrupTypeC16");
            this.pictureBox21.Location = new System.Drawing.Point(8, 176);
            this.groupBox6.Controls.Add(this.pictureBox21);
            this.PlaceRow(this.groupBox6, 36, 176, 104, 56, null, this.textBox61, this.checkBox69, "BendingRadius20");
            this.PlaceRow(this.groupBox6, 228, 176, 104, 56, null, this.textBox62, this.checkBox70, "StirrupTypeA20");
            this.PlaceRow(this.groupBox6, 420, 176, 104, 56, null, this.textBox63, this.checkBox71, "StirrupTypeB20");
            this.PlaceRow(this.groupBox6, 612, 176, 104, 56, null, this.textBox64, this.checkBox72, "StirrupTypeC20");
            this.pictureBox22.Location = new System.Drawing.Point(8, 202);
            this.groupBox6.Controls.Add(this.pictureBox22);
            this.PlaceRow(this.groupBox6, 36, 202, 104, 56, null, this.textBox65, this.checkBox73, "BendingRadius25");
            this.PlaceRow(this.groupBox6, 228, 202, 104, 56, null, this.textBox66, this.checkBox74, "StirrupTypeA25");
            this.PlaceRow(this.groupBox6, 420, 202, 104, 56, null, this.textBox67, this.checkBox75, "StirrupTypeB25");
            this.PlaceRow(this.groupBox6, 612, 202, 104, 56, null, this.textBox68, this.checkBox76, "StirrupTypeC25");
            this.pictureBox23.Location = new System.Drawing.Point(8, 228);
            this.groupBox6.Controls.Add(this.pictureBox23);
            this.PlaceRow(this.groupBox6, 36, 228, 104, 56, null, this.textBox69, this.checkBox77, "BendingRadius32");
            this.PlaceRow(this.groupBox6, 228, 228, 104, 56, null, this.textBox70, this.checkBox78, "StirrupTypeA32");
            this.PlaceRow(this.groupBox6, 420, 228, 104, 56, null, this.textBox71, this.checkBox79, "StirrupTypeB32");
            this.PlaceRow(this.groupBox6, 612, 228, 104, 56, null, this.textBox72, this.checkBox80, "StirrupTypeC32");
            this.pictureBox24.Location = new System.Drawing.Point(8, 254);
            this.groupBox6.Controls.Add(this.pictureBox24);
            this.PlaceRow(this.groupBox6, 36, 254, 104, 56, null, this.textBox73, this.checkBox81, "BendingRadius40");
            this.PlaceRow(this.groupBox6, 228, 254, 104, 56, null, this.textBox74, this.checkBox82, "StirrupTypeA40");
            this.PlaceRow(this.groupBox6, 420, 254, 104, 56, null, this.textBox75, this.checkBox83, "StirrupTypeB40");
            this.PlaceRow(this.groupBox6, 612, 254, 104, 56, null, this.textBox76, this.checkBox84, "StirrupTypeC40");
            this.pictureBox7.Location = new System.Drawing.Point(804, 20);
            this.groupBox6.Controls.Add(this.pictureBox7);
            this.groupBox6.Size = new System.Drawing.Size(912, 288);

            // groupBox7
            this.groupBox7.Text = "groupBox7";
            this.PlaceRow(this.groupBox7, 8, 20, 130, 120, this.label23, this.textBox77, this.checkBox85, "StirrupTypeD");
            this.PlaceRow(this.groupBox7, 8, 46, 130, 120, this.label15, this.textBox33, this.checkBox33, "ExtraFrontOffset");
            this.PlaceRow(this.groupBox7, 8, 72, 130, 120, this.label16, this.textBox34, this.checkBox34, "ExtraBackOffset");
            this.PlaceRow(this.groupBox7, 8, 98, 130, 120, this.label19, this.comboBox1, this.checkBox44, "stirrupType8");
            this.PlaceRow(this.groupBox7, 8, 124, 130, 120, this.label60, this.textBox128, this.checkBox162, "hookLengthT8");
            this.PlaceRow(this.groupBox7, 8, 150, 130, 120, this.label17, this.comboBox9, this.checkBox163, "CreateWinStyle");
            this.pictureBox8.Location = new System.Drawing.Point(292, 20);
            this.groupBox7.Controls.Add(this.pictureBox8);
            this.groupBox7.Size = new System.Drawing.Size(400, 184);

            // groupBox1
            this.groupBox1.Text = "groupBox1";
            this.PlaceRow(this.groupBox1, 8, 20, 130, 120, this.label3, this.textBox1, this.checkBox1, "classHor1");
            this.PlaceRow(this.groupBox1, 8, 46, 130, 120, this.label4, this.textBox2, this.checkBox2, "classVert1");
            this.PlaceRow(this.groupBox1, 8, 72, 130, 120, this.label5, this.textBox3, this.checkBox3, "comment1");
            this.PlaceRow(this.groupBox1, 8, 98, 130, 120, this.label6, this.textBox4, this.checkBox4, "name1");
            this.PlaceRow(this.groupBox1, 8, 124, 130, 120, this.label7, this.textBox5, this.checkBox5, "prexif1");
            this.PlaceRow(this.groupBox1, 8, 150, 130, 120, this.label8, this.textBox6, this.checkBox6, "startNr1");
            this.pictureBox2.Location = new System.Drawing.Point(292, 20);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Size = new System.Drawing.Size(400, 184);

            // groupBox2
            this.groupBox2.Text = "groupBox2";
            this.PlaceRow(this.groupBox2, 8, 20, 130, 120, this.label9, this.textBox7, this.checkBox7, "classHor2");
            this.PlaceRow(this.groupBox2, 8, 46, 130, 120, this.label10, this.textBox8, this.checkBox8, "classVert2");
            this.PlaceRow(this.groupBox2, 8, 72, 130, 120, this.label11, this.textBox9, this.checkBox9, "comment2");
            this.PlaceRow(this.groupBox2, 8, 98, 130, 120, this.label12, this.textBox10, this.checkBox10, "name2");
            this.PlaceRow(this.groupBox2, 8, 124, 130, 120, this.label13, this.textBox11, this.checkBox11, "prexif2");
            this.PlaceRow(this.groupBox2, 8, 150, 130, 120, this.label14, this.textBox12, this.checkBox12, "startNr2");
            this.pictureBox3.Location = new System.Drawing.Point(292, 20);
            this.groupBox2.Controls.Add(this.pictureBox3);
            this.groupBox2.Size = new System.Drawing.Size(400, 184);

            // groupBox3
            this.groupBox3.Text = "groupBox3";
            this.PlaceRow(this.groupBox3, 8, 20, 130, 120, null, this.textBox13, this.checkBox13, "classHor3");
            this.PlaceRow(this.groupBox3, 8, 46, 130, 120, null, this.textBox14, this.checkBox14, "classVert3");
            this.PlaceRow(this.groupBox3, 8, 72, 130, 120, null, this.textBox15, this.checkBox15, "comment3");
            this.PlaceRow(this.groupBox3, 8, 98, 130, 120, null, this.textBox16, this.checkBox16, "name3");
            this.PlaceRow(this.groupBox3, 8, 124, 130, 120, null, this.textBox17, this.checkBox17, "prexif3");
            this.PlaceRow(this.groupBox3, 8, 150, 130, 120, null, this.textBox18, this.checkBox18, "startNr3");
            this.pictureBox4.Location = new System.Drawing.Point(292, 20);
            this.groupBox3.Controls.Add(this.pictureBox4);
            this.groupBox3.Size = new System.Drawing.Size(400, 184);

            // groupBox4
            this.groupBox4.Text = "groupBox4";
            this.PlaceRow(this.groupBox4, 8, 20, 130, 120, null, this.textBox19, this.checkBox19, "classHor4");
            this.PlaceRow(this.groupBox4, 8, 46, 130, 120, null, this.textBox20, this.checkBox20, "classVert4");
            this.PlaceRow(this.groupBox4, 8, 72, 130, 120, null, this.textBox21, this.checkBox21, "comment4");
            this.PlaceRow(this.groupBox4, 8, 98, 130, 120, null, this.textBox22, this.checkBox22, "name4");
            this.PlaceRow(this.groupBox4, 8, 124, 130, 120, null, this.textBox23, this.checkBox23, "prexif4");
            this.PlaceRow(this.groupBox4, 8, 150, 130, 120, null, this.textBox24, this.checkBox24, "startNr4");
            this.pictureBox5.Location = new System.Drawing.Point(292, 20);
            this.groupBox4.Controls.Add(this.pictureBox5);
            this.groupBox4.Size = new System.Drawing.Size(400, 184);

            // groupBox5
            this.groupBox5.Text = "groupBox5";
            this.PlaceRow(this.groupBox5, 8, 20, 130, 120, null, this.textBox25, this.checkBox25, "classHor5");
            this.PlaceRow(this.groupBox5, 8, 46, 130, 120, null, this.textBox26, this.checkBox26, "classVert5");
            this.PlaceRow(this.groupBox5, 8, 72, 130, 120, null, this.textBox27, this.checkBox27, "comment5");
            this.PlaceRow(this.groupBox5, 8, 98, 130, 120, null, this.textBox28, this.checkBox28, "name5");
            this.PlaceRow(this.groupBox5, 8, 124, 130, 120, null, this.textBox29, this.checkBox29, "prexif5");
            this.PlaceRow(this.groupBox5, 8, 150, 130, 120, null, this.textBox30, this.checkBox30, "startNr5");
            this.PlaceRow(this.groupBox5, 8, 176, 130, 120, null, this.textBox31, this.checkBox31, "Unfold1");
            this.PlaceRow(this.groupBox5, 8, 202, 130, 120, null, this.textBox32, this.checkBox32, "Unfold");
            this.pictureBox6.Location = new System.Drawing.Point(292, 20);
            this.groupBox5.Controls.Add(this.pictureBox6);
            this.groupBox5.Size = new System.Drawing.Size(400, 236);

            // groupBox16
            // The file matters only when imageListComboBox1 is at 0 and comboBox3 at 1 or 2
            // (UpdateAllEnabled), as the bend table does in the engine (a bend option 1 or 2, in the
            // European mode). Which keys these are is unknown; taken: CB8 (0 = on) and CB9 (0 to 2).
            this.groupBox16.Text = "groupBox16";
            this.PlaceRow(this.groupBox16, 8, 20, 130, 120, null, this.imageListComboBox1, this.checkBox164, "CB8");
            this.PlaceRow(this.groupBox16, 8, 46, 130, 120, null, this.comboBox3, this.checkBox90, "CB9");
            this.PlacePathRow(this.groupBox16, 8, 72);
            this.groupBox16.Size = new System.Drawing.Size(292, 106);

            // groupBox10
            this.groupBox10.Text = "groupBox10";
            this.PlaceRow(this.groupBox10, 8, 20, 130, 120, this.label26, this.imageListComboBox9, this.checkBox91, "CB10");
            this.PlaceRow(this.groupBox10, 8, 46, 130, 120, this.label27, this.comboBox4, this.checkBox92, "CreateGroups");
            this.AddExtraRow(this.groupBox10, 8, 72, "CoverThicknesA", false);
            this.AddExtraRow(this.groupBox10, 8, 98, "CoverThicknesB", false);
            this.AddExtraRow(this.groupBox10, 8, 124, "CoverThicknesC", false);
            this.AddExtraRow(this.groupBox10, 8, 150, "CoverThicknesD", false);
            this.AddExtraRow(this.groupBox10, 8, 176, "StartOffset", false);
            this.AddExtraRow(this.groupBox10, 8, 202, "EndOffset", false);
            this.AddExtraRow(this.groupBox10, 8, 228, "BackOffset", false);
            this.pictureBox11.Location = new System.Drawing.Point(292, 20);
            this.groupBox10.Controls.Add(this.pictureBox11);
            this.groupBox10.Size = new System.Drawing.Size(400, 262);

            // groupBox8
            this.groupBox8.Text = "groupBox8";
            this.PlaceRow(this.groupBox8, 8, 20, 130, 120, this.label30, this.textBox81, this.checkBox95, "X1");
            this.PlaceRow(this.groupBox8, 8, 46, 130, 120, null, this.textBox82, this.checkBox96, "X2");
            this.PlaceRow(this.groupBox8, 8, 72, 130, 120, null, this.textBox83, this.checkBox97, "X3");
            this.PlaceRow(this.groupBox8, 8, 98, 130, 120, null, this.textBox84, this.checkBox98, "X4");
            this.PlaceRow(this.groupBox8, 8, 124, 130, 120, null, this.textBox85, this.checkBox99, "Y1");
            this.PlaceRow(this.groupBox8, 8, 150, 130, 120, null, this.textBox86, this.checkBox100, "Y2");
            this.pictureBox9.Location = new System.Drawing.Point(292, 20);
            this.groupBox8.Controls.Add(this.pictureBox9);
            this.groupBox8.Size = new System.Drawing.Size(400, 184);

            // groupBox9
            this.groupBox9.Text = "groupBox9";
            this.PlaceRow(this.groupBox9, 8, 20, 130, 120, this.label28, this.comboBox5, this.checkBox93, "DefOffsetType");
            this.PlaceRow(this.groupBox9, 8, 46, 130, 120, null, this.textBox87, this.checkBox101, "DefOffsetValue");
            this.PlaceRow(this.groupBox9, 8, 72, 130, 120, this.label29, this.comboBox6, this.checkBox94, "DefOffsetFroType");
            this.PlaceRow(this.groupBox9, 8, 98, 130, 120, null, this.textBox88, this.checkBox102, "DefOffsetFroValue");
            this.pictureBox10.Location = new System.Drawing.Point(292, 20);
            this.groupBox9.Controls.Add(this.pictureBox10);
            this.pictureBox27.Location = new System.Drawing.Point(292, 106);
            this.groupBox9.Controls.Add(this.pictureBox27);
            this.pictureBox28.Location = new System.Drawing.Point(292, 192);
            this.groupBox9.Controls.Add(this.pictureBox28);
            this.groupBox9.Size = new System.Drawing.Size(400, 286);

            // groupBox11
            this.groupBox11.Text = "groupBox11";
            this.AddExtraRow(this.groupBox11, 8, 20, "CreateAboveHoriz", false);
            this.AddExtraRow(this.groupBox11, 8, 46, "MetAbovSpa", false);
            this.AddExtraRow(this.groupBox11, 8, 72, "TopAbovDia", true);
            this.AddExtraRow(this.groupBox11, 8, 98, "TopAbovSpa", true);
            this.AddExtraRow(this.groupBox11, 8, 124, "TopAbovType", true);
            this.AddExtraRow(this.groupBox11, 8, 150, "RestAbovDia", true);
            this.AddExtraRow(this.groupBox11, 8, 176, "RestAbovSpaD", false);
            this.AddExtraRow(this.groupBox11, 8, 202, "RestAbovSpaI", false);
            this.AddExtraRow(this.groupBox11, 8, 228, "RestAbovSpaL", true);
            this.AddExtraRow(this.groupBox11, 8, 254, "RestAbovType", true);
            this.AddExtraRow(this.groupBox11, 292, 20, "BotAbovDia", true);
            this.AddExtraRow(this.groupBox11, 292, 46, "BotAbovSpa", true);
            this.AddExtraRow(this.groupBox11, 292, 72, "BotAbovType", true);
            this.AddExtraRow(this.groupBox11, 292, 98, "CB2AboveStart", false);
            this.AddExtraRow(this.groupBox11, 292, 124, "CB2AboveDistance2", false);
            this.AddExtraRow(this.groupBox11, 292, 150, "CB3AboveEnd", false);
            this.AddExtraRow(this.groupBox11, 292, 176, "CB3AboveDistance2", false);
            this.AddExtraRow(this.groupBox11, 292, 202, "AboveStartOffset", false);
            this.AddExtraRow(this.groupBox11, 292, 228, "AboveEndOffset", false);
            this.pictureBox12.Location = new System.Drawing.Point(576, 20);
            this.groupBox11.Controls.Add(this.pictureBox12);
            this.groupBox11.Size = new System.Drawing.Size(684, 288);

            // groupBox12
            this.groupBox12.Text = "groupBox12";
            this.AddExtraRow(this.groupBox12, 8, 20, "CreateBelowHoriz", false);
            this.AddExtraRow(this.groupBox12, 8, 46, "MetBelowSpa", false);
            this.AddExtraRow(this.groupBox12, 8, 72, "TopBelowDia", true);
            this.AddExtraRow(this.groupBox12, 8, 98, "TopBelowSpa", true);
            this.AddExtraRow(this.groupBox12, 8, 124, "TopBelowType", true);
            this.AddExtraRow(this.groupBox12, 8, 150, "RestBelowDia", true);
            this.AddExtraRow(this.groupBox12, 8, 176, "RestBelowSpaD", false);
            this.AddExtraRow(this.groupBox12, 8, 202, "RestBelowSpaI", false);
            this.AddExtraRow(this.groupBox12, 8, 228, "RestBelowSpaL", true);
            this.AddExtraRow(this.groupBox12, 8, 254, "RestBelowType", true);
            this.AddExtraRow(this.groupBox12, 292, 20, "BotBelowDia", true);
            this.AddExtraRow(this.groupBox12, 292, 46, "BotBelowSpa", true);
            this.AddExtraRow(this.groupBox12, 292, 72, "BotBelowType", true);
            this.AddExtraRow(this.groupBox12, 292, 98, "CB4BelowStart", false);
            this.AddExtraRow(this.groupBox12, 292, 124, "CB4BelowDistance2", false);
            this.AddExtraRow(this.groupBox12, 292, 150, "CB5BelowEnd", false);
            this.AddExtraRow(this.groupBox12, 292, 176, "CB5BelowDistance2", false);
            this.AddExtraRow(this.groupBox12, 292, 202, "BelowStartOffset", false);
            this.AddExtraRow(this.groupBox12, 292, 228, "BelowEndOffset", false);
            this.pictureBox13.Location = new System.Drawing.Point(576, 20);
            this.groupBox12.Controls.Add(this.pictureBox13);
            this.groupBox12.Size = new System.Drawing.Size(684, 288);

            // Set one and set three show one of their three spacing boxes at a time; with no
            // spacing method chosen (index -1) that is the list box, as UpdateSetOneVisibility and
            // UpdateSetThreeVisibility have it.
            this.textBox107.Visible = false;
            this.checkBox126.Visible = false;
            this.textBox108.Visible = false;
            this.checkBox127.Visible = false;
            this.textBox123.Visible = false;
            this.checkBox155.Visible = false;
            this.textBox124.Visible = false;
            this.checkBox157.Visible = false;

            // Tabs: each page holds its group boxes in a scrolling flow.
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.AddFlow(this.tabPage1, this.pictureBox1, this.groupBox19, this.groupBox13, this.groupBox18, this.groupBox15, this.groupBox14);
            this.mainTabControl.Controls.Add(this.tabPage1);
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.AddFlow(this.tabPage2, this.groupBox22, this.groupBox21, this.groupBox20, this.groupBox17);
            this.mainTabControl.Controls.Add(this.tabPage2);
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.AddFlow(this.tabPage3, this.groupBox6, this.groupBox7);
            this.mainTabControl.Controls.Add(this.tabPage3);
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.AddFlow(this.tabPage4, this.groupBox1, this.groupBox2, this.groupBox3, this.groupBox4, this.groupBox5);
            this.mainTabControl.Controls.Add(this.tabPage4);
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.AddFlow(this.tabPage5, this.groupBox16, this.groupBox10, this.groupBox8, this.groupBox9, this.groupBox11, this.groupBox12);
            this.mainTabControl.Controls.Add(this.tabPage5);

            // Button bar and version label.
            this.okApplyCancelControl.Size = new System.Drawing.Size(470, 32);
            this.okApplyCancelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.versionLabel.AutoSize = true;
            this.versionLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonLayoutPanel.ColumnCount = 2;
            this.buttonLayoutPanel.RowCount = 1;
            this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonLayoutPanel.Controls.Add(this.okApplyCancelControl, 0, 0);
            this.buttonLayoutPanel.Controls.Add(this.versionLabel, 1, 0);
            this.buttonLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonLayoutPanel.Height = 38;

            // Main layout: save/load on top, the tabs, the button bar at the bottom.
            this.saveLoadControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.ColumnCount = 1;
            this.mainLayoutPanel.RowCount = 3;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.mainLayoutPanel.Controls.Add(this.saveLoadControl, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.mainTabControl, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.buttonLayoutPanel, 0, 2);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;

            // Handlers.
            this.okApplyCancelControl.OkClicked += new System.EventHandler(this.OnApplyAndCloseClick);
            this.okApplyCancelControl.ApplyClicked += new System.EventHandler(this.OnApplyClick);
            this.okApplyCancelControl.ModifyClicked += new System.EventHandler(this.OnModifyClick);
            this.okApplyCancelControl.GetClicked += new System.EventHandler(this.OnGetClick);
            this.okApplyCancelControl.OnOffClicked += new System.EventHandler(this.OnToggleSelectionClick);
            this.okApplyCancelControl.CancelClicked += new System.EventHandler(this.OnCloseClick);
            this.imageListComboBox2.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.handleOptionChanged);
            this.groupOneImageCombo.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.UpdateGroupOneEnabled);
            this.imageComboTwo.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.UpdateGroupTwoEnabled);
            this.imageComboThree.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.UpdateGroupThreeEnabled);
            this.imageListComboBox1.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.UpdateAllEnabled);
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.UpdateFileRowEnabled);
            this.comboBox7.SelectedIndexChanged += new System.EventHandler(this.UpdateSetOneVisibility);
            this.comboBox8.SelectedIndexChanged += new System.EventHandler(this.UpdateSetThreeVisibility);
            this.browseButton.Click += new System.EventHandler(this.BrowseFile);
            this.filePathPart01.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart02.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart03.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart04.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart05.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart06.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart07.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart08.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart09.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart10.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart11.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart12.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart13.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart14.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.filePathPart15.TextChanged += new System.EventHandler(this.updateSelectedFileName);
            this.textBox101.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox101.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox102.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox102.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox103.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox103.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox104.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox104.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox105.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox105.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox110.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox110.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox106.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox106.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox109.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox109.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox111.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox111.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox117.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox117.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox118.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox118.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox119.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox119.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox120.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox120.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox121.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox121.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox126.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox126.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox122.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox122.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox125.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox125.Leave += new System.EventHandler(this.FormatRangeText);
            this.textBox127.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FilterNumericKey);
            this.textBox127.Leave += new System.EventHandler(this.FormatRangeText);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.handleLayoutChanged);
            this.Load += new System.EventHandler(this.ResetTabs);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.handleKeyPress);

            // The form.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.KeyPreview = true;
            this.Controls.Add(this.mainLayoutPanel);
            this.Name = "CSRebarsInWallSimplifiedNetM057Form";
            this.Text = "CSRebarsInWallSimplifiedNetM057Form";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One value row at (x, y) of parent: the on/off check box, then the label (or, with no
        /// label, the key as the check box's text), then the value control, which is bound to key.
        /// </summary>
        private void PlaceRow(Control parent, int x, int y, int textWidth, int valueWidth, Label label, Control value, CheckBox onOff, string key)
        {
            onOff.Location = new Point(x, y + 3);
            if (label != null)
            {
                onOff.Size = new Size(15, 14);
                label.AutoSize = false;
                label.Location = new Point(x + 16, y + 3);
                label.Size = new Size(textWidth, 18);
                label.Text = key;
                parent.Controls.Add(label);
            }
            else
            {
                onOff.Size = new Size(18 + textWidth, 18);
                onOff.Text = key;
            }
            value.Location = new Point(x + 22 + textWidth, y);
            value.Size = new Size(valueWidth, 21);
            parent.Controls.Add(onOff);
            parent.Controls.Add(value);
            this.Bind(value, key, onOff);
        }

        /// <summary>
        /// An on/off check box for a declared value control that has no declared one.
        /// </summary>
        private CheckBox NewOnOff(Control value)
        {
            CheckBox onOff = new CheckBox();
            onOff.Name = value.Name + "OnOff";
            return onOff;
        }

        /// <summary>
        /// A plain row made in code for a key that no declared control is left for. List keys get
        /// the same key filter and run formatting as the declared list boxes.
        /// </summary>
        private void AddExtraRow(Control parent, int x, int y, string key, bool isList)
        {
            TextBox value = new TextBox();
            value.Name = key + "Box";
            CheckBox onOff = new CheckBox();
            onOff.Name = key + "OnOff";
            this.PlaceRow(parent, x, y, 130, 120, null, value, onOff, key);
            if (isList)
            {
                value.KeyPress += new KeyPressEventHandler(this.FilterNumericKey);
                value.Leave += new System.EventHandler(this.FormatRangeText);
            }
        }

        /// <summary>
        /// The file row: checkBox165 switches all fifteen path parts, fileNameBox shows the file
        /// name, browseButton browses. The parts are hidden. BrowseFile puts the first 75-character
        /// chunk of the path in filePathPart15 and the last in filePathPart01, and updateSelectedFileName
        /// joins them from 15 down to 01; the plug-in joins userConfigFile1 up to userConfigFile15,
        /// so filePathPart15 binds userConfigFile1 and filePathPart01 binds userConfigFile15.
        /// </summary>
        private void PlacePathRow(Control parent, int x, int y)
        {
            this.checkBox165.Location = new Point(x, y + 3);
            this.checkBox165.Size = new Size(148, 18);
            this.checkBox165.Text = "userConfigFile";
            this.fileNameBox.Location = new Point(x + 152, y);
            this.fileNameBox.Size = new Size(90, 21);
            this.fileNameBox.ReadOnly = true;
            this.browseButton.Location = new Point(x + 244, y - 1);
            this.browseButton.Size = new Size(28, 23);
            this.browseButton.Text = "...";
            parent.Controls.Add(this.checkBox165);
            parent.Controls.Add(this.fileNameBox);
            parent.Controls.Add(this.browseButton);
            TextBox[] parts = new TextBox[] {
                this.filePathPart15, this.filePathPart14, this.filePathPart13, this.filePathPart12, this.filePathPart11,
                this.filePathPart10, this.filePathPart09, this.filePathPart08, this.filePathPart07, this.filePathPart06,
                this.filePathPart05, this.filePathPart04, this.filePathPart03, this.filePathPart02, this.filePathPart01 };
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i].Visible = false;
                parts[i].Location = new Point(x, y);
                parent.Controls.Add(parts[i]);
                this.Bind(parts[i], "userConfigFile" + (i + 1), this.checkBox165);
            }
        }

        /// <summary>
        /// count blank placeholder images (the real images are missing).
        /// </summary>
        private void AddBlankImages(ImageList list, int count)
        {
            list.ColorDepth = ColorDepth.Depth24Bit;
            list.ImageSize = new Size(40, 18);
            for (int i = 0; i < count; i++)
            {
                list.Images.Add(BlankImage(40, 18));
            }
        }

        private void AddIndexItems(ComboBox combo, int count)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 0; i < count; i++)
            {
                combo.Items.Add(i.ToString());
            }
        }

        private void SetBlankPicture(PictureBox picture, int width, int height)
        {
            picture.Size = new Size(width, height);
            picture.Image = BlankImage(width, height);
        }

        private static Bitmap BlankImage(int width, int height)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.White);
                graphics.DrawRectangle(Pens.Gray, 0, 0, width - 1, height - 1);
            }
            return image;
        }

        /// <summary>
        /// Puts the controls on the page in a scrolling flow.
        /// </summary>
        private void AddFlow(TabPage page, params Control[] controls)
        {
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.Dock = DockStyle.Fill;
            flow.AutoScroll = true;
            flow.Controls.AddRange(controls);
            page.Controls.Add(flow);
        }
    }
}
