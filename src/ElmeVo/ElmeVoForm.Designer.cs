// Designer code of ElmeVoForm (the form's InitializeComponent). The dialog's pictures are not
// part of the sources: every image list holds blank placeholder bitmaps, one per choice of its
// combo. Captions show the PluginData key of the value they label (the localized texts are hidden
// strings). The layout is plain: fixed positions in group boxes on five tab pages.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace ElmeVo
{
    public partial class ElmeVoForm
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel { Name = "tableLayoutPanel1" };
            this.tableLayoutPanel2 = new TableLayoutPanel { Name = "tableLayoutPanel2" };
            this.saveLoad = new SaveLoad { Name = "saveLoad" };
            this.buttonBar = new OkApplyModifyGetOnOffCancel { Name = "buttonBar" };
            this.mainTabs = new TabControl { Name = "mainTabs" };
            this.tabPage1 = new TabPage { Name = "tabPage1" };
            this.tabPage2 = new TabPage { Name = "tabPage2" };
            this.tabPage3 = new TabPage { Name = "tabPage3" };
            this.tabPage4 = new TabPage { Name = "tabPage4" };
            this.tabPage5 = new TabPage { Name = "tabPage5" };
            this.versionLabel = new Label { Name = "versionLabel" };
            this.dependentPanel = new GroupBox { Name = "dependentPanel" };
            this.dependentModeCombo = new ComboBox { Name = "dependentModeCombo" };
            this.dependentCaption = new Label { Name = "dependentCaption" };
            this.textBox39 = new TextBox { Name = "textBox39" };
            this.checkBox39 = new CheckBox { Name = "checkBox39" };
            this.layerHeader1 = new Label { Name = "layerHeader1" };
            this.layerCountCombo = new ImageListComboBox { Name = "layerCountCombo" };
            this.checkBox40 = new CheckBox { Name = "checkBox40" };
            this.layerOneModeCombo = new ImageListComboBox { Name = "layerOneModeCombo" };
            this.checkBox41 = new CheckBox { Name = "checkBox41" };
            this.layerOneValueBox = new TextBox { Name = "layerOneValueBox" };
            this.layerOneValueCheck = new CheckBox { Name = "layerOneValueCheck" };
            this.layerTwoModeCombo = new ImageListComboBox { Name = "layerTwoModeCombo" };
            this.checkBox42 = new CheckBox { Name = "checkBox42" };
            this.layerTwoValueBox = new TextBox { Name = "layerTwoValueBox" };
            this.layerTwoValueCheck = new CheckBox { Name = "layerTwoValueCheck" };
            this.layerThreeModeCombo = new ImageListComboBox { Name = "layerThreeModeCombo" };
            this.checkBox43 = new CheckBox { Name = "checkBox43" };
            this.layerThreeValueBox = new TextBox { Name = "layerThreeValueBox" };
            this.layerThreeValueCheck = new CheckBox { Name = "layerThreeValueCheck" };
            this.layerFourModeCombo = new ImageListComboBox { Name = "layerFourModeCombo" };
            this.checkBox44 = new CheckBox { Name = "checkBox44" };
            this.layerFourValueBox = new TextBox { Name = "layerFourValueBox" };
            this.layerFourValueCheck = new CheckBox { Name = "layerFourValueCheck" };
            this.textBox40 = new TextBox { Name = "textBox40" };
            this.checkBox45 = new CheckBox { Name = "checkBox45" };
            this.textBox41 = new TextBox { Name = "textBox41" };
            this.checkBox46 = new CheckBox { Name = "checkBox46" };
            this.textBox42 = new TextBox { Name = "textBox42" };
            this.checkBox47 = new CheckBox { Name = "checkBox47" };
            this.textBox43 = new TextBox { Name = "textBox43" };
            this.checkBox48 = new CheckBox { Name = "checkBox48" };
            this.textBox44 = new TextBox { Name = "textBox44" };
            this.checkBox49 = new CheckBox { Name = "checkBox49" };
            this.textBox45 = new TextBox { Name = "textBox45" };
            this.checkBox50 = new CheckBox { Name = "checkBox50" };
            this.textBox46 = new TextBox { Name = "textBox46" };
            this.checkBox51 = new CheckBox { Name = "checkBox51" };
            this.textBox47 = new TextBox { Name = "textBox47" };
            this.checkBox52 = new CheckBox { Name = "checkBox52" };
            this.dependentHeader = new Label { Name = "dependentHeader" };
            this.mainOptionCombo1 = new ImageListComboBox { Name = "mainOptionCombo1" };
            this.label16 = new Label { Name = "label16" };
            this.mainOptionCombo2 = new ImageListComboBox { Name = "mainOptionCombo2" };
            this.label17 = new Label { Name = "label17" };
            this.mainOptionCombo3 = new ImageListComboBox { Name = "mainOptionCombo3" };
            this.label18 = new Label { Name = "label18" };
            this.mainOptionCombo4 = new ImageListComboBox { Name = "mainOptionCombo4" };
            this.label19 = new Label { Name = "label19" };
            this.layerHeader2 = new Label { Name = "layerHeader2" };
            this.valueBox1 = new TextBox { Name = "valueBox1" };
            this.valueCheck1 = new CheckBox { Name = "valueCheck1" };
            this.valueBox2 = new TextBox { Name = "valueBox2" };
            this.valueCheck2 = new CheckBox { Name = "valueCheck2" };
            this.valueBox3 = new TextBox { Name = "valueBox3" };
            this.valueCheck3 = new CheckBox { Name = "valueCheck3" };
            this.valueBox4 = new TextBox { Name = "valueBox4" };
            this.valueCheck4 = new CheckBox { Name = "valueCheck4" };
            this.valueBox5 = new TextBox { Name = "valueBox5" };
            this.valueCheck5 = new CheckBox { Name = "valueCheck5" };
            this.valueBox6 = new TextBox { Name = "valueBox6" };
            this.valueCheck6 = new CheckBox { Name = "valueCheck6" };
            this.valueBox7 = new TextBox { Name = "valueBox7" };
            this.valueCheck7 = new CheckBox { Name = "valueCheck7" };
            this.valueBox8 = new TextBox { Name = "valueBox8" };
            this.valueCheck8 = new CheckBox { Name = "valueCheck8" };
            this.valueBox9 = new TextBox { Name = "valueBox9" };
            this.valueCheck9 = new CheckBox { Name = "valueCheck9" };
            this.valueBox10 = new TextBox { Name = "valueBox10" };
            this.valueCheck10 = new CheckBox { Name = "valueCheck10" };
            this.layerHeader3 = new Label { Name = "layerHeader3" };
            this.layerExtraBox1 = new TextBox { Name = "layerExtraBox1" };
            this.layerExtraCheck1 = new CheckBox { Name = "layerExtraCheck1" };
            this.layerExtraBox2 = new TextBox { Name = "layerExtraBox2" };
            this.layerExtraCheck2 = new CheckBox { Name = "layerExtraCheck2" };
            this.layerExtraBox3 = new TextBox { Name = "layerExtraBox3" };
            this.layerExtraCheck3 = new CheckBox { Name = "layerExtraCheck3" };
            this.layerExtraBox4 = new TextBox { Name = "layerExtraBox4" };
            this.layerExtraCheck4 = new CheckBox { Name = "layerExtraCheck4" };
            this.layerExtraBox5 = new TextBox { Name = "layerExtraBox5" };
            this.layerExtraCheck5 = new CheckBox { Name = "layerExtraCheck5" };
            this.groupAPanel = new GroupBox { Name = "groupAPanel" };
            this.groupACombo = new ImageListComboBox { Name = "groupACombo" };
            this.groupACaption = new Label { Name = "groupACaption" };
            this.visibilityOneCombo = new ComboBox { Name = "visibilityOneCombo" };
            this.checkBox53 = new CheckBox { Name = "checkBox53" };
            this.visibilityOneBox = new TextBox { Name = "visibilityOneBox" };
            this.visibilityOneCheck = new CheckBox { Name = "visibilityOneCheck" };
            this.visibilityOneAltBox = new TextBox { Name = "visibilityOneAltBox" };
            this.visibilityOneAltCheck = new CheckBox { Name = "visibilityOneAltCheck" };
            this.visibilityOneFixedBox = new TextBox { Name = "visibilityOneFixedBox" };
            this.visibilityOneFixedCheck = new CheckBox { Name = "visibilityOneFixedCheck" };
            this.textBox48 = new TextBox { Name = "textBox48" };
            this.checkBox54 = new CheckBox { Name = "checkBox54" };
            this.textBox49 = new TextBox { Name = "textBox49" };
            this.checkBox55 = new CheckBox { Name = "checkBox55" };
            this.textBox50 = new TextBox { Name = "textBox50" };
            this.checkBox56 = new CheckBox { Name = "checkBox56" };
            this.textBox51 = new TextBox { Name = "textBox51" };
            this.checkBox57 = new CheckBox { Name = "checkBox57" };
            this.textBox52 = new TextBox { Name = "textBox52" };
            this.checkBox58 = new CheckBox { Name = "checkBox58" };
            this.textBox53 = new TextBox { Name = "textBox53" };
            this.checkBox59 = new CheckBox { Name = "checkBox59" };
            this.textBox54 = new TextBox { Name = "textBox54" };
            this.checkBox60 = new CheckBox { Name = "checkBox60" };
            this.textBox55 = new TextBox { Name = "textBox55" };
            this.checkBox61 = new CheckBox { Name = "checkBox61" };
            this.groupBPanel = new GroupBox { Name = "groupBPanel" };
            this.groupBCombo = new ImageListComboBox { Name = "groupBCombo" };
            this.groupBCaption = new Label { Name = "groupBCaption" };
            this.visibilityTwoCombo = new ComboBox { Name = "visibilityTwoCombo" };
            this.checkBox62 = new CheckBox { Name = "checkBox62" };
            this.visibilityTwoBox = new TextBox { Name = "visibilityTwoBox" };
            this.visibilityTwoCheck = new CheckBox { Name = "visibilityTwoCheck" };
            this.visibilityTwoAltBox = new TextBox { Name = "visibilityTwoAltBox" };
            this.visibilityTwoAltCheck = new CheckBox { Name = "visibilityTwoAltCheck" };
            this.visibilityTwoFixedBox = new TextBox { Name = "visibilityTwoFixedBox" };
            this.visibilityTwoFixedCheck = new CheckBox { Name = "visibilityTwoFixedCheck" };
            this.textBox56 = new TextBox { Name = "textBox56" };
            this.checkBox63 = new CheckBox { Name = "checkBox63" };
            this.textBox57 = new TextBox { Name = "textBox57" };
            this.checkBox64 = new CheckBox { Name = "checkBox64" };
            this.textBox58 = new TextBox { Name = "textBox58" };
            this.checkBox65 = new CheckBox { Name = "checkBox65" };
            this.textBox59 = new TextBox { Name = "textBox59" };
            this.checkBox66 = new CheckBox { Name = "checkBox66" };
            this.textBox60 = new TextBox { Name = "textBox60" };
            this.checkBox67 = new CheckBox { Name = "checkBox67" };
            this.textBox61 = new TextBox { Name = "textBox61" };
            this.checkBox68 = new CheckBox { Name = "checkBox68" };
            this.textBox62 = new TextBox { Name = "textBox62" };
            this.checkBox69 = new CheckBox { Name = "checkBox69" };
            this.textBox63 = new TextBox { Name = "textBox63" };
            this.checkBox70 = new CheckBox { Name = "checkBox70" };
            this.groupCPanel = new GroupBox { Name = "groupCPanel" };
            this.groupCCombo = new ImageListComboBox { Name = "groupCCombo" };
            this.groupCCaption = new Label { Name = "groupCCaption" };
            this.visibilityThreeCombo = new ComboBox { Name = "visibilityThreeCombo" };
            this.checkBox71 = new CheckBox { Name = "checkBox71" };
            this.visibilityThreeBox = new TextBox { Name = "visibilityThreeBox" };
            this.visibilityThreeCheck = new CheckBox { Name = "visibilityThreeCheck" };
            this.visibilityThreeAltBox = new TextBox { Name = "visibilityThreeAltBox" };
            this.visibilityThreeAltCheck = new CheckBox { Name = "visibilityThreeAltCheck" };
            this.visibilityThreeFixedBox = new TextBox { Name = "visibilityThreeFixedBox" };
            this.visibilityThreeFixedCheck = new CheckBox { Name = "visibilityThreeFixedCheck" };
            this.textBox64 = new TextBox { Name = "textBox64" };
            this.checkBox72 = new CheckBox { Name = "checkBox72" };
            this.textBox65 = new TextBox { Name = "textBox65" };
            this.checkBox73 = new CheckBox { Name = "checkBox73" };
            this.textBox66 = new TextBox { Name = "textBox66" };
            this.checkBox74 = new CheckBox { Name = "checkBox74" };
            this.textBox67 = new TextBox { Name = "textBox67" };
            this.checkBox75 = new CheckBox { Name = "checkBox75" };
            this.textBox68 = new TextBox { Name = "textBox68" };
            this.checkBox76 = new CheckBox { Name = "checkBox76" };
            this.textBox69 = new TextBox { Name = "textBox69" };
            this.checkBox77 = new CheckBox { Name = "checkBox77" };
            this.textBox70 = new TextBox { Name = "textBox70" };
            this.checkBox78 = new CheckBox { Name = "checkBox78" };
            this.textBox71 = new TextBox { Name = "textBox71" };
            this.checkBox79 = new CheckBox { Name = "checkBox79" };
            this.endsPanel = new GroupBox { Name = "endsPanel" };
            this.endsModeCombo = new ImageListComboBox { Name = "endsModeCombo" };
            this.endsCaption = new Label { Name = "endsCaption" };
            this.textBox72 = new TextBox { Name = "textBox72" };
            this.checkBox80 = new CheckBox { Name = "checkBox80" };
            this.endsHeader1 = new Label { Name = "endsHeader1" };
            this.firstEndModeCombo = new ImageListComboBox { Name = "firstEndModeCombo" };
            this.checkBox81 = new CheckBox { Name = "checkBox81" };
            this.firstEndBox = new TextBox { Name = "firstEndBox" };
            this.firstEndCheck = new CheckBox { Name = "firstEndCheck" };
            this.firstEndAltBox = new TextBox { Name = "firstEndAltBox" };
            this.firstEndAltCheck = new CheckBox { Name = "firstEndAltCheck" };
            this.firstEndDefaultBox = new TextBox { Name = "firstEndDefaultBox" };
            this.firstEndDefaultCheck = new CheckBox { Name = "firstEndDefaultCheck" };
            this.endsHeader2 = new Label { Name = "endsHeader2" };
            this.secondEndModeCombo = new ImageListComboBox { Name = "secondEndModeCombo" };
            this.checkBox82 = new CheckBox { Name = "checkBox82" };
            this.secondEndBox = new TextBox { Name = "secondEndBox" };
            this.secondEndCheck = new CheckBox { Name = "secondEndCheck" };
            this.secondEndAltBox = new TextBox { Name = "secondEndAltBox" };
            this.secondEndAltCheck = new CheckBox { Name = "secondEndAltCheck" };
            this.secondEndDefaultBox = new TextBox { Name = "secondEndDefaultBox" };
            this.secondEndDefaultCheck = new CheckBox { Name = "secondEndDefaultCheck" };
            this.textBox73 = new TextBox { Name = "textBox73" };
            this.checkBox83 = new CheckBox { Name = "checkBox83" };
            this.textBox74 = new TextBox { Name = "textBox74" };
            this.checkBox84 = new CheckBox { Name = "checkBox84" };
            this.endsHeader3 = new Label { Name = "endsHeader3" };
            this.visibilityFourCombo = new ComboBox { Name = "visibilityFourCombo" };
            this.checkBox85 = new CheckBox { Name = "checkBox85" };
            this.visibilityFourBox = new TextBox { Name = "visibilityFourBox" };
            this.visibilityFourCheck = new CheckBox { Name = "visibilityFourCheck" };
            this.visibilityFourAltBox = new TextBox { Name = "visibilityFourAltBox" };
            this.visibilityFourAltCheck = new CheckBox { Name = "visibilityFourAltCheck" };
            this.visibilityFourFixedBox = new TextBox { Name = "visibilityFourFixedBox" };
            this.visibilityFourFixedCheck = new CheckBox { Name = "visibilityFourFixedCheck" };
            this.textBox75 = new TextBox { Name = "textBox75" };
            this.checkBox86 = new CheckBox { Name = "checkBox86" };
            this.textBox76 = new TextBox { Name = "textBox76" };
            this.checkBox87 = new CheckBox { Name = "checkBox87" };
            this.textBox77 = new TextBox { Name = "textBox77" };
            this.checkBox88 = new CheckBox { Name = "checkBox88" };
            this.textBox78 = new TextBox { Name = "textBox78" };
            this.checkBox89 = new CheckBox { Name = "checkBox89" };
            this.textBox79 = new TextBox { Name = "textBox79" };
            this.checkBox90 = new CheckBox { Name = "checkBox90" };
            this.textBox80 = new TextBox { Name = "textBox80" };
            this.checkBox91 = new CheckBox { Name = "checkBox91" };
            this.textBox81 = new TextBox { Name = "textBox81" };
            this.checkBox92 = new CheckBox { Name = "checkBox92" };
            this.textBox82 = new TextBox { Name = "textBox82" };
            this.checkBox93 = new CheckBox { Name = "checkBox93" };
            this.firstGroupPanel = new GroupBox { Name = "firstGroupPanel" };
            this.firstGroupCombo = new ImageListComboBox { Name = "firstGroupCombo" };
            this.firstGroupCaption = new Label { Name = "firstGroupCaption" };
            this.textBox83 = new TextBox { Name = "textBox83" };
            this.checkBox94 = new CheckBox { Name = "checkBox94" };
            this.textBox84 = new TextBox { Name = "textBox84" };
            this.checkBox95 = new CheckBox { Name = "checkBox95" };
            this.detailCombo1 = new ImageListComboBox { Name = "detailCombo1" };
            this.checkBox96 = new CheckBox { Name = "checkBox96" };
            this.detailCombo2 = new ImageListComboBox { Name = "detailCombo2" };
            this.checkBox97 = new CheckBox { Name = "checkBox97" };
            this.detailCombo3 = new ImageListComboBox { Name = "detailCombo3" };
            this.checkBox98 = new CheckBox { Name = "checkBox98" };
            this.detailCombo4 = new ImageListComboBox { Name = "detailCombo4" };
            this.checkBox99 = new CheckBox { Name = "checkBox99" };
            this.detailCombo5 = new ImageListComboBox { Name = "detailCombo5" };
            this.checkBox100 = new CheckBox { Name = "checkBox100" };
            this.detailCombo6 = new ImageListComboBox { Name = "detailCombo6" };
            this.checkBox101 = new CheckBox { Name = "checkBox101" };
            this.fourthGroupPanel = new GroupBox { Name = "fourthGroupPanel" };
            this.fourthGroupCombo = new ImageListComboBox { Name = "fourthGroupCombo" };
            this.fourthGroupCaption = new Label { Name = "fourthGroupCaption" };
            this.textBox85 = new TextBox { Name = "textBox85" };
            this.checkBox102 = new CheckBox { Name = "checkBox102" };
            this.textBox86 = new TextBox { Name = "textBox86" };
            this.checkBox103 = new CheckBox { Name = "checkBox103" };
            this.rebarCombo1 = new ImageListComboBox { Name = "rebarCombo1" };
            this.checkBox104 = new CheckBox { Name = "checkBox104" };
            this.rebarCombo2 = new ImageListComboBox { Name = "rebarCombo2" };
            this.checkBox105 = new CheckBox { Name = "checkBox105" };
            this.rebarCombo3 = new ImageListComboBox { Name = "rebarCombo3" };
            this.checkBox106 = new CheckBox { Name = "checkBox106" };
            this.rebarCombo4 = new ImageListComboBox { Name = "rebarCombo4" };
            this.checkBox107 = new CheckBox { Name = "checkBox107" };
            this.rebarCombo5 = new ImageListComboBox { Name = "rebarCombo5" };
            this.checkBox108 = new CheckBox { Name = "checkBox108" };
            this.rebarCombo6 = new ImageListComboBox { Name = "rebarCombo6" };
            this.checkBox109 = new CheckBox { Name = "checkBox109" };
            this.groupBox8 = new GroupBox { Name = "groupBox8" };
            this.textBox87 = new TextBox { Name = "textBox87" };
            this.checkBox110 = new CheckBox { Name = "checkBox110" };
            this.textBox88 = new TextBox { Name = "textBox88" };
            this.checkBox111 = new CheckBox { Name = "checkBox111" };
            this.barCombo1 = new ImageListComboBox { Name = "barCombo1" };
            this.checkBox112 = new CheckBox { Name = "checkBox112" };
            this.barCombo2 = new ImageListComboBox { Name = "barCombo2" };
            this.checkBox113 = new CheckBox { Name = "checkBox113" };
            this.barCombo3 = new ImageListComboBox { Name = "barCombo3" };
            this.checkBox114 = new CheckBox { Name = "checkBox114" };
            this.barCombo4 = new ImageListComboBox { Name = "barCombo4" };
            this.checkBox115 = new CheckBox { Name = "checkBox115" };
            this.groupBox9 = new GroupBox { Name = "groupBox9" };
            this.textBox89 = new TextBox { Name = "textBox89" };
            this.checkBox116 = new CheckBox { Name = "checkBox116" };
            this.textBox90 = new TextBox { Name = "textBox90" };
            this.checkBox117 = new CheckBox { Name = "checkBox117" };
            this.generalCombo1 = new ImageListComboBox { Name = "generalCombo1" };
            this.checkBox118 = new CheckBox { Name = "checkBox118" };
            this.generalCombo2 = new ImageListComboBox { Name = "generalCombo2" };
            this.checkBox119 = new CheckBox { Name = "checkBox119" };
            this.generalCombo3 = new ImageListComboBox { Name = "generalCombo3" };
            this.checkBox120 = new CheckBox { Name = "checkBox120" };
            this.generalCombo4 = new ImageListComboBox { Name = "generalCombo4" };
            this.checkBox121 = new CheckBox { Name = "checkBox121" };
            this.groupBox10 = new GroupBox { Name = "groupBox10" };
            this.textBox91 = new TextBox { Name = "textBox91" };
            this.checkBox122 = new CheckBox { Name = "checkBox122" };
            this.textBox92 = new TextBox { Name = "textBox92" };
            this.checkBox123 = new CheckBox { Name = "checkBox123" };
            this.textBox93 = new TextBox { Name = "textBox93" };
            this.checkBox124 = new CheckBox { Name = "checkBox124" };
            this.textBox94 = new TextBox { Name = "textBox94" };
            this.checkBox125 = new CheckBox { Name = "checkBox125" };
            this.textBox95 = new TextBox { Name = "textBox95" };
            this.checkBox126 = new CheckBox { Name = "checkBox126" };
            this.textBox96 = new TextBox { Name = "textBox96" };
            this.checkBox127 = new CheckBox { Name = "checkBox127" };
            this.comboBox7 = new ComboBox { Name = "comboBox7" };
            this.checkBox128 = new CheckBox { Name = "checkBox128" };
            this.textBox97 = new TextBox { Name = "textBox97" };
            this.checkBox129 = new CheckBox { Name = "checkBox129" };
            this.textBox98 = new TextBox { Name = "textBox98" };
            this.checkBox130 = new CheckBox { Name = "checkBox130" };
            this.textBox99 = new TextBox { Name = "textBox99" };
            this.checkBox131 = new CheckBox { Name = "checkBox131" };
            this.textBox100 = new TextBox { Name = "textBox100" };
            this.checkBox132 = new CheckBox { Name = "checkBox132" };
            this.textBox101 = new TextBox { Name = "textBox101" };
            this.checkBox133 = new CheckBox { Name = "checkBox133" };
            this.textBox102 = new TextBox { Name = "textBox102" };
            this.checkBox134 = new CheckBox { Name = "checkBox134" };
            this.textBox103 = new TextBox { Name = "textBox103" };
            this.checkBox135 = new CheckBox { Name = "checkBox135" };
            this.textBox104 = new TextBox { Name = "textBox104" };
            this.checkBox136 = new CheckBox { Name = "checkBox136" };
            this.textBox105 = new TextBox { Name = "textBox105" };
            this.checkBox137 = new CheckBox { Name = "checkBox137" };
            this.textBox106 = new TextBox { Name = "textBox106" };
            this.checkBox138 = new CheckBox { Name = "checkBox138" };
            this.textBox107 = new TextBox { Name = "textBox107" };
            this.checkBox139 = new CheckBox { Name = "checkBox139" };
            this.textBox108 = new TextBox { Name = "textBox108" };
            this.checkBox140 = new CheckBox { Name = "checkBox140" };
            this.textBox109 = new TextBox { Name = "textBox109" };
            this.checkBox141 = new CheckBox { Name = "checkBox141" };
            this.textBox110 = new TextBox { Name = "textBox110" };
            this.checkBox142 = new CheckBox { Name = "checkBox142" };
            this.textBox111 = new TextBox { Name = "textBox111" };
            this.checkBox143 = new CheckBox { Name = "checkBox143" };
            this.textBox112 = new TextBox { Name = "textBox112" };
            this.checkBox144 = new CheckBox { Name = "checkBox144" };
            this.textBox113 = new TextBox { Name = "textBox113" };
            this.checkBox145 = new CheckBox { Name = "checkBox145" };
            this.textBox114 = new TextBox { Name = "textBox114" };
            this.checkBox146 = new CheckBox { Name = "checkBox146" };
            this.comboBox8 = new ComboBox { Name = "comboBox8" };
            this.checkBox147 = new CheckBox { Name = "checkBox147" };
            this.textBox115 = new TextBox { Name = "textBox115" };
            this.checkBox148 = new CheckBox { Name = "checkBox148" };
            this.textBox116 = new TextBox { Name = "textBox116" };
            this.checkBox149 = new CheckBox { Name = "checkBox149" };
            this.textBox117 = new TextBox { Name = "textBox117" };
            this.checkBox150 = new CheckBox { Name = "checkBox150" };
            this.textBox118 = new TextBox { Name = "textBox118" };
            this.checkBox151 = new CheckBox { Name = "checkBox151" };
            this.textBox119 = new TextBox { Name = "textBox119" };
            this.checkBox152 = new CheckBox { Name = "checkBox152" };
            this.textBox120 = new TextBox { Name = "textBox120" };
            this.checkBox153 = new CheckBox { Name = "checkBox153" };
            this.groupBox11 = new GroupBox { Name = "groupBox11" };
            this.textBox121 = new TextBox { Name = "textBox121" };
            this.checkBox154 = new CheckBox { Name = "checkBox154" };
            this.textBox122 = new TextBox { Name = "textBox122" };
            this.checkBox155 = new CheckBox { Name = "checkBox155" };
            this.textBox123 = new TextBox { Name = "textBox123" };
            this.checkBox156 = new CheckBox { Name = "checkBox156" };
            this.textBox124 = new TextBox { Name = "textBox124" };
            this.checkBox157 = new CheckBox { Name = "checkBox157" };
            this.textBox125 = new TextBox { Name = "textBox125" };
            this.checkBox158 = new CheckBox { Name = "checkBox158" };
            this.textBox126 = new TextBox { Name = "textBox126" };
            this.checkBox159 = new CheckBox { Name = "checkBox159" };
            this.textBox127 = new TextBox { Name = "textBox127" };
            this.checkBox160 = new CheckBox { Name = "checkBox160" };
            this.textBox128 = new TextBox { Name = "textBox128" };
            this.checkBox161 = new CheckBox { Name = "checkBox161" };
            this.textBox129 = new TextBox { Name = "textBox129" };
            this.checkBox162 = new CheckBox { Name = "checkBox162" };
            this.textBox130 = new TextBox { Name = "textBox130" };
            this.checkBox163 = new CheckBox { Name = "checkBox163" };
            this.textBox131 = new TextBox { Name = "textBox131" };
            this.checkBox164 = new CheckBox { Name = "checkBox164" };
            this.textBox132 = new TextBox { Name = "textBox132" };
            this.checkBox165 = new CheckBox { Name = "checkBox165" };
            this.textBox133 = new TextBox { Name = "textBox133" };
            this.checkBox166 = new CheckBox { Name = "checkBox166" };
            this.textBox134 = new TextBox { Name = "textBox134" };
            this.checkBox167 = new CheckBox { Name = "checkBox167" };
            this.textBox135 = new TextBox { Name = "textBox135" };
            this.checkBox168 = new CheckBox { Name = "checkBox168" };
            this.textBox136 = new TextBox { Name = "textBox136" };
            this.checkBox169 = new CheckBox { Name = "checkBox169" };
            this.textBox137 = new TextBox { Name = "textBox137" };
            this.checkBox170 = new CheckBox { Name = "checkBox170" };
            this.textBox138 = new TextBox { Name = "textBox138" };
            this.checkBox171 = new CheckBox { Name = "checkBox171" };
            this.textBox139 = new TextBox { Name = "textBox139" };
            this.checkBox172 = new CheckBox { Name = "checkBox172" };
            this.textBox140 = new TextBox { Name = "textBox140" };
            this.checkBox173 = new CheckBox { Name = "checkBox173" };
            this.textBox141 = new TextBox { Name = "textBox141" };
            this.checkBox174 = new CheckBox { Name = "checkBox174" };
            this.textBox142 = new TextBox { Name = "textBox142" };
            this.checkBox175 = new CheckBox { Name = "checkBox175" };
            this.textBox143 = new TextBox { Name = "textBox143" };
            this.checkBox176 = new CheckBox { Name = "checkBox176" };
            this.textBox144 = new TextBox { Name = "textBox144" };
            this.checkBox177 = new CheckBox { Name = "checkBox177" };
            this.textBox145 = new TextBox { Name = "textBox145" };
            this.checkBox178 = new CheckBox { Name = "checkBox178" };
            this.textBox146 = new TextBox { Name = "textBox146" };
            this.checkBox179 = new CheckBox { Name = "checkBox179" };
            this.textBox147 = new TextBox { Name = "textBox147" };
            this.checkBox180 = new CheckBox { Name = "checkBox180" };
            this.textBox148 = new TextBox { Name = "textBox148" };
            this.checkBox181 = new CheckBox { Name = "checkBox181" };
            this.textBox149 = new TextBox { Name = "textBox149" };
            this.checkBox182 = new CheckBox { Name = "checkBox182" };
            this.textBox150 = new TextBox { Name = "textBox150" };
            this.checkBox183 = new CheckBox { Name = "checkBox183" };
            this.textBox151 = new TextBox { Name = "textBox151" };
            this.checkBox184 = new CheckBox { Name = "checkBox184" };
            this.textBox152 = new TextBox { Name = "textBox152" };
            this.checkBox185 = new CheckBox { Name = "checkBox185" };
            this.textBox153 = new TextBox { Name = "textBox153" };
            this.checkBox186 = new CheckBox { Name = "checkBox186" };
            this.textBox154 = new TextBox { Name = "textBox154" };
            this.checkBox187 = new CheckBox { Name = "checkBox187" };
            this.textBox155 = new TextBox { Name = "textBox155" };
            this.checkBox188 = new CheckBox { Name = "checkBox188" };
            this.textBox156 = new TextBox { Name = "textBox156" };
            this.checkBox189 = new CheckBox { Name = "checkBox189" };
            this.textBox157 = new TextBox { Name = "textBox157" };
            this.checkBox190 = new CheckBox { Name = "checkBox190" };
            this.textBox158 = new TextBox { Name = "textBox158" };
            this.checkBox191 = new CheckBox { Name = "checkBox191" };
            this.textBox159 = new TextBox { Name = "textBox159" };
            this.checkBox192 = new CheckBox { Name = "checkBox192" };
            this.textBox160 = new TextBox { Name = "textBox160" };
            this.checkBox193 = new CheckBox { Name = "checkBox193" };
            this.groupBox12 = new GroupBox { Name = "groupBox12" };
            this.extraModeCombo = new ImageListComboBox { Name = "extraModeCombo" };
            this.checkBox194 = new CheckBox { Name = "checkBox194" };
            this.extraTypeCombo = new ComboBox { Name = "extraTypeCombo" };
            this.extraTypeCaption = new Label { Name = "extraTypeCaption" };
            this.extraValueBox = new TextBox { Name = "extraValueBox" };
            this.extraValueCheck = new CheckBox { Name = "extraValueCheck" };
            this.extraSettingCombo = new ImageListComboBox { Name = "extraSettingCombo" };
            this.checkBox195 = new CheckBox { Name = "checkBox195" };
            this.textBox161 = new TextBox { Name = "textBox161" };
            this.checkBox196 = new CheckBox { Name = "checkBox196" };
            this.textBox162 = new TextBox { Name = "textBox162" };
            this.checkBox197 = new CheckBox { Name = "checkBox197" };
            this.groupBox13 = new GroupBox { Name = "groupBox13" };
            this.comboBox9 = new ComboBox { Name = "comboBox9" };
            this.checkBox198 = new CheckBox { Name = "checkBox198" };
            this.comboBox10 = new ComboBox { Name = "comboBox10" };
            this.checkBox199 = new CheckBox { Name = "checkBox199" };
            this.comboBox11 = new ComboBox { Name = "comboBox11" };
            this.checkBox200 = new CheckBox { Name = "checkBox200" };
            this.comboBox12 = new ComboBox { Name = "comboBox12" };
            this.checkBox201 = new CheckBox { Name = "checkBox201" };
            this.filePathPart1 = new TextBox { Name = "filePathPart1" };
            this.filePathPart2 = new TextBox { Name = "filePathPart2" };
            this.filePathPart3 = new TextBox { Name = "filePathPart3" };
            this.filePathPart4 = new TextBox { Name = "filePathPart4" };
            this.filePathPart5 = new TextBox { Name = "filePathPart5" };
            this.filePathPart6 = new TextBox { Name = "filePathPart6" };
            this.filePathPart7 = new TextBox { Name = "filePathPart7" };
            this.filePathPart8 = new TextBox { Name = "filePathPart8" };
            this.filePathPart9 = new TextBox { Name = "filePathPart9" };
            this.filePathPart10 = new TextBox { Name = "filePathPart10" };
            this.filePathPart11 = new TextBox { Name = "filePathPart11" };
            this.filePathPart12 = new TextBox { Name = "filePathPart12" };
            this.filePathPart13 = new TextBox { Name = "filePathPart13" };
            this.filePathPart14 = new TextBox { Name = "filePathPart14" };
            this.filePathPart15 = new TextBox { Name = "filePathPart15" };
            this.fileNameLabel = new TextBox { Name = "fileNameLabel" };
            this.browseButton = new Button { Name = "browseButton" };
            this.helpProvider = new HelpProvider();
            this.imageList1 = new ImageList(this.components);
            this.imageList2 = new ImageList(this.components);
            this.imageList3 = new ImageList(this.components);
            this.imageList4 = new ImageList(this.components);
            this.imageList5 = new ImageList(this.components);
            this.imageList6 = new ImageList(this.components);
            this.imageList7 = new ImageList(this.components);
            this.imageList8 = new ImageList(this.components);
            this.imageList9 = new ImageList(this.components);
            this.imageList10 = new ImageList(this.components);
            this.imageList11 = new ImageList(this.components);
            this.imageList12 = new ImageList(this.components);
            this.imageList13 = new ImageList(this.components);
            this.imageList14 = new ImageList(this.components);
            this.imageList15 = new ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.mainTabs.SuspendLayout();
            this.SuspendLayout();

            // Image lists: blank placeholders, as many as the combo that shows them has choices.
            AddImages(this.imageList1, 4);
            AddImages(this.imageList2, 3);
            AddImages(this.imageList3, 2);
            AddImages(this.imageList4, 2);
            AddImages(this.imageList5, 2);
            AddImages(this.imageList6, 2);
            AddImages(this.imageList7, 6);
            AddImages(this.imageList8, 3);
            AddImages(this.imageList9, 2);
            AddImages(this.imageList10, 4);
            AddImages(this.imageList11, 4);
            AddImages(this.imageList12, 4);
            AddImages(this.imageList13, 4);
            AddImages(this.imageList14, 2);
            AddImages(this.imageList15, 2);

            // dependentPanel
            this.dependentPanel.Location = new Point(6, 6);
            this.dependentPanel.Size = new Size(542, 600);
            this.tabPage1.Controls.Add(this.dependentPanel);
            AddChoices(this.dependentModeCombo, 2);
            AddValue(this.dependentPanel, this.dependentCaption, this.dependentModeCombo, "CreateHorizontal", null, 0, 0);
            AddValue(this.dependentPanel, this.checkBox39, this.textBox39, "GradeHorizontal", this.checkBox39, 0, 1);
            AddHeader(this.dependentPanel, this.layerHeader1, "CB1Main", 0, 2);
            this.layerCountCombo.ImageList = this.imageList1;
            AddValue(this.dependentPanel, this.checkBox40, this.layerCountCombo, "CB1Main", this.checkBox40, 0, 3);
            this.layerOneModeCombo.ImageList = this.imageList2;
            AddValue(this.dependentPanel, this.checkBox41, this.layerOneModeCombo, "CB2AboveStart", this.checkBox41, 0, 4);
            AddValue(this.dependentPanel, this.layerOneValueCheck, this.layerOneValueBox, "CB2AboveDistance2", this.layerOneValueCheck, 0, 5);
            this.layerTwoModeCombo.ImageList = this.imageList2;
            AddValue(this.dependentPanel, this.checkBox42, this.layerTwoModeCombo, "CB3AboveEnd", this.checkBox42, 0, 6);
            AddValue(this.dependentPanel, this.layerTwoValueCheck, this.layerTwoValueBox, "CB3AboveDistance2", this.layerTwoValueCheck, 0, 7);
            this.layerThreeModeCombo.ImageList = this.imageList2;
            AddValue(this.dependentPanel, this.checkBox43, this.layerThreeModeCombo, "CB4BelowStart", this.checkBox43, 0, 8);
            AddValue(this.dependentPanel, this.layerThreeValueCheck, this.layerThreeValueBox, "CB4BelowDistance2", this.layerThreeValueCheck, 0, 9);
            this.layerFourModeCombo.ImageList = this.imageList2;
            AddValue(this.dependentPanel, this.checkBox44, this.layerFourModeCombo, "CB5BelowEnd", this.checkBox44, 0, 10);
            AddValue(this.dependentPanel, this.layerFourValueCheck, this.layerFourValueBox, "CB5BelowDistance2", this.layerFourValueCheck, 0, 11);
            AddValue(this.dependentPanel, this.checkBox45, this.textBox40, "StartOffset", this.checkBox45, 0, 12);
            AddValue(this.dependentPanel, this.checkBox46, this.textBox41, "EndOffset", this.checkBox46, 0, 13);
            AddValue(this.dependentPanel, this.checkBox47, this.textBox42, "AboveStartOffset", this.checkBox47, 0, 14);
            AddValue(this.dependentPanel, this.checkBox48, this.textBox43, "AboveEndOffset", this.checkBox48, 0, 15);
            AddValue(this.dependentPanel, this.checkBox49, this.textBox44, "MainStartOffset", this.checkBox49, 0, 16);
            AddValue(this.dependentPanel, this.checkBox50, this.textBox45, "MainEndOffset", this.checkBox50, 0, 17);
            AddValue(this.dependentPanel, this.checkBox51, this.textBox46, "BelowStartOffset", this.checkBox51, 0, 18);
            AddValue(this.dependentPanel, this.checkBox52, this.textBox47, "BelowEndOffset", this.checkBox52, 0, 19);
            AddHeader(this.dependentPanel, this.dependentHeader, "CB8", 1, 0);
            this.mainOptionCombo1.ImageList = this.imageList3;
            AddValue(this.dependentPanel, this.label16, this.mainOptionCombo1, "CB8", null, 1, 1);
            this.mainOptionCombo2.ImageList = this.imageList4;
            AddValue(this.dependentPanel, this.label17, this.mainOptionCombo2, "CB9", null, 1, 2);
            this.mainOptionCombo3.ImageList = this.imageList5;
            AddValue(this.dependentPanel, this.label18, this.mainOptionCombo3, "CB10", null, 1, 3);
            this.mainOptionCombo4.ImageList = this.imageList6;
            AddValue(this.dependentPanel, this.label19, this.mainOptionCombo4, "CB11Direction", null, 1, 4);
            AddHeader(this.dependentPanel, this.layerHeader2, "X1", 1, 5);
            AddValue(this.dependentPanel, this.valueCheck1, this.valueBox1, "X1", this.valueCheck1, 1, 6);
            AddValue(this.dependentPanel, this.valueCheck2, this.valueBox2, "X2", this.valueCheck2, 1, 7);
            AddValue(this.dependentPanel, this.valueCheck3, this.valueBox3, "X3", this.valueCheck3, 1, 8);
            AddValue(this.dependentPanel, this.valueCheck4, this.valueBox4, "X4", this.valueCheck4, 1, 9);
            AddValue(this.dependentPanel, this.valueCheck5, this.valueBox5, "Y1", this.valueCheck5, 1, 10);
            AddValue(this.dependentPanel, this.valueCheck6, this.valueBox6, "Y2", this.valueCheck6, 1, 11);
            AddValue(this.dependentPanel, this.valueCheck7, this.valueBox7, "DefOffsetValue", this.valueCheck7, 1, 12);
            AddValue(this.dependentPanel, this.valueCheck8, this.valueBox8, "DefOffsetFroValue", this.valueCheck8, 1, 13);
            AddValue(this.dependentPanel, this.valueCheck9, this.valueBox9, "FrontOffset", this.valueCheck9, 1, 14);
            AddValue(this.dependentPanel, this.valueCheck10, this.valueBox10, "BackOffset", this.valueCheck10, 1, 15);
            AddHeader(this.dependentPanel, this.layerHeader3, "CoverThicknesA", 1, 16);
            AddValue(this.dependentPanel, this.layerExtraCheck1, this.layerExtraBox1, "CoverThicknesA", this.layerExtraCheck1, 1, 17);
            AddValue(this.dependentPanel, this.layerExtraCheck2, this.layerExtraBox2, "CoverThicknesB", this.layerExtraCheck2, 1, 18);
            AddValue(this.dependentPanel, this.layerExtraCheck3, this.layerExtraBox3, "CoverThicknesC", this.layerExtraCheck3, 1, 19);
            AddValue(this.dependentPanel, this.layerExtraCheck4, this.layerExtraBox4, "CoverThicknesD", this.layerExtraCheck4, 1, 20);
            AddValue(this.dependentPanel, this.layerExtraCheck5, this.layerExtraBox5, "StirrupTypeD", this.layerExtraCheck5, 1, 21);

            // groupAPanel
            this.groupAPanel.Location = new Point(6, 6);
            this.groupAPanel.Size = new Size(277, 314);
            this.tabPage2.Controls.Add(this.groupAPanel);
            this.groupACombo.ImageList = this.imageList7;
            AddValue(this.groupAPanel, this.groupACaption, this.groupACombo, "CreateAboveHoriz", null, 0, 0);
            AddChoices(this.visibilityOneCombo, 7);
            AddValue(this.groupAPanel, this.checkBox53, this.visibilityOneCombo, "MetAbovSpa", this.checkBox53, 0, 1);
            AddValue(this.groupAPanel, this.visibilityOneCheck, this.visibilityOneBox, "RestAbovSpaL", this.visibilityOneCheck, 0, 2);
            AddValue(this.groupAPanel, this.visibilityOneAltCheck, this.visibilityOneAltBox, "RestAbovSpaD", this.visibilityOneAltCheck, 0, 2);
            AddValue(this.groupAPanel, this.visibilityOneFixedCheck, this.visibilityOneFixedBox, "RestAbovSpaI", this.visibilityOneFixedCheck, 0, 2);
            this.visibilityOneAltBox.Visible = false;
            this.visibilityOneAltCheck.Visible = false;
            this.visibilityOneFixedBox.Visible = false;
            this.visibilityOneFixedCheck.Visible = false;
            AddValue(this.groupAPanel, this.checkBox54, this.textBox48, "TopAbovDia", this.checkBox54, 0, 3);
            AddValue(this.groupAPanel, this.checkBox55, this.textBox49, "TopAbovSpa", this.checkBox55, 0, 4);
            AddValue(this.groupAPanel, this.checkBox56, this.textBox50, "TopAbovType", this.checkBox56, 0, 5);
            AddValue(this.groupAPanel, this.checkBox57, this.textBox51, "RestAbovDia", this.checkBox57, 0, 6);
            AddValue(this.groupAPanel, this.checkBox58, this.textBox52, "RestAbovType", this.checkBox58, 0, 7);
            AddValue(this.groupAPanel, this.checkBox59, this.textBox53, "BotAbovDia", this.checkBox59, 0, 8);
            AddValue(this.groupAPanel, this.checkBox60, this.textBox54, "BotAbovSpa", this.checkBox60, 0, 9);
            AddValue(this.groupAPanel, this.checkBox61, this.textBox55, "BotAbovType", this.checkBox61, 0, 10);

            // groupBPanel
            this.groupBPanel.Location = new Point(289, 6);
            this.groupBPanel.Size = new Size(277, 314);
            this.tabPage2.Controls.Add(this.groupBPanel);
            this.groupBCombo.ImageList = this.imageList7;
            AddValue(this.groupBPanel, this.groupBCaption, this.groupBCombo, "CreateMainHoriz", null, 0, 0);
            AddChoices(this.visibilityTwoCombo, 7);
            AddValue(this.groupBPanel, this.checkBox62, this.visibilityTwoCombo, "MetMainSpa", this.checkBox62, 0, 1);
            AddValue(this.groupBPanel, this.visibilityTwoCheck, this.visibilityTwoBox, "RestMainSpaL", this.visibilityTwoCheck, 0, 2);
            AddValue(this.groupBPanel, this.visibilityTwoAltCheck, this.visibilityTwoAltBox, "RestMainSpaD", this.visibilityTwoAltCheck, 0, 2);
            AddValue(this.groupBPanel, this.visibilityTwoFixedCheck, this.visibilityTwoFixedBox, "RestMainSpaI", this.visibilityTwoFixedCheck, 0, 2);
            this.visibilityTwoAltBox.Visible = false;
            this.visibilityTwoAltCheck.Visible = false;
            this.visibilityTwoFixedBox.Visible = false;
            this.visibilityTwoFixedCheck.Visible = false;
            AddValue(this.groupBPanel, this.checkBox63, this.textBox56, "TopMainDia", this.checkBox63, 0, 3);
            AddValue(this.groupBPanel, this.checkBox64, this.textBox57, "TopMainSpa", this.checkBox64, 0, 4);
            AddValue(this.groupBPanel, this.checkBox65, this.textBox58, "TopMainType", this.checkBox65, 0, 5);
            AddValue(this.groupBPanel, this.checkBox66, this.textBox59, "RestMainDia", this.checkBox66, 0, 6);
            AddValue(this.groupBPanel, this.checkBox67, this.textBox60, "RestMainType", this.checkBox67, 0, 7);
            AddValue(this.groupBPanel, this.checkBox68, this.textBox61, "BotMainDia", this.checkBox68, 0, 8);
            AddValue(this.groupBPanel, this.checkBox69, this.textBox62, "BotMainSpa", this.checkBox69, 0, 9);
            AddValue(this.groupBPanel, this.checkBox70, this.textBox63, "BotMainType", this.checkBox70, 0, 10);

            // groupCPanel
            this.groupCPanel.Location = new Point(572, 6);
            this.groupCPanel.Size = new Size(277, 314);
            this.tabPage2.Controls.Add(this.groupCPanel);
            this.groupCCombo.ImageList = this.imageList7;
            AddValue(this.groupCPanel, this.groupCCaption, this.groupCCombo, "CreateBelowHoriz", null, 0, 0);
            AddChoices(this.visibilityThreeCombo, 7);
            AddValue(this.groupCPanel, this.checkBox71, this.visibilityThreeCombo, "MetBelowSpa", this.checkBox71, 0, 1);
            AddValue(this.groupCPanel, this.visibilityThreeCheck, this.visibilityThreeBox, "RestBelowSpaL", this.visibilityThreeCheck, 0, 2);
            AddValue(this.groupCPanel, this.visibilityThreeAltCheck, this.visibilityThreeAltBox, "RestBelowSpaD", this.visibilityThreeAltCheck, 0, 2);
            AddValue(this.groupCPanel, this.visibilityThreeFixedCheck, this.visibilityThreeFixedBox, "RestBelowSpaI", this.visibilityThreeFixedCheck, 0, 2);
            this.visibilityThreeAltBox.Visible = false;
            this.visibilityThreeAltCheck.Visible = false;
            this.visibilityThreeFixedBox.Visible = false;
            this.visibilityThreeFixedCheck.Visible = false;
            AddValue(this.groupCPanel, this.checkBox72, this.textBox64, "TopBelowDia", this.checkBox72, 0, 3);
            AddValue(this.groupCPanel, this.checkBox73, this.textBox65, "TopBelowSpa", this.checkBox73, 0, 4);
            AddValue(this.groupCPanel, this.checkBox74, this.textBox66, "TopBelowType", this.checkBox74, 0, 5);
            AddValue(this.groupCPanel, this.checkBox75, this.textBox67, "RestBelowDia", this.checkBox75, 0, 6);
            AddValue(this.groupCPanel, this.checkBox76, this.textBox68, "RestBelowType", this.checkBox76, 0, 7);
            AddValue(this.groupCPanel, this.checkBox77, this.textBox69, "BotBelowDia", this.checkBox77, 0, 8);
            AddValue(this.groupCPanel, this.checkBox78, this.textBox70, "BotBelowSpa", this.checkBox78, 0, 9);
            AddValue(this.groupCPanel, this.checkBox79, this.textBox71, "BotBelowType", this.checkBox79, 0, 10);

            // endsPanel
            this.endsPanel.Location = new Point(6, 6);
            this.endsPanel.Size = new Size(542, 392);
            this.tabPage3.Controls.Add(this.endsPanel);
            this.endsModeCombo.ImageList = this.imageList7;
            AddValue(this.endsPanel, this.endsCaption, this.endsModeCombo, "CreateVertical", null, 0, 0);
            AddValue(this.endsPanel, this.checkBox80, this.textBox72, "GradeVertical", this.checkBox80, 0, 1);
            AddHeader(this.endsPanel, this.endsHeader1, "CB6VerticalStart", 0, 2);
            this.firstEndModeCombo.ImageList = this.imageList8;
            AddValue(this.endsPanel, this.checkBox81, this.firstEndModeCombo, "CB6VerticalStart", this.checkBox81, 0, 3);
            AddValue(this.endsPanel, this.firstEndCheck, this.firstEndBox, "CB6StartDistance1", this.firstEndCheck, 0, 4);
            AddValue(this.endsPanel, this.firstEndAltCheck, this.firstEndAltBox, "CB6StartDistance2", this.firstEndAltCheck, 0, 5);
            AddValue(this.endsPanel, this.firstEndDefaultCheck, this.firstEndDefaultBox, "CB6StartDistance3", this.firstEndDefaultCheck, 0, 6);
            AddHeader(this.endsPanel, this.endsHeader2, "CB7VerticalEnd", 0, 7);
            this.secondEndModeCombo.ImageList = this.imageList8;
            AddValue(this.endsPanel, this.checkBox82, this.secondEndModeCombo, "CB7VerticalEnd", this.checkBox82, 0, 8);
            AddValue(this.endsPanel, this.secondEndCheck, this.secondEndBox, "CB7EndDistance1", this.secondEndCheck, 0, 9);
            AddValue(this.endsPanel, this.secondEndAltCheck, this.secondEndAltBox, "CB7EndDistance2", this.secondEndAltCheck, 0, 10);
            AddValue(this.endsPanel, this.secondEndDefaultCheck, this.secondEndDefaultBox, "CB7EndDistance3", this.secondEndDefaultCheck, 0, 11);
            AddValue(this.endsPanel, this.checkBox83, this.textBox73, "StartOffsetVer", this.checkBox83, 0, 12);
            AddValue(this.endsPanel, this.checkBox84, this.textBox74, "EndOffsetVer", this.checkBox84, 0, 13);
            AddHeader(this.endsPanel, this.endsHeader3, "MetVertSpa", 1, 0);
            AddChoices(this.visibilityFourCombo, 7);
            AddValue(this.endsPanel, this.checkBox85, this.visibilityFourCombo, "MetVertSpa", this.checkBox85, 1, 1);
            AddValue(this.endsPanel, this.visibilityFourCheck, this.visibilityFourBox, "RestVertSpaL", this.visibilityFourCheck, 1, 2);
            AddValue(this.endsPanel, this.visibilityFourAltCheck, this.visibilityFourAltBox, "RestVertSpaD", this.visibilityFourAltCheck, 1, 2);
            AddValue(this.endsPanel, this.visibilityFourFixedCheck, this.visibilityFourFixedBox, "RestVertSpaI", this.visibilityFourFixedCheck, 1, 2);
            this.visibilityFourAltBox.Visible = false;
            this.visibilityFourAltCheck.Visible = false;
            this.visibilityFourFixedBox.Visible = false;
            this.visibilityFourFixedCheck.Visible = false;
            AddValue(this.endsPanel, this.checkBox86, this.textBox75, "TopVertDia", this.checkBox86, 1, 3);
            AddValue(this.endsPanel, this.checkBox87, this.textBox76, "TopVertSpa", this.checkBox87, 1, 4);
            AddValue(this.endsPanel, this.checkBox88, this.textBox77, "TopVertType", this.checkBox88, 1, 5);
            AddValue(this.endsPanel, this.checkBox89, this.textBox78, "RestVertDia", this.checkBox89, 1, 6);
            AddValue(this.endsPanel, this.checkBox90, this.textBox79, "RestVertType", this.checkBox90, 1, 7);
            AddValue(this.endsPanel, this.checkBox91, this.textBox80, "BotVertDia", this.checkBox91, 1, 8);
            AddValue(this.endsPanel, this.checkBox92, this.textBox81, "BotVertSpa", this.checkBox92, 1, 9);
            AddValue(this.endsPanel, this.checkBox93, this.textBox82, "BotVertType", this.checkBox93, 1, 10);

            // firstGroupPanel
            this.firstGroupPanel.Location = new Point(6, 6);
            this.firstGroupPanel.Size = new Size(277, 262);
            this.tabPage4.Controls.Add(this.firstGroupPanel);
            this.firstGroupCombo.ImageList = this.imageList9;
            AddValue(this.firstGroupPanel, this.firstGroupCaption, this.firstGroupCombo, "WindowHorizontal", null, 0, 0);
            AddValue(this.firstGroupPanel, this.checkBox94, this.textBox83, "CountAbove", this.checkBox94, 0, 1);
            AddValue(this.firstGroupPanel, this.checkBox95, this.textBox84, "CountBelow", this.checkBox95, 0, 2);
            this.detailCombo1.ImageList = this.imageList10;
            AddValue(this.firstGroupPanel, this.checkBox96, this.detailCombo1, "WindowStartAboveH", this.checkBox96, 0, 3);
            this.detailCombo2.ImageList = this.imageList10;
            AddValue(this.firstGroupPanel, this.checkBox97, this.detailCombo2, "WindowStartMainH", this.checkBox97, 0, 4);
            this.detailCombo3.ImageList = this.imageList10;
            AddValue(this.firstGroupPanel, this.checkBox98, this.detailCombo3, "WindowStartBelowH", this.checkBox98, 0, 5);
            this.detailCombo4.ImageList = this.imageList10;
            AddValue(this.firstGroupPanel, this.checkBox99, this.detailCombo4, "WindowEndAboveH", this.checkBox99, 0, 6);
            this.detailCombo5.ImageList = this.imageList10;
            AddValue(this.firstGroupPanel, this.checkBox100, this.detailCombo5, "WindowEndMainH", this.checkBox100, 0, 7);
            this.detailCombo6.ImageList = this.imageList10;
            AddValue(this.firstGroupPanel, this.checkBox101, this.detailCombo6, "WindowEndBelowH", this.checkBox101, 0, 8);

            // fourthGroupPanel
            this.fourthGroupPanel.Location = new Point(289, 6);
            this.fourthGroupPanel.Size = new Size(277, 262);
            this.tabPage4.Controls.Add(this.fourthGroupPanel);
            this.fourthGroupCombo.ImageList = this.imageList9;
            AddValue(this.fourthGroupPanel, this.fourthGroupCaption, this.fourthGroupCombo, "WindowVertical", null, 0, 0);
            AddValue(this.fourthGroupPanel, this.checkBox102, this.textBox85, "CountAboveV", this.checkBox102, 0, 1);
            AddValue(this.fourthGroupPanel, this.checkBox103, this.textBox86, "CountBelowV", this.checkBox103, 0, 2);
            this.rebarCombo1.ImageList = this.imageList11;
            AddValue(this.fourthGroupPanel, this.checkBox104, this.rebarCombo1, "WindowStartAboveV", this.checkBox104, 0, 3);
            this.rebarCombo2.ImageList = this.imageList11;
            AddValue(this.fourthGroupPanel, this.checkBox105, this.rebarCombo2, "WindowStartMainV", this.checkBox105, 0, 4);
            this.rebarCombo3.ImageList = this.imageList11;
            AddValue(this.fourthGroupPanel, this.checkBox106, this.rebarCombo3, "WindowStartBelowV", this.checkBox106, 0, 5);
            this.rebarCombo4.ImageList = this.imageList11;
            AddValue(this.fourthGroupPanel, this.checkBox107, this.rebarCombo4, "WindowEndAboveV", this.checkBox107, 0, 6);
            this.rebarCombo5.ImageList = this.imageList11;
            AddValue(this.fourthGroupPanel, this.checkBox108, this.rebarCombo5, "WindowEndMainV", this.checkBox108, 0, 7);
            this.rebarCombo6.ImageList = this.imageList11;
            AddValue(this.fourthGroupPanel, this.checkBox109, this.rebarCombo6, "WindowEndBelowV", this.checkBox109, 0, 8);

            // groupBox8
            this.groupBox8.Location = new Point(572, 6);
            this.groupBox8.Size = new Size(277, 184);
            this.tabPage4.Controls.Add(this.groupBox8);
            AddValue(this.groupBox8, this.checkBox110, this.textBox87, "CountTopH", this.checkBox110, 0, 0);
            AddValue(this.groupBox8, this.checkBox111, this.textBox88, "CountBottomH", this.checkBox111, 0, 1);
            this.barCombo1.ImageList = this.imageList12;
            AddValue(this.groupBox8, this.checkBox112, this.barCombo1, "WallStartAboveH", this.checkBox112, 0, 2);
            this.barCombo2.ImageList = this.imageList12;
            AddValue(this.groupBox8, this.checkBox113, this.barCombo2, "WallEndAboveH", this.checkBox113, 0, 3);
            this.barCombo3.ImageList = this.imageList12;
            AddValue(this.groupBox8, this.checkBox114, this.barCombo3, "WallStartBelowH", this.checkBox114, 0, 4);
            this.barCombo4.ImageList = this.imageList12;
            AddValue(this.groupBox8, this.checkBox115, this.barCombo4, "WallEndBelowH", this.checkBox115, 0, 5);

            // groupBox9
            this.groupBox9.Location = new Point(572, 200);
            this.groupBox9.Size = new Size(277, 184);
            this.tabPage4.Controls.Add(this.groupBox9);
            AddValue(this.groupBox9, this.checkBox116, this.textBox89, "CountTopV", this.checkBox116, 0, 0);
            AddValue(this.groupBox9, this.checkBox117, this.textBox90, "CountBottomV", this.checkBox117, 0, 1);
            this.generalCombo1.ImageList = this.imageList13;
            AddValue(this.groupBox9, this.checkBox118, this.generalCombo1, "WallStartAboveV", this.checkBox118, 0, 2);
            this.generalCombo2.ImageList = this.imageList13;
            AddValue(this.groupBox9, this.checkBox119, this.generalCombo2, "WallEndAboveV", this.checkBox119, 0, 3);
            this.generalCombo3.ImageList = this.imageList13;
            AddValue(this.groupBox9, this.checkBox120, this.generalCombo3, "WallStartBelowV", this.checkBox120, 0, 4);
            this.generalCombo4.ImageList = this.imageList13;
            AddValue(this.groupBox9, this.checkBox121, this.generalCombo4, "WallEndBelowV", this.checkBox121, 0, 5);

            // groupBox10
            this.groupBox10.Location = new Point(6, 400);
            this.groupBox10.Size = new Size(807, 366);
            this.tabPage4.Controls.Add(this.groupBox10);
            AddValue(this.groupBox10, this.checkBox122, this.textBox91, "classHor1", this.checkBox122, 0, 0);
            AddValue(this.groupBox10, this.checkBox123, this.textBox92, "classVert1", this.checkBox123, 0, 1);
            AddValue(this.groupBox10, this.checkBox124, this.textBox93, "name1", this.checkBox124, 0, 2);
            AddValue(this.groupBox10, this.checkBox125, this.textBox94, "comment1", this.checkBox125, 0, 3);
            AddValue(this.groupBox10, this.checkBox126, this.textBox95, "prexif1", this.checkBox126, 0, 4);
            AddValue(this.groupBox10, this.checkBox127, this.textBox96, "startNr1", this.checkBox127, 0, 5);
            AddChoices(this.comboBox7, 2);
            AddValue(this.groupBox10, this.checkBox128, this.comboBox7, "Unfold1", this.checkBox128, 0, 6);
            AddValue(this.groupBox10, this.checkBox129, this.textBox97, "classHor2", this.checkBox129, 0, 7);
            AddValue(this.groupBox10, this.checkBox130, this.textBox98, "classVert2", this.checkBox130, 0, 8);
            AddValue(this.groupBox10, this.checkBox131, this.textBox99, "name2", this.checkBox131, 0, 9);
            AddValue(this.groupBox10, this.checkBox132, this.textBox100, "comment2", this.checkBox132, 0, 10);
            AddValue(this.groupBox10, this.checkBox133, this.textBox101, "prexif2", this.checkBox133, 0, 11);
            AddValue(this.groupBox10, this.checkBox134, this.textBox102, "startNr2", this.checkBox134, 0, 12);
            AddValue(this.groupBox10, this.checkBox135, this.textBox103, "classHor3", this.checkBox135, 1, 0);
            AddValue(this.groupBox10, this.checkBox136, this.textBox104, "classVert3", this.checkBox136, 1, 1);
            AddValue(this.groupBox10, this.checkBox137, this.textBox105, "name3", this.checkBox137, 1, 2);
            AddValue(this.groupBox10, this.checkBox138, this.textBox106, "comment3", this.checkBox138, 1, 3);
            AddValue(this.groupBox10, this.checkBox139, this.textBox107, "prexif3", this.checkBox139, 1, 4);
            AddValue(this.groupBox10, this.checkBox140, this.textBox108, "startNr3", this.checkBox140, 1, 5);
            AddValue(this.groupBox10, this.checkBox141, this.textBox109, "classHor4", this.checkBox141, 1, 6);
            AddValue(this.groupBox10, this.checkBox142, this.textBox110, "classVert4", this.checkBox142, 1, 7);
            AddValue(this.groupBox10, this.checkBox143, this.textBox111, "name4", this.checkBox143, 1, 8);
            AddValue(this.groupBox10, this.checkBox144, this.textBox112, "comment4", this.checkBox144, 1, 9);
            AddValue(this.groupBox10, this.checkBox145, this.textBox113, "prexif4", this.checkBox145, 1, 10);
            AddValue(this.groupBox10, this.checkBox146, this.textBox114, "startNr4", this.checkBox146, 1, 11);
            AddChoices(this.comboBox8, 2);
            AddValue(this.groupBox10, this.checkBox147, this.comboBox8, "Unfold", this.checkBox147, 1, 12);
            AddValue(this.groupBox10, this.checkBox148, this.textBox115, "classHor5", this.checkBox148, 2, 0);
            AddValue(this.groupBox10, this.checkBox149, this.textBox116, "classVert5", this.checkBox149, 2, 1);
            AddValue(this.groupBox10, this.checkBox150, this.textBox117, "name5", this.checkBox150, 2, 2);
            AddValue(this.groupBox10, this.checkBox151, this.textBox118, "comment5", this.checkBox151, 2, 3);
            AddValue(this.groupBox10, this.checkBox152, this.textBox119, "prexif5", this.checkBox152, 2, 4);
            AddValue(this.groupBox10, this.checkBox153, this.textBox120, "startNr5", this.checkBox153, 2, 5);

            // groupBox11
            this.groupBox11.Location = new Point(6, 6);
            this.groupBox11.Size = new Size(1072, 288);
            this.tabPage5.Controls.Add(this.groupBox11);
            AddValue(this.groupBox11, this.checkBox154, this.textBox121, "BendingRadius06", this.checkBox154, 0, 0);
            AddValue(this.groupBox11, this.checkBox155, this.textBox122, "StirrupTypeA06", this.checkBox155, 1, 0);
            AddValue(this.groupBox11, this.checkBox156, this.textBox123, "StirrupTypeB06", this.checkBox156, 2, 0);
            AddValue(this.groupBox11, this.checkBox157, this.textBox124, "StirrupTypeC06", this.checkBox157, 3, 0);
            AddValue(this.groupBox11, this.checkBox158, this.textBox125, "BendingRadius08", this.checkBox158, 0, 1);
            AddValue(this.groupBox11, this.checkBox159, this.textBox126, "StirrupTypeA08", this.checkBox159, 1, 1);
            AddValue(this.groupBox11, this.checkBox160, this.textBox127, "StirrupTypeB08", this.checkBox160, 2, 1);
            AddValue(this.groupBox11, this.checkBox161, this.textBox128, "StirrupTypeC08", this.checkBox161, 3, 1);
            AddValue(this.groupBox11, this.checkBox162, this.textBox129, "BendingRadius10", this.checkBox162, 0, 2);
            AddValue(this.groupBox11, this.checkBox163, this.textBox130, "StirrupTypeA10", this.checkBox163, 1, 2);
            AddValue(this.groupBox11, this.checkBox164, this.textBox131, "StirrupTypeB10", this.checkBox164, 2, 2);
            AddValue(this.groupBox11, this.checkBox165, this.textBox132, "StirrupTypeC10", this.checkBox165, 3, 2);
            AddValue(this.groupBox11, this.checkBox166, this.textBox133, "BendingRadius12", this.checkBox166, 0, 3);
            AddValue(this.groupBox11, this.checkBox167, this.textBox134, "StirrupTypeA12", this.checkBox167, 1, 3);
            AddValue(this.groupBox11, this.checkBox168, this.textBox135, "StirrupTypeB12", this.checkBox168, 2, 3);
            AddValue(this.groupBox11, this.checkBox169, this.textBox136, "StirrupTypeC12", this.checkBox169, 3, 3);
            AddValue(this.groupBox11, this.checkBox170, this.textBox137, "BendingRadius14", this.checkBox170, 0, 4);
            AddValue(this.groupBox11, this.checkBox171, this.textBox138, "StirrupTypeA14", this.checkBox171, 1, 4);
            AddValue(this.groupBox11, this.checkBox172, this.textBox139, "StirrupTypeB14", this.checkBox172, 2, 4);
            AddValue(this.groupBox11, this.checkBox173, this.textBox140, "StirrupTypeC14", this.checkBox173, 3, 4);
            AddValue(this.groupBox11, this.checkBox174, this.textBox141, "BendingRadius16", this.checkBox174, 0, 5);
            AddValue(this.groupBox11, this.checkBox175, this.textBox142, "StirrupTypeA16", this.checkBox175, 1, 5);
            AddValue(this.groupBox11, this.checkBox176, this.textBox143, "StirrupTypeB16", this.checkBox176, 2, 5);
            AddValue(this.groupBox11, this.checkBox177, this.textBox144, "StirrupTypeC16", this.checkBox177, 3, 5);
            AddValue(this.groupBox11, this.checkBox178, this.textBox145, "BendingRadius20", this.checkBox178, 0, 6);
            AddValue(this.groupBox11, this.checkBox179, this.textBox146, "StirrupTypeA20", this.checkBox179, 1, 6);
            AddValue(this.groupBox11, this.checkBox180, this.textBox147, "StirrupTypeB20", this.checkBox180, 2, 6);
            AddValue(this.groupBox11, this.checkBox181, this.textBox148, "StirrupTypeC20", this.checkBox181, 3, 6);
            AddValue(this.groupBox11, this.checkBox182, this.textBox149, "BendingRadius25", this.checkBox182, 0, 7);
            AddValue(this.groupBox11, this.checkBox183, this.textBox150, "StirrupTypeA25", this.checkBox183, 1, 7);
            AddValue(this.groupBox11, this.checkBox184, this.textBox151, "StirrupTypeB25", this.checkBox184, 2, 7);
            AddValue(this.groupBox11, this.checkBox185, this.textBox152, "StirrupTypeC25", this.checkBox185, 3, 7);
            AddValue(this.groupBox11, this.checkBox186, this.textBox153, "BendingRadius32", this.checkBox186, 0, 8);
            AddValue(this.groupBox11, this.checkBox187, this.textBox154, "StirrupTypeA32", this.checkBox187, 1, 8);
            AddValue(this.groupBox11, this.checkBox188, this.textBox155, "StirrupTypeB32", this.checkBox188, 2, 8);
            AddValue(this.groupBox11, this.checkBox189, this.textBox156, "StirrupTypeC32", this.checkBox189, 3, 8);
            AddValue(this.groupBox11, this.checkBox190, this.textBox157, "BendingRadius40", this.checkBox190, 0, 9);
            AddValue(this.groupBox11, this.checkBox191, this.textBox158, "StirrupTypeA40", this.checkBox191, 1, 9);
            AddValue(this.groupBox11, this.checkBox192, this.textBox159, "StirrupTypeB40", this.checkBox192, 2, 9);
            AddValue(this.groupBox11, this.checkBox193, this.textBox160, "StirrupTypeC40", this.checkBox193, 3, 9);

            // groupBox12
            this.groupBox12.Location = new Point(6, 300);
            this.groupBox12.Size = new Size(277, 184);
            this.tabPage5.Controls.Add(this.groupBox12);
            this.extraModeCombo.ImageList = this.imageList14;
            AddValue(this.groupBox12, this.checkBox194, this.extraModeCombo, "stirrupType8", this.checkBox194, 0, 0);
            AddChoices(this.extraTypeCombo, 3);
            AddValue(this.groupBox12, this.extraTypeCaption, this.extraTypeCombo, "CoverThicknesDHT", null, 0, 1);
            AddValue(this.groupBox12, this.extraValueCheck, this.extraValueBox, "CoverThicknesDH", this.extraValueCheck, 0, 2);
            this.extraSettingCombo.ImageList = this.imageList15;
            AddValue(this.groupBox12, this.checkBox195, this.extraSettingCombo, "hookLengthT8", this.checkBox195, 0, 3);
            AddValue(this.groupBox12, this.checkBox196, this.textBox161, "ExtraFrontOffset", this.checkBox196, 0, 4);
            AddValue(this.groupBox12, this.checkBox197, this.textBox162, "ExtraBackOffset", this.checkBox197, 0, 5);

            // groupBox13
            this.groupBox13.Location = new Point(289, 300);
            this.groupBox13.Size = new Size(277, 184);
            this.tabPage5.Controls.Add(this.groupBox13);
            AddChoices(this.comboBox9, 2);
            AddValue(this.groupBox13, this.checkBox198, this.comboBox9, "CreateGroups", this.checkBox198, 0, 0);
            AddChoices(this.comboBox10, 2);
            AddValue(this.groupBox13, this.checkBox199, this.comboBox10, "CreateWinStyle", this.checkBox199, 0, 1);
            AddChoices(this.comboBox11, 2);
            AddValue(this.groupBox13, this.checkBox200, this.comboBox11, "DefOffsetType", this.checkBox200, 0, 2);
            AddChoices(this.comboBox12, 5);
            AddValue(this.groupBox13, this.checkBox201, this.comboBox12, "DefOffsetFroType", this.checkBox201, 0, 3);
            this.filePathPart1.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart1);
            Bind(this.filePathPart1, "userConfigFile1", null);
            this.filePathPart2.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart2);
            Bind(this.filePathPart2, "userConfigFile2", null);
            this.filePathPart3.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart3);
            Bind(this.filePathPart3, "userConfigFile3", null);
            this.filePathPart4.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart4);
            Bind(this.filePathPart4, "userConfigFile4", null);
            this.filePathPart5.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart5);
            Bind(this.filePathPart5, "userConfigFile5", null);
            this.filePathPart6.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart6);
            Bind(this.filePathPart6, "userConfigFile6", null);
            this.filePathPart7.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart7);
            Bind(this.filePathPart7, "userConfigFile7", null);
            this.filePathPart8.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart8);
            Bind(this.filePathPart8, "userConfigFile8", null);
            this.filePathPart9.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart9);
            Bind(this.filePathPart9, "userConfigFile9", null);
            this.filePathPart10.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart10);
            Bind(this.filePathPart10, "userConfigFile10", null);
            this.filePathPart11.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart11);
            Bind(this.filePathPart11, "userConfigFile11", null);
            this.filePathPart12.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart12);
            Bind(this.filePathPart12, "userConfigFile12", null);
            this.filePathPart13.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart13);
            Bind(this.filePathPart13, "userConfigFile13", null);
            this.filePathPart14.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart14);
            Bind(this.filePathPart14, "userConfigFile14", null);
            this.filePathPart15.Visible = false;
            this.groupBox13.Controls.Add(this.filePathPart15);
            Bind(this.filePathPart15, "userConfigFile15", null);
            this.fileNameLabel.ReadOnly = true;
            this.fileNameLabel.Location = new Point(8, 124);
            this.fileNameLabel.Size = new Size(205, 22);
            this.browseButton.Location = new Point(218, 123);
            this.browseButton.Size = new Size(42, 24);
            this.browseButton.Text = "...";
            this.groupBox13.Controls.Add(this.fileNameLabel);
            this.groupBox13.Controls.Add(this.browseButton);

            // Spares: the pictures, notes and frames of the original dialog. They hold no value and
            // are not bound; a picture shows a blank placeholder, the others their name (NameSpares).
            // Pictures sit beside the panel they follow in ElmeVoForm.cs, frames (with the spares
            // that follow them there) in free space of the tabs. Image lists 16 to 20 have no combo.
            this.imageList16 = new ImageList(this.components);
            this.imageList17 = new ImageList(this.components);
            this.imageList18 = new ImageList(this.components);
            this.imageList19 = new ImageList(this.components);
            this.imageList20 = new ImageList(this.components);
            AddSpare(this.tabPage1, this.pictureBox1 = new PictureBox(), 554, 12);
            AddSpare(this.tabPage1, this.pictureBox5 = new PictureBox(), 660, 12);
            AddSpare(this.tabPage2, this.pictureBox3 = new PictureBox(), 6, 326);
            AddSpare(this.tabPage2, this.pictureBox4 = new PictureBox(), 289, 326);
            AddSpare(this.tabPage2, this.pictureBox6 = new PictureBox(), 572, 326);
            AddSpare(this.tabPage3, this.pictureBox7 = new PictureBox(), 554, 12);
            AddSpare(this.tabPage4, this.pictureBox2 = new PictureBox(), 6, 274);
            AddSpare(this.tabPage4, this.pictureBox8 = new PictureBox(), 289, 274);
            AddSpare(this.tabPage4, this.pictureBox9 = new PictureBox(), 855, 6);
            AddSpare(this.tabPage4, this.pictureBox10 = new PictureBox(), 819, 406);
            AddSpare(this.tabPage5, this.pictureBox11 = new PictureBox(), 572, 306);
            AddSpare(this.tabPage5, this.pictureBox12 = new PictureBox(), 678, 306);
            AddSpares(this.tabPage1, this.groupBox14 = new GroupBox(), 766, 6, 116,
                this.pictureBox13 = new PictureBox());
            AddSpares(this.tabPage1, this.groupBox15 = new GroupBox(), 888, 6, 116,
                this.pictureBox14 = new PictureBox());
            AddSpares(this.tabPage1, this.groupBox16 = new GroupBox(), 554, 122, 526,
                this.pictureBox15 = new PictureBox(), this.label20 = new Label(), this.label21 = new Label(),
                this.label22 = new Label(), this.label23 = new Label(), this.label24 = new Label(),
                this.label25 = new Label(), this.label26 = new Label(), this.label27 = new Label(),
                this.label28 = new Label(), this.label29 = new Label(), this.label30 = new Label(),
                this.label31 = new Label(), this.label32 = new Label(), this.label33 = new Label(),
                this.label34 = new Label(), this.label35 = new Label(), this.label36 = new Label());
            int y = AddSpares(this.tabPage2, this.groupBox17 = new GroupBox(), 855, 6, 225);
            y = AddSpares(this.tabPage2, this.groupBox18 = new GroupBox(), 855, y, 225, this.label37 = new Label());
            y = AddSpares(this.tabPage2, this.groupBox19 = new GroupBox(), 855, y, 225, this.label38 = new Label(),
                this.label39 = new Label(), this.label40 = new Label(), this.label41 = new Label());
            AddSpares(this.tabPage2, this.groupBox20 = new GroupBox(), 855, y, 225,
                this.pictureBox16 = new PictureBox(), this.label42 = new Label(), this.label43 = new Label());
            AddSpares(this.tabPage3, this.groupBox21 = new GroupBox(), 6, 404, 1072,
                this.pictureBox17 = new PictureBox(), this.pictureBox18 = new PictureBox(),
                this.pictureBox19 = new PictureBox(), this.pictureBox20 = new PictureBox(),
                this.pictureBox21 = new PictureBox(), this.pictureBox22 = new PictureBox(),
                this.pictureBox23 = new PictureBox(), this.pictureBox24 = new PictureBox(),
                this.pictureBox25 = new PictureBox(), this.pictureBox26 = new PictureBox(), this.label44 = new Label(),
                this.label45 = new Label(), this.label46 = new Label(), this.label47 = new Label(),
                this.label48 = new Label());
            AddSpares(this.tabPage3, this.groupBox22 = new GroupBox(), 660, 6, 226, this.label49 = new Label(),
                this.pictureBox27 = new PictureBox());
            AddSpares(this.tabPage5, this.groupBox23 = new GroupBox(), 452, 490, 626, this.label50 = new Label(),
                this.label51 = new Label(), this.label52 = new Label(), this.label53 = new Label(),
                this.label54 = new Label(), this.label55 = new Label(), this.label56 = new Label(),
                this.label57 = new Label(), this.label58 = new Label(), this.label59 = new Label(),
                this.label60 = new Label(), this.label61 = new Label(), this.label62 = new Label(),
                this.label63 = new Label(), this.label64 = new Label(), this.label65 = new Label(),
                this.label66 = new Label(), this.label67 = new Label(), this.label68 = new Label(),
                this.label69 = new Label(), this.label70 = new Label());
            AddSpares(this.tabPage5, this.groupBox24 = new GroupBox(), 572, 392, 206);
            AddSpares(this.tabPage5, this.groupBox25 = new GroupBox(), 784, 300, 294,
                this.pictureBox28 = new PictureBox(), this.label71 = new Label(), this.label72 = new Label(),
                this.label73 = new Label());
            AddSpares(this.tabPage5, this.groupBox26 = new GroupBox(), 6, 490, 440,
                this.pictureBox29 = new PictureBox(), this.label74 = new Label(), this.label75 = new Label(),
                this.label76 = new Label(), this.checkBox202 = new CheckBox(), this.checkBox203 = new CheckBox());
            NameSpares();

            // Handlers
            this.buttonBar.OkClicked += new EventHandler(this.OnApplyAndCloseClicked);
            this.buttonBar.ApplyClicked += new EventHandler(this.OnApplyClicked);
            this.buttonBar.ModifyClicked += new EventHandler(this.OnModifyClicked);
            this.buttonBar.GetClicked += new EventHandler(this.OnGetClicked);
            this.buttonBar.OnOffClicked += new EventHandler(this.OnToggleSelectionClicked);
            this.buttonBar.CancelClicked += new EventHandler(this.OnCloseClicked);
            this.firstGroupCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.OnFirstGroupSelectionChanged);
            this.layerOneModeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.OnLayerOneModeChanged);
            this.layerTwoModeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.OnLayerTwoModeChanged);
            this.layerThreeModeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.OnLayerThreeModeChanged);
            this.layerFourModeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.OnLayerFourModeChanged);
            this.groupACombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateGroupAEnabled);
            this.groupBCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateGroupBEnabled);
            this.groupCCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateGroupCEnabled);
            this.firstEndModeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateFirstEndEnabled);
            this.secondEndModeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateSecondEndEnabled);
            this.endsModeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateEndsGroupEnabled);
            this.fourthGroupCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateFourthGroupEnabled);
            this.extraModeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateExtraTypeAndValueEnabled);
            this.dependentModeCombo.SelectedIndexChanged += new EventHandler(this.UpdateDependentControlsEnabled);
            this.extraTypeCombo.SelectedIndexChanged += new EventHandler(this.UpdateExtraValueEnabled);
            this.visibilityOneCombo.SelectedIndexChanged += new EventHandler(this.UpdateVisibilityGroupOne);
            this.visibilityTwoCombo.SelectedIndexChanged += new EventHandler(this.UpdateVisibilityGroupTwo);
            this.visibilityThreeCombo.SelectedIndexChanged += new EventHandler(this.UpdateVisibilityGroupThree);
            this.visibilityFourCombo.SelectedIndexChanged += new EventHandler(this.UpdateVisibilityGroupFour);
            // The list boxes (spacings, diameters, types): digits, space and '*' only; Tab moves on;
            // on leaving, equal neighbours are folded into runs.
            this.visibilityOneBox.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.visibilityOneBox.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.visibilityOneBox.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox48.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox48.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox48.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox49.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox49.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox49.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox50.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox50.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox50.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox51.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox51.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox51.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox52.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox52.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox52.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox53.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox53.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox53.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox54.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox54.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox54.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox55.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox55.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox55.Leave += new EventHandler(this.FormatIntegerRuns);
            this.visibilityTwoBox.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.visibilityTwoBox.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.visibilityTwoBox.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox56.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox56.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox56.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox57.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox57.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox57.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox58.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox58.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox58.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox59.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox59.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox59.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox60.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox60.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox60.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox61.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox61.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox61.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox62.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox62.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox62.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox63.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox63.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox63.Leave += new EventHandler(this.FormatIntegerRuns);
            this.visibilityThreeBox.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.visibilityThreeBox.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.visibilityThreeBox.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox64.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox64.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox64.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox65.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox65.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox65.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox66.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox66.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox66.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox67.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox67.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox67.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox68.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox68.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox68.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox69.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox69.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox69.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox70.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox70.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox70.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox71.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox71.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox71.Leave += new EventHandler(this.FormatIntegerRuns);
            this.visibilityFourBox.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.visibilityFourBox.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.visibilityFourBox.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox75.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox75.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox75.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox76.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox76.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox76.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox77.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox77.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox77.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox78.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox78.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox78.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox79.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox79.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox79.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox80.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox80.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox80.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox81.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox81.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox81.Leave += new EventHandler(this.FormatIntegerRuns);
            this.textBox82.KeyPress += new KeyPressEventHandler(this.FilterKeyPress);
            this.textBox82.KeyPress += new KeyPressEventHandler(this.HandleTabKeyPress);
            this.textBox82.Leave += new EventHandler(this.FormatIntegerRuns);
            this.filePathPart1.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart2.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart3.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart4.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart5.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart6.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart7.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart8.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart9.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart10.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart11.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart12.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart13.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart14.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.filePathPart15.TextChanged += new EventHandler(this.UpdateFileNameLabel);
            this.browseButton.Click += new EventHandler(this.BrowseModelFile);

            // Tab pages
            this.tabPage1.Text = "CreateHorizontal";
            this.tabPage1.AutoScroll = true;
            this.mainTabs.Controls.Add(this.tabPage1);
            this.tabPage2.Text = "CreateAboveHoriz";
            this.tabPage2.AutoScroll = true;
            this.mainTabs.Controls.Add(this.tabPage2);
            this.tabPage3.Text = "CreateVertical";
            this.tabPage3.AutoScroll = true;
            this.mainTabs.Controls.Add(this.tabPage3);
            this.tabPage4.Text = "WindowHorizontal";
            this.tabPage4.AutoScroll = true;
            this.mainTabs.Controls.Add(this.tabPage4);
            this.tabPage5.Text = "BendingRadius06";
            this.tabPage5.AutoScroll = true;
            this.mainTabs.Controls.Add(this.tabPage5);
            this.mainTabs.Dock = DockStyle.Fill;

            // Save/load bar on top, tabs, button bar and version at the bottom
            this.saveLoad.Dock = DockStyle.Fill;
            this.buttonBar.Dock = DockStyle.Fill;
            this.versionLabel.Dock = DockStyle.Fill;
            this.versionLabel.TextAlign = ContentAlignment.MiddleRight;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.buttonBar, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.versionLabel, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.saveLoad, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mainTabs, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;

            // Form
            this.ClientSize = new Size(1100, 760);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ElmeVoForm";
            this.Text = "ElmeVo";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.mainTabs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            // Wired last: ScaleControlWidths needs every combo it widens.
            this.Layout += new LayoutEventHandler(this.ScaleHandler);
            this.Load += new EventHandler(this.ResetTabSelection);
        }

        /// <summary>
        /// Places one bound value at a column and row of its group box: the caption (its on/off
        /// check box, or a label where it has none) shows the key, the value control follows.
        /// </summary>
        private void AddValue(Control panel, Control caption, Control value, string key, CheckBox onOff, int column, int row)
        {
            caption.Text = key;
            caption.Location = new Point(8 + column * 265, 20 + row * 26);
            caption.Size = new Size(155, 22);
            value.Location = new Point(165 + column * 265, 20 + row * 26);
            value.Size = new Size(95, 22);
            if (onOff != null)
            {
                onOff.Checked = true;
            }
            panel.Controls.Add(caption);
            panel.Controls.Add(value);
            Bind(value, key, onOff);
        }

        /// <summary>
        /// A header label over a block of rows; it shows the key of the block's first value.
        /// </summary>
        private void AddHeader(Control panel, Label header, string key, int column, int row)
        {
            header.Text = key;
            header.Location = new Point(8 + column * 265, 24 + row * 26);
            header.Size = new Size(250, 18);
            panel.Controls.Add(header);
        }

        /// <summary>
        /// A plain option combo: one item per choice, shown by its index.
        /// </summary>
        private static void AddChoices(ComboBox combo, int count)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 0; i < count; i++)
            {
                combo.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Names each control created without a name (the spares) after its field; all but the
        /// pictures show that name.
        /// </summary>
        private void NameSpares()
        {
            BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            foreach (FieldInfo field in typeof(ElmeVoForm).GetFields(own))
            {
                Control spare = field.GetValue(this) as Control;
                if (spare != null && spare.Name.Length == 0)
                {
                    spare.Name = field.Name;
                    spare.Text = spare is PictureBox ? "" : field.Name;
                }
            }
        }

        /// <summary>
        /// Places a spare at x, y; a picture shows a blank placeholder.
        /// </summary>
        private static void AddSpare(Control parent, Control spare, int x, int y)
        {
            PictureBox picture = spare as PictureBox;
            if (picture != null)
            {
                picture.Image = new Bitmap(100, 80);
                picture.BorderStyle = BorderStyle.FixedSingle;
            }
            spare.Size = new Size(spare is Label ? 80 : 100, picture != null ? 80 : 22);
            spare.Location = new Point(x, y);
            parent.Controls.Add(spare);
        }

        /// <summary>
        /// A spare frame at x, y of a tab, its spares in rows across its width; returns the y below it.
        /// </summary>
        private static int AddSpares(Control tab, GroupBox frame, int x, int y, int width, params Control[] spares)
        {
            int left = 8, top = 20, height = 22;
            foreach (Control spare in spares)
            {
                if (left > 8 && left + (spare is Label ? 80 : 100) > width - 8)
                {
                    left = 8;
                    top += height + 4;
                    height = 22;
                }
                AddSpare(frame, spare, left, top);
                left += spare.Width + 6;
                height = Math.Max(height, spare.Height);
            }
            AddSpare(tab, frame, x, y);
            frame.Size = new Size(width, top + height + 10);
            return frame.Bottom + 6;
        }

        /// <summary>
        /// Blank placeholder images, one per choice.
        /// </summary>
        private static void AddImages(ImageList list, int count)
        {
            list.ImageSize = new Size(16, 16);
            for (int i = 0; i < count; i++)
            {
                list.Images.Add(new Bitmap(16, 16));
            }
        }
    }
}
