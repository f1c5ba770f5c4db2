using GARRERIA.Base.Controls;
using IntConstants = Resources.IntConstants;
using StringTable = Resources.StringTable;

namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Position_EditDetail
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.NameTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.CodeTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.positionText3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.positionDate3 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.LevelCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.positionDate2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.positionDate1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.StatusCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.positionText2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textField6 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textField7 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textField8 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textField9 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textField10 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dateField4 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateField5 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.textField4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textField5 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.RankCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.checkBox1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.TableMruEdit = new GARRERIA.Base.Controls.FTSMRUEditCom();
            this.TypeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.OrganizationSelect = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.DepartmentSelect = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.PositionSelect = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ManagerSelect = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.JobSelect = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.emptySpace1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpace2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.PostSelect = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpace1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpace2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem28)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651388), IntConstants.Get(651392), IntConstants.Get(651396), IntConstants.Get(651400));
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(651404), IntConstants.Get(651408));
            // 
            // palMain
            // 
            this.palMain.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651412));
            this.palMain.Size = new System.Drawing.Size(IntConstants.Get(651416), IntConstants.Get(651420));
            // 
            // layoutControl_Detail
            // 
            this.layoutControl_Detail.Controls.Add(this.PostSelect);
            this.layoutControl_Detail.Controls.Add(this.JobSelect);
            this.layoutControl_Detail.Controls.Add(this.ManagerSelect);
            this.layoutControl_Detail.Controls.Add(this.PositionSelect);
            this.layoutControl_Detail.Controls.Add(this.DepartmentSelect);
            this.layoutControl_Detail.Controls.Add(this.OrganizationSelect);
            this.layoutControl_Detail.Controls.Add(this.textField6);
            this.layoutControl_Detail.Controls.Add(this.textField7);
            this.layoutControl_Detail.Controls.Add(this.textField8);
            this.layoutControl_Detail.Controls.Add(this.textField9);
            this.layoutControl_Detail.Controls.Add(this.textField10);
            this.layoutControl_Detail.Controls.Add(this.dateField4);
            this.layoutControl_Detail.Controls.Add(this.dateField5);
            this.layoutControl_Detail.Controls.Add(this.textField4);
            this.layoutControl_Detail.Controls.Add(this.textField5);
            this.layoutControl_Detail.Controls.Add(this.RankCombo);
            this.layoutControl_Detail.Controls.Add(this.checkBox1);
            this.layoutControl_Detail.Controls.Add(this.TableMruEdit);
            this.layoutControl_Detail.Controls.Add(this.TypeCombo);
            this.layoutControl_Detail.Controls.Add(this.CodeTextBox);
            this.layoutControl_Detail.Controls.Add(this.NameTextBox);
            this.layoutControl_Detail.Controls.Add(this.positionText3);
            this.layoutControl_Detail.Controls.Add(this.positionDate3);
            this.layoutControl_Detail.Controls.Add(this.LevelCombo);
            this.layoutControl_Detail.Controls.Add(this.positionDate2);
            this.layoutControl_Detail.Controls.Add(this.positionDate1);
            this.layoutControl_Detail.Controls.Add(this.StatusCombo);
            this.layoutControl_Detail.Controls.Add(this.positionText2);
            this.layoutControl_Detail.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItem1,
            this.layoutItem2,
            this.layoutItem3,
            this.layoutItem4,
            this.layoutItem5,
            this.layoutItem6,
            this.layoutItem7,
            this.layoutItem9,
            this.layoutItem10,
            this.layoutItem11,
            this.layoutItem12,
            this.layoutItem13,
            this.layoutItem14,
            this.layoutItem15});
            this.layoutControl_Detail.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651484));
            this.layoutControl_Detail.Size = new System.Drawing.Size(IntConstants.Get(651488), IntConstants.Get(651492));
            this.layoutControl_Detail.TabIndex = IntConstants.Get(651496);
            // 
            // layoutControlGroup_Detail
            // 
            this.layoutControlGroup_Detail.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutGroup1,
            this.layoutGroup2,
            this.emptySpace1,
            this.emptySpace2});
            this.layoutControlGroup_Detail.Size = new System.Drawing.Size(IntConstants.Get(651520), IntConstants.Get(651524));
            // 
            // NameTextBox
            // 
            this.NameTextBox.BackColor = System.Drawing.Color.Transparent;
            this.NameTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(651528);
            this.NameTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.NameTextBox.HelpText = "";
            this.NameTextBox.LabelLength = IntConstants.Get(651532);
            this.NameTextBox.LabelText = StringTable.Get(667410);
            this.NameTextBox.Location = new System.Drawing.Point(IntConstants.Get(651536), IntConstants.Get(651540));
            this.NameTextBox.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651544));
            this.NameTextBox.Name = StringTable.Get(185168);
            this.NameTextBox.Size = new System.Drawing.Size(IntConstants.Get(651548), IntConstants.Get(651552));
            this.NameTextBox.TabIndex = IntConstants.Get(651556);
            this.NameTextBox.Text = StringTable.Get(667410);
            // 
            // CodeTextBox
            // 
            this.CodeTextBox.BackColor = System.Drawing.Color.Transparent;
            this.CodeTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(651560);
            this.CodeTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.CodeTextBox.HelpText = "";
            this.CodeTextBox.LabelLength = IntConstants.Get(651564);
            this.CodeTextBox.LabelText = StringTable.Get(185097);
            this.CodeTextBox.Location = new System.Drawing.Point(IntConstants.Get(651568), IntConstants.Get(651572));
            this.CodeTextBox.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651576));
            this.CodeTextBox.Name = StringTable.Get(360593);
            this.CodeTextBox.Size = new System.Drawing.Size(IntConstants.Get(651580), IntConstants.Get(651584));
            this.CodeTextBox.TabIndex = IntConstants.Get(651588);
            this.CodeTextBox.Text = StringTable.Get(185097);
            // 
            // positionText3
            // 
            this.positionText3.BackColor = System.Drawing.Color.Transparent;
            this.positionText3.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(651592);
            this.positionText3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.positionText3.HelpText = "";
            this.positionText3.LabelLength = IntConstants.Get(651596);
            this.positionText3.LabelText = StringTable.Get(1219755);
            this.positionText3.Location = new System.Drawing.Point(IntConstants.Get(651600), IntConstants.Get(651604));
            this.positionText3.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651608));
            this.positionText3.Name = StringTable.Get(1706423);
            this.positionText3.Size = new System.Drawing.Size(IntConstants.Get(651612), IntConstants.Get(651616));
            this.positionText3.TabIndex = IntConstants.Get(651620);
            this.positionText3.Text = StringTable.Get(1219755);
            // 
            // positionDate3
            // 
            this.positionDate3.BackColor = System.Drawing.Color.Transparent;
            this.positionDate3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.positionDate3.HelpText = "";
            this.positionDate3.IsChanged = IntConstants.Get(651624) != 0;
            this.positionDate3.LabelLength = IntConstants.Get(651628);
            this.positionDate3.LabelText = StringTable.Get(1219793);
            this.positionDate3.Location = new System.Drawing.Point(IntConstants.Get(651632), IntConstants.Get(651636));
            this.positionDate3.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651640));
            this.positionDate3.Name = StringTable.Get(1706450);
            this.positionDate3.Size = new System.Drawing.Size(IntConstants.Get(651644), IntConstants.Get(651648));
            this.positionDate3.TabIndex = IntConstants.Get(651652);
            this.positionDate3.Text = StringTable.Get(1219793);
            // 
            // LevelCombo
            // 
            this.LevelCombo.BackColor = System.Drawing.Color.Transparent;
            this.LevelCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.LevelCombo.HelpText = "";
            this.LevelCombo.IsChanged = IntConstants.Get(651656) != 0;
            this.LevelCombo.LabelLength = IntConstants.Get(651660);
            this.LevelCombo.LabelText = StringTable.Get(10151);
            this.LevelCombo.Location = new System.Drawing.Point(IntConstants.Get(651664), IntConstants.Get(651668));
            this.LevelCombo.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651672));
            this.LevelCombo.Name = StringTable.Get(1706483);
            this.LevelCombo.Size = new System.Drawing.Size(IntConstants.Get(651676), IntConstants.Get(651680));
            this.LevelCombo.TabIndex = IntConstants.Get(651684);
            this.LevelCombo.Text = StringTable.Get(10151);
            // 
            // positionDate2
            // 
            this.positionDate2.BackColor = System.Drawing.Color.Transparent;
            this.positionDate2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.positionDate2.HelpText = "";
            this.positionDate2.IsChanged = IntConstants.Get(651688) != 0;
            this.positionDate2.LabelLength = IntConstants.Get(651692);
            this.positionDate2.LabelText = StringTable.Get(188169);
            this.positionDate2.Location = new System.Drawing.Point(IntConstants.Get(651696), IntConstants.Get(651700));
            this.positionDate2.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651704));
            this.positionDate2.Name = StringTable.Get(1219845);
            this.positionDate2.Size = new System.Drawing.Size(IntConstants.Get(651708), IntConstants.Get(651712));
            this.positionDate2.TabIndex = IntConstants.Get(651716);
            this.positionDate2.Text = StringTable.Get(188169);
            // 
            // positionDate1
            // 
            this.positionDate1.BackColor = System.Drawing.Color.Transparent;
            this.positionDate1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.positionDate1.HelpText = "";
            this.positionDate1.IsChanged = IntConstants.Get(651720) != 0;
            this.positionDate1.LabelLength = IntConstants.Get(651724);
            this.positionDate1.LabelText = StringTable.Get(419826);
            this.positionDate1.Location = new System.Drawing.Point(IntConstants.Get(651728), IntConstants.Get(651732));
            this.positionDate1.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651736));
            this.positionDate1.Name = StringTable.Get(1497);
            this.positionDate1.Size = new System.Drawing.Size(IntConstants.Get(651740), IntConstants.Get(651744));
            this.positionDate1.TabIndex = IntConstants.Get(651748);
            this.positionDate1.Text = StringTable.Get(419826);
            // 
            // StatusCombo
            // 
            this.StatusCombo.BackColor = System.Drawing.Color.Transparent;
            this.StatusCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.StatusCombo.HelpText = "";
            this.StatusCombo.IsChanged = IntConstants.Get(651752) != 0;
            this.StatusCombo.LabelLength = IntConstants.Get(651756);
            this.StatusCombo.LabelText = StringTable.Get(961044);
            this.StatusCombo.Location = new System.Drawing.Point(IntConstants.Get(651760), IntConstants.Get(651764));
            this.StatusCombo.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651768));
            this.StatusCombo.Name = StringTable.Get(1706508);
            this.StatusCombo.Size = new System.Drawing.Size(IntConstants.Get(651772), IntConstants.Get(651776));
            this.StatusCombo.TabIndex = IntConstants.Get(651780);
            this.StatusCombo.Text = StringTable.Get(961044);
            // 
            // positionText2
            // 
            this.positionText2.BackColor = System.Drawing.Color.Transparent;
            this.positionText2.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(651784);
            this.positionText2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.positionText2.HelpText = "";
            this.positionText2.LabelLength = IntConstants.Get(651788);
            this.positionText2.LabelText = StringTable.Get(8800);
            this.positionText2.Location = new System.Drawing.Point(IntConstants.Get(651792), IntConstants.Get(651796));
            this.positionText2.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651800));
            this.positionText2.Name = StringTable.Get(278677);
            this.positionText2.Size = new System.Drawing.Size(IntConstants.Get(651804), IntConstants.Get(651808));
            this.positionText2.TabIndex = IntConstants.Get(651812);
            this.positionText2.Text = StringTable.Get(8800);
            // 
            // textField6
            // 
            this.textField6.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(651816);
            this.textField6.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textField6.HelpText = "";
            this.textField6.LabelLength = IntConstants.Get(651820);
            this.textField6.LabelText = StringTable.Get(1219938);
            this.textField6.Location = new System.Drawing.Point(IntConstants.Get(651824), IntConstants.Get(651828));
            this.textField6.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651832));
            this.textField6.Name = StringTable.Get(1219957);
            this.textField6.Size = new System.Drawing.Size(IntConstants.Get(651836), IntConstants.Get(651840));
            this.textField6.TabIndex = IntConstants.Get(651844);
            this.textField6.Text = StringTable.Get(1219938);
            // 
            // textField7
            // 
            this.textField7.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(651848);
            this.textField7.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textField7.HelpText = "";
            this.textField7.LabelLength = IntConstants.Get(651852);
            this.textField7.LabelText = StringTable.Get(1219992);
            this.textField7.Location = new System.Drawing.Point(IntConstants.Get(651856), IntConstants.Get(651860));
            this.textField7.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651864));
            this.textField7.Name = StringTable.Get(1220011);
            this.textField7.Size = new System.Drawing.Size(IntConstants.Get(651868), IntConstants.Get(651872));
            this.textField7.TabIndex = IntConstants.Get(651876);
            this.textField7.Text = StringTable.Get(1219992);
            // 
            // textField8
            // 
            this.textField8.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(651880);
            this.textField8.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textField8.HelpText = "";
            this.textField8.LabelLength = IntConstants.Get(651884);
            this.textField8.LabelText = StringTable.Get(1220046);
            this.textField8.Location = new System.Drawing.Point(IntConstants.Get(651888), IntConstants.Get(651892));
            this.textField8.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651896));
            this.textField8.Name = StringTable.Get(1220065);
            this.textField8.Size = new System.Drawing.Size(IntConstants.Get(651900), IntConstants.Get(651904));
            this.textField8.TabIndex = IntConstants.Get(651908);
            this.textField8.Text = StringTable.Get(1220046);
            // 
            // textField9
            // 
            this.textField9.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(651912);
            this.textField9.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textField9.HelpText = "";
            this.textField9.LabelLength = IntConstants.Get(651916);
            this.textField9.LabelText = StringTable.Get(1220100);
            this.textField9.Location = new System.Drawing.Point(IntConstants.Get(651920), IntConstants.Get(651924));
            this.textField9.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651928));
            this.textField9.Name = StringTable.Get(1220119);
            this.textField9.Size = new System.Drawing.Size(IntConstants.Get(651932), IntConstants.Get(651936));
            this.textField9.TabIndex = IntConstants.Get(651940);
            this.textField9.Text = StringTable.Get(1220100);
            // 
            // textField10
            // 
            this.textField10.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(651944);
            this.textField10.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textField10.HelpText = "";
            this.textField10.LabelLength = IntConstants.Get(651948);
            this.textField10.LabelText = StringTable.Get(1220154);
            this.textField10.Location = new System.Drawing.Point(IntConstants.Get(651952), IntConstants.Get(651956));
            this.textField10.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651960));
            this.textField10.Name = StringTable.Get(1220173);
            this.textField10.Size = new System.Drawing.Size(IntConstants.Get(651964), IntConstants.Get(651968));
            this.textField10.TabIndex = IntConstants.Get(651972);
            this.textField10.Text = StringTable.Get(1220154);
            // 
            // dateField4
            // 
            this.dateField4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateField4.HelpText = "";
            this.dateField4.IsChanged = IntConstants.Get(651976) != 0;
            this.dateField4.LabelLength = IntConstants.Get(651980);
            this.dateField4.LabelText = StringTable.Get(1488732);
            this.dateField4.Location = new System.Drawing.Point(IntConstants.Get(651984), IntConstants.Get(651988));
            this.dateField4.Margin = new System.Windows.Forms.Padding(IntConstants.Get(651992));
            this.dateField4.Name = StringTable.Get(1706537);
            this.dateField4.Size = new System.Drawing.Size(IntConstants.Get(651996), IntConstants.Get(652000));
            this.dateField4.TabIndex = IntConstants.Get(652004);
            this.dateField4.Text = StringTable.Get(1488732);
            // 
            // dateField5
            // 
            this.dateField5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateField5.HelpText = "";
            this.dateField5.IsChanged = IntConstants.Get(652008) != 0;
            this.dateField5.LabelLength = IntConstants.Get(652012);
            this.dateField5.LabelText = StringTable.Get(1488834);
            this.dateField5.Location = new System.Drawing.Point(IntConstants.Get(652016), IntConstants.Get(652020));
            this.dateField5.Margin = new System.Windows.Forms.Padding(IntConstants.Get(652024));
            this.dateField5.Name = StringTable.Get(1686716);
            this.dateField5.Size = new System.Drawing.Size(IntConstants.Get(652028), IntConstants.Get(652032));
            this.dateField5.TabIndex = IntConstants.Get(652036);
            this.dateField5.Text = StringTable.Get(1488834);
            // 
            // textField4
            // 
            this.textField4.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(652040);
            this.textField4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textField4.HelpText = "";
            this.textField4.LabelLength = IntConstants.Get(652044);
            this.textField4.LabelText = StringTable.Get(1488419);
            this.textField4.Location = new System.Drawing.Point(IntConstants.Get(652048), IntConstants.Get(652052));
            this.textField4.Margin = new System.Windows.Forms.Padding(IntConstants.Get(652056));
            this.textField4.Name = StringTable.Get(1706594);
            this.textField4.Size = new System.Drawing.Size(IntConstants.Get(652060), IntConstants.Get(652064));
            this.textField4.TabIndex = IntConstants.Get(652068);
            this.textField4.Text = StringTable.Get(1488419);
            // 
            // textField5
            // 
            this.textField5.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(652072);
            this.textField5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textField5.HelpText = "";
            this.textField5.LabelLength = IntConstants.Get(652076);
            this.textField5.LabelText = StringTable.Get(1706653);
            this.textField5.Location = new System.Drawing.Point(IntConstants.Get(652080), IntConstants.Get(652084));
            this.textField5.Margin = new System.Windows.Forms.Padding(IntConstants.Get(652088));
            this.textField5.Name = StringTable.Get(1706686);
            this.textField5.Size = new System.Drawing.Size(IntConstants.Get(652092), IntConstants.Get(652096));
            this.textField5.TabIndex = IntConstants.Get(652100);
            this.textField5.Text = StringTable.Get(1706653);
            // 
            // RankCombo
            // 
            this.RankCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.RankCombo.HelpText = "";
            this.RankCombo.IsChanged = IntConstants.Get(652104) != 0;
            this.RankCombo.LabelLength = IntConstants.Get(652108);
            this.RankCombo.LabelText = StringTable.Get(918971);
            this.RankCombo.Location = new System.Drawing.Point(IntConstants.Get(652112), IntConstants.Get(652116));
            this.RankCombo.Margin = new System.Windows.Forms.Padding(IntConstants.Get(652120));
            this.RankCombo.Name = StringTable.Get(1706739);
            this.RankCombo.Size = new System.Drawing.Size(IntConstants.Get(652124), IntConstants.Get(652128));
            this.RankCombo.TabIndex = IntConstants.Get(652132);
            this.RankCombo.Text = StringTable.Get(918971);
            // 
            // checkBox1
            // 
            this.checkBox1.HelpText = "";
            this.checkBox1.LabelLenght = IntConstants.Get(652136);
            this.checkBox1.LabelText = StringTable.Get(1635931);
            this.checkBox1.Location = new System.Drawing.Point(IntConstants.Get(652140), IntConstants.Get(652144));
            this.checkBox1.Margin = new System.Windows.Forms.Padding(IntConstants.Get(652148));
            this.checkBox1.Name = StringTable.Get(1706770);
            this.checkBox1.Size = new System.Drawing.Size(IntConstants.Get(652152), IntConstants.Get(652156));
            this.checkBox1.TabIndex = IntConstants.Get(652160);
            this.checkBox1.Text = StringTable.Get(1635931);
            // 
            // TableMruEdit
            // 
            this.TableMruEdit.HelpText = "";
            this.TableMruEdit.LabelLength = IntConstants.Get(652164);
            this.TableMruEdit.LabelText = StringTable.Get(940239);
            this.TableMruEdit.Location = new System.Drawing.Point(IntConstants.Get(652168), IntConstants.Get(652172));
            this.TableMruEdit.Margin = new System.Windows.Forms.Padding(IntConstants.Get(652176));
            this.TableMruEdit.Name = StringTable.Get(1687419);
            this.TableMruEdit.Size = new System.Drawing.Size(IntConstants.Get(652180), IntConstants.Get(652184));
            this.TableMruEdit.TabIndex = IntConstants.Get(652188);
            this.TableMruEdit.Text = StringTable.Get(940239);
            // 
            // TypeCombo
            // 
            this.TypeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TypeCombo.HelpText = "";
            this.TypeCombo.IsChanged = IntConstants.Get(652192) != 0;
            this.TypeCombo.LabelLength = IntConstants.Get(652196);
            this.TypeCombo.LabelText = StringTable.Get(961057);
            this.TypeCombo.Location = new System.Drawing.Point(IntConstants.Get(652200), IntConstants.Get(652204));
            this.TypeCombo.Margin = new System.Windows.Forms.Padding(IntConstants.Get(652208));
            this.TypeCombo.Name = StringTable.Get(1464465);
            this.TypeCombo.Size = new System.Drawing.Size(IntConstants.Get(652212), IntConstants.Get(652216));
            this.TypeCombo.TabIndex = IntConstants.Get(652220);
            this.TypeCombo.Text = StringTable.Get(961057);
            // 
            // layoutGroup1
            // 
            this.layoutGroup1.CustomizationFormText = StringTable.Get(1220208);
            this.layoutGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItem16,
            this.layoutItem17});
            this.layoutGroup1.Location = new System.Drawing.Point(IntConstants.Get(652236), IntConstants.Get(652240));
            this.layoutGroup1.Name = StringTable.Get(1220257);
            this.layoutGroup1.Size = new System.Drawing.Size(IntConstants.Get(652244), IntConstants.Get(652248));
            this.layoutGroup1.Text = StringTable.Get(1220208);
            // 
            // layoutItem16
            // 
            this.layoutItem16.Control = this.CodeTextBox;
            this.layoutItem16.CustomizationFormText = StringTable.Get(919941);
            this.layoutItem16.Location = new System.Drawing.Point(IntConstants.Get(652252), IntConstants.Get(652256));
            this.layoutItem16.MaxSize = new System.Drawing.Size(IntConstants.Get(652260), IntConstants.Get(652264));
            this.layoutItem16.MinSize = new System.Drawing.Size(IntConstants.Get(652268), IntConstants.Get(652272));
            this.layoutItem16.Name = StringTable.Get(1236508);
            this.layoutItem16.Size = new System.Drawing.Size(IntConstants.Get(652276), IntConstants.Get(652280));
            this.layoutItem16.SizeConstraintsType = (DevExpress.XtraLayout.SizeConstraintsType)IntConstants.Get(652284);
            this.layoutItem16.Text = StringTable.Get(919941);
            this.layoutItem16.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(652288);
            this.layoutItem16.TextSize = new System.Drawing.Size(IntConstants.Get(652292), IntConstants.Get(652296));
            this.layoutItem16.TextToControlDistance = IntConstants.Get(652300);
            // 
            // layoutItem17
            // 
            this.layoutItem17.Control = this.NameTextBox;
            this.layoutItem17.CustomizationFormText = StringTable.Get(185149);
            this.layoutItem17.Location = new System.Drawing.Point(IntConstants.Get(652304), IntConstants.Get(652308));
            this.layoutItem17.MaxSize = new System.Drawing.Size(IntConstants.Get(652312), IntConstants.Get(652316));
            this.layoutItem17.MinSize = new System.Drawing.Size(IntConstants.Get(652320), IntConstants.Get(652324));
            this.layoutItem17.Name = StringTable.Get(1504409);
            this.layoutItem17.Size = new System.Drawing.Size(IntConstants.Get(652328), IntConstants.Get(652332));
            this.layoutItem17.SizeConstraintsType = (DevExpress.XtraLayout.SizeConstraintsType)IntConstants.Get(652336);
            this.layoutItem17.Text = StringTable.Get(185149);
            this.layoutItem17.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(652340);
            this.layoutItem17.TextSize = new System.Drawing.Size(IntConstants.Get(652344), IntConstants.Get(652348));
            this.layoutItem17.TextToControlDistance = IntConstants.Get(652352);
            // 
            // layoutGroup2
            // 
            this.layoutGroup2.CustomizationFormText = StringTable.Get(1497326);
            this.layoutGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItem18,
            this.layoutItem19,
            this.layoutItem20,
            this.layoutItem21,
            this.layoutItem22,
            this.layoutItem8,
            this.layoutItem23,
            this.layoutItem24,
            this.layoutItem25,
            this.layoutItem26,
            this.layoutItem27,
            this.layoutItem28});
            this.layoutGroup2.Location = new System.Drawing.Point(IntConstants.Get(652408), IntConstants.Get(652412));
            this.layoutGroup2.Name = StringTable.Get(1505881);
            this.layoutGroup2.Size = new System.Drawing.Size(IntConstants.Get(652416), IntConstants.Get(652420));
            this.layoutGroup2.Text = StringTable.Get(1497326);
            // 
            // layoutItem18
            // 
            this.layoutItem18.Control = this.positionText3;
            this.layoutItem18.CustomizationFormText = StringTable.Get(198881);
            this.layoutItem18.Location = new System.Drawing.Point(IntConstants.Get(652424), IntConstants.Get(652428));
            this.layoutItem18.MaxSize = new System.Drawing.Size(IntConstants.Get(652432), IntConstants.Get(652436));
            this.layoutItem18.MinSize = new System.Drawing.Size(IntConstants.Get(652440), IntConstants.Get(652444));
            this.layoutItem18.Name = StringTable.Get(1706797);
            this.layoutItem18.Size = new System.Drawing.Size(IntConstants.Get(652448), IntConstants.Get(652452));
            this.layoutItem18.SizeConstraintsType = (DevExpress.XtraLayout.SizeConstraintsType)IntConstants.Get(652456);
            this.layoutItem18.Text = StringTable.Get(1219755);
            this.layoutItem18.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(652460);
            this.layoutItem18.TextSize = new System.Drawing.Size(IntConstants.Get(652464), IntConstants.Get(652468));
            this.layoutItem18.TextToControlDistance = IntConstants.Get(652472);
            // 
            // layoutItem19
            // 
            this.layoutItem19.Control = this.positionText2;
            this.layoutItem19.CustomizationFormText = StringTable.Get(8800);
            this.layoutItem19.Location = new System.Drawing.Point(IntConstants.Get(652476), IntConstants.Get(652480));
            this.layoutItem19.MaxSize = new System.Drawing.Size(IntConstants.Get(652484), IntConstants.Get(652488));
            this.layoutItem19.MinSize = new System.Drawing.Size(IntConstants.Get(652492), IntConstants.Get(652496));
            this.layoutItem19.Name = StringTable.Get(1236900);
            this.layoutItem19.Size = new System.Drawing.Size(IntConstants.Get(652500), IntConstants.Get(652504));
            this.layoutItem19.SizeConstraintsType = (DevExpress.XtraLayout.SizeConstraintsType)IntConstants.Get(652508);
            this.layoutItem19.Text = StringTable.Get(8800);
            this.layoutItem19.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(652512);
            this.layoutItem19.TextSize = new System.Drawing.Size(IntConstants.Get(652516), IntConstants.Get(652520));
            this.layoutItem19.TextToControlDistance = IntConstants.Get(652524);
            // 
            // layoutItem20
            // 
            this.layoutItem20.Control = this.positionDate2;
            this.layoutItem20.CustomizationFormText = StringTable.Get(24899);
            this.layoutItem20.Location = new System.Drawing.Point(IntConstants.Get(652528), IntConstants.Get(652532));
            this.layoutItem20.MaxSize = new System.Drawing.Size(IntConstants.Get(652536), IntConstants.Get(652540));
            this.layoutItem20.MinSize = new System.Drawing.Size(IntConstants.Get(652544), IntConstants.Get(652548));
            this.layoutItem20.Name = StringTable.Get(1221311);
            this.layoutItem20.Size = new System.Drawing.Size(IntConstants.Get(652552), IntConstants.Get(652556));
            this.layoutItem20.SizeConstraintsType = (DevExpress.XtraLayout.SizeConstraintsType)IntConstants.Get(652560);
            this.layoutItem20.Text = StringTable.Get(24899);
            this.layoutItem20.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(652564);
            this.layoutItem20.TextSize = new System.Drawing.Size(IntConstants.Get(652568), IntConstants.Get(652572));
            this.layoutItem20.TextToControlDistance = IntConstants.Get(652576);
            // 
            // layoutItem21
            // 
            this.layoutItem21.Control = this.StatusCombo;
            this.layoutItem21.CustomizationFormText = StringTable.Get(194910);
            this.layoutItem21.Location = new System.Drawing.Point(IntConstants.Get(652580), IntConstants.Get(652584));
            this.layoutItem21.MaxSize = new System.Drawing.Size(IntConstants.Get(652588), IntConstants.Get(652592));
            this.layoutItem21.MinSize = new System.Drawing.Size(IntConstants.Get(652596), IntConstants.Get(652600));
            this.layoutItem21.Name = StringTable.Get(1706830);
            this.layoutItem21.Size = new System.Drawing.Size(IntConstants.Get(652604), IntConstants.Get(652608));
            this.layoutItem21.SizeConstraintsType = (DevExpress.XtraLayout.SizeConstraintsType)IntConstants.Get(652612);
            this.layoutItem21.Text = StringTable.Get(194910);
            this.layoutItem21.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(652616);
            this.layoutItem21.TextSize = new System.Drawing.Size(IntConstants.Get(652620), IntConstants.Get(652624));
            this.layoutItem21.TextToControlDistance = IntConstants.Get(652628);
            // 
            // layoutItem22
            // 
            this.layoutItem22.Control = this.positionDate3;
            this.layoutItem22.CustomizationFormText = StringTable.Get(1219793);
            this.layoutItem22.Location = new System.Drawing.Point(IntConstants.Get(652632), IntConstants.Get(652636));
            this.layoutItem22.MaxSize = new System.Drawing.Size(IntConstants.Get(652640), IntConstants.Get(652644));
            this.layoutItem22.MinSize = new System.Drawing.Size(IntConstants.Get(652648), IntConstants.Get(652652));
            this.layoutItem22.Name = StringTable.Get(1706865);
            this.layoutItem22.Size = new System.Drawing.Size(IntConstants.Get(652656), IntConstants.Get(652660));
            this.layoutItem22.SizeConstraintsType = (DevExpress.XtraLayout.SizeConstraintsType)IntConstants.Get(652664);
            this.layoutItem22.Text = StringTable.Get(1219793);
            this.layoutItem22.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(652668);
            this.layoutItem22.TextSize = new System.Drawing.Size(IntConstants.Get(652672), IntConstants.Get(652676));
            this.layoutItem22.TextToControlDistance = IntConstants.Get(652680);
            // 
            // layoutItem8
            // 
            this.layoutItem8.Control = this.checkBox1;
            this.layoutItem8.CustomizationFormText = StringTable.Get(1706904);
            this.layoutItem8.Location = new System.Drawing.Point(IntConstants.Get(652684), IntConstants.Get(652688));
            this.layoutItem8.Name = StringTable.Get(1224917);
            this.layoutItem8.Size = new System.Drawing.Size(IntConstants.Get(652692), IntConstants.Get(652696));
            this.layoutItem8.Text = StringTable.Get(1706904);
            this.layoutItem8.TextSize = new System.Drawing.Size(IntConstants.Get(652700), IntConstants.Get(652704));
            // 
            // layoutItem23
            // 
            this.layoutItem23.Control = this.OrganizationSelect;
            this.layoutItem23.CustomizationFormText = StringTable.Get(1706949);
            this.layoutItem23.Location = new System.Drawing.Point(IntConstants.Get(652708), IntConstants.Get(652712));
            this.layoutItem23.Name = StringTable.Get(1706949);
            this.layoutItem23.Size = new System.Drawing.Size(IntConstants.Get(652716), IntConstants.Get(652720));
            this.layoutItem23.Text = StringTable.Get(1706949);
            this.layoutItem23.TextSize = new System.Drawing.Size(IntConstants.Get(652724), IntConstants.Get(652728));
            // 
            // OrganizationSelect
            // 
            this.OrganizationSelect.DisplayName = "";
            this.OrganizationSelect.HelpText = "";
            this.OrganizationSelect.IsChanged = IntConstants.Get(652732) != 0;
            this.OrganizationSelect.LabelLength = IntConstants.Get(652736);
            this.OrganizationSelect.LabelText = "";
            this.OrganizationSelect.Location = new System.Drawing.Point(IntConstants.Get(652740), IntConstants.Get(652744));
            this.OrganizationSelect.Margin = new System.Windows.Forms.Padding(IntConstants.Get(652748));
            this.OrganizationSelect.Name = StringTable.Get(1707000);
            this.OrganizationSelect.Size = new System.Drawing.Size(IntConstants.Get(652752), IntConstants.Get(652756));
            this.OrganizationSelect.TabIndex = IntConstants.Get(652760);
            this.OrganizationSelect.TextIDLength = IntConstants.Get(652764);
            this.OrganizationSelect.TextNameLength = IntConstants.Get(652768);
            this.OrganizationSelect.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClick);
            this.OrganizationSelect.Leave += new System.EventHandler(this.OnMaintainClick);
            // 
            // layoutItem24
            // 
            this.layoutItem24.Control = this.DepartmentSelect;
            this.layoutItem24.CustomizationFormText = StringTable.Get(1707037);
            this.layoutItem24.Location = new System.Drawing.Point(IntConstants.Get(652772), IntConstants.Get(652776));
            this.layoutItem24.Name = StringTable.Get(1707037);
            this.layoutItem24.Size = new System.Drawing.Size(IntConstants.Get(652780), IntConstants.Get(652784));
            this.layoutItem24.Text = StringTable.Get(1707037);
            this.layoutItem24.TextSize = new System.Drawing.Size(IntConstants.Get(652788), IntConstants.Get(652792));
            // 
            // DepartmentSelect
            // 
            this.DepartmentSelect.DisplayName = "";
            this.DepartmentSelect.HelpText = "";
            this.DepartmentSelect.IsChanged = IntConstants.Get(652796) != 0;
            this.DepartmentSelect.LabelLength = IntConstants.Get(652800);
            this.DepartmentSelect.LabelText = "";
            this.DepartmentSelect.Location = new System.Drawing.Point(IntConstants.Get(652804), IntConstants.Get(652808));
            this.DepartmentSelect.Margin = new System.Windows.Forms.Padding(IntConstants.Get(652812));
            this.DepartmentSelect.Name = StringTable.Get(1707088);
            this.DepartmentSelect.Size = new System.Drawing.Size(IntConstants.Get(652816), IntConstants.Get(652820));
            this.DepartmentSelect.TabIndex = IntConstants.Get(652824);
            this.DepartmentSelect.TextIDLength = IntConstants.Get(652828);
            this.DepartmentSelect.TextNameLength = IntConstants.Get(652832);
            this.DepartmentSelect.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClick);
            this.DepartmentSelect.Leave += new System.EventHandler(this.OnMaintainClick);
            // 
            // layoutItem25
            // 
            this.layoutItem25.Control = this.PositionSelect;
            this.layoutItem25.CustomizationFormText = StringTable.Get(917754);
            this.layoutItem25.Location = new System.Drawing.Point(IntConstants.Get(652836), IntConstants.Get(652840));
            this.layoutItem25.Name = StringTable.Get(1707125);
            this.layoutItem25.Size = new System.Drawing.Size(IntConstants.Get(652844), IntConstants.Get(652848));
            this.layoutItem25.Text = StringTable.Get(917754);
            this.layoutItem25.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(652852);
            this.layoutItem25.TextSize = new System.Drawing.Size(IntConstants.Get(652856), IntConstants.Get(652860));
            this.layoutItem25.TextToControlDistance = IntConstants.Get(652864);
            // 
            // PositionSelect
            // 
            this.PositionSelect.DisplayName = "";
            this.PositionSelect.HelpText = "";
            this.PositionSelect.IsChanged = IntConstants.Get(652868) != 0;
            this.PositionSelect.LabelLength = IntConstants.Get(652872);
            this.PositionSelect.LabelText = "";
            this.PositionSelect.Location = new System.Drawing.Point(IntConstants.Get(652876), IntConstants.Get(652880));
            this.PositionSelect.Name = StringTable.Get(1707154);
            this.PositionSelect.Size = new System.Drawing.Size(IntConstants.Get(652884), IntConstants.Get(652888));
            this.PositionSelect.TabIndex = IntConstants.Get(652892);
            this.PositionSelect.TextIDLength = IntConstants.Get(652896);
            this.PositionSelect.TextNameLength = IntConstants.Get(652900);
            this.PositionSelect.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClick);
            this.PositionSelect.Leave += new System.EventHandler(this.OnMaintainClick);
            // 
            // layoutItem26
            // 
            this.layoutItem26.Control = this.ManagerSelect;
            this.layoutItem26.CustomizationFormText = StringTable.Get(191555);
            this.layoutItem26.Location = new System.Drawing.Point(IntConstants.Get(652904), IntConstants.Get(652908));
            this.layoutItem26.Name = StringTable.Get(1707187);
            this.layoutItem26.Size = new System.Drawing.Size(IntConstants.Get(652912), IntConstants.Get(652916));
            this.layoutItem26.Text = StringTable.Get(191555);
            this.layoutItem26.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(652920);
            this.layoutItem26.TextSize = new System.Drawing.Size(IntConstants.Get(652924), IntConstants.Get(652928));
            this.layoutItem26.TextToControlDistance = IntConstants.Get(652932);
            // 
            // ManagerSelect
            // 
            this.ManagerSelect.DisplayName = "";
            this.ManagerSelect.HelpText = "";
            this.ManagerSelect.IsChanged = IntConstants.Get(652936) != 0;
            this.ManagerSelect.LabelLength = IntConstants.Get(652940);
            this.ManagerSelect.LabelText = "";
            this.ManagerSelect.Location = new System.Drawing.Point(IntConstants.Get(652944), IntConstants.Get(652948));
            this.ManagerSelect.Name = StringTable.Get(1707216);
            this.ManagerSelect.Size = new System.Drawing.Size(IntConstants.Get(652952), IntConstants.Get(652956));
            this.ManagerSelect.TabIndex = IntConstants.Get(652960);
            this.ManagerSelect.TextIDLength = IntConstants.Get(652964);
            this.ManagerSelect.TextNameLength = IntConstants.Get(652968);
            this.ManagerSelect.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClick);
            this.ManagerSelect.Leave += new System.EventHandler(this.OnMaintainClick);
            // 
            // layoutItem27
            // 
            this.layoutItem27.Control = this.JobSelect;
            this.layoutItem27.CustomizationFormText = StringTable.Get(931933);
            this.layoutItem27.Location = new System.Drawing.Point(IntConstants.Get(652972), IntConstants.Get(652976));
            this.layoutItem27.Name = StringTable.Get(1707249);
            this.layoutItem27.Size = new System.Drawing.Size(IntConstants.Get(652980), IntConstants.Get(652984));
            this.layoutItem27.Text = StringTable.Get(931933);
            this.layoutItem27.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(652988);
            this.layoutItem27.TextSize = new System.Drawing.Size(IntConstants.Get(652992), IntConstants.Get(652996));
            this.layoutItem27.TextToControlDistance = IntConstants.Get(653000);
            // 
            // JobSelect
            // 
            this.JobSelect.DisplayName = "";
            this.JobSelect.HelpText = "";
            this.JobSelect.IsChanged = IntConstants.Get(653004) != 0;
            this.JobSelect.LabelLength = IntConstants.Get(653008);
            this.JobSelect.LabelText = "";
            this.JobSelect.Location = new System.Drawing.Point(IntConstants.Get(653012), IntConstants.Get(653016));
            this.JobSelect.Name = StringTable.Get(1707278);
            this.JobSelect.Size = new System.Drawing.Size(IntConstants.Get(653020), IntConstants.Get(653024));
            this.JobSelect.TabIndex = IntConstants.Get(653028);
            this.JobSelect.TextIDLength = IntConstants.Get(653032);
            this.JobSelect.TextNameLength = IntConstants.Get(653036);
            // 
            // emptySpace1
            // 
            this.emptySpace1.CustomizationFormText = StringTable.Get(1688470);
            this.emptySpace1.Location = new System.Drawing.Point(IntConstants.Get(653040), IntConstants.Get(653044));
            this.emptySpace1.Name = StringTable.Get(1688470);
            this.emptySpace1.Size = new System.Drawing.Size(IntConstants.Get(653048), IntConstants.Get(653052));
            this.emptySpace1.Text = StringTable.Get(1688470);
            this.emptySpace1.TextSize = new System.Drawing.Size(IntConstants.Get(653056), IntConstants.Get(653060));
            // 
            // emptySpace2
            // 
            this.emptySpace2.CustomizationFormText = StringTable.Get(1616906);
            this.emptySpace2.Location = new System.Drawing.Point(IntConstants.Get(653064), IntConstants.Get(653068));
            this.emptySpace2.MaxSize = new System.Drawing.Size(IntConstants.Get(653072), IntConstants.Get(653076));
            this.emptySpace2.MinSize = new System.Drawing.Size(IntConstants.Get(653080), IntConstants.Get(653084));
            this.emptySpace2.Name = StringTable.Get(1616906);
            this.emptySpace2.Size = new System.Drawing.Size(IntConstants.Get(653088), IntConstants.Get(653092));
            this.emptySpace2.SizeConstraintsType = (DevExpress.XtraLayout.SizeConstraintsType)IntConstants.Get(653096);
            this.emptySpace2.Text = StringTable.Get(1616906);
            this.emptySpace2.TextSize = new System.Drawing.Size(IntConstants.Get(653100), IntConstants.Get(653104));
            // 
            // layoutItem1
            // 
            this.layoutItem1.Control = this.TableMruEdit;
            this.layoutItem1.CustomizationFormText = StringTable.Get(1707311);
            this.layoutItem1.Location = new System.Drawing.Point(IntConstants.Get(653108), IntConstants.Get(653112));
            this.layoutItem1.Name = StringTable.Get(1224534);
            this.layoutItem1.Size = new System.Drawing.Size(IntConstants.Get(653116), IntConstants.Get(653120));
            this.layoutItem1.Text = StringTable.Get(1707311);
            this.layoutItem1.TextSize = new System.Drawing.Size(IntConstants.Get(653124), IntConstants.Get(653128));
            this.layoutItem1.TextToControlDistance = IntConstants.Get(653132);
            // 
            // layoutItem2
            // 
            this.layoutItem2.Control = this.TypeCombo;
            this.layoutItem2.CustomizationFormText = StringTable.Get(961057);
            this.layoutItem2.Location = new System.Drawing.Point(IntConstants.Get(653136), IntConstants.Get(653140));
            this.layoutItem2.Name = StringTable.Get(1224577);
            this.layoutItem2.Size = new System.Drawing.Size(IntConstants.Get(653144), IntConstants.Get(653148));
            this.layoutItem2.Text = StringTable.Get(961057);
            this.layoutItem2.TextSize = new System.Drawing.Size(IntConstants.Get(653152), IntConstants.Get(653156));
            this.layoutItem2.TextToControlDistance = IntConstants.Get(653160);
            // 
            // layoutItem3
            // 
            this.layoutItem3.Control = this.RankCombo;
            this.layoutItem3.CustomizationFormText = StringTable.Get(918971);
            this.layoutItem3.Location = new System.Drawing.Point(IntConstants.Get(653164), IntConstants.Get(653168));
            this.layoutItem3.Name = StringTable.Get(1224624);
            this.layoutItem3.Size = new System.Drawing.Size(IntConstants.Get(653172), IntConstants.Get(653176));
            this.layoutItem3.Text = StringTable.Get(918971);
            this.layoutItem3.TextSize = new System.Drawing.Size(IntConstants.Get(653180), IntConstants.Get(653184));
            this.layoutItem3.TextToControlDistance = IntConstants.Get(653188);
            // 
            // layoutItem4
            // 
            this.layoutItem4.Control = this.textField4;
            this.layoutItem4.CustomizationFormText = StringTable.Get(1488419);
            this.layoutItem4.Location = new System.Drawing.Point(IntConstants.Get(653192), IntConstants.Get(653196));
            this.layoutItem4.Name = StringTable.Get(1224661);
            this.layoutItem4.Size = new System.Drawing.Size(IntConstants.Get(653200), IntConstants.Get(653204));
            this.layoutItem4.Text = StringTable.Get(1488419);
            this.layoutItem4.TextSize = new System.Drawing.Size(IntConstants.Get(653208), IntConstants.Get(653212));
            this.layoutItem4.TextToControlDistance = IntConstants.Get(653216);
            // 
            // layoutItem5
            // 
            this.layoutItem5.Control = this.dateField5;
            this.layoutItem5.CustomizationFormText = StringTable.Get(1488834);
            this.layoutItem5.Location = new System.Drawing.Point(IntConstants.Get(653220), IntConstants.Get(653224));
            this.layoutItem5.Name = StringTable.Get(1224726);
            this.layoutItem5.Size = new System.Drawing.Size(IntConstants.Get(653228), IntConstants.Get(653232));
            this.layoutItem5.Text = StringTable.Get(1488834);
            this.layoutItem5.TextSize = new System.Drawing.Size(IntConstants.Get(653236), IntConstants.Get(653240));
            this.layoutItem5.TextToControlDistance = IntConstants.Get(653244);
            // 
            // layoutItem6
            // 
            this.layoutItem6.Control = this.textField5;
            this.layoutItem6.CustomizationFormText = StringTable.Get(1706653);
            this.layoutItem6.Location = new System.Drawing.Point(IntConstants.Get(653248), IntConstants.Get(653252));
            this.layoutItem6.Name = StringTable.Get(1224795);
            this.layoutItem6.Size = new System.Drawing.Size(IntConstants.Get(653256), IntConstants.Get(653260));
            this.layoutItem6.Text = StringTable.Get(1706653);
            this.layoutItem6.TextSize = new System.Drawing.Size(IntConstants.Get(653264), IntConstants.Get(653268));
            this.layoutItem6.TextToControlDistance = IntConstants.Get(653272);
            // 
            // layoutItem7
            // 
            this.layoutItem7.Control = this.dateField4;
            this.layoutItem7.CustomizationFormText = StringTable.Get(1488834);
            this.layoutItem7.Location = new System.Drawing.Point(IntConstants.Get(653276), IntConstants.Get(653280));
            this.layoutItem7.Name = StringTable.Get(1224854);
            this.layoutItem7.Size = new System.Drawing.Size(IntConstants.Get(653284), IntConstants.Get(653288));
            this.layoutItem7.Text = StringTable.Get(1488834);
            this.layoutItem7.TextSize = new System.Drawing.Size(IntConstants.Get(653292), IntConstants.Get(653296));
            this.layoutItem7.TextToControlDistance = IntConstants.Get(653300);
            // 
            // layoutItem9
            // 
            this.layoutItem9.Control = this.textField8;
            this.layoutItem9.CustomizationFormText = StringTable.Get(1224950);
            this.layoutItem9.Location = new System.Drawing.Point(IntConstants.Get(653304), IntConstants.Get(653308));
            this.layoutItem9.Name = StringTable.Get(1224950);
            this.layoutItem9.Size = new System.Drawing.Size(IntConstants.Get(653312), IntConstants.Get(653316));
            this.layoutItem9.Text = StringTable.Get(1224950);
            this.layoutItem9.TextSize = new System.Drawing.Size(IntConstants.Get(653320), IntConstants.Get(653324));
            this.layoutItem9.TextToControlDistance = IntConstants.Get(653328);
            // 
            // layoutItem10
            // 
            this.layoutItem10.Control = this.textField6;
            this.layoutItem10.CustomizationFormText = StringTable.Get(1224991);
            this.layoutItem10.Location = new System.Drawing.Point(IntConstants.Get(653332), IntConstants.Get(653336));
            this.layoutItem10.Name = StringTable.Get(1224991);
            this.layoutItem10.Size = new System.Drawing.Size(IntConstants.Get(653340), IntConstants.Get(653344));
            this.layoutItem10.Text = StringTable.Get(1224991);
            this.layoutItem10.TextSize = new System.Drawing.Size(IntConstants.Get(653348), IntConstants.Get(653352));
            this.layoutItem10.TextToControlDistance = IntConstants.Get(653356);
            // 
            // layoutItem11
            // 
            this.layoutItem11.Control = this.textField7;
            this.layoutItem11.CustomizationFormText = StringTable.Get(1225032);
            this.layoutItem11.Location = new System.Drawing.Point(IntConstants.Get(653360), IntConstants.Get(653364));
            this.layoutItem11.Name = StringTable.Get(1225032);
            this.layoutItem11.Size = new System.Drawing.Size(IntConstants.Get(653368), IntConstants.Get(653372));
            this.layoutItem11.Text = StringTable.Get(1225032);
            this.layoutItem11.TextSize = new System.Drawing.Size(IntConstants.Get(653376), IntConstants.Get(653380));
            this.layoutItem11.TextToControlDistance = IntConstants.Get(653384);
            // 
            // layoutItem12
            // 
            this.layoutItem12.Control = this.textField9;
            this.layoutItem12.CustomizationFormText = StringTable.Get(1225073);
            this.layoutItem12.Location = new System.Drawing.Point(IntConstants.Get(653388), IntConstants.Get(653392));
            this.layoutItem12.Name = StringTable.Get(1225073);
            this.layoutItem12.Size = new System.Drawing.Size(IntConstants.Get(653396), IntConstants.Get(653400));
            this.layoutItem12.Text = StringTable.Get(1225073);
            this.layoutItem12.TextSize = new System.Drawing.Size(IntConstants.Get(653404), IntConstants.Get(653408));
            this.layoutItem12.TextToControlDistance = IntConstants.Get(653412);
            // 
            // layoutItem13
            // 
            this.layoutItem13.Control = this.textField10;
            this.layoutItem13.CustomizationFormText = StringTable.Get(1225114);
            this.layoutItem13.Location = new System.Drawing.Point(IntConstants.Get(653416), IntConstants.Get(653420));
            this.layoutItem13.Name = StringTable.Get(1225114);
            this.layoutItem13.Size = new System.Drawing.Size(IntConstants.Get(653424), IntConstants.Get(653428));
            this.layoutItem13.Text = StringTable.Get(1225114);
            this.layoutItem13.TextSize = new System.Drawing.Size(IntConstants.Get(653432), IntConstants.Get(653436));
            this.layoutItem13.TextToControlDistance = IntConstants.Get(653440);
            // 
            // layoutItem14
            // 
            this.layoutItem14.Control = this.positionDate1;
            this.layoutItem14.CustomizationFormText = StringTable.Get(1495399);
            this.layoutItem14.Location = new System.Drawing.Point(IntConstants.Get(653444), IntConstants.Get(653448));
            this.layoutItem14.Name = StringTable.Get(1225155);
            this.layoutItem14.Size = new System.Drawing.Size(IntConstants.Get(653452), IntConstants.Get(653456));
            this.layoutItem14.Text = StringTable.Get(1495399);
            this.layoutItem14.TextSize = new System.Drawing.Size(IntConstants.Get(653460), IntConstants.Get(653464));
            this.layoutItem14.TextToControlDistance = IntConstants.Get(653468);
            // 
            // layoutItem15
            // 
            this.layoutItem15.Control = this.LevelCombo;
            this.layoutItem15.CustomizationFormText = StringTable.Get(1707348);
            this.layoutItem15.Location = new System.Drawing.Point(IntConstants.Get(653472), IntConstants.Get(653476));
            this.layoutItem15.MinSize = new System.Drawing.Size(IntConstants.Get(653480), IntConstants.Get(653484));
            this.layoutItem15.Name = StringTable.Get(1225184);
            this.layoutItem15.Size = new System.Drawing.Size(IntConstants.Get(653488), IntConstants.Get(653492));
            this.layoutItem15.SizeConstraintsType = (DevExpress.XtraLayout.SizeConstraintsType)IntConstants.Get(653496);
            this.layoutItem15.Text = StringTable.Get(1707348);
            this.layoutItem15.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(653500);
            this.layoutItem15.TextSize = new System.Drawing.Size(IntConstants.Get(653504), IntConstants.Get(653508));
            this.layoutItem15.TextToControlDistance = IntConstants.Get(653512);
            // 
            // PostSelect
            // 
            this.PostSelect.DisplayName = "";
            this.PostSelect.HelpText = "";
            this.PostSelect.IsChanged = IntConstants.Get(653516) != 0;
            this.PostSelect.LabelLength = IntConstants.Get(653520);
            this.PostSelect.LabelText = "";
            this.PostSelect.Location = new System.Drawing.Point(IntConstants.Get(653524), IntConstants.Get(653528));
            this.PostSelect.Name = StringTable.Get(1686963);
            this.PostSelect.Size = new System.Drawing.Size(IntConstants.Get(653532), IntConstants.Get(653536));
            this.PostSelect.TabIndex = IntConstants.Get(653540);
            this.PostSelect.TextIDLength = IntConstants.Get(653544);
            this.PostSelect.TextNameLength = IntConstants.Get(653548);
            this.PostSelect.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupClick);
            // 
            // layoutItem28
            // 
            this.layoutItem28.Control = this.PostSelect;
            this.layoutItem28.CustomizationFormText = StringTable.Get(194910);
            this.layoutItem28.Location = new System.Drawing.Point(IntConstants.Get(653552), IntConstants.Get(653556));
            this.layoutItem28.Name = StringTable.Get(1707377);
            this.layoutItem28.Size = new System.Drawing.Size(IntConstants.Get(653560), IntConstants.Get(653564));
            this.layoutItem28.Text = StringTable.Get(194910);
            this.layoutItem28.TextAlignMode = (DevExpress.XtraLayout.TextAlignModeItem)IntConstants.Get(653568);
            this.layoutItem28.TextSize = new System.Drawing.Size(IntConstants.Get(653572), IntConstants.Get(653576));
            this.layoutItem28.TextToControlDistance = IntConstants.Get(653580);
            // 
            // FrmHr_Employee_Position_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(653584), IntConstants.FloatResources(653588));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(653592);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(653596), IntConstants.Get(653600));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(653604), IntConstants.Get(653608), IntConstants.Get(653612), IntConstants.Get(653616));
            this.Name = StringTable.Get(1707416);
            this.Text = StringTable.Get(1707485);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(653620) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(IntConstants.Get(653624) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpace1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpace2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem28)).EndInit();
            this.ResumeLayout(IntConstants.Get(653628) != 0);

        }

        #endregion
        private GARRERIA.Base.Controls.GARRERIATextCom NameTextBox;
        private GARRERIATextCom CodeTextBox;
        private GARRERIATextCom positionText3;
        private GARRERIADateCom positionDate3;
        private GARRERIAComboCom LevelCombo;
        private GARRERIADateCom positionDate2;
        private GARRERIADateCom positionDate1;
        private GARRERIAComboCom StatusCombo;
        private GARRERIATextCom positionText2;
        private GARRERIATextCom textField6;
        private GARRERIATextCom textField7;
        private GARRERIATextCom textField8;
        private GARRERIATextCom textField9;
        private GARRERIATextCom textField10;
        private GARRERIADateCom dateField4;
        private GARRERIADateCom dateField5;
        private GARRERIATextCom textField4;
        private GARRERIATextCom textField5;
        private GARRERIAComboCom RankCombo;
        private GARRERIACheckCom checkBox1;
        private FTSMRUEditCom TableMruEdit;
        private GARRERIAComboCom TypeCombo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem17;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem23;
        private GARRERIANameIDCom OrganizationSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem24;
        private GARRERIANameIDCom DepartmentSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem25;
        private GARRERIANameIDCom PositionSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem26;
        private GARRERIANameIDCom ManagerSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem27;
        private GARRERIANameIDCom JobSelect;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpace1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpace2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem15;
        private GARRERIANameIDCom PostSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem28;
    }
}
