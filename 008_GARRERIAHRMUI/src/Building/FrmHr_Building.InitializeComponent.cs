/*
 * Builds the building form: creates editor controls, nests them in shadow panels and wires their
 * Leave and Click handlers, taking positions, sizes and texts from IntConstants and StringTable
 * lookups.
 */
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using System;
using System.IO;
using System.Linq;
using Resources;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building : FrmBase2
    {
        /// <summary>
        /// Layout is suspended on the containers before any settings and resumed only at the end,
        /// so child placement is deferred until all settings are in.
        /// </summary>
        protected void InitializeComponent()
        {
            this.groupVoucher = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.comboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.comboDepartment = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.group_Contract = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.textContractNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dateContractStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.monthsCount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.labelSummary = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dateGroundEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.textContractName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonContractBrowse = new GARRERIA.Base.Controls.GARRERIAButton();
            this.buttonRecordPrevious = new GARRERIA.Base.Controls.GARRERIAButton();
            this.buttonRecordNext = new GARRERIA.Base.Controls.GARRERIAButton();
            this.buildingLookup = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.buttonRecordFirst = new GARRERIA.Base.Controls.GARRERIAButton();
            this.memoNotes = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.group_Ground = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.dateRecordLast = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.numericBtsHeight = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericBtsCount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericElectricCost = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericElectricPower = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericDesignWidth = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.dateOwnerSigned = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.textOwnerPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonOwnerClear = new GARRERIA.Base.Controls.GARRERIAButton();
            this.group_BTS = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.memoDescription = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.memoRemarks = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.Group_Electricity = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.numericDesignDepth = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericDesignArea = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericDesignLoad = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.textOwnerName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonOwnerBrowse = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupDesign_1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.dateVoucherIssued = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateVoucherEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.textVoucherRef = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.checkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.dateVoucherStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.textVoucherNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupDesign_2 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.textBuildingAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonBuildingClear = new GARRERIA.Base.Controls.GARRERIAButton();
            this.textBuildingCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonBuildingBrowse = new GARRERIA.Base.Controls.GARRERIAButton();
            this.textVoucherAmount = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonVoucherSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupDesign_3 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.textPlotName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonPlotClear = new GARRERIA.Base.Controls.GARRERIAButton();
            this.textPlotNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonPlotBrowse = new GARRERIA.Base.Controls.GARRERIAButton();
            this.textBuildingArea = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonBuildingLink = new GARRERIA.Base.Controls.GARRERIAButton();
            this.buttonContractSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupContruct_1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.dateContractorStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.textContractorName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textContractorCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textSupplierCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textContractorPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupContruct_2 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.numericContractorRate = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.dateContractorEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.memoContractorNotes = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.textSupplierName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupContruct_3 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.dateSupplierStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.textSupplierPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonSupplierBrowse = new GARRERIA.Base.Controls.GARRERIAButton();
            this.textSupplierAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonSupplierClear = new GARRERIA.Base.Controls.GARRERIAButton();
            this.textSupplierEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonSupplierLink = new GARRERIA.Base.Controls.GARRERIAButton();
            this.buttonRecordLast = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            this.groupBottom0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupVoucher)).BeginInit();
            this.groupVoucher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_Contract)).BeginInit();
            this.group_Contract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_Ground)).BeginInit();
            this.group_Ground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_BTS)).BeginInit();
            this.group_BTS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group_Electricity)).BeginInit();
            this.Group_Electricity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDesign_1)).BeginInit();
            this.groupDesign_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDesign_2)).BeginInit();
            this.groupDesign_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDesign_3)).BeginInit();
            this.groupDesign_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupContruct_1)).BeginInit();
            this.groupContruct_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupContruct_2)).BeginInit();
            this.groupContruct_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupContruct_3)).BeginInit();
            this.groupContruct_3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(416068), IntConstants.Get(416072));
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Location = new System.Drawing.Point(IntConstants.Get(416076), IntConstants.Get(416080));
            this.groupBottom.Size = new System.Drawing.Size(IntConstants.Get(416084), IntConstants.Get(416088));
            // 
            // groupBottom0
            // 
            this.groupBottom0.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom0.Appearance.Options.UseBackColor = IntConstants.Get(416092) != 0;
            this.groupBottom0.Controls.Add(this.buttonContractSearch);
            this.groupBottom0.Location = new System.Drawing.Point(IntConstants.Get(416096), IntConstants.Get(416100));
            this.groupBottom0.Size = new System.Drawing.Size(IntConstants.Get(416104), IntConstants.Get(416108));
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = IntConstants.Get(416112) != 0;
            this.groupHeader.AutoSize = IntConstants.Get(416116) != 0;
            this.groupHeader.Controls.Add(this.groupDesign_1);
            this.groupHeader.Controls.Add(this.groupDesign_2);
            this.groupHeader.Controls.Add(this.groupDesign_3);
            this.groupHeader.Controls.Add(this.groupContruct_1);
            this.groupHeader.Controls.Add(this.groupContruct_2);
            this.groupHeader.Controls.Add(this.groupContruct_3);
            this.groupHeader.Location = new System.Drawing.Point(IntConstants.Get(416120), IntConstants.Get(416124));
            this.groupHeader.Size = new System.Drawing.Size(IntConstants.Get(416128), IntConstants.Get(416132));
            this.groupHeader.TabIndex = IntConstants.Get(416136);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(416140), IntConstants.Get(416144));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(416148), IntConstants.Get(416152));
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Appearance.Options.UseBackColor = IntConstants.Get(416156) != 0;
            this.palExtTop.AutoSize = IntConstants.Get(416160) != 0;
            this.palExtTop.Controls.Add(this.groupVoucher);
            this.palExtTop.Controls.Add(this.group_Contract);
            this.palExtTop.Controls.Add(this.group_Ground);
            this.palExtTop.Controls.Add(this.group_BTS);
            this.palExtTop.Controls.Add(this.Group_Electricity);
            this.palExtTop.Size = new System.Drawing.Size(IntConstants.Get(416164), IntConstants.Get(416168));
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = IntConstants.Get(416172) != 0;
            this.palRight.Location = new System.Drawing.Point(IntConstants.Get(416176), IntConstants.Get(416180));
            this.palRight.Size = new System.Drawing.Size(IntConstants.Get(416184), IntConstants.Get(416188));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.Get(416192), IntConstants.Get(416196));
            // 
            // groupVoucher
            // 
            this.groupVoucher.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.Appearance.Options.UseBackColor = IntConstants.Get(416200) != 0;
            this.groupVoucher.BorderColor = System.Drawing.Color.Empty;
            this.groupVoucher.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(416204);
            this.groupVoucher.Controls.Add(this.txtTran_No);
            this.groupVoucher.Controls.Add(this.txtTran_Date);
            this.groupVoucher.Controls.Add(this.comboStatus);
            this.groupVoucher.Controls.Add(this.comboDepartment);
            this.groupVoucher.Location = new System.Drawing.Point(IntConstants.Get(416208), IntConstants.Get(416212));
            this.groupVoucher.Name = StringTable.Get(1153080);
            this.groupVoucher.RoundedSize = new System.Drawing.Size(IntConstants.Get(416216), IntConstants.Get(416220));
            this.groupVoucher.Size = new System.Drawing.Size(IntConstants.Get(416224), IntConstants.Get(416228));
            this.groupVoucher.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.TabIndex = IntConstants.Get(416232);
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(416236);
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelText = StringTable.Get(1153105);
            this.txtTran_No.Location = new System.Drawing.Point(IntConstants.Get(416240), IntConstants.Get(416244));
            this.txtTran_No.Name = StringTable.Get(6527);
            this.txtTran_No.Size = new System.Drawing.Size(IntConstants.Get(416248), IntConstants.Get(416252));
            this.txtTran_No.TabIndex = IntConstants.Get(416256);
            this.txtTran_No.Text = StringTable.Get(1153105);
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = IntConstants.Get(416260) != 0;
            this.txtTran_Date.LabelText = StringTable.Get(1153120);
            this.txtTran_Date.Location = new System.Drawing.Point(IntConstants.Get(416264), IntConstants.Get(416268));
            this.txtTran_Date.Name = StringTable.Get(6791);
            this.txtTran_Date.Size = new System.Drawing.Size(IntConstants.Get(416272), IntConstants.Get(416276));
            this.txtTran_Date.TabIndex = IntConstants.Get(416280);
            this.txtTran_Date.Text = StringTable.Get(1153120);
            // 
            // comboStatus
            // 
            this.comboStatus.BackColor = System.Drawing.Color.Transparent;
            this.comboStatus.HelpText = "";
            this.comboStatus.IsChanged = IntConstants.Get(416284) != 0;
            this.comboStatus.LabelText = StringTable.Get(317949);
            this.comboStatus.Location = new System.Drawing.Point(IntConstants.Get(416288), IntConstants.Get(416292));
            this.comboStatus.Name = StringTable.Get(200549);
            this.comboStatus.Size = new System.Drawing.Size(IntConstants.Get(416296), IntConstants.Get(416300));
            this.comboStatus.TabIndex = IntConstants.Get(416304);
            this.comboStatus.Text = StringTable.Get(317949);
            // 
            // comboDepartment
            // 
            this.comboDepartment.BackColor = System.Drawing.Color.Transparent;
            this.comboDepartment.HelpText = "";
            this.comboDepartment.IsChanged = IntConstants.Get(416308) != 0;
            this.comboDepartment.LabelText = StringTable.Get(1153145);
            this.comboDepartment.Location = new System.Drawing.Point(IntConstants.Get(416312), IntConstants.Get(416316));
            this.comboDepartment.Name = StringTable.Get(1153160);
            this.comboDepartment.Size = new System.Drawing.Size(IntConstants.Get(416320), IntConstants.Get(416324));
            this.comboDepartment.TabIndex = IntConstants.Get(416328);
            this.comboDepartment.Text = StringTable.Get(1153145);
            // 
            // group_Contract
            // 
            this.group_Contract.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.group_Contract.Appearance.Options.UseBackColor = IntConstants.Get(416332) != 0;
            this.group_Contract.BorderColor = System.Drawing.Color.Empty;
            this.group_Contract.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(416336);
            this.group_Contract.Controls.Add(this.textContractNo);
            this.group_Contract.Controls.Add(this.dateContractStart);
            this.group_Contract.Controls.Add(this.monthsCount);
            this.group_Contract.Controls.Add(this.labelSummary);
            this.group_Contract.Controls.Add(this.dateGroundEnd);
            this.group_Contract.Controls.Add(this.textContractName);
            this.group_Contract.Controls.Add(this.buttonContractBrowse);
            this.group_Contract.Controls.Add(this.buttonRecordPrevious);
            this.group_Contract.Controls.Add(this.buttonRecordNext);
            this.group_Contract.Controls.Add(this.buildingLookup);
            this.group_Contract.Controls.Add(this.buttonRecordFirst);
            this.group_Contract.Location = new System.Drawing.Point(IntConstants.Get(416340), IntConstants.Get(416344));
            this.group_Contract.Name = StringTable.Get(1153189);
            this.group_Contract.NoBorderColor = IntConstants.Get(416348) != 0;
            this.group_Contract.Size = new System.Drawing.Size(IntConstants.Get(416352), IntConstants.Get(416356));
            this.group_Contract.SkinBackColor = System.Drawing.SystemColors.Control;
            this.group_Contract.TabIndex = IntConstants.Get(416360);
            // 
            // textContractNo
            // 
            this.textContractNo.BackColor = System.Drawing.Color.Transparent;
            this.textContractNo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(416364);
            this.textContractNo.HelpText = "";
            this.textContractNo.LabelText = StringTable.Get(918282);
            this.textContractNo.Location = new System.Drawing.Point(IntConstants.Get(416368), IntConstants.Get(416372));
            this.textContractNo.Name = StringTable.Get(1153218);
            this.textContractNo.Size = new System.Drawing.Size(IntConstants.Get(416376), IntConstants.Get(416380));
            this.textContractNo.TabIndex = IntConstants.Get(416384);
            this.textContractNo.Text = StringTable.Get(918282);
            // 
            // dateContractStart
            // 
            this.dateContractStart.BackColor = System.Drawing.Color.Transparent;
            this.dateContractStart.HelpText = "";
            this.dateContractStart.IsChanged = IntConstants.Get(416388) != 0;
            this.dateContractStart.LabelLength = IntConstants.Get(416392);
            this.dateContractStart.LabelText = StringTable.Get(1153247);
            this.dateContractStart.Location = new System.Drawing.Point(IntConstants.Get(416396), IntConstants.Get(416400));
            this.dateContractStart.Name = StringTable.Get(1153268);
            this.dateContractStart.Size = new System.Drawing.Size(IntConstants.Get(416404), IntConstants.Get(416408));
            this.dateContractStart.TabIndex = IntConstants.Get(416412);
            this.dateContractStart.Text = StringTable.Get(1153247);
            this.dateContractStart.Leave += new System.EventHandler(this.ComputeEndDate);
            // 
            // monthsCount
            // 
            this.monthsCount.BackColor = System.Drawing.Color.Transparent;
            this.monthsCount.HelpText = "";
            this.monthsCount.IsChanged = IntConstants.Get(416416) != 0;
            this.monthsCount.LabelText = StringTable.Get(22497);
            this.monthsCount.Location = new System.Drawing.Point(IntConstants.Get(416420), IntConstants.Get(416424));
            this.monthsCount.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(416428)));
            this.monthsCount.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(416432)));
            this.monthsCount.Name = StringTable.Get(1153303);
            this.monthsCount.Size = new System.Drawing.Size(IntConstants.Get(416436), IntConstants.Get(416440));
            this.monthsCount.TabIndex = IntConstants.Get(416444);
            this.monthsCount.Text = StringTable.Get(22497);
            this.monthsCount.Leave += new System.EventHandler(this.RecalculateEndDate);
            // 
            // labelSummary
            // 
            this.labelSummary.AutoSize = IntConstants.Get(416448) != 0;
            this.labelSummary.HelpText = "";
            this.labelSummary.Location = new System.Drawing.Point(IntConstants.Get(416452), IntConstants.Get(416456));
            this.labelSummary.Name = StringTable.Get(1153340);
            this.labelSummary.Size = new System.Drawing.Size(IntConstants.Get(416460), IntConstants.Get(416464));
            this.labelSummary.TabIndex = IntConstants.Get(416468);
            this.labelSummary.Text = StringTable.Get(439070);
            // 
            // dateGroundEnd
            // 
            this.dateGroundEnd.BackColor = System.Drawing.Color.Transparent;
            this.dateGroundEnd.HelpText = "";
            this.dateGroundEnd.IsChanged = IntConstants.Get(416472) != 0;
            this.dateGroundEnd.LabelLength = IntConstants.Get(416476);
            this.dateGroundEnd.LabelText = StringTable.Get(1153375);
            this.dateGroundEnd.Location = new System.Drawing.Point(IntConstants.Get(416480), IntConstants.Get(416484));
            this.dateGroundEnd.Name = StringTable.Get(1153406);
            this.dateGroundEnd.Size = new System.Drawing.Size(IntConstants.Get(416488), IntConstants.Get(416492));
            this.dateGroundEnd.TabIndex = IntConstants.Get(416496);
            this.dateGroundEnd.Text = StringTable.Get(1153375);
            // 
            // textContractName
            // 
            this.textContractName.BackColor = System.Drawing.Color.Transparent;
            this.textContractName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(416500);
            this.textContractName.HelpText = "";
            this.textContractName.LabelText = StringTable.Get(1153437);
            this.textContractName.Location = new System.Drawing.Point(IntConstants.Get(416504), IntConstants.Get(416508));
            this.textContractName.Name = StringTable.Get(1153464);
            this.textContractName.Size = new System.Drawing.Size(IntConstants.Get(416512), IntConstants.Get(416516));
            this.textContractName.TabIndex = IntConstants.Get(416520);
            this.textContractName.Text = StringTable.Get(1153437);
            // 
            // buttonContractBrowse
            // 
            this.buttonContractBrowse.HelpText = "";
            this.buttonContractBrowse.Location = new System.Drawing.Point(IntConstants.Get(416524), IntConstants.Get(416528));
            this.buttonContractBrowse.Name = StringTable.Get(1153515);
            this.buttonContractBrowse.Size = new System.Drawing.Size(IntConstants.Get(416532), IntConstants.Get(416536));
            this.buttonContractBrowse.TabIndex = IntConstants.Get(416540);
            this.buttonContractBrowse.Text = StringTable.Get(57613);
            this.buttonContractBrowse.Click += new System.EventHandler(this.OnFolderBrowseClick);
            // 
            // buttonRecordPrevious
            // 
            this.buttonRecordPrevious.HelpText = "";
            this.buttonRecordPrevious.Location = new System.Drawing.Point(IntConstants.Get(416544), IntConstants.Get(416548));
            this.buttonRecordPrevious.Name = StringTable.Get(1153566);
            this.buttonRecordPrevious.Size = new System.Drawing.Size(IntConstants.Get(416552), IntConstants.Get(416556));
            this.buttonRecordPrevious.TabIndex = IntConstants.Get(416560);
            this.buttonRecordPrevious.Text = StringTable.Get(1153591);
            this.buttonRecordPrevious.Click += new System.EventHandler(this.OpenDetailList);
            // 
            // buttonRecordNext
            // 
            this.buttonRecordNext.HelpText = "";
            this.buttonRecordNext.Location = new System.Drawing.Point(IntConstants.Get(416564), IntConstants.Get(416568));
            this.buttonRecordNext.Name = StringTable.Get(1153606);
            this.buttonRecordNext.Size = new System.Drawing.Size(IntConstants.Get(416572), IntConstants.Get(416576));
            this.buttonRecordNext.TabIndex = IntConstants.Get(416580);
            this.buttonRecordNext.Text = StringTable.Get(1153637);
            this.buttonRecordNext.Click += new System.EventHandler(this.OpenProviderListing);
            // 
            // buildingLookup
            // 
            this.buildingLookup.BackColor = System.Drawing.Color.Transparent;
            this.buildingLookup.DisplayName = "";
            this.buildingLookup.HelpText = "";
            this.buildingLookup.IsChanged = IntConstants.Get(416584) != 0;
            this.buildingLookup.LabelText = StringTable.Get(1153660);
            this.buildingLookup.Location = new System.Drawing.Point(IntConstants.Get(416588), IntConstants.Get(416592));
            this.buildingLookup.Name = StringTable.Get(1153681);
            this.buildingLookup.Size = new System.Drawing.Size(IntConstants.Get(416596), IntConstants.Get(416600));
            this.buildingLookup.TabIndex = IntConstants.Get(416604);
            this.buildingLookup.Text = StringTable.Get(1153660);
            this.buildingLookup.TextIDLength = IntConstants.Get(416608);
            this.buildingLookup.TextNameLength = IntConstants.Get(416612);
            this.buildingLookup.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnProcessLookup);
            this.buildingLookup.Leave += new System.EventHandler(this.OnProcessMa);
            // 
            // buttonRecordFirst
            // 
            this.buttonRecordFirst.HelpText = "";
            this.buttonRecordFirst.Location = new System.Drawing.Point(IntConstants.Get(416616), IntConstants.Get(416620));
            this.buttonRecordFirst.Name = StringTable.Get(1153716);
            this.buttonRecordFirst.Size = new System.Drawing.Size(IntConstants.Get(416624), IntConstants.Get(416628));
            this.buttonRecordFirst.TabIndex = IntConstants.Get(416632);
            this.buttonRecordFirst.Text = StringTable.Get(301647);
            this.buttonRecordFirst.Click += new System.EventHandler(this.OpenEditDetail);
            // 
            // memoNotes
            // 
            this.memoNotes.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(416636);
            this.memoNotes.HelpText = "";
            this.memoNotes.LabelLength = IntConstants.Get(416640);
            this.memoNotes.LabelText = StringTable.Get(1153745);
            this.memoNotes.Location = new System.Drawing.Point(IntConstants.Get(416644), IntConstants.Get(416648));
            this.memoNotes.Name = StringTable.Get(1153768);
            this.memoNotes.Size = new System.Drawing.Size(IntConstants.Get(416652), IntConstants.Get(416656));
            this.memoNotes.TabIndex = IntConstants.Get(416660);
            this.memoNotes.Text = StringTable.Get(1153745);
            // 
            // group_Ground
            // 
            this.group_Ground.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.group_Ground.Appearance.Options.UseBackColor = IntConstants.Get(416664) != 0;
            this.group_Ground.BorderColor = System.Drawing.Color.Empty;
            this.group_Ground.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(416668);
            this.group_Ground.Controls.Add(this.dateRecordLast);
            this.group_Ground.Controls.Add(this.numericBtsHeight);
            this.group_Ground.Controls.Add(this.numericBtsCount);
            this.group_Ground.Controls.Add(this.numericElectricCost);
            this.group_Ground.Controls.Add(this.numericElectricPower);
            this.group_Ground.Controls.Add(this.numericDesignWidth);
            this.group_Ground.Controls.Add(this.dateOwnerSigned);
            this.group_Ground.Controls.Add(this.textOwnerPhone);
            this.group_Ground.Controls.Add(this.buttonOwnerClear);
            this.group_Ground.Location = new System.Drawing.Point(IntConstants.Get(416672), IntConstants.Get(416676));
            this.group_Ground.Name = StringTable.Get(1153809);
            this.group_Ground.NoBorderColor = IntConstants.Get(416680) != 0;
            this.group_Ground.Size = new System.Drawing.Size(IntConstants.Get(416684), IntConstants.Get(416688));
            this.group_Ground.SkinBackColor = System.Drawing.SystemColors.Control;
            this.group_Ground.TabIndex = IntConstants.Get(416692);
            // 
            // dateRecordLast
            // 
            this.dateRecordLast.BackColor = System.Drawing.Color.Transparent;
            this.dateRecordLast.HelpText = "";
            this.dateRecordLast.IsChanged = IntConstants.Get(416696) != 0;
            this.dateRecordLast.LabelLength = IntConstants.Get(416700);
            this.dateRecordLast.LabelText = StringTable.Get(1153834);
            this.dateRecordLast.Location = new System.Drawing.Point(IntConstants.Get(416704), IntConstants.Get(416708));
            this.dateRecordLast.Name = StringTable.Get(1153869);
            this.dateRecordLast.Size = new System.Drawing.Size(IntConstants.Get(416712), IntConstants.Get(416716));
            this.dateRecordLast.TabIndex = IntConstants.Get(416720);
            this.dateRecordLast.Text = StringTable.Get(1153834);
            // 
            // numericBtsHeight
            // 
            this.numericBtsHeight.BackColor = System.Drawing.Color.Transparent;
            this.numericBtsHeight.HelpText = "";
            this.numericBtsHeight.IsChanged = IntConstants.Get(416724) != 0;
            this.numericBtsHeight.LabelLength = IntConstants.Get(416728);
            this.numericBtsHeight.LabelText = StringTable.Get(1153922);
            this.numericBtsHeight.Location = new System.Drawing.Point(IntConstants.Get(416732), IntConstants.Get(416736));
            this.numericBtsHeight.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(416740)));
            this.numericBtsHeight.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(416744)));
            this.numericBtsHeight.Name = StringTable.Get(1153967);
            this.numericBtsHeight.Size = new System.Drawing.Size(IntConstants.Get(416748), IntConstants.Get(416752));
            this.numericBtsHeight.TabIndex = IntConstants.Get(416756);
            this.numericBtsHeight.Text = StringTable.Get(1153922);
            this.numericBtsHeight.Leave += new System.EventHandler(this.RecalculateAmountsFallback);
            // 
            // numericBtsCount
            // 
            this.numericBtsCount.BackColor = System.Drawing.Color.Transparent;
            this.numericBtsCount.HelpText = "";
            this.numericBtsCount.IsChanged = IntConstants.Get(416760) != 0;
            this.numericBtsCount.LabelLength = IntConstants.Get(416764);
            this.numericBtsCount.LabelText = StringTable.Get(1154016);
            this.numericBtsCount.Location = new System.Drawing.Point(IntConstants.Get(416768), IntConstants.Get(416772));
            this.numericBtsCount.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(416776)));
            this.numericBtsCount.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(416780)));
            this.numericBtsCount.Name = StringTable.Get(1154047);
            this.numericBtsCount.Size = new System.Drawing.Size(IntConstants.Get(416784), IntConstants.Get(416788));
            this.numericBtsCount.TabIndex = IntConstants.Get(416792);
            this.numericBtsCount.Text = StringTable.Get(1154016);
            this.numericBtsCount.Leave += new System.EventHandler(this.RecalculateAmounts);
            // 
            // numericElectricCost
            // 
            this.numericElectricCost.BackColor = System.Drawing.Color.Transparent;
            this.numericElectricCost.HelpText = "";
            this.numericElectricCost.IsChanged = IntConstants.Get(416796) != 0;
            this.numericElectricCost.LabelText = StringTable.Get(1154088);
            this.numericElectricCost.Location = new System.Drawing.Point(IntConstants.Get(416800), IntConstants.Get(416804));
            this.numericElectricCost.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(416808)));
            this.numericElectricCost.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(416812)));
            this.numericElectricCost.Name = StringTable.Get(1154107);
            this.numericElectricCost.Size = new System.Drawing.Size(IntConstants.Get(416816), IntConstants.Get(416820));
            this.numericElectricCost.TabIndex = IntConstants.Get(416824);
            this.numericElectricCost.Text = StringTable.Get(1154088);
            this.numericElectricCost.Leave += new System.EventHandler(this.RecalculateAmountsFallback);
            // 
            // numericElectricPower
            // 
            this.numericElectricPower.BackColor = System.Drawing.Color.Transparent;
            this.numericElectricPower.HelpText = "";
            this.numericElectricPower.IsChanged = IntConstants.Get(416828) != 0;
            this.numericElectricPower.LabelLength = IntConstants.Get(416832);
            this.numericElectricPower.LabelText = StringTable.Get(1154134);
            this.numericElectricPower.Location = new System.Drawing.Point(IntConstants.Get(416836), IntConstants.Get(416840));
            this.numericElectricPower.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(416844)));
            this.numericElectricPower.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(416848)));
            this.numericElectricPower.Name = StringTable.Get(1154159);
            this.numericElectricPower.Size = new System.Drawing.Size(IntConstants.Get(416852), IntConstants.Get(416856));
            this.numericElectricPower.TabIndex = IntConstants.Get(416860);
            this.numericElectricPower.Text = StringTable.Get(1154134);
            // 
            // numericDesignWidth
            // 
            this.numericDesignWidth.BackColor = System.Drawing.Color.Transparent;
            this.numericDesignWidth.HelpText = "";
            this.numericDesignWidth.IsChanged = IntConstants.Get(416864) != 0;
            this.numericDesignWidth.LabelText = StringTable.Get(1154208);
            this.numericDesignWidth.Location = new System.Drawing.Point(IntConstants.Get(416868), IntConstants.Get(416872));
            this.numericDesignWidth.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(416876)));
            this.numericDesignWidth.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(416880)));
            this.numericDesignWidth.Name = StringTable.Get(1154229);
            this.numericDesignWidth.Size = new System.Drawing.Size(IntConstants.Get(416884), IntConstants.Get(416888));
            this.numericDesignWidth.TabIndex = IntConstants.Get(416892);
            this.numericDesignWidth.Text = StringTable.Get(1154208);
            // 
            // dateOwnerSigned
            // 
            this.dateOwnerSigned.BackColor = System.Drawing.Color.Transparent;
            this.dateOwnerSigned.HelpText = "";
            this.dateOwnerSigned.IsChanged = IntConstants.Get(416896) != 0;
            this.dateOwnerSigned.LabelLength = IntConstants.Get(416900);
            this.dateOwnerSigned.LabelText = StringTable.Get(1154260);
            this.dateOwnerSigned.Location = new System.Drawing.Point(IntConstants.Get(416904), IntConstants.Get(416908));
            this.dateOwnerSigned.Name = StringTable.Get(1154287);
            this.dateOwnerSigned.Size = new System.Drawing.Size(IntConstants.Get(416912), IntConstants.Get(416916));
            this.dateOwnerSigned.TabIndex = IntConstants.Get(416920);
            this.dateOwnerSigned.Text = StringTable.Get(1154260);
            // 
            // textOwnerPhone
            // 
            this.textOwnerPhone.BackColor = System.Drawing.Color.Transparent;
            this.textOwnerPhone.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(416924);
            this.textOwnerPhone.HelpText = "";
            this.textOwnerPhone.LabelText = StringTable.Get(1154334);
            this.textOwnerPhone.Location = new System.Drawing.Point(IntConstants.Get(416928), IntConstants.Get(416932));
            this.textOwnerPhone.Name = StringTable.Get(1154361);
            this.textOwnerPhone.Size = new System.Drawing.Size(IntConstants.Get(416936), IntConstants.Get(416940));
            this.textOwnerPhone.TabIndex = IntConstants.Get(416944);
            this.textOwnerPhone.Text = StringTable.Get(1154334);
            // 
            // buttonOwnerClear
            // 
            this.buttonOwnerClear.HelpText = "";
            this.buttonOwnerClear.Location = new System.Drawing.Point(IntConstants.Get(416948), IntConstants.Get(416952));
            this.buttonOwnerClear.Name = StringTable.Get(1154408);
            this.buttonOwnerClear.Size = new System.Drawing.Size(IntConstants.Get(416956), IntConstants.Get(416960));
            this.buttonOwnerClear.TabIndex = IntConstants.Get(416964);
            this.buttonOwnerClear.Text = StringTable.Get(57613);
            this.buttonOwnerClear.Click += new System.EventHandler(this.OnFileBrowseClick);
            // 
            // group_BTS
            // 
            this.group_BTS.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.group_BTS.Appearance.Options.UseBackColor = IntConstants.Get(416968) != 0;
            this.group_BTS.BorderColor = System.Drawing.Color.Empty;
            this.group_BTS.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(416972);
            this.group_BTS.Controls.Add(this.memoDescription);
            this.group_BTS.Controls.Add(this.memoRemarks);
            this.group_BTS.Location = new System.Drawing.Point(IntConstants.Get(416976), IntConstants.Get(416980));
            this.group_BTS.Name = StringTable.Get(1154441);
            this.group_BTS.RoundedSize = new System.Drawing.Size(IntConstants.Get(416984), IntConstants.Get(416988));
            this.group_BTS.Size = new System.Drawing.Size(IntConstants.Get(416992), IntConstants.Get(416996));
            this.group_BTS.SkinBackColor = System.Drawing.SystemColors.Control;
            this.group_BTS.TabIndex = IntConstants.Get(417000);
            // 
            // memoDescription
            // 
            this.memoDescription.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417004);
            this.memoDescription.HelpText = "";
            this.memoDescription.LabelLength = IntConstants.Get(417008);
            this.memoDescription.LabelText = StringTable.Get(1154460);
            this.memoDescription.Location = new System.Drawing.Point(IntConstants.Get(417012), IntConstants.Get(417016));
            this.memoDescription.Name = StringTable.Get(1154493);
            this.memoDescription.Size = new System.Drawing.Size(IntConstants.Get(417020), IntConstants.Get(417024));
            this.memoDescription.TabIndex = IntConstants.Get(417028);
            this.memoDescription.Text = StringTable.Get(1154460);
            // 
            // memoRemarks
            // 
            this.memoRemarks.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417032);
            this.memoRemarks.HelpText = "";
            this.memoRemarks.LabelLength = IntConstants.Get(417036);
            this.memoRemarks.LabelText = StringTable.Get(1154526);
            this.memoRemarks.Location = new System.Drawing.Point(IntConstants.Get(417040), IntConstants.Get(417044));
            this.memoRemarks.Name = StringTable.Get(1154563);
            this.memoRemarks.Size = new System.Drawing.Size(IntConstants.Get(417048), IntConstants.Get(417052));
            this.memoRemarks.TabIndex = IntConstants.Get(417056);
            this.memoRemarks.Text = StringTable.Get(1154526);
            // 
            // Group_Electricity
            // 
            this.Group_Electricity.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Group_Electricity.Appearance.Options.UseBackColor = IntConstants.Get(417060) != 0;
            this.Group_Electricity.BorderColor = System.Drawing.Color.Empty;
            this.Group_Electricity.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(417064);
            this.Group_Electricity.Controls.Add(this.buttonRecordLast);
            this.Group_Electricity.Controls.Add(this.numericDesignDepth);
            this.Group_Electricity.Controls.Add(this.numericDesignArea);
            this.Group_Electricity.Controls.Add(this.numericDesignLoad);
            this.Group_Electricity.Controls.Add(this.textOwnerName);
            this.Group_Electricity.Controls.Add(this.buttonOwnerBrowse);
            this.Group_Electricity.Controls.Add(this.memoNotes);
            this.Group_Electricity.Location = new System.Drawing.Point(IntConstants.Get(417068), IntConstants.Get(417072));
            this.Group_Electricity.Name = StringTable.Get(1154604);
            this.Group_Electricity.NoBorderColor = IntConstants.Get(417076) != 0;
            this.Group_Electricity.Size = new System.Drawing.Size(IntConstants.Get(417080), IntConstants.Get(417084));
            this.Group_Electricity.SkinBackColor = System.Drawing.SystemColors.Control;
            this.Group_Electricity.TabIndex = IntConstants.Get(417088);
            // 
            // numericDesignDepth
            // 
            this.numericDesignDepth.BackColor = System.Drawing.Color.Transparent;
            this.numericDesignDepth.HelpText = "";
            this.numericDesignDepth.IsChanged = IntConstants.Get(417092) != 0;
            this.numericDesignDepth.LabelLength = IntConstants.Get(417096);
            this.numericDesignDepth.LabelText = StringTable.Get(22545);
            this.numericDesignDepth.Location = new System.Drawing.Point(IntConstants.Get(417100), IntConstants.Get(417104));
            this.numericDesignDepth.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(417108)));
            this.numericDesignDepth.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(417112)));
            this.numericDesignDepth.Name = StringTable.Get(1154639);
            this.numericDesignDepth.Size = new System.Drawing.Size(IntConstants.Get(417116), IntConstants.Get(417120));
            this.numericDesignDepth.TabIndex = IntConstants.Get(417124);
            this.numericDesignDepth.Text = StringTable.Get(22545);
            // 
            // numericDesignArea
            // 
            this.numericDesignArea.BackColor = System.Drawing.Color.Transparent;
            this.numericDesignArea.HelpText = "";
            this.numericDesignArea.IsChanged = IntConstants.Get(417128) != 0;
            this.numericDesignArea.LabelLength = IntConstants.Get(417132);
            this.numericDesignArea.LabelText = StringTable.Get(1154690);
            this.numericDesignArea.Location = new System.Drawing.Point(IntConstants.Get(417136), IntConstants.Get(417140));
            this.numericDesignArea.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(417144)));
            this.numericDesignArea.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(417148)));
            this.numericDesignArea.Name = StringTable.Get(1154729);
            this.numericDesignArea.Size = new System.Drawing.Size(IntConstants.Get(417152), IntConstants.Get(417156));
            this.numericDesignArea.TabIndex = IntConstants.Get(417160);
            this.numericDesignArea.Text = StringTable.Get(1154690);
            // 
            // numericDesignLoad
            // 
            this.numericDesignLoad.BackColor = System.Drawing.Color.Transparent;
            this.numericDesignLoad.HelpText = "";
            this.numericDesignLoad.IsChanged = IntConstants.Get(417164) != 0;
            this.numericDesignLoad.LabelLength = IntConstants.Get(417168);
            this.numericDesignLoad.LabelText = StringTable.Get(1154788);
            this.numericDesignLoad.Location = new System.Drawing.Point(IntConstants.Get(417172), IntConstants.Get(417176));
            this.numericDesignLoad.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(417180)));
            this.numericDesignLoad.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(417184)));
            this.numericDesignLoad.Name = StringTable.Get(1154835);
            this.numericDesignLoad.Size = new System.Drawing.Size(IntConstants.Get(417188), IntConstants.Get(417192));
            this.numericDesignLoad.TabIndex = IntConstants.Get(417196);
            this.numericDesignLoad.Text = StringTable.Get(1154788);
            // 
            // textOwnerName
            // 
            this.textOwnerName.BackColor = System.Drawing.Color.Transparent;
            this.textOwnerName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417200);
            this.textOwnerName.HelpText = "";
            this.textOwnerName.LabelLength = IntConstants.Get(417204);
            this.textOwnerName.LabelText = StringTable.Get(1154894);
            this.textOwnerName.Location = new System.Drawing.Point(IntConstants.Get(417208), IntConstants.Get(417212));
            this.textOwnerName.Name = StringTable.Get(1154931);
            this.textOwnerName.Size = new System.Drawing.Size(IntConstants.Get(417216), IntConstants.Get(417220));
            this.textOwnerName.TabIndex = IntConstants.Get(417224);
            this.textOwnerName.Text = StringTable.Get(1154894);
            // 
            // buttonOwnerBrowse
            // 
            this.buttonOwnerBrowse.HelpText = "";
            this.buttonOwnerBrowse.Location = new System.Drawing.Point(IntConstants.Get(417228), IntConstants.Get(417232));
            this.buttonOwnerBrowse.Name = StringTable.Get(1154976);
            this.buttonOwnerBrowse.Size = new System.Drawing.Size(IntConstants.Get(417236), IntConstants.Get(417240));
            this.buttonOwnerBrowse.TabIndex = IntConstants.Get(417244);
            this.buttonOwnerBrowse.Text = StringTable.Get(57613);
            this.buttonOwnerBrowse.Click += new System.EventHandler(this.OnFileBrowseClick2);
            // 
            // groupDesign_1
            // 
            this.groupDesign_1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupDesign_1.Appearance.Options.UseBackColor = IntConstants.Get(417248) != 0;
            this.groupDesign_1.BorderColor = System.Drawing.Color.Empty;
            this.groupDesign_1.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(417252);
            this.groupDesign_1.Controls.Add(this.dateVoucherIssued);
            this.groupDesign_1.Controls.Add(this.dateVoucherEnd);
            this.groupDesign_1.Controls.Add(this.textVoucherRef);
            this.groupDesign_1.Controls.Add(this.checkActive);
            this.groupDesign_1.Controls.Add(this.dateVoucherStart);
            this.groupDesign_1.Controls.Add(this.textVoucherNo);
            this.groupDesign_1.Location = new System.Drawing.Point(IntConstants.Get(417256), IntConstants.Get(417260));
            this.groupDesign_1.Name = StringTable.Get(1154999);
            this.groupDesign_1.NoBorderColor = IntConstants.Get(417264) != 0;
            this.groupDesign_1.RoundedSize = new System.Drawing.Size(IntConstants.Get(417268), IntConstants.Get(417272));
            this.groupDesign_1.Size = new System.Drawing.Size(IntConstants.Get(417276), IntConstants.Get(417280));
            this.groupDesign_1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupDesign_1.TabIndex = IntConstants.Get(417284);
            // 
            // dateVoucherIssued
            // 
            this.dateVoucherIssued.BackColor = System.Drawing.Color.Transparent;
            this.dateVoucherIssued.HelpText = "";
            this.dateVoucherIssued.IsChanged = IntConstants.Get(417288) != 0;
            this.dateVoucherIssued.LabelLength = IntConstants.Get(417292);
            this.dateVoucherIssued.LabelText = StringTable.Get(1155026);
            this.dateVoucherIssued.Location = new System.Drawing.Point(IntConstants.Get(417296), IntConstants.Get(417300));
            this.dateVoucherIssued.Name = StringTable.Get(1155053);
            this.dateVoucherIssued.Size = new System.Drawing.Size(IntConstants.Get(417304), IntConstants.Get(417308));
            this.dateVoucherIssued.TabIndex = IntConstants.Get(417312);
            this.dateVoucherIssued.Text = StringTable.Get(1155026);
            // 
            // dateVoucherEnd
            // 
            this.dateVoucherEnd.AccessibleDescription = "";
            this.dateVoucherEnd.BackColor = System.Drawing.Color.Transparent;
            this.dateVoucherEnd.HelpText = "";
            this.dateVoucherEnd.IsChanged = IntConstants.Get(417316) != 0;
            this.dateVoucherEnd.LabelLength = IntConstants.Get(417320);
            this.dateVoucherEnd.LabelText = StringTable.Get(1155102);
            this.dateVoucherEnd.Location = new System.Drawing.Point(IntConstants.Get(417324), IntConstants.Get(417328));
            this.dateVoucherEnd.Name = StringTable.Get(1155149);
            this.dateVoucherEnd.Size = new System.Drawing.Size(IntConstants.Get(417332), IntConstants.Get(417336));
            this.dateVoucherEnd.TabIndex = IntConstants.Get(417340);
            this.dateVoucherEnd.Text = StringTable.Get(1155102);
            // 
            // textVoucherRef
            // 
            this.textVoucherRef.AccessibleDescription = "";
            this.textVoucherRef.BackColor = System.Drawing.Color.Transparent;
            this.textVoucherRef.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417344);
            this.textVoucherRef.HelpText = "";
            this.textVoucherRef.LabelLength = IntConstants.Get(417348);
            this.textVoucherRef.LabelText = StringTable.Get(1155206);
            this.textVoucherRef.Location = new System.Drawing.Point(IntConstants.Get(417352), IntConstants.Get(417356));
            this.textVoucherRef.Name = StringTable.Get(1155247);
            this.textVoucherRef.Size = new System.Drawing.Size(IntConstants.Get(417360), IntConstants.Get(417364));
            this.textVoucherRef.TabIndex = IntConstants.Get(417368);
            this.textVoucherRef.Text = StringTable.Get(1155206);
            // 
            // checkActive
            // 
            this.checkActive.AccessibleDescription = "";
            this.checkActive.BackColor = System.Drawing.Color.Transparent;
            this.checkActive.HelpText = "";
            this.checkActive.LabelLenght = IntConstants.Get(417372);
            this.checkActive.LabelText = StringTable.Get(1155316);
            this.checkActive.Location = new System.Drawing.Point(IntConstants.Get(417376), IntConstants.Get(417380));
            this.checkActive.Name = StringTable.Get(1155341);
            this.checkActive.Size = new System.Drawing.Size(IntConstants.Get(417384), IntConstants.Get(417388));
            this.checkActive.TabIndex = IntConstants.Get(417392);
            this.checkActive.Text = StringTable.Get(1155316);
            // 
            // dateVoucherStart
            // 
            this.dateVoucherStart.AccessibleDescription = "";
            this.dateVoucherStart.BackColor = System.Drawing.Color.Transparent;
            this.dateVoucherStart.HelpText = "";
            this.dateVoucherStart.IsChanged = IntConstants.Get(417396) != 0;
            this.dateVoucherStart.LabelLength = IntConstants.Get(417400);
            this.dateVoucherStart.LabelText = StringTable.Get(1155386);
            this.dateVoucherStart.Location = new System.Drawing.Point(IntConstants.Get(417404), IntConstants.Get(417408));
            this.dateVoucherStart.Name = StringTable.Get(1155429);
            this.dateVoucherStart.Size = new System.Drawing.Size(IntConstants.Get(417412), IntConstants.Get(417416));
            this.dateVoucherStart.TabIndex = IntConstants.Get(417420);
            this.dateVoucherStart.Text = StringTable.Get(1155386);
            // 
            // textVoucherNo
            // 
            this.textVoucherNo.BackColor = System.Drawing.Color.Transparent;
            this.textVoucherNo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417424);
            this.textVoucherNo.HelpText = "";
            this.textVoucherNo.LabelLength = IntConstants.Get(417428);
            this.textVoucherNo.LabelText = StringTable.Get(8800);
            this.textVoucherNo.Location = new System.Drawing.Point(IntConstants.Get(417432), IntConstants.Get(417436));
            this.textVoucherNo.Name = StringTable.Get(1155488);
            this.textVoucherNo.Size = new System.Drawing.Size(IntConstants.Get(417440), IntConstants.Get(417444));
            this.textVoucherNo.TabIndex = IntConstants.Get(417448);
            this.textVoucherNo.Text = StringTable.Get(8800);
            // 
            // groupDesign_2
            // 
            this.groupDesign_2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupDesign_2.Appearance.Options.UseBackColor = IntConstants.Get(417452) != 0;
            this.groupDesign_2.BorderColor = System.Drawing.Color.Empty;
            this.groupDesign_2.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(417456);
            this.groupDesign_2.Controls.Add(this.textBuildingAddress);
            this.groupDesign_2.Controls.Add(this.buttonBuildingClear);
            this.groupDesign_2.Controls.Add(this.textBuildingCode);
            this.groupDesign_2.Controls.Add(this.buttonBuildingBrowse);
            this.groupDesign_2.Controls.Add(this.textVoucherAmount);
            this.groupDesign_2.Controls.Add(this.buttonVoucherSearch);
            this.groupDesign_2.Location = new System.Drawing.Point(IntConstants.Get(417460), IntConstants.Get(417464));
            this.groupDesign_2.Name = StringTable.Get(1155523);
            this.groupDesign_2.NoBorderColor = IntConstants.Get(417468) != 0;
            this.groupDesign_2.Size = new System.Drawing.Size(IntConstants.Get(417472), IntConstants.Get(417476));
            this.groupDesign_2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupDesign_2.TabIndex = IntConstants.Get(417480);
            // 
            // textBuildingAddress
            // 
            this.textBuildingAddress.AccessibleDescription = "";
            this.textBuildingAddress.BackColor = System.Drawing.Color.Transparent;
            this.textBuildingAddress.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417484);
            this.textBuildingAddress.HelpText = "";
            this.textBuildingAddress.LabelLength = IntConstants.Get(417488);
            this.textBuildingAddress.LabelText = StringTable.Get(1155550);
            this.textBuildingAddress.Location = new System.Drawing.Point(IntConstants.Get(417492), IntConstants.Get(417496));
            this.textBuildingAddress.Name = StringTable.Get(1155589);
            this.textBuildingAddress.Size = new System.Drawing.Size(IntConstants.Get(417500), IntConstants.Get(417504));
            this.textBuildingAddress.TabIndex = IntConstants.Get(417508);
            this.textBuildingAddress.Text = StringTable.Get(1155550);
            // 
            // buttonBuildingClear
            // 
            this.buttonBuildingClear.HelpText = "";
            this.buttonBuildingClear.Location = new System.Drawing.Point(IntConstants.Get(417512), IntConstants.Get(417516));
            this.buttonBuildingClear.Name = StringTable.Get(1155650);
            this.buttonBuildingClear.Size = new System.Drawing.Size(IntConstants.Get(417520), IntConstants.Get(417524));
            this.buttonBuildingClear.TabIndex = IntConstants.Get(417528);
            this.buttonBuildingClear.Text = StringTable.Get(57613);
            this.buttonBuildingClear.Click += new System.EventHandler(this.OnFileBrowseClick3);
            // 
            // textBuildingCode
            // 
            this.textBuildingCode.AccessibleDescription = "";
            this.textBuildingCode.BackColor = System.Drawing.Color.Transparent;
            this.textBuildingCode.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417532);
            this.textBuildingCode.HelpText = "";
            this.textBuildingCode.LabelLength = IntConstants.Get(417536);
            this.textBuildingCode.LabelText = StringTable.Get(1155697);
            this.textBuildingCode.Location = new System.Drawing.Point(IntConstants.Get(417540), IntConstants.Get(417544));
            this.textBuildingCode.Name = StringTable.Get(1155744);
            this.textBuildingCode.Size = new System.Drawing.Size(IntConstants.Get(417548), IntConstants.Get(417552));
            this.textBuildingCode.TabIndex = IntConstants.Get(417556);
            this.textBuildingCode.Text = StringTable.Get(1155697);
            // 
            // buttonBuildingBrowse
            // 
            this.buttonBuildingBrowse.HelpText = "";
            this.buttonBuildingBrowse.Location = new System.Drawing.Point(IntConstants.Get(417560), IntConstants.Get(417564));
            this.buttonBuildingBrowse.Name = StringTable.Get(1155807);
            this.buttonBuildingBrowse.Size = new System.Drawing.Size(IntConstants.Get(417568), IntConstants.Get(417572));
            this.buttonBuildingBrowse.TabIndex = IntConstants.Get(417576);
            this.buttonBuildingBrowse.Text = StringTable.Get(57613);
            this.buttonBuildingBrowse.Click += new System.EventHandler(this.OnFileBrowseClick4);
            // 
            // textVoucherAmount
            // 
            this.textVoucherAmount.AccessibleDescription = "";
            this.textVoucherAmount.BackColor = System.Drawing.Color.Transparent;
            this.textVoucherAmount.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417580);
            this.textVoucherAmount.HelpText = "";
            this.textVoucherAmount.LabelLength = IntConstants.Get(417584);
            this.textVoucherAmount.LabelText = StringTable.Get(1155856);
            this.textVoucherAmount.Location = new System.Drawing.Point(IntConstants.Get(417588), IntConstants.Get(417592));
            this.textVoucherAmount.Name = StringTable.Get(1155905);
            this.textVoucherAmount.Size = new System.Drawing.Size(IntConstants.Get(417596), IntConstants.Get(417600));
            this.textVoucherAmount.TabIndex = IntConstants.Get(417604);
            this.textVoucherAmount.Text = StringTable.Get(1155856);
            // 
            // buttonVoucherSearch
            // 
            this.buttonVoucherSearch.HelpText = "";
            this.buttonVoucherSearch.Location = new System.Drawing.Point(IntConstants.Get(417608), IntConstants.Get(417612));
            this.buttonVoucherSearch.Name = StringTable.Get(1155988);
            this.buttonVoucherSearch.Size = new System.Drawing.Size(IntConstants.Get(417616), IntConstants.Get(417620));
            this.buttonVoucherSearch.TabIndex = IntConstants.Get(417624);
            this.buttonVoucherSearch.Text = StringTable.Get(57613);
            this.buttonVoucherSearch.Click += new System.EventHandler(this.OnFileBrowseClick5);
            // 
            // groupDesign_3
            // 
            this.groupDesign_3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupDesign_3.Appearance.Options.UseBackColor = IntConstants.Get(417628) != 0;
            this.groupDesign_3.BorderColor = System.Drawing.Color.Empty;
            this.groupDesign_3.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(417632);
            this.groupDesign_3.Controls.Add(this.textPlotName);
            this.groupDesign_3.Controls.Add(this.buttonPlotClear);
            this.groupDesign_3.Controls.Add(this.textPlotNo);
            this.groupDesign_3.Controls.Add(this.buttonPlotBrowse);
            this.groupDesign_3.Controls.Add(this.textBuildingArea);
            this.groupDesign_3.Controls.Add(this.buttonBuildingLink);
            this.groupDesign_3.Location = new System.Drawing.Point(IntConstants.Get(417636), IntConstants.Get(417640));
            this.groupDesign_3.Name = StringTable.Get(1156057);
            this.groupDesign_3.NoBorderColor = IntConstants.Get(417644) != 0;
            this.groupDesign_3.Size = new System.Drawing.Size(IntConstants.Get(417648), IntConstants.Get(417652));
            this.groupDesign_3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupDesign_3.TabIndex = IntConstants.Get(417656);
            this.groupDesign_3.Visible = IntConstants.Get(417660) != 0;
            // 
            // textPlotName
            // 
            this.textPlotName.AccessibleDescription = "";
            this.textPlotName.BackColor = System.Drawing.Color.Transparent;
            this.textPlotName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417664);
            this.textPlotName.HelpText = "";
            this.textPlotName.LabelLength = IntConstants.Get(417668);
            this.textPlotName.LabelText = StringTable.Get(1155550);
            this.textPlotName.Location = new System.Drawing.Point(IntConstants.Get(417672), IntConstants.Get(417676));
            this.textPlotName.Name = StringTable.Get(1156084);
            this.textPlotName.Size = new System.Drawing.Size(IntConstants.Get(417680), IntConstants.Get(417684));
            this.textPlotName.TabIndex = IntConstants.Get(417688);
            this.textPlotName.Text = StringTable.Get(1155550);
            // 
            // buttonPlotClear
            // 
            this.buttonPlotClear.HelpText = "";
            this.buttonPlotClear.Location = new System.Drawing.Point(IntConstants.Get(417692), IntConstants.Get(417696));
            this.buttonPlotClear.Name = StringTable.Get(1156139);
            this.buttonPlotClear.Size = new System.Drawing.Size(IntConstants.Get(417700), IntConstants.Get(417704));
            this.buttonPlotClear.TabIndex = IntConstants.Get(417708);
            this.buttonPlotClear.Text = StringTable.Get(57613);
            this.buttonPlotClear.Click += new System.EventHandler(this.OnFileBrowseClick6);
            // 
            // textPlotNo
            // 
            this.textPlotNo.AccessibleDescription = "";
            this.textPlotNo.BackColor = System.Drawing.Color.Transparent;
            this.textPlotNo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417712);
            this.textPlotNo.HelpText = "";
            this.textPlotNo.LabelLength = IntConstants.Get(417716);
            this.textPlotNo.LabelText = StringTable.Get(1155697);
            this.textPlotNo.Location = new System.Drawing.Point(IntConstants.Get(417720), IntConstants.Get(417724));
            this.textPlotNo.Name = StringTable.Get(1156180);
            this.textPlotNo.Size = new System.Drawing.Size(IntConstants.Get(417728), IntConstants.Get(417732));
            this.textPlotNo.TabIndex = IntConstants.Get(417736);
            this.textPlotNo.Text = StringTable.Get(1155697);
            // 
            // buttonPlotBrowse
            // 
            this.buttonPlotBrowse.HelpText = "";
            this.buttonPlotBrowse.Location = new System.Drawing.Point(IntConstants.Get(417740), IntConstants.Get(417744));
            this.buttonPlotBrowse.Name = StringTable.Get(1156237);
            this.buttonPlotBrowse.Size = new System.Drawing.Size(IntConstants.Get(417748), IntConstants.Get(417752));
            this.buttonPlotBrowse.TabIndex = IntConstants.Get(417756);
            this.buttonPlotBrowse.Text = StringTable.Get(57613);
            this.buttonPlotBrowse.Click += new System.EventHandler(this.OnFileBrowseClick7);
            // 
            // textBuildingArea
            // 
            this.textBuildingArea.AccessibleDescription = "";
            this.textBuildingArea.BackColor = System.Drawing.Color.Transparent;
            this.textBuildingArea.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417760);
            this.textBuildingArea.HelpText = "";
            this.textBuildingArea.LabelLength = IntConstants.Get(417764);
            this.textBuildingArea.LabelText = StringTable.Get(1155856);
            this.textBuildingArea.Location = new System.Drawing.Point(IntConstants.Get(417768), IntConstants.Get(417772));
            this.textBuildingArea.Name = StringTable.Get(1156280);
            this.textBuildingArea.Size = new System.Drawing.Size(IntConstants.Get(417776), IntConstants.Get(417780));
            this.textBuildingArea.TabIndex = IntConstants.Get(417784);
            this.textBuildingArea.Text = StringTable.Get(1155856);
            // 
            // buttonBuildingLink
            // 
            this.buttonBuildingLink.HelpText = "";
            this.buttonBuildingLink.Location = new System.Drawing.Point(IntConstants.Get(417788), IntConstants.Get(417792));
            this.buttonBuildingLink.Name = StringTable.Get(1156343);
            this.buttonBuildingLink.Size = new System.Drawing.Size(IntConstants.Get(417796), IntConstants.Get(417800));
            this.buttonBuildingLink.TabIndex = IntConstants.Get(417804);
            this.buttonBuildingLink.Text = StringTable.Get(57613);
            this.buttonBuildingLink.Click += new System.EventHandler(this.OnFileBrowseClick8);
            // 
            // buttonContractSearch
            // 
            this.buttonContractSearch.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(417808);
            this.buttonContractSearch.HelpText = "";
            this.buttonContractSearch.Location = new System.Drawing.Point(IntConstants.Get(417812), IntConstants.Get(417816));
            this.buttonContractSearch.Name = StringTable.Get(1156406);
            this.buttonContractSearch.Size = new System.Drawing.Size(IntConstants.Get(417820), IntConstants.Get(417824));
            this.buttonContractSearch.TabIndex = IntConstants.Get(417828);
            this.buttonContractSearch.Text = StringTable.Get(60926);
            // 
            // groupContruct_1
            // 
            this.groupContruct_1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupContruct_1.Appearance.Options.UseBackColor = IntConstants.Get(417832) != 0;
            this.groupContruct_1.BorderColor = System.Drawing.Color.Empty;
            this.groupContruct_1.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(417836);
            this.groupContruct_1.Controls.Add(this.dateContractorStart);
            this.groupContruct_1.Controls.Add(this.textContractorName);
            this.groupContruct_1.Controls.Add(this.textContractorCode);
            this.groupContruct_1.Controls.Add(this.textSupplierCode);
            this.groupContruct_1.Controls.Add(this.textContractorPhone);
            this.groupContruct_1.Location = new System.Drawing.Point(IntConstants.Get(417840), IntConstants.Get(417844));
            this.groupContruct_1.Name = StringTable.Get(1156427);
            this.groupContruct_1.NoBorderColor = IntConstants.Get(417848) != 0;
            this.groupContruct_1.Size = new System.Drawing.Size(IntConstants.Get(417852), IntConstants.Get(417856));
            this.groupContruct_1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupContruct_1.TabIndex = IntConstants.Get(417860);
            this.groupContruct_1.Visible = IntConstants.Get(417864) != 0;
            // 
            // dateContractorStart
            // 
            this.dateContractorStart.AccessibleDescription = "";
            this.dateContractorStart.BackColor = System.Drawing.Color.Transparent;
            this.dateContractorStart.HelpText = "";
            this.dateContractorStart.IsChanged = IntConstants.Get(417868) != 0;
            this.dateContractorStart.LabelLength = IntConstants.Get(417872);
            this.dateContractorStart.LabelText = StringTable.Get(1156458);
            this.dateContractorStart.Location = new System.Drawing.Point(IntConstants.Get(417876), IntConstants.Get(417880));
            this.dateContractorStart.Name = StringTable.Get(1156501);
            this.dateContractorStart.Size = new System.Drawing.Size(IntConstants.Get(417884), IntConstants.Get(417888));
            this.dateContractorStart.TabIndex = IntConstants.Get(417892);
            this.dateContractorStart.Text = StringTable.Get(1156458);
            // 
            // textContractorName
            // 
            this.textContractorName.AccessibleDescription = "";
            this.textContractorName.BackColor = System.Drawing.Color.Transparent;
            this.textContractorName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417896);
            this.textContractorName.HelpText = "";
            this.textContractorName.LabelLength = IntConstants.Get(417900);
            this.textContractorName.LabelText = StringTable.Get(1156536);
            this.textContractorName.Location = new System.Drawing.Point(IntConstants.Get(417904), IntConstants.Get(417908));
            this.textContractorName.Name = StringTable.Get(1156563);
            this.textContractorName.Size = new System.Drawing.Size(IntConstants.Get(417912), IntConstants.Get(417916));
            this.textContractorName.TabIndex = IntConstants.Get(417920);
            this.textContractorName.Text = StringTable.Get(1156536);
            // 
            // textContractorCode
            // 
            this.textContractorCode.AccessibleDescription = "";
            this.textContractorCode.BackColor = System.Drawing.Color.Transparent;
            this.textContractorCode.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417924);
            this.textContractorCode.HelpText = "";
            this.textContractorCode.LabelLength = IntConstants.Get(417928);
            this.textContractorCode.LabelText = StringTable.Get(359369);
            this.textContractorCode.Location = new System.Drawing.Point(IntConstants.Get(417932), IntConstants.Get(417936));
            this.textContractorCode.Name = StringTable.Get(1156614);
            this.textContractorCode.Size = new System.Drawing.Size(IntConstants.Get(417940), IntConstants.Get(417944));
            this.textContractorCode.TabIndex = IntConstants.Get(417948);
            this.textContractorCode.Text = StringTable.Get(359369);
            // 
            // textSupplierCode
            // 
            this.textSupplierCode.AccessibleDescription = "";
            this.textSupplierCode.BackColor = System.Drawing.Color.Transparent;
            this.textSupplierCode.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417952);
            this.textSupplierCode.HelpText = "";
            this.textSupplierCode.LabelLength = IntConstants.Get(417956);
            this.textSupplierCode.LabelText = StringTable.Get(1156653);
            this.textSupplierCode.Location = new System.Drawing.Point(IntConstants.Get(417960), IntConstants.Get(417964));
            this.textSupplierCode.Name = StringTable.Get(1156684);
            this.textSupplierCode.Size = new System.Drawing.Size(IntConstants.Get(417968), IntConstants.Get(417972));
            this.textSupplierCode.TabIndex = IntConstants.Get(417976);
            this.textSupplierCode.Text = StringTable.Get(1156653);
            // 
            // textContractorPhone
            // 
            this.textContractorPhone.BackColor = System.Drawing.Color.Transparent;
            this.textContractorPhone.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(417980);
            this.textContractorPhone.HelpText = "";
            this.textContractorPhone.LabelLength = IntConstants.Get(417984);
            this.textContractorPhone.LabelText = StringTable.Get(8800);
            this.textContractorPhone.Location = new System.Drawing.Point(IntConstants.Get(417988), IntConstants.Get(417992));
            this.textContractorPhone.Name = StringTable.Get(1156721);
            this.textContractorPhone.Size = new System.Drawing.Size(IntConstants.Get(417996), IntConstants.Get(418000));
            this.textContractorPhone.TabIndex = IntConstants.Get(418004);
            this.textContractorPhone.Text = StringTable.Get(8800);
            // 
            // groupContruct_2
            // 
            this.groupContruct_2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupContruct_2.Appearance.Options.UseBackColor = IntConstants.Get(418008) != 0;
            this.groupContruct_2.BorderColor = System.Drawing.Color.Empty;
            this.groupContruct_2.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(418012);
            this.groupContruct_2.Controls.Add(this.numericContractorRate);
            this.groupContruct_2.Controls.Add(this.dateContractorEnd);
            this.groupContruct_2.Controls.Add(this.memoContractorNotes);
            this.groupContruct_2.Controls.Add(this.textSupplierName);
            this.groupContruct_2.Location = new System.Drawing.Point(IntConstants.Get(418016), IntConstants.Get(418020));
            this.groupContruct_2.Name = StringTable.Get(1156760);
            this.groupContruct_2.NoBorderColor = IntConstants.Get(418024) != 0;
            this.groupContruct_2.Size = new System.Drawing.Size(IntConstants.Get(418028), IntConstants.Get(418032));
            this.groupContruct_2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupContruct_2.TabIndex = IntConstants.Get(418036);
            this.groupContruct_2.Visible = IntConstants.Get(418040) != 0;
            // 
            // numericContractorRate
            // 
            this.numericContractorRate.AccessibleDescription = "";
            this.numericContractorRate.BackColor = System.Drawing.Color.Transparent;
            this.numericContractorRate.HelpText = "";
            this.numericContractorRate.IsChanged = IntConstants.Get(418044) != 0;
            this.numericContractorRate.LabelLength = IntConstants.Get(418048);
            this.numericContractorRate.LabelText = StringTable.Get(1156791);
            this.numericContractorRate.Location = new System.Drawing.Point(IntConstants.Get(418052), IntConstants.Get(418056));
            this.numericContractorRate.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(418060)));
            this.numericContractorRate.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(418064)));
            this.numericContractorRate.Name = StringTable.Get(1156826);
            this.numericContractorRate.Size = new System.Drawing.Size(IntConstants.Get(418068), IntConstants.Get(418072));
            this.numericContractorRate.TabIndex = IntConstants.Get(418076);
            this.numericContractorRate.Text = StringTable.Get(1156791);
            // 
            // dateContractorEnd
            // 
            this.dateContractorEnd.AccessibleDescription = "";
            this.dateContractorEnd.BackColor = System.Drawing.Color.Transparent;
            this.dateContractorEnd.HelpText = "";
            this.dateContractorEnd.IsChanged = IntConstants.Get(418080) != 0;
            this.dateContractorEnd.LabelLength = IntConstants.Get(418084);
            this.dateContractorEnd.LabelText = StringTable.Get(1156867);
            this.dateContractorEnd.Location = new System.Drawing.Point(IntConstants.Get(418088), IntConstants.Get(418092));
            this.dateContractorEnd.Name = StringTable.Get(1156912);
            this.dateContractorEnd.Size = new System.Drawing.Size(IntConstants.Get(418096), IntConstants.Get(418100));
            this.dateContractorEnd.TabIndex = IntConstants.Get(418104);
            this.dateContractorEnd.Text = StringTable.Get(1156867);
            // 
            // memoContractorNotes
            // 
            this.memoContractorNotes.AccessibleDescription = "";
            this.memoContractorNotes.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(418108);
            this.memoContractorNotes.HelpText = "";
            this.memoContractorNotes.LabelLength = IntConstants.Get(418112);
            this.memoContractorNotes.LabelText = StringTable.Get(1156975);
            this.memoContractorNotes.Location = new System.Drawing.Point(IntConstants.Get(418116), IntConstants.Get(418120));
            this.memoContractorNotes.Name = StringTable.Get(1157026);
            this.memoContractorNotes.Size = new System.Drawing.Size(IntConstants.Get(418124), IntConstants.Get(418128));
            this.memoContractorNotes.TabIndex = IntConstants.Get(418132);
            this.memoContractorNotes.Text = StringTable.Get(1156975);
            // 
            // textSupplierName
            // 
            this.textSupplierName.AccessibleDescription = "";
            this.textSupplierName.BackColor = System.Drawing.Color.Transparent;
            this.textSupplierName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(418136);
            this.textSupplierName.HelpText = "";
            this.textSupplierName.LabelLength = IntConstants.Get(418140);
            this.textSupplierName.LabelText = StringTable.Get(8800);
            this.textSupplierName.Location = new System.Drawing.Point(IntConstants.Get(418144), IntConstants.Get(418148));
            this.textSupplierName.Name = StringTable.Get(1157075);
            this.textSupplierName.Size = new System.Drawing.Size(IntConstants.Get(418152), IntConstants.Get(418156));
            this.textSupplierName.TabIndex = IntConstants.Get(418160);
            this.textSupplierName.Text = StringTable.Get(8800);
            // 
            // groupContruct_3
            // 
            this.groupContruct_3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupContruct_3.Appearance.Options.UseBackColor = IntConstants.Get(418164) != 0;
            this.groupContruct_3.BorderColor = System.Drawing.Color.Empty;
            this.groupContruct_3.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(418168);
            this.groupContruct_3.Controls.Add(this.dateSupplierStart);
            this.groupContruct_3.Controls.Add(this.textSupplierPhone);
            this.groupContruct_3.Controls.Add(this.buttonSupplierBrowse);
            this.groupContruct_3.Controls.Add(this.textSupplierAddress);
            this.groupContruct_3.Controls.Add(this.buttonSupplierClear);
            this.groupContruct_3.Controls.Add(this.textSupplierEmail);
            this.groupContruct_3.Controls.Add(this.buttonSupplierLink);
            this.groupContruct_3.Location = new System.Drawing.Point(IntConstants.Get(418172), IntConstants.Get(418176));
            this.groupContruct_3.Name = StringTable.Get(1157110);
            this.groupContruct_3.NoBorderColor = IntConstants.Get(418180) != 0;
            this.groupContruct_3.Size = new System.Drawing.Size(IntConstants.Get(418184), IntConstants.Get(418188));
            this.groupContruct_3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupContruct_3.TabIndex = IntConstants.Get(418192);
            this.groupContruct_3.Visible = IntConstants.Get(418196) != 0;
            // 
            // dateSupplierStart
            // 
            this.dateSupplierStart.AccessibleDescription = "";
            this.dateSupplierStart.BackColor = System.Drawing.Color.Transparent;
            this.dateSupplierStart.HelpText = "";
            this.dateSupplierStart.IsChanged = IntConstants.Get(418200) != 0;
            this.dateSupplierStart.LabelLength = IntConstants.Get(418204);
            this.dateSupplierStart.LabelText = StringTable.Get(1157141);
            this.dateSupplierStart.Location = new System.Drawing.Point(IntConstants.Get(418208), IntConstants.Get(418212));
            this.dateSupplierStart.Name = StringTable.Get(1157170);
            this.dateSupplierStart.Size = new System.Drawing.Size(IntConstants.Get(418216), IntConstants.Get(418220));
            this.dateSupplierStart.TabIndex = IntConstants.Get(418224);
            this.dateSupplierStart.Text = StringTable.Get(1157141);
            // 
            // textSupplierPhone
            // 
            this.textSupplierPhone.AccessibleDescription = "";
            this.textSupplierPhone.BackColor = System.Drawing.Color.Transparent;
            this.textSupplierPhone.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(418228);
            this.textSupplierPhone.HelpText = "";
            this.textSupplierPhone.LabelLength = IntConstants.Get(418232);
            this.textSupplierPhone.LabelText = StringTable.Get(1157215);
            this.textSupplierPhone.Location = new System.Drawing.Point(IntConstants.Get(418236), IntConstants.Get(418240));
            this.textSupplierPhone.Name = StringTable.Get(1157248);
            this.textSupplierPhone.Size = new System.Drawing.Size(IntConstants.Get(418244), IntConstants.Get(418248));
            this.textSupplierPhone.TabIndex = IntConstants.Get(418252);
            this.textSupplierPhone.Text = StringTable.Get(1157215);
            // 
            // buttonSupplierBrowse
            // 
            this.buttonSupplierBrowse.HelpText = "";
            this.buttonSupplierBrowse.Location = new System.Drawing.Point(IntConstants.Get(418256), IntConstants.Get(418260));
            this.buttonSupplierBrowse.Name = StringTable.Get(1157309);
            this.buttonSupplierBrowse.Size = new System.Drawing.Size(IntConstants.Get(418264), IntConstants.Get(418268));
            this.buttonSupplierBrowse.TabIndex = IntConstants.Get(418272);
            this.buttonSupplierBrowse.Text = StringTable.Get(57613);
            this.buttonSupplierBrowse.Click += new System.EventHandler(this.OnFileBrowseClick9);
            // 
            // textSupplierAddress
            // 
            this.textSupplierAddress.AccessibleDescription = "";
            this.textSupplierAddress.BackColor = System.Drawing.Color.Transparent;
            this.textSupplierAddress.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(418276);
            this.textSupplierAddress.HelpText = "";
            this.textSupplierAddress.LabelLength = IntConstants.Get(418280);
            this.textSupplierAddress.LabelText = StringTable.Get(1157370);
            this.textSupplierAddress.Location = new System.Drawing.Point(IntConstants.Get(418284), IntConstants.Get(418288));
            this.textSupplierAddress.Name = StringTable.Get(1157425);
            this.textSupplierAddress.Size = new System.Drawing.Size(IntConstants.Get(418292), IntConstants.Get(418296));
            this.textSupplierAddress.TabIndex = IntConstants.Get(418300);
            this.textSupplierAddress.Text = StringTable.Get(1157370);
            // 
            // buttonSupplierClear
            // 
            this.buttonSupplierClear.HelpText = "";
            this.buttonSupplierClear.Location = new System.Drawing.Point(IntConstants.Get(418304), IntConstants.Get(418308));
            this.buttonSupplierClear.Name = StringTable.Get(1157476);
            this.buttonSupplierClear.Size = new System.Drawing.Size(IntConstants.Get(418312), IntConstants.Get(418316));
            this.buttonSupplierClear.TabIndex = IntConstants.Get(418320);
            this.buttonSupplierClear.Text = StringTable.Get(57613);
            this.buttonSupplierClear.Click += new System.EventHandler(this.OnFileBrowseClick10);
            // 
            // textSupplierEmail
            // 
            this.textSupplierEmail.AccessibleDescription = "";
            this.textSupplierEmail.BackColor = System.Drawing.Color.Transparent;
            this.textSupplierEmail.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(418324);
            this.textSupplierEmail.HelpText = "";
            this.textSupplierEmail.LabelLength = IntConstants.Get(418328);
            this.textSupplierEmail.LabelText = StringTable.Get(1157525);
            this.textSupplierEmail.Location = new System.Drawing.Point(IntConstants.Get(418332), IntConstants.Get(418336));
            this.textSupplierEmail.Name = StringTable.Get(1157578);
            this.textSupplierEmail.Size = new System.Drawing.Size(IntConstants.Get(418340), IntConstants.Get(418344));
            this.textSupplierEmail.TabIndex = IntConstants.Get(418348);
            this.textSupplierEmail.Text = StringTable.Get(1157525);
            // 
            // buttonSupplierLink
            // 
            this.buttonSupplierLink.HelpText = "";
            this.buttonSupplierLink.Location = new System.Drawing.Point(IntConstants.Get(418352), IntConstants.Get(418356));
            this.buttonSupplierLink.Name = StringTable.Get(1157627);
            this.buttonSupplierLink.Size = new System.Drawing.Size(IntConstants.Get(418360), IntConstants.Get(418364));
            this.buttonSupplierLink.TabIndex = IntConstants.Get(418368);
            this.buttonSupplierLink.Text = StringTable.Get(57613);
            this.buttonSupplierLink.Click += new System.EventHandler(this.OnFileBrowseClick11);
            // 
            // buttonRecordLast
            // 
            this.buttonRecordLast.HelpText = "";
            this.buttonRecordLast.Location = new System.Drawing.Point(IntConstants.Get(418372), IntConstants.Get(418376));
            this.buttonRecordLast.Name = StringTable.Get(1157674);
            this.buttonRecordLast.Size = new System.Drawing.Size(IntConstants.Get(418380), IntConstants.Get(418384));
            this.buttonRecordLast.TabIndex = IntConstants.Get(418388);
            this.buttonRecordLast.Text = StringTable.Get(1157707);
            this.buttonRecordLast.Click += new System.EventHandler(this.GeneratePayGroups);
            // 
            // FrmHr_Building
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(418392), IntConstants.FloatResources(418396));
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(418400), IntConstants.Get(418404));
            this.Name = StringTable.Get(1157806);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            this.groupBottom0.ResumeLayout(IntConstants.Get(418408) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(IntConstants.Get(418412) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(IntConstants.Get(418416) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(IntConstants.Get(418420) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupVoucher)).EndInit();
            this.groupVoucher.ResumeLayout(IntConstants.Get(418424) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.group_Contract)).EndInit();
            this.group_Contract.ResumeLayout(IntConstants.Get(418428) != 0);
            this.group_Contract.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_Ground)).EndInit();
            this.group_Ground.ResumeLayout(IntConstants.Get(418432) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.group_BTS)).EndInit();
            this.group_BTS.ResumeLayout(IntConstants.Get(418436) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.Group_Electricity)).EndInit();
            this.Group_Electricity.ResumeLayout(IntConstants.Get(418440) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupDesign_1)).EndInit();
            this.groupDesign_1.ResumeLayout(IntConstants.Get(418444) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupDesign_2)).EndInit();
            this.groupDesign_2.ResumeLayout(IntConstants.Get(418448) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupDesign_3)).EndInit();
            this.groupDesign_3.ResumeLayout(IntConstants.Get(418452) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupContruct_1)).EndInit();
            this.groupContruct_1.ResumeLayout(IntConstants.Get(418456) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupContruct_2)).EndInit();
            this.groupContruct_2.ResumeLayout(IntConstants.Get(418460) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupContruct_3)).EndInit();
            this.groupContruct_3.ResumeLayout(IntConstants.Get(418464) != 0);
            this.ResumeLayout(IntConstants.Get(418468) != 0);
        }
    }
}
