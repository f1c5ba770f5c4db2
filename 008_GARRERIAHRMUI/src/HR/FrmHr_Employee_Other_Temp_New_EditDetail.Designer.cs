using Resources;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Other_Temp_New_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
    {
        private void InitializeComponent()
        {
            this.MemoNotes = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.layoutItem01 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ComboType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutItem02 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TextCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutItem03 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MemoComment = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.layoutItem04 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MemoReason = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.layoutItem05 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MemoDetail = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.layoutItem06 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MemoRemarks = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.layoutItem07 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MemoSummary = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.layoutItem08 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TextTitle = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutItem09 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CheckGroupToggle = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CheckFlagA = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CheckEnableGroupOne = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CheckEnableGroupTwo = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CheckFlagB = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CheckFlagC = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CheckGroupThreeA = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CheckGroupThreeB = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CheckGroupThreeC = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CheckFlagD = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SpinAmount = new GARRERIA.Base.Controls.GARRERIASpinEdit();
            this.layoutItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.NumericQuantity = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ComboCategory = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MemoExtra = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.layoutItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MemoNote2 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.layoutItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MemoNote3 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.layoutItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TextReference = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ComboOwner = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ComboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MemoNote4 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.layoutItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.NumericAmount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.layoutItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TextName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TextCity = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TextPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TextPostal = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem34)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(643908), IntConstants.ReadInt(643912));
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(643916), IntConstants.ReadInt(643920));
            // 
            // layoutControl_Detail
            // 
            this.layoutControl_Detail.Controls.Add(this.TextPostal);
            this.layoutControl_Detail.Controls.Add(this.TextPhone);
            this.layoutControl_Detail.Controls.Add(this.TextCity);
            this.layoutControl_Detail.Controls.Add(this.TextName);
            this.layoutControl_Detail.Controls.Add(this.NumericAmount);
            this.layoutControl_Detail.Controls.Add(this.MemoNote4);
            this.layoutControl_Detail.Controls.Add(this.ComboStatus);
            this.layoutControl_Detail.Controls.Add(this.ComboOwner);
            this.layoutControl_Detail.Controls.Add(this.TextReference);
            this.layoutControl_Detail.Controls.Add(this.MemoNote3);
            this.layoutControl_Detail.Controls.Add(this.MemoNote2);
            this.layoutControl_Detail.Controls.Add(this.MemoExtra);
            this.layoutControl_Detail.Controls.Add(this.ComboCategory);
            this.layoutControl_Detail.Controls.Add(this.NumericQuantity);
            this.layoutControl_Detail.Controls.Add(this.SpinAmount);
            this.layoutControl_Detail.Controls.Add(this.CheckFlagD);
            this.layoutControl_Detail.Controls.Add(this.CheckGroupThreeC);
            this.layoutControl_Detail.Controls.Add(this.CheckGroupThreeB);
            this.layoutControl_Detail.Controls.Add(this.CheckGroupThreeA);
            this.layoutControl_Detail.Controls.Add(this.CheckFlagC);
            this.layoutControl_Detail.Controls.Add(this.CheckFlagB);
            this.layoutControl_Detail.Controls.Add(this.CheckEnableGroupTwo);
            this.layoutControl_Detail.Controls.Add(this.CheckEnableGroupOne);
            this.layoutControl_Detail.Controls.Add(this.CheckFlagA);
            this.layoutControl_Detail.Controls.Add(this.CheckGroupToggle);
            this.layoutControl_Detail.Controls.Add(this.TextTitle);
            this.layoutControl_Detail.Controls.Add(this.MemoSummary);
            this.layoutControl_Detail.Controls.Add(this.MemoRemarks);
            this.layoutControl_Detail.Controls.Add(this.MemoDetail);
            this.layoutControl_Detail.Controls.Add(this.MemoReason);
            this.layoutControl_Detail.Controls.Add(this.MemoComment);
            this.layoutControl_Detail.Controls.Add(this.TextCode);
            this.layoutControl_Detail.Controls.Add(this.ComboType);
            this.layoutControl_Detail.Controls.Add(this.MemoNotes);
            this.layoutControl_Detail.Size = new System.Drawing.Size(IntConstants.ReadInt(643924), IntConstants.ReadInt(643928));
            // 
            // layoutControlGroup_Detail
            // 
            DevExpress.XtraLayout.BaseLayoutItem[] detailItems = LayoutItemArrayFactory.CreateArray(IntConstants.ReadInt(643932));
            detailItems[IntConstants.ReadInt(643936)] = this.layoutItem01;
            detailItems[IntConstants.ReadInt(643940)] = this.layoutItem02;
            detailItems[IntConstants.ReadInt(643944)] = this.layoutItem03;
            detailItems[IntConstants.ReadInt(643948)] = this.layoutItem04;
            detailItems[IntConstants.ReadInt(643952)] = this.layoutItem05;
            detailItems[IntConstants.ReadInt(643956)] = this.layoutItem06;
            detailItems[IntConstants.ReadInt(643960)] = this.layoutItem07;
            detailItems[IntConstants.ReadInt(643964)] = this.layoutItem08;
            detailItems[IntConstants.ReadInt(643968)] = this.layoutItem09;
            detailItems[IntConstants.ReadInt(643972)] = this.layoutItem10;
            detailItems[IntConstants.ReadInt(643976)] = this.layoutItem11;
            detailItems[IntConstants.ReadInt(643980)] = this.layoutItem12;
            detailItems[IntConstants.ReadInt(643984)] = this.layoutItem13;
            detailItems[IntConstants.ReadInt(643988)] = this.layoutItem14;
            detailItems[IntConstants.ReadInt(643992)] = this.layoutItem15;
            detailItems[IntConstants.ReadInt(643996)] = this.layoutItem16;
            detailItems[IntConstants.ReadInt(644000)] = this.layoutItem17;
            detailItems[IntConstants.ReadInt(644004)] = this.layoutItem18;
            detailItems[IntConstants.ReadInt(644008)] = this.layoutItem19;
            detailItems[IntConstants.ReadInt(644012)] = this.layoutItem20;
            detailItems[IntConstants.ReadInt(644016)] = this.layoutItem21;
            detailItems[IntConstants.ReadInt(644020)] = this.layoutItem22;
            detailItems[IntConstants.ReadInt(644024)] = this.layoutItem23;
            detailItems[IntConstants.ReadInt(644028)] = this.layoutItem24;
            detailItems[IntConstants.ReadInt(644032)] = this.layoutItem25;
            detailItems[IntConstants.ReadInt(644036)] = this.layoutItem26;
            detailItems[IntConstants.ReadInt(644040)] = this.layoutItem27;
            detailItems[IntConstants.ReadInt(644044)] = this.layoutItem28;
            detailItems[IntConstants.ReadInt(644048)] = this.layoutItem29;
            detailItems[IntConstants.ReadInt(644052)] = this.layoutItem30;
            detailItems[IntConstants.ReadInt(644056)] = this.layoutItem31;
            detailItems[IntConstants.ReadInt(644060)] = this.layoutItem32;
            detailItems[IntConstants.ReadInt(644064)] = this.layoutItem33;
            detailItems[IntConstants.ReadInt(644068)] = this.layoutItem34;
            this.layoutControlGroup_Detail.Items.AddRange(detailItems);
            this.layoutControlGroup_Detail.Location = new System.Drawing.Point(IntConstants.ReadInt(644072), IntConstants.ReadInt(644076));
            this.layoutControlGroup_Detail.Size = new System.Drawing.Size(IntConstants.ReadInt(644080), IntConstants.ReadInt(644084));
            // 
            // MemoNotes
            // 
            this.MemoNotes.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(644088);
            this.MemoNotes.HelpText = "";
            this.MemoNotes.LabelLength = IntConstants.ReadInt(644092);
            this.MemoNotes.LabelText = "";
            this.MemoNotes.Location = new System.Drawing.Point(IntConstants.ReadInt(644096), IntConstants.ReadInt(644100));
            this.MemoNotes.Name = StringTable.Get(278677);
            this.MemoNotes.Size = new System.Drawing.Size(IntConstants.ReadInt(644104), IntConstants.ReadInt(644108));
            this.MemoNotes.TabIndex = IntConstants.ReadInt(644112);
            // 
            // layoutItem01
            // 
            this.layoutItem01.Control = this.MemoNotes;
            this.layoutItem01.CustomizationFormText = StringTable.Get(956946);
            this.layoutItem01.Location = new System.Drawing.Point(IntConstants.ReadInt(644116), IntConstants.ReadInt(644120));
            this.layoutItem01.Name = StringTable.Get(1698610);
            this.layoutItem01.Size = new System.Drawing.Size(IntConstants.ReadInt(644124), IntConstants.ReadInt(644128));
            this.layoutItem01.Text = StringTable.Get(1698610);
            this.layoutItem01.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644132), IntConstants.ReadInt(644136));
            // 
            // ComboType
            // 
            this.ComboType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboType.HelpText = "";
            this.ComboType.IsChanged = IntConstants.ReadInt(644140) != 0;
            this.ComboType.LabelLength = IntConstants.ReadInt(644144);
            this.ComboType.LabelText = "";
            this.ComboType.Location = new System.Drawing.Point(IntConstants.ReadInt(644148), IntConstants.ReadInt(644152));
            this.ComboType.Name = StringTable.Get(1509742);
            this.ComboType.Size = new System.Drawing.Size(IntConstants.ReadInt(644156), IntConstants.ReadInt(644160));
            this.ComboType.TabIndex = IntConstants.ReadInt(644164);
            // 
            // layoutItem02
            // 
            this.layoutItem02.Control = this.ComboType;
            this.layoutItem02.CustomizationFormText = StringTable.Get(1509787);
            this.layoutItem02.Location = new System.Drawing.Point(IntConstants.ReadInt(644168), IntConstants.ReadInt(644172));
            this.layoutItem02.Name = StringTable.Get(1509787);
            this.layoutItem02.Size = new System.Drawing.Size(IntConstants.ReadInt(644176), IntConstants.ReadInt(644180));
            this.layoutItem02.Text = StringTable.Get(1509787);
            this.layoutItem02.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644184), IntConstants.ReadInt(644188));
            // 
            // TextCode
            // 
            this.TextCode.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(644192);
            this.TextCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextCode.HelpText = "";
            this.TextCode.LabelLength = IntConstants.ReadInt(644196);
            this.TextCode.LabelText = "";
            this.TextCode.Location = new System.Drawing.Point(IntConstants.ReadInt(644200), IntConstants.ReadInt(644204));
            this.TextCode.Name = StringTable.Get(360593);
            this.TextCode.Size = new System.Drawing.Size(IntConstants.ReadInt(644208), IntConstants.ReadInt(644212));
            this.TextCode.TabIndex = IntConstants.ReadInt(644216);
            // 
            // layoutItem03
            // 
            this.layoutItem03.Control = this.TextCode;
            this.layoutItem03.CustomizationFormText = StringTable.Get(1698645);
            this.layoutItem03.Location = new System.Drawing.Point(IntConstants.ReadInt(644220), IntConstants.ReadInt(644224));
            this.layoutItem03.Name = StringTable.Get(1698645);
            this.layoutItem03.Size = new System.Drawing.Size(IntConstants.ReadInt(644228), IntConstants.ReadInt(644232));
            this.layoutItem03.Text = StringTable.Get(1698645);
            this.layoutItem03.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644236), IntConstants.ReadInt(644240));
            // 
            // MemoComment
            // 
            this.MemoComment.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(644244);
            this.MemoComment.HelpText = "";
            this.MemoComment.LabelLength = IntConstants.ReadInt(644248);
            this.MemoComment.LabelText = "";
            this.MemoComment.Location = new System.Drawing.Point(IntConstants.ReadInt(644252), IntConstants.ReadInt(644256));
            this.MemoComment.Name = StringTable.Get(1695903);
            this.MemoComment.Size = new System.Drawing.Size(IntConstants.ReadInt(644260), IntConstants.ReadInt(644264));
            this.MemoComment.TabIndex = IntConstants.ReadInt(644268);
            // 
            // layoutItem04
            // 
            this.layoutItem04.Control = this.MemoComment;
            this.layoutItem04.CustomizationFormText = StringTable.Get(1698688);
            this.layoutItem04.Location = new System.Drawing.Point(IntConstants.ReadInt(644272), IntConstants.ReadInt(644276));
            this.layoutItem04.Name = StringTable.Get(1698688);
            this.layoutItem04.Size = new System.Drawing.Size(IntConstants.ReadInt(644280), IntConstants.ReadInt(644284));
            this.layoutItem04.Text = StringTable.Get(1698688);
            this.layoutItem04.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644288), IntConstants.ReadInt(644292));
            // 
            // MemoReason
            // 
            this.MemoReason.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(644296);
            this.MemoReason.HelpText = "";
            this.MemoReason.LabelLength = IntConstants.ReadInt(644300);
            this.MemoReason.LabelText = "";
            this.MemoReason.Location = new System.Drawing.Point(IntConstants.ReadInt(644304), IntConstants.ReadInt(644308));
            this.MemoReason.Name = StringTable.Get(1695926);
            this.MemoReason.Size = new System.Drawing.Size(IntConstants.ReadInt(644312), IntConstants.ReadInt(644316));
            this.MemoReason.TabIndex = IntConstants.ReadInt(644320);
            // 
            // layoutItem05
            // 
            this.layoutItem05.Control = this.MemoReason;
            this.layoutItem05.CustomizationFormText = StringTable.Get(1698725);
            this.layoutItem05.Location = new System.Drawing.Point(IntConstants.ReadInt(644324), IntConstants.ReadInt(644328));
            this.layoutItem05.Name = StringTable.Get(1698725);
            this.layoutItem05.Size = new System.Drawing.Size(IntConstants.ReadInt(644332), IntConstants.ReadInt(644336));
            this.layoutItem05.Text = StringTable.Get(1698725);
            this.layoutItem05.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644340), IntConstants.ReadInt(644344));
            // 
            // MemoDetail
            // 
            this.MemoDetail.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(644348);
            this.MemoDetail.HelpText = "";
            this.MemoDetail.LabelLength = IntConstants.ReadInt(644352);
            this.MemoDetail.LabelText = "";
            this.MemoDetail.Location = new System.Drawing.Point(IntConstants.ReadInt(644356), IntConstants.ReadInt(644360));
            this.MemoDetail.Name = StringTable.Get(1695978);
            this.MemoDetail.Size = new System.Drawing.Size(IntConstants.ReadInt(644364), IntConstants.ReadInt(644368));
            this.MemoDetail.TabIndex = IntConstants.ReadInt(644372);
            // 
            // layoutItem06
            // 
            this.layoutItem06.Control = this.MemoDetail;
            this.layoutItem06.CustomizationFormText = StringTable.Get(1698772);
            this.layoutItem06.Location = new System.Drawing.Point(IntConstants.ReadInt(644376), IntConstants.ReadInt(644380));
            this.layoutItem06.Name = StringTable.Get(1698772);
            this.layoutItem06.Size = new System.Drawing.Size(IntConstants.ReadInt(644384), IntConstants.ReadInt(644388));
            this.layoutItem06.Text = StringTable.Get(1698772);
            this.layoutItem06.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644392), IntConstants.ReadInt(644396));
            // 
            // MemoRemarks
            // 
            this.MemoRemarks.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(644400);
            this.MemoRemarks.HelpText = "";
            this.MemoRemarks.LabelLength = IntConstants.ReadInt(644404);
            this.MemoRemarks.LabelText = "";
            this.MemoRemarks.Location = new System.Drawing.Point(IntConstants.ReadInt(644408), IntConstants.ReadInt(644412));
            this.MemoRemarks.Name = StringTable.Get(1696020);
            this.MemoRemarks.Size = new System.Drawing.Size(IntConstants.ReadInt(644416), IntConstants.ReadInt(644420));
            this.MemoRemarks.TabIndex = IntConstants.ReadInt(644424);
            // 
            // layoutItem07
            // 
            this.layoutItem07.Control = this.MemoRemarks;
            this.layoutItem07.CustomizationFormText = StringTable.Get(1698811);
            this.layoutItem07.Location = new System.Drawing.Point(IntConstants.ReadInt(644428), IntConstants.ReadInt(644432));
            this.layoutItem07.Name = StringTable.Get(1698811);
            this.layoutItem07.Size = new System.Drawing.Size(IntConstants.ReadInt(644436), IntConstants.ReadInt(644440));
            this.layoutItem07.Text = StringTable.Get(1698811);
            this.layoutItem07.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644444), IntConstants.ReadInt(644448));
            // 
            // MemoSummary
            // 
            this.MemoSummary.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(644452);
            this.MemoSummary.HelpText = "";
            this.MemoSummary.LabelLength = IntConstants.ReadInt(644456);
            this.MemoSummary.LabelText = "";
            this.MemoSummary.Location = new System.Drawing.Point(IntConstants.ReadInt(644460), IntConstants.ReadInt(644464));
            this.MemoSummary.Name = StringTable.Get(1695851);
            this.MemoSummary.Size = new System.Drawing.Size(IntConstants.ReadInt(644468), IntConstants.ReadInt(644472));
            this.MemoSummary.TabIndex = IntConstants.ReadInt(644476);
            // 
            // layoutItem08
            // 
            this.layoutItem08.Control = this.MemoSummary;
            this.layoutItem08.CustomizationFormText = StringTable.Get(1698852);
            this.layoutItem08.Location = new System.Drawing.Point(IntConstants.ReadInt(644480), IntConstants.ReadInt(644484));
            this.layoutItem08.Name = StringTable.Get(1698852);
            this.layoutItem08.Size = new System.Drawing.Size(IntConstants.ReadInt(644488), IntConstants.ReadInt(644492));
            this.layoutItem08.Text = StringTable.Get(1698852);
            this.layoutItem08.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644496), IntConstants.ReadInt(644500));
            // 
            // TextTitle
            // 
            this.TextTitle.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(644504);
            this.TextTitle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextTitle.HelpText = "";
            this.TextTitle.LabelLength = IntConstants.ReadInt(644508);
            this.TextTitle.LabelText = "";
            this.TextTitle.Location = new System.Drawing.Point(IntConstants.ReadInt(644512), IntConstants.ReadInt(644516));
            this.TextTitle.Name = StringTable.Get(1695512);
            this.TextTitle.Size = new System.Drawing.Size(IntConstants.ReadInt(644520), IntConstants.ReadInt(644524));
            this.TextTitle.TabIndex = IntConstants.ReadInt(644528);
            // 
            // layoutItem09
            // 
            this.layoutItem09.Control = this.TextTitle;
            this.layoutItem09.CustomizationFormText = StringTable.Get(1698901);
            this.layoutItem09.Location = new System.Drawing.Point(IntConstants.ReadInt(644532), IntConstants.ReadInt(644536));
            this.layoutItem09.Name = StringTable.Get(1698901);
            this.layoutItem09.Size = new System.Drawing.Size(IntConstants.ReadInt(644540), IntConstants.ReadInt(644544));
            this.layoutItem09.Text = StringTable.Get(1698901);
            this.layoutItem09.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644548), IntConstants.ReadInt(644552));
            // 
            // CheckGroupToggle
            // 
            this.CheckGroupToggle.HelpText = "";
            this.CheckGroupToggle.LabelLenght = IntConstants.ReadInt(644556);
            this.CheckGroupToggle.LabelText = "";
            this.CheckGroupToggle.Location = new System.Drawing.Point(IntConstants.ReadInt(644560), IntConstants.ReadInt(644564));
            this.CheckGroupToggle.Name = StringTable.Get(1696336);
            this.CheckGroupToggle.Size = new System.Drawing.Size(IntConstants.ReadInt(644568), IntConstants.ReadInt(644572));
            this.CheckGroupToggle.TabIndex = IntConstants.ReadInt(644576);
            this.CheckGroupToggle.CheckedChanged += new System.EventHandler(this.ToggleFirstCheckGroup);
            // 
            // layoutItem10
            // 
            this.layoutItem10.Control = this.CheckGroupToggle;
            this.layoutItem10.CustomizationFormText = StringTable.Get(1698938);
            this.layoutItem10.Location = new System.Drawing.Point(IntConstants.ReadInt(644580), IntConstants.ReadInt(644584));
            this.layoutItem10.Name = StringTable.Get(1698938);
            this.layoutItem10.Size = new System.Drawing.Size(IntConstants.ReadInt(644588), IntConstants.ReadInt(644592));
            this.layoutItem10.Text = StringTable.Get(1698938);
            this.layoutItem10.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644596), IntConstants.ReadInt(644600));
            // 
            // CheckFlagA
            // 
            this.CheckFlagA.HelpText = "";
            this.CheckFlagA.LabelLenght = IntConstants.ReadInt(644604);
            this.CheckFlagA.LabelText = "";
            this.CheckFlagA.Location = new System.Drawing.Point(IntConstants.ReadInt(644608), IntConstants.ReadInt(644612));
            this.CheckFlagA.Name = StringTable.Get(1695396);
            this.CheckFlagA.Size = new System.Drawing.Size(IntConstants.ReadInt(644616), IntConstants.ReadInt(644620));
            this.CheckFlagA.TabIndex = IntConstants.ReadInt(644624);
            // 
            // layoutItem11
            // 
            this.layoutItem11.Control = this.CheckFlagA;
            this.layoutItem11.CustomizationFormText = StringTable.Get(1698989);
            this.layoutItem11.Location = new System.Drawing.Point(IntConstants.ReadInt(644628), IntConstants.ReadInt(644632));
            this.layoutItem11.Name = StringTable.Get(1698989);
            this.layoutItem11.Size = new System.Drawing.Size(IntConstants.ReadInt(644636), IntConstants.ReadInt(644640));
            this.layoutItem11.Text = StringTable.Get(1698989);
            this.layoutItem11.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644644), IntConstants.ReadInt(644648));
            // 
            // CheckEnableGroupOne
            // 
            this.CheckEnableGroupOne.HelpText = "";
            this.CheckEnableGroupOne.LabelLenght = IntConstants.ReadInt(644652);
            this.CheckEnableGroupOne.LabelText = "";
            this.CheckEnableGroupOne.Location = new System.Drawing.Point(IntConstants.ReadInt(644656), IntConstants.ReadInt(644660));
            this.CheckEnableGroupOne.Name = StringTable.Get(1696404);
            this.CheckEnableGroupOne.Size = new System.Drawing.Size(IntConstants.ReadInt(644664), IntConstants.ReadInt(644668));
            this.CheckEnableGroupOne.TabIndex = IntConstants.ReadInt(644672);
            this.CheckEnableGroupOne.CheckedChanged += new System.EventHandler(this.ToggleSecondCheckGroup);
            // 
            // layoutItem12
            // 
            this.layoutItem12.Control = this.CheckEnableGroupOne;
            this.layoutItem12.CustomizationFormText = StringTable.Get(1699046);
            this.layoutItem12.Location = new System.Drawing.Point(IntConstants.ReadInt(644676), IntConstants.ReadInt(644680));
            this.layoutItem12.Name = StringTable.Get(1699046);
            this.layoutItem12.Size = new System.Drawing.Size(IntConstants.ReadInt(644684), IntConstants.ReadInt(644688));
            this.layoutItem12.Text = StringTable.Get(1699046);
            this.layoutItem12.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644692), IntConstants.ReadInt(644696));
            // 
            // CheckEnableGroupTwo
            // 
            this.CheckEnableGroupTwo.HelpText = "";
            this.CheckEnableGroupTwo.LabelLenght = IntConstants.ReadInt(644700);
            this.CheckEnableGroupTwo.LabelText = "";
            this.CheckEnableGroupTwo.Location = new System.Drawing.Point(IntConstants.ReadInt(644704), IntConstants.ReadInt(644708));
            this.CheckEnableGroupTwo.Name = StringTable.Get(1696658);
            this.CheckEnableGroupTwo.Size = new System.Drawing.Size(IntConstants.ReadInt(644712), IntConstants.ReadInt(644716));
            this.CheckEnableGroupTwo.TabIndex = IntConstants.ReadInt(644720);
            // 
            // layoutItem13
            // 
            this.layoutItem13.Control = this.CheckEnableGroupTwo;
            this.layoutItem13.CustomizationFormText = StringTable.Get(1699097);
            this.layoutItem13.Location = new System.Drawing.Point(IntConstants.ReadInt(644724), IntConstants.ReadInt(644728));
            this.layoutItem13.Name = StringTable.Get(1699097);
            this.layoutItem13.Size = new System.Drawing.Size(IntConstants.ReadInt(644732), IntConstants.ReadInt(644736));
            this.layoutItem13.Text = StringTable.Get(1699097);
            this.layoutItem13.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644740), IntConstants.ReadInt(644744));
            // 
            // CheckFlagB
            // 
            this.CheckFlagB.HelpText = "";
            this.CheckFlagB.LabelLenght = IntConstants.ReadInt(644748);
            this.CheckFlagB.LabelText = "";
            this.CheckFlagB.Location = new System.Drawing.Point(IntConstants.ReadInt(644752), IntConstants.ReadInt(644756));
            this.CheckFlagB.Name = StringTable.Get(1696276);
            this.CheckFlagB.Size = new System.Drawing.Size(IntConstants.ReadInt(644760), IntConstants.ReadInt(644764));
            this.CheckFlagB.TabIndex = IntConstants.ReadInt(644768);
            // 
            // layoutItem14
            // 
            this.layoutItem14.Control = this.CheckFlagB;
            this.layoutItem14.CustomizationFormText = StringTable.Get(1699148);
            this.layoutItem14.Location = new System.Drawing.Point(IntConstants.ReadInt(644772), IntConstants.ReadInt(644776));
            this.layoutItem14.Name = StringTable.Get(1699148);
            this.layoutItem14.Size = new System.Drawing.Size(IntConstants.ReadInt(644780), IntConstants.ReadInt(644784));
            this.layoutItem14.Text = StringTable.Get(1699148);
            this.layoutItem14.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644788), IntConstants.ReadInt(644792));
            // 
            // CheckFlagC
            // 
            this.CheckFlagC.HelpText = "";
            this.CheckFlagC.LabelLenght = IntConstants.ReadInt(644796);
            this.CheckFlagC.LabelText = "";
            this.CheckFlagC.Location = new System.Drawing.Point(IntConstants.ReadInt(644800), IntConstants.ReadInt(644804));
            this.CheckFlagC.Name = StringTable.Get(1695460);
            this.CheckFlagC.Size = new System.Drawing.Size(IntConstants.ReadInt(644808), IntConstants.ReadInt(644812));
            this.CheckFlagC.TabIndex = IntConstants.ReadInt(644816);
            // 
            // layoutItem15
            // 
            this.layoutItem15.Control = this.CheckFlagC;
            this.layoutItem15.CustomizationFormText = StringTable.Get(1699199);
            this.layoutItem15.Location = new System.Drawing.Point(IntConstants.ReadInt(644820), IntConstants.ReadInt(644824));
            this.layoutItem15.Name = StringTable.Get(1699199);
            this.layoutItem15.Size = new System.Drawing.Size(IntConstants.ReadInt(644828), IntConstants.ReadInt(644832));
            this.layoutItem15.Text = StringTable.Get(1699199);
            this.layoutItem15.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644836), IntConstants.ReadInt(644840));
            // 
            // CheckGroupThreeA
            // 
            this.CheckGroupThreeA.HelpText = "";
            this.CheckGroupThreeA.LabelLenght = IntConstants.ReadInt(644844);
            this.CheckGroupThreeA.LabelText = "";
            this.CheckGroupThreeA.Location = new System.Drawing.Point(IntConstants.ReadInt(644848), IntConstants.ReadInt(644852));
            this.CheckGroupThreeA.Name = StringTable.Get(1696454);
            this.CheckGroupThreeA.Size = new System.Drawing.Size(IntConstants.ReadInt(644856), IntConstants.ReadInt(644860));
            this.CheckGroupThreeA.TabIndex = IntConstants.ReadInt(644864);
            // 
            // layoutItem16
            // 
            this.layoutItem16.Control = this.CheckGroupThreeA;
            this.layoutItem16.CustomizationFormText = StringTable.Get(1699244);
            this.layoutItem16.Location = new System.Drawing.Point(IntConstants.ReadInt(644868), IntConstants.ReadInt(644872));
            this.layoutItem16.Name = StringTable.Get(1699244);
            this.layoutItem16.Size = new System.Drawing.Size(IntConstants.ReadInt(644876), IntConstants.ReadInt(644880));
            this.layoutItem16.Text = StringTable.Get(1699244);
            this.layoutItem16.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644884), IntConstants.ReadInt(644888));
            // 
            // CheckGroupThreeB
            // 
            this.CheckGroupThreeB.HelpText = "";
            this.CheckGroupThreeB.LabelLenght = IntConstants.ReadInt(644892);
            this.CheckGroupThreeB.LabelText = "";
            this.CheckGroupThreeB.Location = new System.Drawing.Point(IntConstants.ReadInt(644896), IntConstants.ReadInt(644900));
            this.CheckGroupThreeB.Name = StringTable.Get(1696488);
            this.CheckGroupThreeB.Size = new System.Drawing.Size(IntConstants.ReadInt(644904), IntConstants.ReadInt(644908));
            this.CheckGroupThreeB.TabIndex = IntConstants.ReadInt(644912);
            // 
            // layoutItem17
            // 
            this.layoutItem17.Control = this.CheckGroupThreeB;
            this.layoutItem17.CustomizationFormText = StringTable.Get(1699279);
            this.layoutItem17.Location = new System.Drawing.Point(IntConstants.ReadInt(644916), IntConstants.ReadInt(644920));
            this.layoutItem17.Name = StringTable.Get(1699279);
            this.layoutItem17.Size = new System.Drawing.Size(IntConstants.ReadInt(644924), IntConstants.ReadInt(644928));
            this.layoutItem17.Text = StringTable.Get(1699279);
            this.layoutItem17.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644932), IntConstants.ReadInt(644936));
            // 
            // CheckGroupThreeC
            // 
            this.CheckGroupThreeC.HelpText = "";
            this.CheckGroupThreeC.LabelLenght = IntConstants.ReadInt(644940);
            this.CheckGroupThreeC.LabelText = "";
            this.CheckGroupThreeC.Location = new System.Drawing.Point(IntConstants.ReadInt(644944), IntConstants.ReadInt(644948));
            this.CheckGroupThreeC.Name = StringTable.Get(1696522);
            this.CheckGroupThreeC.Size = new System.Drawing.Size(IntConstants.ReadInt(644952), IntConstants.ReadInt(644956));
            this.CheckGroupThreeC.TabIndex = IntConstants.ReadInt(644960);
            // 
            // layoutItem18
            // 
            this.layoutItem18.Control = this.CheckGroupThreeC;
            this.layoutItem18.CustomizationFormText = StringTable.Get(1699314);
            this.layoutItem18.Location = new System.Drawing.Point(IntConstants.ReadInt(644964), IntConstants.ReadInt(644968));
            this.layoutItem18.Name = StringTable.Get(1699314);
            this.layoutItem18.Size = new System.Drawing.Size(IntConstants.ReadInt(644972), IntConstants.ReadInt(644976));
            this.layoutItem18.Text = StringTable.Get(1699314);
            this.layoutItem18.TextSize = new System.Drawing.Size(IntConstants.ReadInt(644980), IntConstants.ReadInt(644984));
            // 
            // CheckFlagD
            // 
            this.CheckFlagD.HelpText = "";
            this.CheckFlagD.LabelLenght = IntConstants.ReadInt(644988);
            this.CheckFlagD.LabelText = "";
            this.CheckFlagD.Location = new System.Drawing.Point(IntConstants.ReadInt(644992), IntConstants.ReadInt(644996));
            this.CheckFlagD.Name = StringTable.Get(1696580);
            this.CheckFlagD.Size = new System.Drawing.Size(IntConstants.ReadInt(645000), IntConstants.ReadInt(645004));
            this.CheckFlagD.TabIndex = IntConstants.ReadInt(645008);
            // 
            // layoutItem19
            // 
            this.layoutItem19.Control = this.CheckFlagD;
            this.layoutItem19.CustomizationFormText = StringTable.Get(1699349);
            this.layoutItem19.Location = new System.Drawing.Point(IntConstants.ReadInt(645012), IntConstants.ReadInt(645016));
            this.layoutItem19.Name = StringTable.Get(1699349);
            this.layoutItem19.Size = new System.Drawing.Size(IntConstants.ReadInt(645020), IntConstants.ReadInt(645024));
            this.layoutItem19.Text = StringTable.Get(1699349);
            this.layoutItem19.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645028), IntConstants.ReadInt(645032));
            // 
            // SpinAmount
            // 
            this.SpinAmount.EditValue = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(645036)));
            this.SpinAmount.HelpText = "";
            this.SpinAmount.Location = new System.Drawing.Point(IntConstants.ReadInt(645040), IntConstants.ReadInt(645044));
            this.SpinAmount.Name = StringTable.Get(1696755);
            this.SpinAmount.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.ReadFloat(645048));
            this.SpinAmount.ForeColor = System.Drawing.SystemColors.GrayText;
            this.SpinAmount.Text = "";
            DevExpress.XtraEditors.Controls.EditorButton[] spinButtons = global::Support.EditorButtonArrayFactory.CreateArray(IntConstants.ReadInt(645052));
            spinButtons[IntConstants.ReadInt(645056)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.SpinAmount.Properties.Buttons.AddRange(spinButtons);
            this.SpinAmount.Size = new System.Drawing.Size(IntConstants.ReadInt(645060), IntConstants.ReadInt(645064));
            this.SpinAmount.StyleController = this.layoutControl_Detail;
            this.SpinAmount.TabIndex = IntConstants.ReadInt(645068);
            // 
            // layoutItem20
            // 
            this.layoutItem20.Control = this.SpinAmount;
            this.layoutItem20.CustomizationFormText = StringTable.Get(1699402);
            this.layoutItem20.Location = new System.Drawing.Point(IntConstants.ReadInt(645072), IntConstants.ReadInt(645076));
            this.layoutItem20.Name = StringTable.Get(1699402);
            this.layoutItem20.Size = new System.Drawing.Size(IntConstants.ReadInt(645080), IntConstants.ReadInt(645084));
            this.layoutItem20.Text = StringTable.Get(1699402);
            this.layoutItem20.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645088), IntConstants.ReadInt(645092));
            // 
            // NumericQuantity
            // 
            this.NumericQuantity.HelpText = "";
            this.NumericQuantity.IsChanged = IntConstants.ReadInt(645096) != 0;
            this.NumericQuantity.LabelLength = IntConstants.ReadInt(645100);
            this.NumericQuantity.LabelText = "";
            this.NumericQuantity.Location = new System.Drawing.Point(IntConstants.ReadInt(645104), IntConstants.ReadInt(645108));
            this.NumericQuantity.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(645112)));
            this.NumericQuantity.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(645116)));
            this.NumericQuantity.Name = StringTable.Get(317699);
            this.NumericQuantity.Size = new System.Drawing.Size(IntConstants.ReadInt(645120), IntConstants.ReadInt(645124));
            this.NumericQuantity.TabIndex = IntConstants.ReadInt(645128);
            // 
            // layoutItem21
            // 
            this.layoutItem21.Control = this.NumericQuantity;
            this.layoutItem21.CustomizationFormText = StringTable.Get(1699449);
            this.layoutItem21.Location = new System.Drawing.Point(IntConstants.ReadInt(645132), IntConstants.ReadInt(645136));
            this.layoutItem21.Name = StringTable.Get(1699449);
            this.layoutItem21.Size = new System.Drawing.Size(IntConstants.ReadInt(645140), IntConstants.ReadInt(645144));
            this.layoutItem21.Text = StringTable.Get(1699449);
            this.layoutItem21.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645148), IntConstants.ReadInt(645152));
            // 
            // ComboCategory
            // 
            this.ComboCategory.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboCategory.HelpText = "";
            this.ComboCategory.IsChanged = IntConstants.ReadInt(645156) != 0;
            this.ComboCategory.LabelLength = IntConstants.ReadInt(645160);
            this.ComboCategory.LabelText = "";
            this.ComboCategory.Location = new System.Drawing.Point(IntConstants.ReadInt(645164), IntConstants.ReadInt(645168));
            this.ComboCategory.Name = StringTable.Get(670646);
            this.ComboCategory.Size = new System.Drawing.Size(IntConstants.ReadInt(645172), IntConstants.ReadInt(645176));
            this.ComboCategory.TabIndex = IntConstants.ReadInt(645180);
            // 
            // layoutItem22
            // 
            this.layoutItem22.Control = this.ComboCategory;
            this.layoutItem22.CustomizationFormText = StringTable.Get(1699488);
            this.layoutItem22.Location = new System.Drawing.Point(IntConstants.ReadInt(645184), IntConstants.ReadInt(645188));
            this.layoutItem22.Name = StringTable.Get(1699488);
            this.layoutItem22.Size = new System.Drawing.Size(IntConstants.ReadInt(645192), IntConstants.ReadInt(645196));
            this.layoutItem22.Text = StringTable.Get(1699488);
            this.layoutItem22.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645200), IntConstants.ReadInt(645204));
            // 
            // MemoExtra
            // 
            this.MemoExtra.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(645208);
            this.MemoExtra.HelpText = "";
            this.MemoExtra.LabelLength = IntConstants.ReadInt(645212);
            this.MemoExtra.LabelText = "";
            this.MemoExtra.Location = new System.Drawing.Point(IntConstants.ReadInt(645216), IntConstants.ReadInt(645220));
            this.MemoExtra.Name = StringTable.Get(1695686);
            this.MemoExtra.Size = new System.Drawing.Size(IntConstants.ReadInt(645224), IntConstants.ReadInt(645228));
            this.MemoExtra.TabIndex = IntConstants.ReadInt(645232);
            // 
            // layoutItem23
            // 
            this.layoutItem23.Control = this.MemoExtra;
            this.layoutItem23.CustomizationFormText = StringTable.Get(1699529);
            this.layoutItem23.Location = new System.Drawing.Point(IntConstants.ReadInt(645236), IntConstants.ReadInt(645240));
            this.layoutItem23.Name = StringTable.Get(1699529);
            this.layoutItem23.Size = new System.Drawing.Size(IntConstants.ReadInt(645244), IntConstants.ReadInt(645248));
            this.layoutItem23.Text = StringTable.Get(1699529);
            this.layoutItem23.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645252), IntConstants.ReadInt(645256));
            // 
            // MemoNote2
            // 
            this.MemoNote2.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(645260);
            this.MemoNote2.HelpText = "";
            this.MemoNote2.LabelLength = IntConstants.ReadInt(645264);
            this.MemoNote2.LabelText = "";
            this.MemoNote2.Location = new System.Drawing.Point(IntConstants.ReadInt(645268), IntConstants.ReadInt(645272));
            this.MemoNote2.Name = StringTable.Get(1695814);
            this.MemoNote2.Size = new System.Drawing.Size(IntConstants.ReadInt(645276), IntConstants.ReadInt(645280));
            this.MemoNote2.TabIndex = IntConstants.ReadInt(645284);
            // 
            // layoutItem24
            // 
            this.layoutItem24.Control = this.MemoNote2;
            this.layoutItem24.CustomizationFormText = StringTable.Get(1699582);
            this.layoutItem24.Location = new System.Drawing.Point(IntConstants.ReadInt(645288), IntConstants.ReadInt(645292));
            this.layoutItem24.Name = StringTable.Get(1699582);
            this.layoutItem24.Size = new System.Drawing.Size(IntConstants.ReadInt(645296), IntConstants.ReadInt(645300));
            this.layoutItem24.Text = StringTable.Get(1699582);
            this.layoutItem24.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645304), IntConstants.ReadInt(645308));
            // 
            // MemoNote3
            // 
            this.MemoNote3.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(645312);
            this.MemoNote3.HelpText = "";
            this.MemoNote3.LabelLength = IntConstants.ReadInt(645316);
            this.MemoNote3.LabelText = "";
            this.MemoNote3.Location = new System.Drawing.Point(IntConstants.ReadInt(645320), IntConstants.ReadInt(645324));
            this.MemoNote3.Name = StringTable.Get(987399);
            this.MemoNote3.Size = new System.Drawing.Size(IntConstants.ReadInt(645328), IntConstants.ReadInt(645332));
            this.MemoNote3.TabIndex = IntConstants.ReadInt(645336);
            // 
            // layoutItem25
            // 
            this.layoutItem25.Control = this.MemoNote3;
            this.layoutItem25.CustomizationFormText = StringTable.Get(1699633);
            this.layoutItem25.Location = new System.Drawing.Point(IntConstants.ReadInt(645340), IntConstants.ReadInt(645344));
            this.layoutItem25.Name = StringTable.Get(1699633);
            this.layoutItem25.Size = new System.Drawing.Size(IntConstants.ReadInt(645348), IntConstants.ReadInt(645352));
            this.layoutItem25.Text = StringTable.Get(1699633);
            this.layoutItem25.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645356), IntConstants.ReadInt(645360));
            // 
            // TextReference
            // 
            this.TextReference.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(645364);
            this.TextReference.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextReference.HelpText = "";
            this.TextReference.LabelLength = IntConstants.ReadInt(645368);
            this.TextReference.LabelText = "";
            this.TextReference.Location = new System.Drawing.Point(IntConstants.ReadInt(645372), IntConstants.ReadInt(645376));
            this.TextReference.Name = StringTable.Get(1667280);
            this.TextReference.Size = new System.Drawing.Size(IntConstants.ReadInt(645380), IntConstants.ReadInt(645384));
            this.TextReference.TabIndex = IntConstants.ReadInt(645388);
            // 
            // layoutItem26
            // 
            this.layoutItem26.Control = this.TextReference;
            this.layoutItem26.CustomizationFormText = StringTable.Get(1667307);
            this.layoutItem26.Location = new System.Drawing.Point(IntConstants.ReadInt(645392), IntConstants.ReadInt(645396));
            this.layoutItem26.Name = StringTable.Get(1667307);
            this.layoutItem26.Size = new System.Drawing.Size(IntConstants.ReadInt(645400), IntConstants.ReadInt(645404));
            this.layoutItem26.Text = StringTable.Get(1667307);
            this.layoutItem26.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645408), IntConstants.ReadInt(645412));
            // 
            // ComboOwner
            // 
            this.ComboOwner.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboOwner.HelpText = "";
            this.ComboOwner.IsChanged = IntConstants.ReadInt(645416) != 0;
            this.ComboOwner.LabelLength = IntConstants.ReadInt(645420);
            this.ComboOwner.LabelText = "";
            this.ComboOwner.Location = new System.Drawing.Point(IntConstants.ReadInt(645424), IntConstants.ReadInt(645428));
            this.ComboOwner.Name = StringTable.Get(957445);
            this.ComboOwner.Size = new System.Drawing.Size(IntConstants.ReadInt(645432), IntConstants.ReadInt(645436));
            this.ComboOwner.TabIndex = IntConstants.ReadInt(645440);
            // 
            // layoutItem27
            // 
            this.layoutItem27.Control = this.ComboOwner;
            this.layoutItem27.CustomizationFormText = StringTable.Get(957474);
            this.layoutItem27.Location = new System.Drawing.Point(IntConstants.ReadInt(645444), IntConstants.ReadInt(645448));
            this.layoutItem27.Name = StringTable.Get(957474);
            this.layoutItem27.Size = new System.Drawing.Size(IntConstants.ReadInt(645452), IntConstants.ReadInt(645456));
            this.layoutItem27.Text = StringTable.Get(957474);
            this.layoutItem27.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645460), IntConstants.ReadInt(645464));
            // 
            // ComboStatus
            // 
            this.ComboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboStatus.HelpText = "";
            this.ComboStatus.IsChanged = IntConstants.ReadInt(645468) != 0;
            this.ComboStatus.LabelLength = IntConstants.ReadInt(645472);
            this.ComboStatus.LabelText = "";
            this.ComboStatus.Location = new System.Drawing.Point(IntConstants.ReadInt(645476), IntConstants.ReadInt(645480));
            this.ComboStatus.Name = StringTable.Get(2779);
            this.ComboStatus.Size = new System.Drawing.Size(IntConstants.ReadInt(645484), IntConstants.ReadInt(645488));
            this.ComboStatus.TabIndex = IntConstants.ReadInt(645492);
            // 
            // layoutItem28
            // 
            this.layoutItem28.Control = this.ComboStatus;
            this.layoutItem28.CustomizationFormText = StringTable.Get(1699682);
            this.layoutItem28.Location = new System.Drawing.Point(IntConstants.ReadInt(645496), IntConstants.ReadInt(645500));
            this.layoutItem28.Name = StringTable.Get(1699682);
            this.layoutItem28.Size = new System.Drawing.Size(IntConstants.ReadInt(645504), IntConstants.ReadInt(645508));
            this.layoutItem28.Text = StringTable.Get(1699682);
            this.layoutItem28.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645512), IntConstants.ReadInt(645516));
            // 
            // MemoNote4
            // 
            this.MemoNote4.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(645520);
            this.MemoNote4.HelpText = "";
            this.MemoNote4.LabelLength = IntConstants.ReadInt(645524);
            this.MemoNote4.LabelText = "";
            this.MemoNote4.Location = new System.Drawing.Point(IntConstants.ReadInt(645528), IntConstants.ReadInt(645532));
            this.MemoNote4.Name = StringTable.Get(1699739);
            this.MemoNote4.Size = new System.Drawing.Size(IntConstants.ReadInt(645536), IntConstants.ReadInt(645540));
            this.MemoNote4.TabIndex = IntConstants.ReadInt(645544);
            // 
            // layoutItem29
            // 
            this.layoutItem29.Control = this.MemoNote4;
            this.layoutItem29.CustomizationFormText = StringTable.Get(1699764);
            this.layoutItem29.Location = new System.Drawing.Point(IntConstants.ReadInt(645548), IntConstants.ReadInt(645552));
            this.layoutItem29.Name = StringTable.Get(1699764);
            this.layoutItem29.Size = new System.Drawing.Size(IntConstants.ReadInt(645556), IntConstants.ReadInt(645560));
            this.layoutItem29.Text = StringTable.Get(1699764);
            this.layoutItem29.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645564), IntConstants.ReadInt(645568));
            // 
            // NumericAmount
            // 
            this.NumericAmount.HelpText = "";
            this.NumericAmount.IsChanged = IntConstants.ReadInt(645572) != 0;
            this.NumericAmount.LabelLength = IntConstants.ReadInt(645576);
            this.NumericAmount.LabelText = "";
            this.NumericAmount.Location = new System.Drawing.Point(IntConstants.ReadInt(645580), IntConstants.ReadInt(645584));
            this.NumericAmount.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(645588)));
            this.NumericAmount.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(645592)));
            this.NumericAmount.Name = StringTable.Get(1493584);
            this.NumericAmount.Size = new System.Drawing.Size(IntConstants.ReadInt(645596), IntConstants.ReadInt(645600));
            this.NumericAmount.TabIndex = IntConstants.ReadInt(645604);
            // 
            // layoutItem30
            // 
            this.layoutItem30.Control = this.NumericAmount;
            this.layoutItem30.CustomizationFormText = StringTable.Get(956946);
            this.layoutItem30.Location = new System.Drawing.Point(IntConstants.ReadInt(645608), IntConstants.ReadInt(645612));
            this.layoutItem30.Name = StringTable.Get(1504759);
            this.layoutItem30.Size = new System.Drawing.Size(IntConstants.ReadInt(645616), IntConstants.ReadInt(645620));
            this.layoutItem30.Text = StringTable.Get(1504759);
            this.layoutItem30.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645624), IntConstants.ReadInt(645628));
            // 
            // TextName
            // 
            this.TextName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(645632);
            this.TextName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextName.HelpText = "";
            this.TextName.LabelLength = IntConstants.ReadInt(645636);
            this.TextName.LabelText = "";
            this.TextName.Location = new System.Drawing.Point(IntConstants.ReadInt(645640), IntConstants.ReadInt(645644));
            this.TextName.Name = StringTable.Get(1699803);
            this.TextName.Size = new System.Drawing.Size(IntConstants.ReadInt(645648), IntConstants.ReadInt(645652));
            this.TextName.TabIndex = IntConstants.ReadInt(645656);
            // 
            // layoutItem31
            // 
            this.layoutItem31.Control = this.TextName;
            this.layoutItem31.CustomizationFormText = StringTable.Get(1699832);
            this.layoutItem31.Location = new System.Drawing.Point(IntConstants.ReadInt(645660), IntConstants.ReadInt(645664));
            this.layoutItem31.Name = StringTable.Get(1699832);
            this.layoutItem31.Size = new System.Drawing.Size(IntConstants.ReadInt(645668), IntConstants.ReadInt(645672));
            this.layoutItem31.Text = StringTable.Get(1699832);
            this.layoutItem31.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645676), IntConstants.ReadInt(645680));
            // 
            // TextCity
            // 
            this.TextCity.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(645684);
            this.TextCity.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextCity.HelpText = "";
            this.TextCity.LabelLength = IntConstants.ReadInt(645688);
            this.TextCity.LabelText = "";
            this.TextCity.Location = new System.Drawing.Point(IntConstants.ReadInt(645692), IntConstants.ReadInt(645696));
            this.TextCity.Name = StringTable.Get(1509574);
            this.TextCity.Size = new System.Drawing.Size(IntConstants.ReadInt(645700), IntConstants.ReadInt(645704));
            this.TextCity.TabIndex = IntConstants.ReadInt(645708);
            // 
            // layoutItem32
            // 
            this.layoutItem32.Control = this.TextCity;
            this.layoutItem32.CustomizationFormText = StringTable.Get(1660520);
            this.layoutItem32.Location = new System.Drawing.Point(IntConstants.ReadInt(645712), IntConstants.ReadInt(645716));
            this.layoutItem32.Name = StringTable.Get(1660520);
            this.layoutItem32.Size = new System.Drawing.Size(IntConstants.ReadInt(645720), IntConstants.ReadInt(645724));
            this.layoutItem32.Text = StringTable.Get(1660520);
            this.layoutItem32.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645728), IntConstants.ReadInt(645732));
            // 
            // TextPhone
            // 
            this.TextPhone.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(645736);
            this.TextPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextPhone.HelpText = "";
            this.TextPhone.LabelLength = IntConstants.ReadInt(645740);
            this.TextPhone.LabelText = "";
            this.TextPhone.Location = new System.Drawing.Point(IntConstants.ReadInt(645744), IntConstants.ReadInt(645748));
            this.TextPhone.Name = StringTable.Get(50746);
            this.TextPhone.Size = new System.Drawing.Size(IntConstants.ReadInt(645752), IntConstants.ReadInt(645756));
            this.TextPhone.TabIndex = IntConstants.ReadInt(645760);
            // 
            // layoutItem33
            // 
            this.layoutItem33.Control = this.TextPhone;
            this.layoutItem33.CustomizationFormText = StringTable.Get(1657459);
            this.layoutItem33.Location = new System.Drawing.Point(IntConstants.ReadInt(645764), IntConstants.ReadInt(645768));
            this.layoutItem33.Name = StringTable.Get(1657459);
            this.layoutItem33.Size = new System.Drawing.Size(IntConstants.ReadInt(645772), IntConstants.ReadInt(645776));
            this.layoutItem33.Text = StringTable.Get(1657459);
            this.layoutItem33.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645780), IntConstants.ReadInt(645784));
            // 
            // TextPostal
            // 
            this.TextPostal.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(645788);
            this.TextPostal.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextPostal.HelpText = "";
            this.TextPostal.LabelLength = IntConstants.ReadInt(645792);
            this.TextPostal.LabelText = "";
            this.TextPostal.Location = new System.Drawing.Point(IntConstants.ReadInt(645796), IntConstants.ReadInt(645800));
            this.TextPostal.Name = StringTable.Get(50711);
            this.TextPostal.Size = new System.Drawing.Size(IntConstants.ReadInt(645804), IntConstants.ReadInt(645808));
            this.TextPostal.TabIndex = IntConstants.ReadInt(645812);
            // 
            // layoutItem34
            // 
            this.layoutItem34.Control = this.TextPostal;
            this.layoutItem34.CustomizationFormText = StringTable.Get(1656083);
            this.layoutItem34.Location = new System.Drawing.Point(IntConstants.ReadInt(645816), IntConstants.ReadInt(645820));
            this.layoutItem34.Name = StringTable.Get(1656083);
            this.layoutItem34.Size = new System.Drawing.Size(IntConstants.ReadInt(645824), IntConstants.ReadInt(645828));
            this.layoutItem34.Text = StringTable.Get(1656083);
            this.layoutItem34.TextSize = new System.Drawing.Size(IntConstants.ReadInt(645832), IntConstants.ReadInt(645836));
            // 
            // FrmHr_Employee_Other_Temp_New_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(645840), IntConstants.ReadFloat(645844));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(645848);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(645852), IntConstants.ReadInt(645856));
            this.Name = StringTable.Get(1699867);
            this.Text = StringTable.Get(1699867);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(645860) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(IntConstants.ReadInt(645864) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem34)).EndInit();
            this.ResumeLayout(IntConstants.ReadInt(645868) != 0);
        }
    }
}
