/*
 * Creates the insurance detail form's editors, groups and four tab pages, taking positions, sizes,
 * tab order and label text from IntConstants and StringTable lookups.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using Resources;
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMUI.SI
{
    public partial class FrmHrm_Si_Ins_Detail : FrmDataEditDetail
    {
        /// <summary>
        /// Layout is suspended on each container before its children are added and resumed only at
        /// the end, so relayout waits until setup finishes.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupHeader = new GARRERIAGroupBox();
            this.textBox1 = new GARRERIATextCom();
            this.txtEmployeeNo = new GARRERIATextCom();
            this.txtAccount = new GARRERIATextCom();
            this.dateStart = new GARRERIADateCom();
            this.dateEnd = new GARRERIADateCom();
            this.txtEmployeeName = new GARRERIATextCom();
            this.txtInsuredNo = new GARRERIATextCom();
            this.grpIncreaseDetail = new GARRERIAGroupBox();
            this.numPersonalAmount = new GARRERIANumericCom();
            this.numCapAmount = new GARRERIANumericCom();
            this.numBaseAmount = new GARRERIANumericCom();
            this.numCompanyRate = new GARRERIANumericCom();
            this.numPersonalRate = new GARRERIANumericCom();
            this.grpAdjustDetail = new GARRERIAGroupBox();
            this.numLateAmount = new GARRERIANumericCom();
            this.numRetroAmount = new GARRERIANumericCom();
            this.numAdjustCompany = new GARRERIANumericCom();
            this.numAdjustPersonal = new GARRERIANumericCom();
            this.numCompanyAmount = new GARRERIANumericCom();
            this.memoNote = new GARRERIAMemoCom();
            this.cmbInsuranceType = new GARRERIAComboCom();
            this.dateReportStart = new GARRERIADateCom();
            this.dateReason = new GARRERIADateCom();
            this.cmbTranType = new GARRERIAComboCom();
            this.checkBox3 = new GARRERIACheckCom();
            this.checkBox2 = new GARRERIACheckCom();
            this.checkBox1 = new GARRERIACheckCom();
            this.tabDetails = new GARRERIATabControl();
            this.pageIncrease = new XtraTabPage();
            this.cmbIncreaseReason = new GARRERIAComboCom();
            this.textBox2 = new GARRERIATextCom();
            this.textBox4 = new GARRERIATextCom();
            this.dateIncreaseDate = new GARRERIADateCom();
            this.textBox3 = new GARRERIATextCom();
            this.cmbEmployeeType = new GARRERIAComboCom();
            this.cmbContractType = new GARRERIAComboCom();
            this.btnIncreaseCalc = new GARRERIAButton();
            this.pageBase = new XtraTabPage();
            this.textBox5 = new GARRERIATextCom();
            this.cmbBaseUnit = new GARRERIAComboCom();
            this.cmbBaseLevel = new GARRERIAComboCom();
            this.cmbBaseGrade = new GARRERIAComboCom();
            this.pageAdjust = new XtraTabPage();
            this.cmbAdjustReason = new GARRERIAComboCom();
            this.dateAdjustFrom = new GARRERIADateCom();
            this.dateAdjustTo = new GARRERIADateCom();
            this.cmbAdjustType = new GARRERIAComboCom();
            this.cmbAdjustUnit = new GARRERIAComboCom();
            this.pageReduction = new XtraTabPage();
            this.cmbReductionReason = new GARRERIAComboCom();
            this.checkBox4 = new GARRERIACheckCom();
            this.dateReduction = new GARRERIADateCom();
            this.cmbBank = new GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpIncreaseDetail)).BeginInit();
            this.grpIncreaseDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAdjustDetail)).BeginInit();
            this.grpAdjustDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabDetails)).BeginInit();
            this.tabDetails.SuspendLayout();
            this.pageIncrease.SuspendLayout();
            this.pageBase.SuspendLayout();
            this.pageAdjust.SuspendLayout();
            this.pageReduction.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(51284), IntConstants.ReadInt(51288));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.ReadInt(51292) != 0;
            this.palMain.Controls.Add(this.groupHeader);
            this.palMain.Controls.Add(this.cmbTranType);
            this.palMain.Controls.Add(this.cmbInsuranceType);
            this.palMain.Controls.Add(this.dateReason);
            this.palMain.Controls.Add(this.dateReportStart);
            this.palMain.Controls.Add(this.checkBox2);
            this.palMain.Controls.Add(this.checkBox1);
            this.palMain.Controls.Add(this.checkBox3);
            this.palMain.Controls.Add(this.grpIncreaseDetail);
            this.palMain.Controls.Add(this.grpAdjustDetail);
            this.palMain.Controls.Add(this.tabDetails);
            this.palMain.Controls.Add(this.memoNote);
            this.palMain.NoBorderColor = IntConstants.ReadInt(51296) != 0;
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(51300), IntConstants.ReadInt(51304));
            // 
            // groupHeader
            // 
            this.groupHeader.Controls.Add(this.cmbBank);
            this.groupHeader.Controls.Add(this.textBox1);
            this.groupHeader.Controls.Add(this.txtEmployeeNo);
            this.groupHeader.Controls.Add(this.txtAccount);
            this.groupHeader.Controls.Add(this.dateStart);
            this.groupHeader.Controls.Add(this.dateEnd);
            this.groupHeader.Controls.Add(this.txtEmployeeName);
            this.groupHeader.Controls.Add(this.txtInsuredNo);
            this.groupHeader.Location = new System.Drawing.Point(IntConstants.ReadInt(51308), IntConstants.ReadInt(51312));
            this.groupHeader.Name = StringTable.Get(184997);
            this.groupHeader.Size = new System.Drawing.Size(IntConstants.ReadInt(51316), IntConstants.ReadInt(51320));
            this.groupHeader.TabIndex = IntConstants.ReadInt(51324);
            this.groupHeader.Text = StringTable.Get(185034);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Transparent;
            this.textBox1.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(51328);
            this.textBox1.HelpText = "";
            this.textBox1.LabelText = StringTable.Get(185097);
            this.textBox1.Location = new System.Drawing.Point(IntConstants.ReadInt(51332), IntConstants.ReadInt(51336));
            this.textBox1.Name = StringTable.Get(185122);
            this.textBox1.Size = new System.Drawing.Size(IntConstants.ReadInt(51340), IntConstants.ReadInt(51344));
            this.textBox1.TabIndex = IntConstants.ReadInt(51348);
            this.textBox1.Text = StringTable.Get(185097);
            // 
            // txtEmployeeNo
            // 
            this.txtEmployeeNo.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployeeNo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(51352);
            this.txtEmployeeNo.HelpText = "";
            this.txtEmployeeNo.LabelText = StringTable.Get(185149);
            this.txtEmployeeNo.Location = new System.Drawing.Point(IntConstants.ReadInt(51356), IntConstants.ReadInt(51360));
            this.txtEmployeeNo.Name = StringTable.Get(185168);
            this.txtEmployeeNo.Size = new System.Drawing.Size(IntConstants.ReadInt(51364), IntConstants.ReadInt(51368));
            this.txtEmployeeNo.TabIndex = IntConstants.ReadInt(51372);
            this.txtEmployeeNo.Text = StringTable.Get(185149);
            // 
            // txtAccount
            // 
            this.txtAccount.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(51376);
            this.txtAccount.HelpText = "";
            this.txtAccount.LabelText = StringTable.Get(185199);
            this.txtAccount.Location = new System.Drawing.Point(IntConstants.ReadInt(51380), IntConstants.ReadInt(51384));
            this.txtAccount.Name = StringTable.Get(185218);
            this.txtAccount.Size = new System.Drawing.Size(IntConstants.ReadInt(51388), IntConstants.ReadInt(51392));
            this.txtAccount.TabIndex = IntConstants.ReadInt(51396);
            this.txtAccount.Text = StringTable.Get(185199);
            // 
            // dateStart
            // 
            this.dateStart.BackColor = System.Drawing.Color.Transparent;
            this.dateStart.HelpText = "";
            this.dateStart.IsChanged = IntConstants.ReadInt(51400) != 0;
            this.dateStart.LabelLength = IntConstants.ReadInt(51404);
            this.dateStart.LabelText = StringTable.Get(185253);
            this.dateStart.Location = new System.Drawing.Point(IntConstants.ReadInt(51408), IntConstants.ReadInt(51412));
            this.dateStart.Name = StringTable.Get(49666);
            this.dateStart.Size = new System.Drawing.Size(IntConstants.ReadInt(51416), IntConstants.ReadInt(51420));
            this.dateStart.TabIndex = IntConstants.ReadInt(51424);
            this.dateStart.Text = StringTable.Get(185253);
            // 
            // dateEnd
            // 
            this.dateEnd.BackColor = System.Drawing.Color.Transparent;
            this.dateEnd.HelpText = "";
            this.dateEnd.IsChanged = IntConstants.ReadInt(51428) != 0;
            this.dateEnd.LabelLength = IntConstants.ReadInt(51432);
            this.dateEnd.LabelText = StringTable.Get(185272);
            this.dateEnd.Location = new System.Drawing.Point(IntConstants.ReadInt(51436), IntConstants.ReadInt(51440));
            this.dateEnd.Name = StringTable.Get(185305);
            this.dateEnd.Size = new System.Drawing.Size(IntConstants.ReadInt(51444), IntConstants.ReadInt(51448));
            this.dateEnd.TabIndex = IntConstants.ReadInt(51452);
            this.dateEnd.Text = StringTable.Get(185272);
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployeeName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(51456);
            this.txtEmployeeName.HelpText = "";
            this.txtEmployeeName.LabelText = StringTable.Get(29850);
            this.txtEmployeeName.Location = new System.Drawing.Point(IntConstants.ReadInt(51460), IntConstants.ReadInt(51464));
            this.txtEmployeeName.Name = StringTable.Get(185334);
            this.txtEmployeeName.Size = new System.Drawing.Size(IntConstants.ReadInt(51468), IntConstants.ReadInt(51472));
            this.txtEmployeeName.TabIndex = IntConstants.ReadInt(51476);
            this.txtEmployeeName.Text = StringTable.Get(29850);
            // 
            // txtInsuredNo
            // 
            this.txtInsuredNo.BackColor = System.Drawing.Color.Transparent;
            this.txtInsuredNo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(51480);
            this.txtInsuredNo.HelpText = "";
            this.txtInsuredNo.LabelLength = IntConstants.ReadInt(51484);
            this.txtInsuredNo.LabelText = StringTable.Get(24816);
            this.txtInsuredNo.Location = new System.Drawing.Point(IntConstants.ReadInt(51488), IntConstants.ReadInt(51492));
            this.txtInsuredNo.Name = StringTable.Get(185377);
            this.txtInsuredNo.Size = new System.Drawing.Size(IntConstants.ReadInt(51496), IntConstants.ReadInt(51500));
            this.txtInsuredNo.TabIndex = IntConstants.ReadInt(51504);
            this.txtInsuredNo.Text = StringTable.Get(24816);
            // 
            // grpIncreaseDetail
            // 
            this.grpIncreaseDetail.Controls.Add(this.numPersonalAmount);
            this.grpIncreaseDetail.Controls.Add(this.numCapAmount);
            this.grpIncreaseDetail.Controls.Add(this.numBaseAmount);
            this.grpIncreaseDetail.Controls.Add(this.numCompanyRate);
            this.grpIncreaseDetail.Controls.Add(this.numPersonalRate);
            this.grpIncreaseDetail.Location = new System.Drawing.Point(IntConstants.ReadInt(51508), IntConstants.ReadInt(51512));
            this.grpIncreaseDetail.Name = StringTable.Get(185406);
            this.grpIncreaseDetail.Size = new System.Drawing.Size(IntConstants.ReadInt(51516), IntConstants.ReadInt(51520));
            this.grpIncreaseDetail.TabIndex = IntConstants.ReadInt(51524);
            this.grpIncreaseDetail.Text = StringTable.Get(185421);
            // 
            // numPersonalAmount
            // 
            this.numPersonalAmount.BackColor = System.Drawing.Color.Transparent;
            this.numPersonalAmount.HelpText = "";
            this.numPersonalAmount.IsChanged = IntConstants.ReadInt(51528) != 0;
            this.numPersonalAmount.LabelLength = IntConstants.ReadInt(51532);
            this.numPersonalAmount.LabelText = StringTable.Get(185436);
            this.numPersonalAmount.Location = new System.Drawing.Point(IntConstants.ReadInt(51536), IntConstants.ReadInt(51540));
            this.numPersonalAmount.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51544)));
            this.numPersonalAmount.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51548)));
            this.numPersonalAmount.Name = StringTable.Get(185447);
            this.numPersonalAmount.Size = new System.Drawing.Size(IntConstants.ReadInt(51552), IntConstants.ReadInt(51556));
            this.numPersonalAmount.TabIndex = IntConstants.ReadInt(51560);
            this.numPersonalAmount.Text = StringTable.Get(185436);
            // 
            // numCapAmount
            // 
            this.numCapAmount.BackColor = System.Drawing.Color.Transparent;
            this.numCapAmount.HelpText = "";
            this.numCapAmount.IsChanged = IntConstants.ReadInt(51564) != 0;
            this.numCapAmount.LabelLength = IntConstants.ReadInt(51568);
            this.numCapAmount.LabelText = StringTable.Get(185480);
            this.numCapAmount.Location = new System.Drawing.Point(IntConstants.ReadInt(51572), IntConstants.ReadInt(51576));
            this.numCapAmount.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51580)));
            this.numCapAmount.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51584)));
            this.numCapAmount.Name = StringTable.Get(185511);
            this.numCapAmount.Size = new System.Drawing.Size(IntConstants.ReadInt(51588), IntConstants.ReadInt(51592));
            this.numCapAmount.TabIndex = IntConstants.ReadInt(51596);
            this.numCapAmount.Text = StringTable.Get(185480);
            // 
            // numBaseAmount
            // 
            this.numBaseAmount.BackColor = System.Drawing.Color.Transparent;
            this.numBaseAmount.HelpText = "";
            this.numBaseAmount.IsChanged = IntConstants.ReadInt(51600) != 0;
            this.numBaseAmount.LabelLength = IntConstants.ReadInt(51604);
            this.numBaseAmount.LabelText = StringTable.Get(185552);
            this.numBaseAmount.Location = new System.Drawing.Point(IntConstants.ReadInt(51608), IntConstants.ReadInt(51612));
            this.numBaseAmount.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51616)));
            this.numBaseAmount.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51620)));
            this.numBaseAmount.Name = StringTable.Get(185587);
            this.numBaseAmount.Size = new System.Drawing.Size(IntConstants.ReadInt(51624), IntConstants.ReadInt(51628));
            this.numBaseAmount.TabIndex = IntConstants.ReadInt(51632);
            this.numBaseAmount.Text = StringTable.Get(185552);
            // 
            // numCompanyRate
            // 
            this.numCompanyRate.BackColor = System.Drawing.Color.Transparent;
            this.numCompanyRate.HelpText = "";
            this.numCompanyRate.IsChanged = IntConstants.ReadInt(51636) != 0;
            this.numCompanyRate.LabelLength = IntConstants.ReadInt(51640);
            this.numCompanyRate.LabelText = StringTable.Get(185628);
            this.numCompanyRate.Location = new System.Drawing.Point(IntConstants.ReadInt(51644), IntConstants.ReadInt(51648));
            this.numCompanyRate.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51652)));
            this.numCompanyRate.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51656)));
            this.numCompanyRate.Name = StringTable.Get(185659);
            this.numCompanyRate.Size = new System.Drawing.Size(IntConstants.ReadInt(51660), IntConstants.ReadInt(51664));
            this.numCompanyRate.TabIndex = IntConstants.ReadInt(51668);
            this.numCompanyRate.Text = StringTable.Get(185628);
            // 
            // numPersonalRate
            // 
            this.numPersonalRate.BackColor = System.Drawing.Color.Transparent;
            this.numPersonalRate.HelpText = "";
            this.numPersonalRate.IsChanged = IntConstants.ReadInt(51672) != 0;
            this.numPersonalRate.LabelLength = IntConstants.ReadInt(51676);
            this.numPersonalRate.LabelText = StringTable.Get(185700);
            this.numPersonalRate.Location = new System.Drawing.Point(IntConstants.ReadInt(51680), IntConstants.ReadInt(51684));
            this.numPersonalRate.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51688)));
            this.numPersonalRate.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51692)));
            this.numPersonalRate.Name = StringTable.Get(185731);
            this.numPersonalRate.Size = new System.Drawing.Size(IntConstants.ReadInt(51696), IntConstants.ReadInt(51700));
            this.numPersonalRate.TabIndex = IntConstants.ReadInt(51704);
            this.numPersonalRate.Text = StringTable.Get(185700);
            // 
            // grpAdjustDetail
            // 
            this.grpAdjustDetail.Controls.Add(this.numLateAmount);
            this.grpAdjustDetail.Controls.Add(this.numRetroAmount);
            this.grpAdjustDetail.Controls.Add(this.numAdjustCompany);
            this.grpAdjustDetail.Controls.Add(this.numAdjustPersonal);
            this.grpAdjustDetail.Controls.Add(this.numCompanyAmount);
            this.grpAdjustDetail.Location = new System.Drawing.Point(IntConstants.ReadInt(51708), IntConstants.ReadInt(51712));
            this.grpAdjustDetail.Name = StringTable.Get(185772);
            this.grpAdjustDetail.Size = new System.Drawing.Size(IntConstants.ReadInt(51716), IntConstants.ReadInt(51720));
            this.grpAdjustDetail.TabIndex = IntConstants.ReadInt(51724);
            this.grpAdjustDetail.Text = StringTable.Get(185795);
            // 
            // numLateAmount
            // 
            this.numLateAmount.BackColor = System.Drawing.Color.Transparent;
            this.numLateAmount.HelpText = "";
            this.numLateAmount.IsChanged = IntConstants.ReadInt(51728) != 0;
            this.numLateAmount.LabelLength = IntConstants.ReadInt(51732);
            this.numLateAmount.LabelText = StringTable.Get(185436);
            this.numLateAmount.Location = new System.Drawing.Point(IntConstants.ReadInt(51736), IntConstants.ReadInt(51740));
            this.numLateAmount.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51744)));
            this.numLateAmount.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51748)));
            this.numLateAmount.Name = StringTable.Get(185808);
            this.numLateAmount.Size = new System.Drawing.Size(IntConstants.ReadInt(51752), IntConstants.ReadInt(51756));
            this.numLateAmount.TabIndex = IntConstants.ReadInt(51760);
            this.numLateAmount.Text = StringTable.Get(185436);
            // 
            // numRetroAmount
            // 
            this.numRetroAmount.BackColor = System.Drawing.Color.Transparent;
            this.numRetroAmount.HelpText = "";
            this.numRetroAmount.IsChanged = IntConstants.ReadInt(51764) != 0;
            this.numRetroAmount.LabelLength = IntConstants.ReadInt(51768);
            this.numRetroAmount.LabelText = StringTable.Get(185480);
            this.numRetroAmount.Location = new System.Drawing.Point(IntConstants.ReadInt(51772), IntConstants.ReadInt(51776));
            this.numRetroAmount.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51780)));
            this.numRetroAmount.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51784)));
            this.numRetroAmount.Name = StringTable.Get(185849);
            this.numRetroAmount.Size = new System.Drawing.Size(IntConstants.ReadInt(51788), IntConstants.ReadInt(51792));
            this.numRetroAmount.TabIndex = IntConstants.ReadInt(51796);
            this.numRetroAmount.Text = StringTable.Get(185480);
            // 
            // numAdjustCompany
            // 
            this.numAdjustCompany.BackColor = System.Drawing.Color.Transparent;
            this.numAdjustCompany.HelpText = "";
            this.numAdjustCompany.IsChanged = IntConstants.ReadInt(51800) != 0;
            this.numAdjustCompany.LabelLength = IntConstants.ReadInt(51804);
            this.numAdjustCompany.LabelText = StringTable.Get(185552);
            this.numAdjustCompany.Location = new System.Drawing.Point(IntConstants.ReadInt(51808), IntConstants.ReadInt(51812));
            this.numAdjustCompany.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51816)));
            this.numAdjustCompany.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51820)));
            this.numAdjustCompany.Name = StringTable.Get(185898);
            this.numAdjustCompany.Size = new System.Drawing.Size(IntConstants.ReadInt(51824), IntConstants.ReadInt(51828));
            this.numAdjustCompany.TabIndex = IntConstants.ReadInt(51832);
            this.numAdjustCompany.Text = StringTable.Get(185552);
            // 
            // numAdjustPersonal
            // 
            this.numAdjustPersonal.BackColor = System.Drawing.Color.Transparent;
            this.numAdjustPersonal.HelpText = "";
            this.numAdjustPersonal.IsChanged = IntConstants.ReadInt(51836) != 0;
            this.numAdjustPersonal.LabelLength = IntConstants.ReadInt(51840);
            this.numAdjustPersonal.LabelText = StringTable.Get(185628);
            this.numAdjustPersonal.Location = new System.Drawing.Point(IntConstants.ReadInt(51844), IntConstants.ReadInt(51848));
            this.numAdjustPersonal.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51852)));
            this.numAdjustPersonal.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51856)));
            this.numAdjustPersonal.Name = StringTable.Get(185947);
            this.numAdjustPersonal.Size = new System.Drawing.Size(IntConstants.ReadInt(51860), IntConstants.ReadInt(51864));
            this.numAdjustPersonal.TabIndex = IntConstants.ReadInt(51868);
            this.numAdjustPersonal.Text = StringTable.Get(185628);
            // 
            // numCompanyAmount
            // 
            this.numCompanyAmount.BackColor = System.Drawing.Color.Transparent;
            this.numCompanyAmount.HelpText = "";
            this.numCompanyAmount.IsChanged = IntConstants.ReadInt(51872) != 0;
            this.numCompanyAmount.LabelLength = IntConstants.ReadInt(51876);
            this.numCompanyAmount.LabelText = StringTable.Get(185700);
            this.numCompanyAmount.Location = new System.Drawing.Point(IntConstants.ReadInt(51880), IntConstants.ReadInt(51884));
            this.numCompanyAmount.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51888)));
            this.numCompanyAmount.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(51892)));
            this.numCompanyAmount.Name = StringTable.Get(185996);
            this.numCompanyAmount.Size = new System.Drawing.Size(IntConstants.ReadInt(51896), IntConstants.ReadInt(51900));
            this.numCompanyAmount.TabIndex = IntConstants.ReadInt(51904);
            this.numCompanyAmount.Text = StringTable.Get(185700);
            // 
            // memoNote
            // 
            this.memoNote.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(51908);
            this.memoNote.HelpText = "";
            this.memoNote.LabelLength = IntConstants.ReadInt(51912);
            this.memoNote.LabelText = StringTable.Get(8800);
            this.memoNote.Location = new System.Drawing.Point(IntConstants.ReadInt(51916), IntConstants.ReadInt(51920));
            this.memoNote.Name = StringTable.Get(186045);
            this.memoNote.Size = new System.Drawing.Size(IntConstants.ReadInt(51924), IntConstants.ReadInt(51928));
            this.memoNote.TabIndex = IntConstants.ReadInt(51932);
            this.memoNote.Text = StringTable.Get(8800);
            // 
            // cmbInsuranceType
            // 
            this.cmbInsuranceType.BackColor = System.Drawing.Color.Transparent;
            this.cmbInsuranceType.HelpText = "";
            this.cmbInsuranceType.IsChanged = IntConstants.ReadInt(51936) != 0;
            this.cmbInsuranceType.LabelText = StringTable.Get(186068);
            this.cmbInsuranceType.Location = new System.Drawing.Point(IntConstants.ReadInt(51940), IntConstants.ReadInt(51944));
            this.cmbInsuranceType.Name = StringTable.Get(186093);
            this.cmbInsuranceType.Size = new System.Drawing.Size(IntConstants.ReadInt(51948), IntConstants.ReadInt(51952));
            this.cmbInsuranceType.TabIndex = IntConstants.ReadInt(51956);
            this.cmbInsuranceType.Text = StringTable.Get(186068);
            // 
            // dateReportStart
            // 
            this.dateReportStart.BackColor = System.Drawing.Color.Transparent;
            this.dateReportStart.HelpText = "";
            this.dateReportStart.IsChanged = IntConstants.ReadInt(51960) != 0;
            this.dateReportStart.LabelText = StringTable.Get(186126);
            this.dateReportStart.Location = new System.Drawing.Point(IntConstants.ReadInt(51964), IntConstants.ReadInt(51968));
            this.dateReportStart.Name = StringTable.Get(186143);
            this.dateReportStart.Size = new System.Drawing.Size(IntConstants.ReadInt(51972), IntConstants.ReadInt(51976));
            this.dateReportStart.TabIndex = IntConstants.ReadInt(51980);
            this.dateReportStart.Text = StringTable.Get(186126);
            // 
            // dateReason
            // 
            this.dateReason.BackColor = System.Drawing.Color.Transparent;
            this.dateReason.HelpText = "";
            this.dateReason.IsChanged = IntConstants.ReadInt(51984) != 0;
            this.dateReason.LabelText = StringTable.Get(186172);
            this.dateReason.Location = new System.Drawing.Point(IntConstants.ReadInt(51988), IntConstants.ReadInt(51992));
            this.dateReason.Name = StringTable.Get(186191);
            this.dateReason.Size = new System.Drawing.Size(IntConstants.ReadInt(51996), IntConstants.ReadInt(52000));
            this.dateReason.TabIndex = IntConstants.ReadInt(52004);
            this.dateReason.Text = StringTable.Get(186172);
            // 
            // cmbTranType
            // 
            this.cmbTranType.BackColor = System.Drawing.Color.Transparent;
            this.cmbTranType.HelpText = "";
            this.cmbTranType.IsChanged = IntConstants.ReadInt(52008) != 0;
            this.cmbTranType.LabelText = StringTable.Get(186216);
            this.cmbTranType.Location = new System.Drawing.Point(IntConstants.ReadInt(52012), IntConstants.ReadInt(52016));
            this.cmbTranType.Name = StringTable.Get(186245);
            this.cmbTranType.Size = new System.Drawing.Size(IntConstants.ReadInt(52020), IntConstants.ReadInt(52024));
            this.cmbTranType.TabIndex = IntConstants.ReadInt(52028);
            this.cmbTranType.Text = StringTable.Get(186216);
            // 
            // checkBox3
            // 
            this.checkBox3.BackColor = System.Drawing.Color.Transparent;
            this.checkBox3.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.ReadFloat(52032), (System.Drawing.FontStyle)IntConstants.ReadInt(52036), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(52040), (byte)IntConstants.ReadInt(52044));
            this.checkBox3.HelpText = "";
            this.checkBox3.LabelLenght = IntConstants.ReadInt(52048);
            this.checkBox3.LabelText = StringTable.Get(186268);
            this.checkBox3.Location = new System.Drawing.Point(IntConstants.ReadInt(52052), IntConstants.ReadInt(52056));
            this.checkBox3.Name = StringTable.Get(186277);
            this.checkBox3.Size = new System.Drawing.Size(IntConstants.ReadInt(52060), IntConstants.ReadInt(52064));
            this.checkBox3.TabIndex = IntConstants.ReadInt(52068);
            this.checkBox3.Text = StringTable.Get(186268);
            // 
            // checkBox2
            // 
            this.checkBox2.BackColor = System.Drawing.Color.Transparent;
            this.checkBox2.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.ReadFloat(52072), (System.Drawing.FontStyle)IntConstants.ReadInt(52076), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(52080), (byte)IntConstants.ReadInt(52084));
            this.checkBox2.HelpText = "";
            this.checkBox2.LabelLenght = IntConstants.ReadInt(52088);
            this.checkBox2.LabelText = StringTable.Get(186300);
            this.checkBox2.Location = new System.Drawing.Point(IntConstants.ReadInt(52092), IntConstants.ReadInt(52096));
            this.checkBox2.Name = StringTable.Get(186309);
            this.checkBox2.Size = new System.Drawing.Size(IntConstants.ReadInt(52100), IntConstants.ReadInt(52104));
            this.checkBox2.TabIndex = IntConstants.ReadInt(52108);
            this.checkBox2.Text = StringTable.Get(186300);
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.ReadFloat(52112), (System.Drawing.FontStyle)IntConstants.ReadInt(52116), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(52120), (byte)IntConstants.ReadInt(52124));
            this.checkBox1.HelpText = "";
            this.checkBox1.LabelLenght = IntConstants.ReadInt(52128);
            this.checkBox1.LabelText = StringTable.Get(186332);
            this.checkBox1.Location = new System.Drawing.Point(IntConstants.ReadInt(52132), IntConstants.ReadInt(52136));
            this.checkBox1.Name = StringTable.Get(186341);
            this.checkBox1.Size = new System.Drawing.Size(IntConstants.ReadInt(52140), IntConstants.ReadInt(52144));
            this.checkBox1.TabIndex = IntConstants.ReadInt(52148);
            this.checkBox1.Text = StringTable.Get(186332);
            // 
            // tabDetails
            // 
            this.tabDetails.Location = new System.Drawing.Point(IntConstants.ReadInt(52152), IntConstants.ReadInt(52156));
            this.tabDetails.Name = StringTable.Get(186364);
            this.tabDetails.SelectedTabPage = this.pageIncrease;
            this.tabDetails.Size = new System.Drawing.Size(IntConstants.ReadInt(52160), IntConstants.ReadInt(52164));
            this.tabDetails.TabIndex = IntConstants.ReadInt(52168);
            XtraTabPage[] tabPages = CastHelpers.XtraTabPageArrayFactory.CreateArray(IntConstants.ReadInt(52172));
            tabPages[IntConstants.ReadInt(52176)] = this.pageBase;
            tabPages[IntConstants.ReadInt(52180)] = this.pageIncrease;
            tabPages[IntConstants.ReadInt(52184)] = this.pageAdjust;
            tabPages[IntConstants.ReadInt(52188)] = this.pageReduction;
            this.tabDetails.TabPages.AddRange(tabPages);
            // 
            // pageIncrease
            // 
            this.pageIncrease.Controls.Add(this.cmbIncreaseReason);
            this.pageIncrease.Controls.Add(this.textBox2);
            this.pageIncrease.Controls.Add(this.textBox4);
            this.pageIncrease.Controls.Add(this.dateIncreaseDate);
            this.pageIncrease.Controls.Add(this.textBox3);
            this.pageIncrease.Controls.Add(this.cmbEmployeeType);
            this.pageIncrease.Controls.Add(this.cmbContractType);
            this.pageIncrease.Controls.Add(this.btnIncreaseCalc);
            this.pageIncrease.Name = StringTable.Get(186385);
            this.pageIncrease.Size = new System.Drawing.Size(IntConstants.ReadInt(52192), IntConstants.ReadInt(52196));
            this.pageIncrease.Text = StringTable.Get(186408);
            // 
            // cmbIncreaseReason
            // 
            this.cmbIncreaseReason.BackColor = System.Drawing.Color.Transparent;
            this.cmbIncreaseReason.HelpText = "";
            this.cmbIncreaseReason.IsChanged = IntConstants.ReadInt(52200) != 0;
            this.cmbIncreaseReason.LabelText = StringTable.Get(186437);
            this.cmbIncreaseReason.Location = new System.Drawing.Point(IntConstants.ReadInt(52204), IntConstants.ReadInt(52208));
            this.cmbIncreaseReason.Name = StringTable.Get(186466);
            this.cmbIncreaseReason.Size = new System.Drawing.Size(IntConstants.ReadInt(52212), IntConstants.ReadInt(52216));
            this.cmbIncreaseReason.TabIndex = IntConstants.ReadInt(52220);
            this.cmbIncreaseReason.Text = StringTable.Get(186437);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.Transparent;
            this.textBox2.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(52224);
            this.textBox2.HelpText = "";
            this.textBox2.LabelText = StringTable.Get(186509);
            this.textBox2.Location = new System.Drawing.Point(IntConstants.ReadInt(52228), IntConstants.ReadInt(52232));
            this.textBox2.Name = StringTable.Get(186530);
            this.textBox2.Size = new System.Drawing.Size(IntConstants.ReadInt(52236), IntConstants.ReadInt(52240));
            this.textBox2.TabIndex = IntConstants.ReadInt(52244);
            this.textBox2.Text = StringTable.Get(186509);
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.Transparent;
            this.textBox4.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(52248);
            this.textBox4.HelpText = "";
            this.textBox4.LabelText = StringTable.Get(186557);
            this.textBox4.Location = new System.Drawing.Point(IntConstants.ReadInt(52252), IntConstants.ReadInt(52256));
            this.textBox4.Name = StringTable.Get(186584);
            this.textBox4.Size = new System.Drawing.Size(IntConstants.ReadInt(52260), IntConstants.ReadInt(52264));
            this.textBox4.TabIndex = IntConstants.ReadInt(52268);
            this.textBox4.Text = StringTable.Get(186557);
            // 
            // dateIncreaseDate
            // 
            this.dateIncreaseDate.BackColor = System.Drawing.Color.Transparent;
            this.dateIncreaseDate.HelpText = "";
            this.dateIncreaseDate.IsChanged = IntConstants.ReadInt(52272) != 0;
            this.dateIncreaseDate.LabelText = StringTable.Get(186617);
            this.dateIncreaseDate.Location = new System.Drawing.Point(IntConstants.ReadInt(52276), IntConstants.ReadInt(52280));
            this.dateIncreaseDate.Name = StringTable.Get(186640);
            this.dateIncreaseDate.Size = new System.Drawing.Size(IntConstants.ReadInt(52284), IntConstants.ReadInt(52288));
            this.dateIncreaseDate.TabIndex = IntConstants.ReadInt(52292);
            this.dateIncreaseDate.Text = StringTable.Get(186617);
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.Transparent;
            this.textBox3.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(52296);
            this.textBox3.HelpText = "";
            this.textBox3.LabelText = StringTable.Get(186667);
            this.textBox3.Location = new System.Drawing.Point(IntConstants.ReadInt(52300), IntConstants.ReadInt(52304));
            this.textBox3.Name = StringTable.Get(186690);
            this.textBox3.Size = new System.Drawing.Size(IntConstants.ReadInt(52308), IntConstants.ReadInt(52312));
            this.textBox3.TabIndex = IntConstants.ReadInt(52316);
            this.textBox3.Text = StringTable.Get(186667);
            // 
            // cmbEmployeeType
            // 
            this.cmbEmployeeType.BackColor = System.Drawing.Color.Transparent;
            this.cmbEmployeeType.HelpText = "";
            this.cmbEmployeeType.IsChanged = IntConstants.ReadInt(52320) != 0;
            this.cmbEmployeeType.LabelText = StringTable.Get(186717);
            this.cmbEmployeeType.Location = new System.Drawing.Point(IntConstants.ReadInt(52324), IntConstants.ReadInt(52328));
            this.cmbEmployeeType.Name = StringTable.Get(186734);
            this.cmbEmployeeType.Size = new System.Drawing.Size(IntConstants.ReadInt(52332), IntConstants.ReadInt(52336));
            this.cmbEmployeeType.TabIndex = IntConstants.ReadInt(52340);
            this.cmbEmployeeType.Text = StringTable.Get(186717);
            // 
            // cmbContractType
            // 
            this.cmbContractType.BackColor = System.Drawing.Color.Transparent;
            this.cmbContractType.HelpText = "";
            this.cmbContractType.IsChanged = IntConstants.ReadInt(52344) != 0;
            this.cmbContractType.LabelText = StringTable.Get(186769);
            this.cmbContractType.Location = new System.Drawing.Point(IntConstants.ReadInt(52348), IntConstants.ReadInt(52352));
            this.cmbContractType.Name = StringTable.Get(186784);
            this.cmbContractType.Size = new System.Drawing.Size(IntConstants.ReadInt(52356), IntConstants.ReadInt(52360));
            this.cmbContractType.TabIndex = IntConstants.ReadInt(52364);
            this.cmbContractType.Text = StringTable.Get(186769);
            // 
            // btnIncreaseCalc
            // 
            this.btnIncreaseCalc.HelpText = "";
            this.btnIncreaseCalc.Location = new System.Drawing.Point(IntConstants.ReadInt(52368), IntConstants.ReadInt(52372));
            this.btnIncreaseCalc.Name = StringTable.Get(186817);
            this.btnIncreaseCalc.Size = new System.Drawing.Size(IntConstants.ReadInt(52376), IntConstants.ReadInt(52380));
            this.btnIncreaseCalc.TabIndex = IntConstants.ReadInt(52384);
            this.btnIncreaseCalc.Text = StringTable.Get(186852);
            this.btnIncreaseCalc.Click += new System.EventHandler(this.OnSaveBookNoClick);
            // 
            // pageBase
            // 
            this.pageBase.Controls.Add(this.textBox5);
            this.pageBase.Controls.Add(this.cmbBaseUnit);
            this.pageBase.Controls.Add(this.cmbBaseLevel);
            this.pageBase.Controls.Add(this.cmbBaseGrade);
            this.pageBase.Name = StringTable.Get(186899);
            this.pageBase.Size = new System.Drawing.Size(IntConstants.ReadInt(52388), IntConstants.ReadInt(52392));
            this.pageBase.Text = StringTable.Get(186912);
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.Transparent;
            this.textBox5.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(52396);
            this.textBox5.HelpText = "";
            this.textBox5.LabelText = StringTable.Get(186509);
            this.textBox5.Location = new System.Drawing.Point(IntConstants.ReadInt(52400), IntConstants.ReadInt(52404));
            this.textBox5.Name = StringTable.Get(186927);
            this.textBox5.Size = new System.Drawing.Size(IntConstants.ReadInt(52408), IntConstants.ReadInt(52412));
            this.textBox5.TabIndex = IntConstants.ReadInt(52416);
            this.textBox5.Text = StringTable.Get(186509);
            // 
            // cmbBaseUnit
            // 
            this.cmbBaseUnit.BackColor = System.Drawing.Color.Transparent;
            this.cmbBaseUnit.HelpText = "";
            this.cmbBaseUnit.IsChanged = IntConstants.ReadInt(52420) != 0;
            this.cmbBaseUnit.LabelText = StringTable.Get(186717);
            this.cmbBaseUnit.Location = new System.Drawing.Point(IntConstants.ReadInt(52424), IntConstants.ReadInt(52428));
            this.cmbBaseUnit.Name = StringTable.Get(186962);
            this.cmbBaseUnit.Size = new System.Drawing.Size(IntConstants.ReadInt(52432), IntConstants.ReadInt(52436));
            this.cmbBaseUnit.TabIndex = IntConstants.ReadInt(52440);
            this.cmbBaseUnit.Text = StringTable.Get(186717);
            // 
            // cmbBaseLevel
            // 
            this.cmbBaseLevel.BackColor = System.Drawing.Color.Transparent;
            this.cmbBaseLevel.HelpText = "";
            this.cmbBaseLevel.IsChanged = IntConstants.ReadInt(52444) != 0;
            this.cmbBaseLevel.LabelText = StringTable.Get(186769);
            this.cmbBaseLevel.Location = new System.Drawing.Point(IntConstants.ReadInt(52448), IntConstants.ReadInt(52452));
            this.cmbBaseLevel.Name = StringTable.Get(187005);
            this.cmbBaseLevel.Size = new System.Drawing.Size(IntConstants.ReadInt(52456), IntConstants.ReadInt(52460));
            this.cmbBaseLevel.TabIndex = IntConstants.ReadInt(52464);
            this.cmbBaseLevel.Text = StringTable.Get(186769);
            // 
            // cmbBaseGrade
            // 
            this.cmbBaseGrade.BackColor = System.Drawing.Color.Transparent;
            this.cmbBaseGrade.HelpText = "";
            this.cmbBaseGrade.IsChanged = IntConstants.ReadInt(52468) != 0;
            this.cmbBaseGrade.LabelText = StringTable.Get(187046);
            this.cmbBaseGrade.Location = new System.Drawing.Point(IntConstants.ReadInt(52472), IntConstants.ReadInt(52476));
            this.cmbBaseGrade.Name = StringTable.Get(187073);
            this.cmbBaseGrade.Size = new System.Drawing.Size(IntConstants.ReadInt(52480), IntConstants.ReadInt(52484));
            this.cmbBaseGrade.TabIndex = IntConstants.ReadInt(52488);
            this.cmbBaseGrade.Text = StringTable.Get(187046);
            // 
            // pageAdjust
            // 
            this.pageAdjust.Controls.Add(this.cmbAdjustReason);
            this.pageAdjust.Controls.Add(this.dateAdjustFrom);
            this.pageAdjust.Controls.Add(this.dateAdjustTo);
            this.pageAdjust.Controls.Add(this.cmbAdjustType);
            this.pageAdjust.Controls.Add(this.cmbAdjustUnit);
            this.pageAdjust.Name = StringTable.Get(187106);
            this.pageAdjust.Size = new System.Drawing.Size(IntConstants.ReadInt(52492), IntConstants.ReadInt(52496));
            this.pageAdjust.Text = StringTable.Get(187119);
            // 
            // cmbAdjustReason
            // 
            this.cmbAdjustReason.BackColor = System.Drawing.Color.Transparent;
            this.cmbAdjustReason.HelpText = "";
            this.cmbAdjustReason.IsChanged = IntConstants.ReadInt(52500) != 0;
            this.cmbAdjustReason.LabelText = StringTable.Get(187140);
            this.cmbAdjustReason.Location = new System.Drawing.Point(IntConstants.ReadInt(52504), IntConstants.ReadInt(52508));
            this.cmbAdjustReason.Name = StringTable.Get(187173);
            this.cmbAdjustReason.Size = new System.Drawing.Size(IntConstants.ReadInt(52512), IntConstants.ReadInt(52516));
            this.cmbAdjustReason.TabIndex = IntConstants.ReadInt(52520);
            this.cmbAdjustReason.Text = StringTable.Get(187140);
            // 
            // dateAdjustFrom
            // 
            this.dateAdjustFrom.BackColor = System.Drawing.Color.Transparent;
            this.dateAdjustFrom.HelpText = "";
            this.dateAdjustFrom.IsChanged = IntConstants.ReadInt(52524) != 0;
            this.dateAdjustFrom.LabelText = StringTable.Get(187206);
            this.dateAdjustFrom.Location = new System.Drawing.Point(IntConstants.ReadInt(52528), IntConstants.ReadInt(52532));
            this.dateAdjustFrom.Name = StringTable.Get(187231);
            this.dateAdjustFrom.Size = new System.Drawing.Size(IntConstants.ReadInt(52536), IntConstants.ReadInt(52540));
            this.dateAdjustFrom.TabIndex = IntConstants.ReadInt(52544);
            this.dateAdjustFrom.Text = StringTable.Get(187206);
            // 
            // dateAdjustTo
            // 
            this.dateAdjustTo.BackColor = System.Drawing.Color.Transparent;
            this.dateAdjustTo.HelpText = "";
            this.dateAdjustTo.IsChanged = IntConstants.ReadInt(52548) != 0;
            this.dateAdjustTo.LabelText = StringTable.Get(187270);
            this.dateAdjustTo.Location = new System.Drawing.Point(IntConstants.ReadInt(52552), IntConstants.ReadInt(52556));
            this.dateAdjustTo.Name = StringTable.Get(187297);
            this.dateAdjustTo.Size = new System.Drawing.Size(IntConstants.ReadInt(52560), IntConstants.ReadInt(52564));
            this.dateAdjustTo.TabIndex = IntConstants.ReadInt(52568);
            this.dateAdjustTo.Text = StringTable.Get(187270);
            // 
            // cmbAdjustType
            // 
            this.cmbAdjustType.BackColor = System.Drawing.Color.Transparent;
            this.cmbAdjustType.HelpText = "";
            this.cmbAdjustType.IsChanged = IntConstants.ReadInt(52572) != 0;
            this.cmbAdjustType.LabelText = StringTable.Get(186717);
            this.cmbAdjustType.Location = new System.Drawing.Point(IntConstants.ReadInt(52576), IntConstants.ReadInt(52580));
            this.cmbAdjustType.Name = StringTable.Get(187332);
            this.cmbAdjustType.Size = new System.Drawing.Size(IntConstants.ReadInt(52584), IntConstants.ReadInt(52588));
            this.cmbAdjustType.TabIndex = IntConstants.ReadInt(52592);
            this.cmbAdjustType.Text = StringTable.Get(186717);
            // 
            // cmbAdjustUnit
            // 
            this.cmbAdjustUnit.BackColor = System.Drawing.Color.Transparent;
            this.cmbAdjustUnit.HelpText = "";
            this.cmbAdjustUnit.IsChanged = IntConstants.ReadInt(52596) != 0;
            this.cmbAdjustUnit.LabelText = StringTable.Get(186769);
            this.cmbAdjustUnit.Location = new System.Drawing.Point(IntConstants.ReadInt(52600), IntConstants.ReadInt(52604));
            this.cmbAdjustUnit.Name = StringTable.Get(187375);
            this.cmbAdjustUnit.Size = new System.Drawing.Size(IntConstants.ReadInt(52608), IntConstants.ReadInt(52612));
            this.cmbAdjustUnit.TabIndex = IntConstants.ReadInt(52616);
            this.cmbAdjustUnit.Text = StringTable.Get(186769);
            // 
            // pageReduction
            // 
            this.pageReduction.Controls.Add(this.cmbReductionReason);
            this.pageReduction.Controls.Add(this.checkBox4);
            this.pageReduction.Controls.Add(this.dateReduction);
            this.pageReduction.Name = StringTable.Get(187416);
            this.pageReduction.Size = new System.Drawing.Size(IntConstants.ReadInt(52620), IntConstants.ReadInt(52624));
            this.pageReduction.Text = StringTable.Get(187441);
            // 
            // cmbReductionReason
            // 
            this.cmbReductionReason.BackColor = System.Drawing.Color.Transparent;
            this.cmbReductionReason.HelpText = "";
            this.cmbReductionReason.IsChanged = IntConstants.ReadInt(52628) != 0;
            this.cmbReductionReason.LabelText = StringTable.Get(187470);
            this.cmbReductionReason.Location = new System.Drawing.Point(IntConstants.ReadInt(52632), IntConstants.ReadInt(52636));
            this.cmbReductionReason.Name = StringTable.Get(187491);
            this.cmbReductionReason.Size = new System.Drawing.Size(IntConstants.ReadInt(52640), IntConstants.ReadInt(52644));
            this.cmbReductionReason.TabIndex = IntConstants.ReadInt(52648);
            this.cmbReductionReason.Text = StringTable.Get(187470);
            // 
            // checkBox4
            // 
            this.checkBox4.BackColor = System.Drawing.Color.Transparent;
            this.checkBox4.HelpText = "";
            this.checkBox4.LabelLenght = IntConstants.ReadInt(52652);
            this.checkBox4.LabelText = StringTable.Get(187536);
            this.checkBox4.Location = new System.Drawing.Point(IntConstants.ReadInt(52656), IntConstants.ReadInt(52660));
            this.checkBox4.Name = StringTable.Get(187561);
            this.checkBox4.Size = new System.Drawing.Size(IntConstants.ReadInt(52664), IntConstants.ReadInt(52668));
            this.checkBox4.TabIndex = IntConstants.ReadInt(52672);
            this.checkBox4.Text = StringTable.Get(187536);
            // 
            // dateReduction
            // 
            this.dateReduction.BackColor = System.Drawing.Color.Transparent;
            this.dateReduction.HelpText = "";
            this.dateReduction.IsChanged = IntConstants.ReadInt(52676) != 0;
            this.dateReduction.LabelText = StringTable.Get(187580);
            this.dateReduction.Location = new System.Drawing.Point(IntConstants.ReadInt(52680), IntConstants.ReadInt(52684));
            this.dateReduction.Name = StringTable.Get(187597);
            this.dateReduction.Size = new System.Drawing.Size(IntConstants.ReadInt(52688), IntConstants.ReadInt(52692));
            this.dateReduction.TabIndex = IntConstants.ReadInt(52696);
            this.dateReduction.Text = StringTable.Get(187580);
            // 
            // cmbBank
            // 
            this.cmbBank.BackColor = System.Drawing.Color.Transparent;
            this.cmbBank.HelpText = "";
            this.cmbBank.IsChanged = IntConstants.ReadInt(52700) != 0;
            this.cmbBank.LabelText = StringTable.Get(6730);
            this.cmbBank.Location = new System.Drawing.Point(IntConstants.ReadInt(52704), IntConstants.ReadInt(52708));
            this.cmbBank.Name = StringTable.Get(187626);
            this.cmbBank.Size = new System.Drawing.Size(IntConstants.ReadInt(52712), IntConstants.ReadInt(52716));
            this.cmbBank.TabIndex = IntConstants.ReadInt(52720);
            this.cmbBank.Text = StringTable.Get(6730);
            // 
            // FrmHrm_Si_Ins_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(52724), IntConstants.ReadFloat(52728));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(52732);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(52736), IntConstants.ReadInt(52740));
            this.Name = StringTable.Get(187663);
            this.Text = StringTable.Get(187663);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(52744) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(IntConstants.ReadInt(52748) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpIncreaseDetail)).EndInit();
            this.grpIncreaseDetail.ResumeLayout(IntConstants.ReadInt(52752) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpAdjustDetail)).EndInit();
            this.grpAdjustDetail.ResumeLayout(IntConstants.ReadInt(52756) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.tabDetails)).EndInit();
            this.tabDetails.ResumeLayout(IntConstants.ReadInt(52760) != 0);
            this.pageIncrease.ResumeLayout(IntConstants.ReadInt(52764) != 0);
            this.pageBase.ResumeLayout(IntConstants.ReadInt(52768) != 0);
            this.pageAdjust.ResumeLayout(IntConstants.ReadInt(52772) != 0);
            this.pageReduction.ResumeLayout(IntConstants.ReadInt(52776) != 0);
            this.ResumeLayout(IntConstants.ReadInt(52780) != 0);
        }
    }
}
