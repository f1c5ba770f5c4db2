using GARRERIA.Base.Controls;

namespace GARRERIA.AccUI.Purchase
{
    public partial class FrmPurchase
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent()
        {
            groupPr_Detail = new GARRERIAShadowPanel();
            txtPr_Detail_Id = new GARRERIANameIDCom();
            txtPr_Detail_Name = new GARRERIATextCom();
            txtContact_Person = new GARRERIATextCom();
            txtAddress = new GARRERIATextCom();
            txtTax_File_Number = new GARRERIATextCom();
            txtTax_Office_Id = new GARRERIANameIDCom();
            groupOther = new GARRERIAShadowPanel();
            txtComments = new GARRERIATextCom();
            groupContract = new GARRERIAShadowPanel();
            cboVat_Purchase_Id = new GARRERIAComboCom();
            txtPO_Tran_No = new GARRERIANameIDCom();
            groupVat = new GARRERIAShadowPanel();
            txtVat_Tran_No = new GARRERIATextCom();
            txtVat_Tran_Date = new GARRERIADateCom();
            txtVat_Tran_Serie = new GARRERIATextCom();
            groupWarehouse = new GARRERIAShadowPanel();
            txtItem_Source_Id = new GARRERIANameIDCom();
            txtItem_Op_Id = new GARRERIANameIDCom();
            txtWarehouse_Id_Issue = new GARRERIANameIDCom();
            txtWarehouse_Id = new GARRERIANameIDCom();
            txtEmployee_Id = new GARRERIANameIDCom();
            txtMarket_Id = new GARRERIANameIDCom();
            txtVehicle_Id = new GARRERIANameIDCom();
            txtShipping_Method_Id = new GARRERIANameIDCom();
            txtCurrency_Id = new GARRERIANameIDCom();
            txtExchange_Rate = new GARRERIANumericCom();
            txtExchange_Rate_Extra = new GARRERIANumericCom();
            groupPayment = new GARRERIAShadowPanel();
            txtPayment_Method_Id = new GARRERIAComboCom();
            txtPayment_Term_Id = new GARRERIAComboCom();
            txtPayment_Date = new GARRERIADateCom();
            groupVoucher = new GARRERIAShadowPanel();
            txtTran_No = new GARRERIATextCom();
            txtTran_Date = new GARRERIADateCom();
            txtReference_No = new GARRERIATextCom();
            txtOrig_Tran_No = new GARRERIATextCom();
            cboStatus = new GARRERIAComboCom();
            groupAmount = new GARRERIAShadowPanel();
            txtPurchase_Cost = new GARRERIAReadOnlyNumericCom();
            txtCOG_Amount = new GARRERIAReadOnlyNumericCom();
            txtAccount_Id_Cogs_Credit = new GARRERIATextCom();
            txtAccount_Id_Cogs_Debit = new GARRERIATextCom();
            txtTotal_Amount_Orig = new GARRERIAReadOnlyNumericCom();
            txtTotal_Amount = new GARRERIAReadOnlyNumericCom();
            groupBottom1 = new GARRERIAShadowPanel();
            txtAmount = new GARRERIAReadOnlyNumericCom();
            txtDiscount = new GARRERIAPercentCom();
            txtRemainAmount = new GARRERIAReadOnlyNumericCom();
            txtAccount_Id_Debit_Amount = new GARRERIANameIDCom();
            txtAccount_Id_Credit_Amount = new GARRERIANameIDCom();
            groupBottom2 = new GARRERIAShadowPanel();
            txtImport_Tax = new GARRERIAPercentCom();
            txtAccount_Id_Debit_Import_Tax = new GARRERIANameIDCom();
            txtAccount_Id_Credit_Import_Tax = new GARRERIANameIDCom();
            txtVat_Tax = new GARRERIAVatCom();
            txtAccount_Id_Debit_Vat_Tax = new GARRERIANameIDCom();
            txtAccount_Id_Credit_Vat_Tax = new GARRERIANameIDCom();
            txtOrganization_ID = new GARRERIANameIDCom();
            cmdCreatePurchaseInvoice = new GARRERIAButton();
            cmdCreatePurchaseImport = new GARRERIAButton();
            cmdCreateIssue = new GARRERIAButton();
            cmdSelect_Invoice = new GARRERIAButton();
            cmdApprove = new GARRERIAButton();
            cmdCreateWarehouseReceipt = new GARRERIAButton();
            cmdCreateIssueVoucher = new GARRERIAButton();
            cmdCostDistribution = new GARRERIAButton();
            cmdCreateFA = new GARRERIAButton();
            cmdCreateCCDC = new GARRERIAButton();
            cmdSelectLot = new GARRERIAButton();
            groupEInvoice = new GARRERIAShadowPanel();
            txtVat_Tracking_URL = new GARRERIATextCom();
            txtVat_Tracking_Code = new GARRERIATextCom();
            cmdFileUpload = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            this.groupBottom0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_Detail)).BeginInit();
            this.groupPr_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupOther)).BeginInit();
            this.groupOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupContract)).BeginInit();
            this.groupContract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupVat)).BeginInit();
            this.groupVat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupWarehouse)).BeginInit();
            this.groupWarehouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPayment)).BeginInit();
            this.groupPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupVoucher)).BeginInit();
            this.groupVoucher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAmount)).BeginInit();
            this.groupAmount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom1)).BeginInit();
            this.groupBottom1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom2)).BeginInit();
            this.groupBottom2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupEInvoice)).BeginInit();
            this.groupEInvoice.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1342, 24);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 24);
            this.palMain.Size = new System.Drawing.Size(1342, 449);
            // 
            // palFill
            // 
            this.palFill.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palFill.Appearance.Options.UseBackColor = true;
            this.palFill.Size = new System.Drawing.Size(1206, 449);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.groupBottom1);
            this.groupBottom.Controls.Add(this.groupBottom2);
            this.groupBottom.Controls.Add(this.groupAmount);
            this.groupBottom.Location = new System.Drawing.Point(0, 338);
            this.groupBottom.Size = new System.Drawing.Size(1206, 82);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom0.Appearance.Options.UseBackColor = true;
            this.groupBottom0.Controls.Add(this.cmdFileUpload);
            this.groupBottom0.Controls.Add(this.cmdSelectLot);
            this.groupBottom0.Controls.Add(this.cmdCreateCCDC);
            this.groupBottom0.Controls.Add(this.cmdCreateFA);
            this.groupBottom0.Controls.Add(this.cmdApprove);
            this.groupBottom0.Controls.Add(this.cmdCreateIssueVoucher);
            this.groupBottom0.Controls.Add(this.cmdCreateWarehouseReceipt);
            this.groupBottom0.Controls.Add(this.cmdCreateIssue);
            this.groupBottom0.Controls.Add(this.cmdCreatePurchaseImport);
            this.groupBottom0.Controls.Add(this.cmdCreatePurchaseInvoice);
            this.groupBottom0.Controls.Add(this.cmdSelect_Invoice);
            this.groupBottom0.Controls.Add(this.cmdCostDistribution);
            this.groupBottom0.Location = new System.Drawing.Point(0, 420);
            this.groupBottom0.Size = new System.Drawing.Size(1206, 29);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupVoucher);
            this.groupHeader.Controls.Add(this.groupVat);
            this.groupHeader.Controls.Add(this.groupContract);
            this.groupHeader.Controls.Add(this.groupPayment);
            this.groupHeader.Controls.Add(this.groupEInvoice);
            this.groupHeader.Controls.Add(this.groupPr_Detail);
            this.groupHeader.Controls.Add(this.groupWarehouse);
            this.groupHeader.Controls.Add(this.groupOther);
            this.groupHeader.Location = new System.Drawing.Point(0, 28);
            this.groupHeader.Size = new System.Drawing.Size(1206, 255);
            this.groupHeader.TabIndex = 0;
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 283);
            this.groupGrid.Size = new System.Drawing.Size(1206, 55);
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Appearance.Options.UseBackColor = true;
            this.palExtTop.Controls.Add(this.txtOrganization_ID);
            this.palExtTop.Size = new System.Drawing.Size(1206, 28);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(1206, 0);
            this.palRight.Size = new System.Drawing.Size(136, 449);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 449);
            // 
            // groupPr_Detail
            // 
            this.groupPr_Detail.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.Appearance.Options.UseBackColor = true;
            this.groupPr_Detail.BorderColor = System.Drawing.Color.Empty;
            this.groupPr_Detail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupPr_Detail.Controls.Add(this.txtPr_Detail_Id);
            this.groupPr_Detail.Controls.Add(this.txtPr_Detail_Name);
            this.groupPr_Detail.Controls.Add(this.txtContact_Person);
            this.groupPr_Detail.Controls.Add(this.txtAddress);
            this.groupPr_Detail.Controls.Add(this.txtTax_File_Number);
            this.groupPr_Detail.Controls.Add(this.txtTax_Office_Id);
            this.groupPr_Detail.Location = new System.Drawing.Point(10, 76);
            this.groupPr_Detail.Name = "groupPr_Detail";
            this.groupPr_Detail.ShowCaption = false;
            this.groupPr_Detail.Size = new System.Drawing.Size(397, 123);
            this.groupPr_Detail.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.TabIndex = 1;
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.Condition = "";
            this.txtPr_Detail_Id.DisplayName = "";
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelText = "Người bán:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(6, 5);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(180, 20);
            this.txtPr_Detail_Id.TabIndex = 2;
            this.txtPr_Detail_Id.Text = "Người bán:";
            this.txtPr_Detail_Id.TextIDLength = 100;
            this.txtPr_Detail_Id.TextNameLength = 0;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 0;
            this.txtPr_Detail_Name.LabelText = "";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(186, 5);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(207, 20);
            this.txtPr_Detail_Name.TabIndex = 6;
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelText = "Người giao dịch:";
            this.txtContact_Person.Location = new System.Drawing.Point(6, 27);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(387, 20);
            this.txtContact_Person.TabIndex = 3;
            this.txtContact_Person.Text = "Người giao dịch:";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelText = "Địa chỉ:";
            this.txtAddress.Location = new System.Drawing.Point(6, 49);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(387, 20);
            this.txtAddress.TabIndex = 4;
            this.txtAddress.Text = "Địa chỉ:";
            // 
            // txtTax_File_Number
            // 
            this.txtTax_File_Number.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_File_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTax_File_Number.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTax_File_Number.HelpText = "";
            this.txtTax_File_Number.LabelText = "Mã số thuế:";
            this.txtTax_File_Number.Location = new System.Drawing.Point(6, 72);
            this.txtTax_File_Number.Name = "txtTax_File_Number";
            this.txtTax_File_Number.Size = new System.Drawing.Size(387, 20);
            this.txtTax_File_Number.TabIndex = 5;
            this.txtTax_File_Number.Text = "Mã số thuế:";
            // 
            // txtTax_Office_Id
            // 
            this.txtTax_Office_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_Office_Id.Condition = "";
            this.txtTax_Office_Id.DisplayName = "";
            this.txtTax_Office_Id.HelpText = "";
            this.txtTax_Office_Id.IsChanged = false;
            this.txtTax_Office_Id.LabelText = "Cục thuế:";
            this.txtTax_Office_Id.Location = new System.Drawing.Point(9, 118);
            this.txtTax_Office_Id.Name = "txtTax_Office_Id";
            this.txtTax_Office_Id.Size = new System.Drawing.Size(386, 20);
            this.txtTax_Office_Id.TabIndex = 7;
            this.txtTax_Office_Id.Text = "Cục thuế:";
            this.txtTax_Office_Id.TextIDLength = 100;
            this.txtTax_Office_Id.TextNameLength = 206;
            this.txtTax_Office_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtTax_Office_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // groupOther
            // 
            this.groupOther.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupOther.Appearance.Options.UseBackColor = true;
            this.groupOther.BorderColor = System.Drawing.Color.Empty;
            this.groupOther.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupOther.Controls.Add(this.txtComments);
            this.groupOther.Location = new System.Drawing.Point(13, 212);
            this.groupOther.Name = "groupOther";
            this.groupOther.ShowCaption = false;
            this.groupOther.Size = new System.Drawing.Size(724, 27);
            this.groupOther.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupOther.TabIndex = 9;
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments.HelpText = "";
            this.txtComments.LabelText = "Ghi chú:";
            this.txtComments.Location = new System.Drawing.Point(8, 4);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(713, 20);
            this.txtComments.TabIndex = 17;
            this.txtComments.Text = "Ghi chú:";
            // 
            // groupContract
            // 
            this.groupContract.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupContract.Appearance.Options.UseBackColor = true;
            this.groupContract.BorderColor = System.Drawing.Color.Empty;
            this.groupContract.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupContract.Controls.Add(this.cboVat_Purchase_Id);
            this.groupContract.Controls.Add(this.txtPO_Tran_No);
            this.groupContract.Location = new System.Drawing.Point(488, 4);
            this.groupContract.Name = "groupContract";
            this.groupContract.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupContract.ShowCaption = false;
            this.groupContract.Size = new System.Drawing.Size(174, 71);
            this.groupContract.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupContract.TabIndex = 17;
            // 
            // cboVat_Purchase_Id
            // 
            this.cboVat_Purchase_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboVat_Purchase_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboVat_Purchase_Id.HelpText = "";
            this.cboVat_Purchase_Id.IsChanged = false;
            this.cboVat_Purchase_Id.LabelLength = 65;
            this.cboVat_Purchase_Id.LabelText = "Mục thuế:";
            this.cboVat_Purchase_Id.Location = new System.Drawing.Point(9, 5);
            this.cboVat_Purchase_Id.Name = "cboVat_Purchase_Id";
            this.cboVat_Purchase_Id.Size = new System.Drawing.Size(161, 20);
            this.cboVat_Purchase_Id.TabIndex = 12;
            this.cboVat_Purchase_Id.Text = "Mục thuế:";
            // 
            // txtPO_Tran_No
            // 
            this.txtPO_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtPO_Tran_No.Condition = "";
            this.txtPO_Tran_No.DisplayName = "";
            this.txtPO_Tran_No.HelpText = "";
            this.txtPO_Tran_No.IsChanged = false;
            this.txtPO_Tran_No.LabelLength = 65;
            this.txtPO_Tran_No.LabelText = "Số hđồng:";
            this.txtPO_Tran_No.Location = new System.Drawing.Point(11, 32);
            this.txtPO_Tran_No.Name = "txtPO_Tran_No";
            this.txtPO_Tran_No.Size = new System.Drawing.Size(161, 20);
            this.txtPO_Tran_No.TabIndex = 10;
            this.txtPO_Tran_No.Text = "Số hđồng:";
            this.txtPO_Tran_No.TextIDLength = 96;
            this.txtPO_Tran_No.TextNameLength = 0;
            this.txtPO_Tran_No.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPO_Tran_No.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // groupVat
            // 
            this.groupVat.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupVat.Appearance.Options.UseBackColor = true;
            this.groupVat.BorderColor = System.Drawing.Color.Empty;
            this.groupVat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupVat.Controls.Add(this.txtVat_Tran_No);
            this.groupVat.Controls.Add(this.txtVat_Tran_Date);
            this.groupVat.Controls.Add(this.txtVat_Tran_Serie);
            this.groupVat.Location = new System.Drawing.Point(251, 4);
            this.groupVat.Name = "groupVat";
            this.groupVat.ShowCaption = false;
            this.groupVat.Size = new System.Drawing.Size(174, 71);
            this.groupVat.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupVat.TabIndex = 19;
            // 
            // txtVat_Tran_No
            // 
            this.txtVat_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVat_Tran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tran_No.HelpText = "";
            this.txtVat_Tran_No.LabelText = "Số hđ vat:";
            this.txtVat_Tran_No.Location = new System.Drawing.Point(9, 5);
            this.txtVat_Tran_No.Name = "txtVat_Tran_No";
            this.txtVat_Tran_No.Size = new System.Drawing.Size(161, 20);
            this.txtVat_Tran_No.TabIndex = 6;
            this.txtVat_Tran_No.Text = "Số hđ vat:";
            // 
            // txtVat_Tran_Date
            // 
            this.txtVat_Tran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tran_Date.HelpText = "";
            this.txtVat_Tran_Date.IsChanged = false;
            this.txtVat_Tran_Date.LabelText = "Ngày hđvat:";
            this.txtVat_Tran_Date.Location = new System.Drawing.Point(9, 32);
            this.txtVat_Tran_Date.Name = "txtVat_Tran_Date";
            this.txtVat_Tran_Date.Size = new System.Drawing.Size(161, 20);
            this.txtVat_Tran_Date.TabIndex = 7;
            this.txtVat_Tran_Date.Text = "Ngày hđvat:";
            // 
            // txtVat_Tran_Serie
            // 
            this.txtVat_Tran_Serie.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tran_Serie.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVat_Tran_Serie.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tran_Serie.HelpText = "";
            this.txtVat_Tran_Serie.LabelText = "Số serie:";
            this.txtVat_Tran_Serie.Location = new System.Drawing.Point(9, 59);
            this.txtVat_Tran_Serie.Name = "txtVat_Tran_Serie";
            this.txtVat_Tran_Serie.Size = new System.Drawing.Size(161, 20);
            this.txtVat_Tran_Serie.TabIndex = 8;
            this.txtVat_Tran_Serie.Text = "Số serie:";
            // 
            // groupWarehouse
            // 
            this.groupWarehouse.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupWarehouse.Appearance.Options.UseBackColor = true;
            this.groupWarehouse.BorderColor = System.Drawing.Color.Empty;
            this.groupWarehouse.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupWarehouse.Controls.Add(this.txtItem_Source_Id);
            this.groupWarehouse.Controls.Add(this.txtItem_Op_Id);
            this.groupWarehouse.Controls.Add(this.txtWarehouse_Id_Issue);
            this.groupWarehouse.Controls.Add(this.txtWarehouse_Id);
            this.groupWarehouse.Controls.Add(this.txtEmployee_Id);
            this.groupWarehouse.Controls.Add(this.txtMarket_Id);
            this.groupWarehouse.Controls.Add(this.txtVehicle_Id);
            this.groupWarehouse.Controls.Add(this.txtShipping_Method_Id);
            this.groupWarehouse.Controls.Add(this.txtCurrency_Id);
            this.groupWarehouse.Controls.Add(this.txtExchange_Rate);
            this.groupWarehouse.Controls.Add(this.txtExchange_Rate_Extra);
            this.groupWarehouse.Location = new System.Drawing.Point(549, 94);
            this.groupWarehouse.Name = "groupWarehouse";
            this.groupWarehouse.ShowCaption = false;
            this.groupWarehouse.Size = new System.Drawing.Size(323, 209);
            this.groupWarehouse.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupWarehouse.TabIndex = 20;
            // 
            // txtItem_Source_Id
            // 
            this.txtItem_Source_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Source_Id.Condition = "";
            this.txtItem_Source_Id.DisplayName = "";
            this.txtItem_Source_Id.HelpText = "";
            this.txtItem_Source_Id.IsChanged = false;
            this.txtItem_Source_Id.LabelLength = 60;
            this.txtItem_Source_Id.LabelText = "Nguồn hàng:";
            this.txtItem_Source_Id.Location = new System.Drawing.Point(7, 150);
            this.txtItem_Source_Id.Name = "txtItem_Source_Id";
            this.txtItem_Source_Id.Size = new System.Drawing.Size(312, 20);
            this.txtItem_Source_Id.TabIndex = 24;
            this.txtItem_Source_Id.Text = "Nguồn hàng:";
            this.txtItem_Source_Id.TextIDLength = 72;
            this.txtItem_Source_Id.TextNameLength = 180;
            this.txtItem_Source_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtItem_Source_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtItem_Op_Id
            // 
            this.txtItem_Op_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Op_Id.Condition = "";
            this.txtItem_Op_Id.DisplayName = "";
            this.txtItem_Op_Id.HelpText = "";
            this.txtItem_Op_Id.IsChanged = false;
            this.txtItem_Op_Id.LabelLength = 60;
            this.txtItem_Op_Id.LabelText = "Ptnx:";
            this.txtItem_Op_Id.Location = new System.Drawing.Point(7, 118);
            this.txtItem_Op_Id.Name = "txtItem_Op_Id";
            this.txtItem_Op_Id.Size = new System.Drawing.Size(312, 20);
            this.txtItem_Op_Id.TabIndex = 23;
            this.txtItem_Op_Id.Text = "Ptnx:";
            this.txtItem_Op_Id.TextIDLength = 72;
            this.txtItem_Op_Id.TextNameLength = 180;
            this.txtItem_Op_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtItem_Op_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtWarehouse_Id_Issue
            // 
            this.txtWarehouse_Id_Issue.BackColor = System.Drawing.Color.Transparent;
            this.txtWarehouse_Id_Issue.Condition = "";
            this.txtWarehouse_Id_Issue.DisplayName = "";
            this.txtWarehouse_Id_Issue.HelpText = "";
            this.txtWarehouse_Id_Issue.IsChanged = false;
            this.txtWarehouse_Id_Issue.LabelLength = 60;
            this.txtWarehouse_Id_Issue.LabelText = "Kho xuất:";
            this.txtWarehouse_Id_Issue.Location = new System.Drawing.Point(7, 33);
            this.txtWarehouse_Id_Issue.Name = "txtWarehouse_Id_Issue";
            this.txtWarehouse_Id_Issue.Size = new System.Drawing.Size(312, 20);
            this.txtWarehouse_Id_Issue.TabIndex = 4;
            this.txtWarehouse_Id_Issue.Text = "Kho xuất:";
            this.txtWarehouse_Id_Issue.TextIDLength = 72;
            this.txtWarehouse_Id_Issue.TextNameLength = 180;
            this.txtWarehouse_Id_Issue.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtWarehouse_Id_Issue.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtWarehouse_Id
            // 
            this.txtWarehouse_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtWarehouse_Id.Condition = "";
            this.txtWarehouse_Id.DisplayName = "";
            this.txtWarehouse_Id.HelpText = "";
            this.txtWarehouse_Id.IsChanged = false;
            this.txtWarehouse_Id.LabelLength = 60;
            this.txtWarehouse_Id.LabelText = "Kho nhập:";
            this.txtWarehouse_Id.Location = new System.Drawing.Point(7, 5);
            this.txtWarehouse_Id.Name = "txtWarehouse_Id";
            this.txtWarehouse_Id.Size = new System.Drawing.Size(312, 20);
            this.txtWarehouse_Id.TabIndex = 3;
            this.txtWarehouse_Id.Text = "Kho nhập:";
            this.txtWarehouse_Id.TextIDLength = 72;
            this.txtWarehouse_Id.TextNameLength = 180;
            this.txtWarehouse_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtWarehouse_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtEmployee_Id
            // 
            this.txtEmployee_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Id.Condition = "";
            this.txtEmployee_Id.DisplayName = "";
            this.txtEmployee_Id.HelpText = "";
            this.txtEmployee_Id.IsChanged = false;
            this.txtEmployee_Id.LabelLength = 60;
            this.txtEmployee_Id.LabelText = "Nhân viên:";
            this.txtEmployee_Id.Location = new System.Drawing.Point(7, 31);
            this.txtEmployee_Id.Name = "txtEmployee_Id";
            this.txtEmployee_Id.Size = new System.Drawing.Size(312, 20);
            this.txtEmployee_Id.TabIndex = 23;
            this.txtEmployee_Id.Text = "Nhân viên:";
            this.txtEmployee_Id.TextIDLength = 72;
            this.txtEmployee_Id.TextNameLength = 180;
            this.txtEmployee_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtEmployee_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtMarket_Id
            // 
            this.txtMarket_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtMarket_Id.Condition = "";
            this.txtMarket_Id.DisplayName = "";
            this.txtMarket_Id.HelpText = "";
            this.txtMarket_Id.IsChanged = false;
            this.txtMarket_Id.LabelLength = 60;
            this.txtMarket_Id.LabelText = "Thị trường:";
            this.txtMarket_Id.Location = new System.Drawing.Point(7, 60);
            this.txtMarket_Id.Name = "txtMarket_Id";
            this.txtMarket_Id.Size = new System.Drawing.Size(312, 20);
            this.txtMarket_Id.TabIndex = 5;
            this.txtMarket_Id.Text = "Thị trường:";
            this.txtMarket_Id.TextIDLength = 72;
            this.txtMarket_Id.TextNameLength = 180;
            this.txtMarket_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtMarket_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtVehicle_Id
            // 
            this.txtVehicle_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Id.Condition = "";
            this.txtVehicle_Id.DisplayName = "";
            this.txtVehicle_Id.HelpText = "";
            this.txtVehicle_Id.IsChanged = false;
            this.txtVehicle_Id.LabelLength = 60;
            this.txtVehicle_Id.LabelText = "Số xe:";
            this.txtVehicle_Id.Location = new System.Drawing.Point(7, 182);
            this.txtVehicle_Id.Name = "txtVehicle_Id";
            this.txtVehicle_Id.Size = new System.Drawing.Size(312, 20);
            this.txtVehicle_Id.TabIndex = 29;
            this.txtVehicle_Id.Text = "Số xe:";
            this.txtVehicle_Id.TextIDLength = 72;
            this.txtVehicle_Id.TextNameLength = 180;
            this.txtVehicle_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtVehicle_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtShipping_Method_Id
            // 
            this.txtShipping_Method_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtShipping_Method_Id.Condition = "";
            this.txtShipping_Method_Id.DisplayName = "";
            this.txtShipping_Method_Id.HelpText = "";
            this.txtShipping_Method_Id.IsChanged = false;
            this.txtShipping_Method_Id.LabelLength = 60;
            this.txtShipping_Method_Id.LabelText = "Pt vc:";
            this.txtShipping_Method_Id.Location = new System.Drawing.Point(5, 94);
            this.txtShipping_Method_Id.Name = "txtShipping_Method_Id";
            this.txtShipping_Method_Id.Size = new System.Drawing.Size(312, 20);
            this.txtShipping_Method_Id.TabIndex = 30;
            this.txtShipping_Method_Id.Text = "Pt vc:";
            this.txtShipping_Method_Id.TextIDLength = 72;
            this.txtShipping_Method_Id.TextNameLength = 180;
            this.txtShipping_Method_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtShipping_Method_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtCurrency_Id
            // 
            this.txtCurrency_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrency_Id.Condition = "";
            this.txtCurrency_Id.DisplayName = "";
            this.txtCurrency_Id.HelpText = "";
            this.txtCurrency_Id.IsChanged = false;
            this.txtCurrency_Id.LabelLength = 40;
            this.txtCurrency_Id.LabelText = "Tiền tệ:";
            this.txtCurrency_Id.Location = new System.Drawing.Point(7, 89);
            this.txtCurrency_Id.Name = "txtCurrency_Id";
            this.txtCurrency_Id.Size = new System.Drawing.Size(87, 20);
            this.txtCurrency_Id.TabIndex = 20;
            this.txtCurrency_Id.Text = "Tiền tệ:";
            this.txtCurrency_Id.TextIDLength = 47;
            this.txtCurrency_Id.TextNameLength = 0;
            this.txtCurrency_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtCurrency_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtExchange_Rate
            // 
            this.txtExchange_Rate.BackColor = System.Drawing.Color.Transparent;
            this.txtExchange_Rate.HelpText = "";
            this.txtExchange_Rate.IsChanged = false;
            this.txtExchange_Rate.LabelLength = 40;
            this.txtExchange_Rate.LabelText = "Tỷ giá:";
            this.txtExchange_Rate.Location = new System.Drawing.Point(127, 89);
            this.txtExchange_Rate.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtExchange_Rate.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtExchange_Rate.Name = "txtExchange_Rate";
            this.txtExchange_Rate.Size = new System.Drawing.Size(106, 20);
            this.txtExchange_Rate.TabIndex = 21;
            this.txtExchange_Rate.Text = "Tỷ giá:";
            this.txtExchange_Rate.Leave += new System.EventHandler(this.txtExchange_Rate_Leave);
            // 
            // txtExchange_Rate_Extra
            // 
            this.txtExchange_Rate_Extra.BackColor = System.Drawing.Color.Transparent;
            this.txtExchange_Rate_Extra.HelpText = "";
            this.txtExchange_Rate_Extra.IsChanged = false;
            this.txtExchange_Rate_Extra.LabelLength = 60;
            this.txtExchange_Rate_Extra.LabelText = "Tỷ giá phụ:";
            this.txtExchange_Rate_Extra.Location = new System.Drawing.Point(272, 89);
            this.txtExchange_Rate_Extra.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtExchange_Rate_Extra.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtExchange_Rate_Extra.Name = "txtExchange_Rate_Extra";
            this.txtExchange_Rate_Extra.Size = new System.Drawing.Size(113, 20);
            this.txtExchange_Rate_Extra.TabIndex = 22;
            this.txtExchange_Rate_Extra.Text = "Tỷ giá phụ:";
            this.txtExchange_Rate_Extra.Leave += new System.EventHandler(this.txtExchange_Rate_Extra_Leave);
            // 
            // groupPayment
            // 
            this.groupPayment.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupPayment.Appearance.Options.UseBackColor = true;
            this.groupPayment.BorderColor = System.Drawing.Color.Empty;
            this.groupPayment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupPayment.Controls.Add(this.txtPayment_Method_Id);
            this.groupPayment.Controls.Add(this.txtPayment_Term_Id);
            this.groupPayment.Controls.Add(this.txtPayment_Date);
            this.groupPayment.Location = new System.Drawing.Point(725, 4);
            this.groupPayment.Name = "groupPayment";
            this.groupPayment.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupPayment.ShowCaption = false;
            this.groupPayment.Size = new System.Drawing.Size(190, 71);
            this.groupPayment.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPayment.TabIndex = 21;
            // 
            // txtPayment_Method_Id
            // 
            this.txtPayment_Method_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPayment_Method_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPayment_Method_Id.HelpText = "";
            this.txtPayment_Method_Id.IsChanged = false;
            this.txtPayment_Method_Id.LabelLength = 85;
            this.txtPayment_Method_Id.LabelText = "PT ttoán:";
            this.txtPayment_Method_Id.Location = new System.Drawing.Point(11, 5);
            this.txtPayment_Method_Id.Name = "txtPayment_Method_Id";
            this.txtPayment_Method_Id.Size = new System.Drawing.Size(175, 20);
            this.txtPayment_Method_Id.TabIndex = 6;
            this.txtPayment_Method_Id.Text = "PT ttoán:";
            // 
            // txtPayment_Term_Id
            // 
            this.txtPayment_Term_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPayment_Term_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPayment_Term_Id.HelpText = "";
            this.txtPayment_Term_Id.IsChanged = false;
            this.txtPayment_Term_Id.LabelLength = 85;
            this.txtPayment_Term_Id.LabelText = "Hạn ttoán:";
            this.txtPayment_Term_Id.Location = new System.Drawing.Point(11, 32);
            this.txtPayment_Term_Id.Name = "txtPayment_Term_Id";
            this.txtPayment_Term_Id.Size = new System.Drawing.Size(175, 20);
            this.txtPayment_Term_Id.TabIndex = 7;
            this.txtPayment_Term_Id.Text = "Hạn ttoán:";
            this.txtPayment_Term_Id.ComboChange += new System.EventHandler(this.txtPayment_Term_Id_ComboChange);
            // 
            // txtPayment_Date
            // 
            this.txtPayment_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtPayment_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPayment_Date.HelpText = "";
            this.txtPayment_Date.IsChanged = false;
            this.txtPayment_Date.LabelLength = 85;
            this.txtPayment_Date.LabelText = "Ngày ttoán:";
            this.txtPayment_Date.Location = new System.Drawing.Point(11, 59);
            this.txtPayment_Date.Name = "txtPayment_Date";
            this.txtPayment_Date.Size = new System.Drawing.Size(175, 20);
            this.txtPayment_Date.TabIndex = 8;
            this.txtPayment_Date.Text = "Ngày ttoán:";
            // 
            // groupVoucher
            // 
            this.groupVoucher.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.Appearance.Options.UseBackColor = true;
            this.groupVoucher.BorderColor = System.Drawing.Color.Empty;
            this.groupVoucher.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupVoucher.Controls.Add(this.txtTran_No);
            this.groupVoucher.Controls.Add(this.txtTran_Date);
            this.groupVoucher.Controls.Add(this.txtReference_No);
            this.groupVoucher.Controls.Add(this.txtOrig_Tran_No);
            this.groupVoucher.Controls.Add(this.cboStatus);
            this.groupVoucher.Location = new System.Drawing.Point(13, 4);
            this.groupVoucher.Name = "groupVoucher";
            this.groupVoucher.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupVoucher.ShowCaption = false;
            this.groupVoucher.Size = new System.Drawing.Size(174, 71);
            this.groupVoucher.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.TabIndex = 22;
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelText = "Số ctừ:";
            this.txtTran_No.Location = new System.Drawing.Point(9, 5);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(161, 20);
            this.txtTran_No.TabIndex = 2;
            this.txtTran_No.Text = "Số ctừ:";
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelText = "Ngày vào sổ:";
            this.txtTran_Date.Location = new System.Drawing.Point(9, 59);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(161, 20);
            this.txtTran_Date.TabIndex = 4;
            this.txtTran_Date.Text = "Ngày vào sổ:";
            this.txtTran_Date.Leave += new System.EventHandler(this.txtTran_Date_Leave);
            // 
            // txtReference_No
            // 
            this.txtReference_No.BackColor = System.Drawing.Color.Transparent;
            this.txtReference_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReference_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtReference_No.HelpText = "";
            this.txtReference_No.LabelText = "Số ctừ gốc:";
            this.txtReference_No.Location = new System.Drawing.Point(9, 32);
            this.txtReference_No.Name = "txtReference_No";
            this.txtReference_No.Size = new System.Drawing.Size(161, 20);
            this.txtReference_No.TabIndex = 3;
            this.txtReference_No.Text = "Số ctừ gốc:";
            // 
            // txtOrig_Tran_No
            // 
            this.txtOrig_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtOrig_Tran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrig_Tran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrig_Tran_No.HelpText = "";
            this.txtOrig_Tran_No.LabelText = "Số ctừ gốc:";
            this.txtOrig_Tran_No.Location = new System.Drawing.Point(9, 31);
            this.txtOrig_Tran_No.Name = "txtOrig_Tran_No";
            this.txtOrig_Tran_No.Size = new System.Drawing.Size(161, 20);
            this.txtOrig_Tran_No.TabIndex = 19;
            this.txtOrig_Tran_No.Text = "Số ctừ gốc:";
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelText = "Trạng thái:";
            this.cboStatus.Location = new System.Drawing.Point(8, 31);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(162, 21);
            this.cboStatus.TabIndex = 18;
            this.cboStatus.Text = "Trạng thái:";
            // 
            // groupAmount
            // 
            this.groupAmount.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupAmount.Appearance.Options.UseBackColor = true;
            this.groupAmount.BorderColor = System.Drawing.Color.Empty;
            this.groupAmount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupAmount.Controls.Add(this.txtPurchase_Cost);
            this.groupAmount.Controls.Add(this.txtCOG_Amount);
            this.groupAmount.Controls.Add(this.txtAccount_Id_Cogs_Credit);
            this.groupAmount.Controls.Add(this.txtAccount_Id_Cogs_Debit);
            this.groupAmount.Controls.Add(this.txtTotal_Amount_Orig);
            this.groupAmount.Controls.Add(this.txtTotal_Amount);
            this.groupAmount.Location = new System.Drawing.Point(5, 62);
            this.groupAmount.Name = "groupAmount";
            this.groupAmount.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupAmount.ShowCaption = false;
            this.groupAmount.Size = new System.Drawing.Size(724, 29);
            this.groupAmount.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupAmount.TabIndex = 41;
            // 
            // txtPurchase_Cost
            // 
            this.txtPurchase_Cost.BackColor = System.Drawing.Color.Transparent;
            this.txtPurchase_Cost.HelpText = "";
            this.txtPurchase_Cost.LabelLength = 60;
            this.txtPurchase_Cost.LabelText = "Chi phí";
            this.txtPurchase_Cost.Location = new System.Drawing.Point(13, 5);
            this.txtPurchase_Cost.Name = "txtPurchase_Cost";
            this.txtPurchase_Cost.Size = new System.Drawing.Size(155, 20);
            this.txtPurchase_Cost.TabIndex = 39;
            this.txtPurchase_Cost.Text = "Chi phí";
            this.txtPurchase_Cost.Leave += new System.EventHandler(this.txtAmountLeave);
            // 
            // txtCOG_Amount
            // 
            this.txtCOG_Amount.BackColor = System.Drawing.Color.Transparent;
            this.txtCOG_Amount.HelpText = "";
            this.txtCOG_Amount.LabelLength = 60;
            this.txtCOG_Amount.LabelText = "Tiền vốn:";
            this.txtCOG_Amount.Location = new System.Drawing.Point(47, 0);
            this.txtCOG_Amount.Name = "txtCOG_Amount";
            this.txtCOG_Amount.Size = new System.Drawing.Size(155, 20);
            this.txtCOG_Amount.TabIndex = 40;
            this.txtCOG_Amount.Text = "Tiền vốn:";
            // 
            // txtAccount_Id_Cogs_Credit
            // 
            this.txtAccount_Id_Cogs_Credit.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Cogs_Credit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAccount_Id_Cogs_Credit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAccount_Id_Cogs_Credit.HelpText = "";
            this.txtAccount_Id_Cogs_Credit.LabelLength = 25;
            this.txtAccount_Id_Cogs_Credit.LabelText = "Có:";
            this.txtAccount_Id_Cogs_Credit.Location = new System.Drawing.Point(367, 5);
            this.txtAccount_Id_Cogs_Credit.Name = "txtAccount_Id_Cogs_Credit";
            this.txtAccount_Id_Cogs_Credit.Size = new System.Drawing.Size(68, 20);
            this.txtAccount_Id_Cogs_Credit.TabIndex = 42;
            this.txtAccount_Id_Cogs_Credit.Text = "Có:";
            // 
            // txtAccount_Id_Cogs_Debit
            // 
            this.txtAccount_Id_Cogs_Debit.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Cogs_Debit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAccount_Id_Cogs_Debit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAccount_Id_Cogs_Debit.HelpText = "";
            this.txtAccount_Id_Cogs_Debit.LabelLength = 25;
            this.txtAccount_Id_Cogs_Debit.LabelText = "Nợ:";
            this.txtAccount_Id_Cogs_Debit.Location = new System.Drawing.Point(239, 5);
            this.txtAccount_Id_Cogs_Debit.Name = "txtAccount_Id_Cogs_Debit";
            this.txtAccount_Id_Cogs_Debit.Size = new System.Drawing.Size(68, 20);
            this.txtAccount_Id_Cogs_Debit.TabIndex = 41;
            this.txtAccount_Id_Cogs_Debit.Text = "Nợ:";
            // 
            // txtTotal_Amount_Orig
            // 
            this.txtTotal_Amount_Orig.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Amount_Orig.HelpText = "";
            this.txtTotal_Amount_Orig.LabelLength = 60;
            this.txtTotal_Amount_Orig.LabelText = "Tổng ntệ:";
            this.txtTotal_Amount_Orig.Location = new System.Drawing.Point(497, 5);
            this.txtTotal_Amount_Orig.Name = "txtTotal_Amount_Orig";
            this.txtTotal_Amount_Orig.Size = new System.Drawing.Size(155, 20);
            this.txtTotal_Amount_Orig.TabIndex = 38;
            this.txtTotal_Amount_Orig.Text = "Tổng ntệ:";
            // 
            // txtTotal_Amount
            // 
            this.txtTotal_Amount.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Amount.HelpText = "";
            this.txtTotal_Amount.LabelLength = 60;
            this.txtTotal_Amount.LabelText = "Tổng VNĐ";
            this.txtTotal_Amount.Location = new System.Drawing.Point(733, 5);
            this.txtTotal_Amount.Name = "txtTotal_Amount";
            this.txtTotal_Amount.Size = new System.Drawing.Size(155, 20);
            this.txtTotal_Amount.TabIndex = 37;
            this.txtTotal_Amount.Text = "Tổng VNĐ";
            // 
            // groupBottom1
            // 
            this.groupBottom1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom1.Appearance.Options.UseBackColor = true;
            this.groupBottom1.BorderColor = System.Drawing.Color.Empty;
            this.groupBottom1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBottom1.Controls.Add(this.txtAmount);
            this.groupBottom1.Controls.Add(this.txtDiscount);
            this.groupBottom1.Controls.Add(this.txtRemainAmount);
            this.groupBottom1.Controls.Add(this.txtAccount_Id_Debit_Amount);
            this.groupBottom1.Controls.Add(this.txtAccount_Id_Credit_Amount);
            this.groupBottom1.Location = new System.Drawing.Point(5, 0);
            this.groupBottom1.Name = "groupBottom1";
            this.groupBottom1.ShowCaption = false;
            this.groupBottom1.Size = new System.Drawing.Size(365, 49);
            this.groupBottom1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupBottom1.TabIndex = 42;
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtAmount.HelpText = "";
            this.txtAmount.LabelLength = 60;
            this.txtAmount.LabelText = "Tiền hàng:";
            this.txtAmount.Location = new System.Drawing.Point(13, 6);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(165, 20);
            this.txtAmount.TabIndex = 42;
            this.txtAmount.Text = "Tiền hàng:";
            // 
            // txtDiscount
            // 
            this.txtDiscount.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscount.HelpText = "";
            this.txtDiscount.LabelLength = 60;
            this.txtDiscount.LabelText = "Giảm giá:";
            this.txtDiscount.Location = new System.Drawing.Point(239, 5);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(165, 20);
            this.txtDiscount.TabIndex = 41;
            this.txtDiscount.Text = "Giảm giá:";
            this.txtDiscount.PercentLeave += new GARRERIA.Base.Controls.PercentLeaveEventHandler(this.txtDiscount_PercentLeave);
            this.txtDiscount.AmountLeave += new GARRERIA.Base.Controls.AmountLeaveEventHandler(this.txtAmountLeave);
            // 
            // txtRemainAmount
            // 
            this.txtRemainAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtRemainAmount.HelpText = "";
            this.txtRemainAmount.LabelLength = 60;
            this.txtRemainAmount.LabelText = "Còn lại:";
            this.txtRemainAmount.Location = new System.Drawing.Point(13, 33);
            this.txtRemainAmount.Name = "txtRemainAmount";
            this.txtRemainAmount.Size = new System.Drawing.Size(165, 20);
            this.txtRemainAmount.TabIndex = 45;
            this.txtRemainAmount.Text = "Còn lại:";
            // 
            // txtAccount_Id_Debit_Amount
            // 
            this.txtAccount_Id_Debit_Amount.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Debit_Amount.Condition = "";
            this.txtAccount_Id_Debit_Amount.DisplayName = "";
            this.txtAccount_Id_Debit_Amount.HelpText = "";
            this.txtAccount_Id_Debit_Amount.IsChanged = false;
            this.txtAccount_Id_Debit_Amount.LabelLength = 25;
            this.txtAccount_Id_Debit_Amount.LabelText = "Nợ:";
            this.txtAccount_Id_Debit_Amount.Location = new System.Drawing.Point(239, 33);
            this.txtAccount_Id_Debit_Amount.Name = "txtAccount_Id_Debit_Amount";
            this.txtAccount_Id_Debit_Amount.Size = new System.Drawing.Size(83, 20);
            this.txtAccount_Id_Debit_Amount.TabIndex = 43;
            this.txtAccount_Id_Debit_Amount.Text = "Nợ:";
            this.txtAccount_Id_Debit_Amount.TextIDLength = 58;
            this.txtAccount_Id_Debit_Amount.TextNameLength = 0;
            this.txtAccount_Id_Debit_Amount.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtAccount_Id_Debit_Amount.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtAccount_Id_Credit_Amount
            // 
            this.txtAccount_Id_Credit_Amount.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Credit_Amount.Condition = "";
            this.txtAccount_Id_Credit_Amount.DisplayName = "";
            this.txtAccount_Id_Credit_Amount.HelpText = "";
            this.txtAccount_Id_Credit_Amount.IsChanged = false;
            this.txtAccount_Id_Credit_Amount.LabelLength = 60;
            this.txtAccount_Id_Credit_Amount.LabelText = "Có:";
            this.txtAccount_Id_Credit_Amount.Location = new System.Drawing.Point(239, 31);
            this.txtAccount_Id_Credit_Amount.Name = "txtAccount_Id_Credit_Amount";
            this.txtAccount_Id_Credit_Amount.Size = new System.Drawing.Size(165, 20);
            this.txtAccount_Id_Credit_Amount.TabIndex = 44;
            this.txtAccount_Id_Credit_Amount.Text = "Có:";
            this.txtAccount_Id_Credit_Amount.TextIDLength = 105;
            this.txtAccount_Id_Credit_Amount.TextNameLength = 0;
            this.txtAccount_Id_Credit_Amount.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtAccount_Id_Credit_Amount.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // groupBottom2
            // 
            this.groupBottom2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom2.Appearance.Options.UseBackColor = true;
            this.groupBottom2.BorderColor = System.Drawing.Color.Empty;
            this.groupBottom2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBottom2.Controls.Add(this.txtImport_Tax);
            this.groupBottom2.Controls.Add(this.txtAccount_Id_Debit_Import_Tax);
            this.groupBottom2.Controls.Add(this.txtAccount_Id_Credit_Import_Tax);
            this.groupBottom2.Controls.Add(this.txtVat_Tax);
            this.groupBottom2.Controls.Add(this.txtAccount_Id_Debit_Vat_Tax);
            this.groupBottom2.Controls.Add(this.txtAccount_Id_Credit_Vat_Tax);
            this.groupBottom2.Location = new System.Drawing.Point(491, 0);
            this.groupBottom2.Name = "groupBottom2";
            this.groupBottom2.ShowCaption = false;
            this.groupBottom2.Size = new System.Drawing.Size(365, 49);
            this.groupBottom2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupBottom2.TabIndex = 43;
            // 
            // txtImport_Tax
            // 
            this.txtImport_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtImport_Tax.HelpText = "";
            this.txtImport_Tax.LabelLength = 60;
            this.txtImport_Tax.LabelText = "Thuế NK:";
            this.txtImport_Tax.Location = new System.Drawing.Point(20, 7);
            this.txtImport_Tax.Name = "txtImport_Tax";
            this.txtImport_Tax.Size = new System.Drawing.Size(165, 20);
            this.txtImport_Tax.TabIndex = 39;
            this.txtImport_Tax.Text = "Thuế NK:";
            this.txtImport_Tax.PercentLeave += new GARRERIA.Base.Controls.PercentLeaveEventHandler(this.txtImport_Tax_PercentLeave);
            this.txtImport_Tax.AmountLeave += new GARRERIA.Base.Controls.AmountLeaveEventHandler(this.txtAmountLeave);
            // 
            // txtAccount_Id_Debit_Import_Tax
            // 
            this.txtAccount_Id_Debit_Import_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Debit_Import_Tax.Condition = "";
            this.txtAccount_Id_Debit_Import_Tax.DisplayName = "";
            this.txtAccount_Id_Debit_Import_Tax.HelpText = "";
            this.txtAccount_Id_Debit_Import_Tax.IsChanged = false;
            this.txtAccount_Id_Debit_Import_Tax.LabelLength = 25;
            this.txtAccount_Id_Debit_Import_Tax.LabelText = "Nợ:";
            this.txtAccount_Id_Debit_Import_Tax.Location = new System.Drawing.Point(248, 7);
            this.txtAccount_Id_Debit_Import_Tax.Name = "txtAccount_Id_Debit_Import_Tax";
            this.txtAccount_Id_Debit_Import_Tax.Size = new System.Drawing.Size(75, 20);
            this.txtAccount_Id_Debit_Import_Tax.TabIndex = 41;
            this.txtAccount_Id_Debit_Import_Tax.Text = "Nợ:";
            this.txtAccount_Id_Debit_Import_Tax.TextNameLength = 0;
            this.txtAccount_Id_Debit_Import_Tax.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtAccount_Id_Debit_Import_Tax.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtAccount_Id_Credit_Import_Tax
            // 
            this.txtAccount_Id_Credit_Import_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Credit_Import_Tax.Condition = "";
            this.txtAccount_Id_Credit_Import_Tax.DisplayName = "";
            this.txtAccount_Id_Credit_Import_Tax.HelpText = "";
            this.txtAccount_Id_Credit_Import_Tax.IsChanged = false;
            this.txtAccount_Id_Credit_Import_Tax.LabelLength = 25;
            this.txtAccount_Id_Credit_Import_Tax.LabelText = "Có:";
            this.txtAccount_Id_Credit_Import_Tax.Location = new System.Drawing.Point(355, 7);
            this.txtAccount_Id_Credit_Import_Tax.Name = "txtAccount_Id_Credit_Import_Tax";
            this.txtAccount_Id_Credit_Import_Tax.Size = new System.Drawing.Size(75, 20);
            this.txtAccount_Id_Credit_Import_Tax.TabIndex = 43;
            this.txtAccount_Id_Credit_Import_Tax.Text = "Có:";
            this.txtAccount_Id_Credit_Import_Tax.TextNameLength = 0;
            this.txtAccount_Id_Credit_Import_Tax.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtAccount_Id_Credit_Import_Tax.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtVat_Tax
            // 
            this.txtVat_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tax.HelpText = "";
            this.txtVat_Tax.LabelLength = 60;
            this.txtVat_Tax.LabelText = "Thuế Vat:";
            this.txtVat_Tax.Location = new System.Drawing.Point(20, 34);
            this.txtVat_Tax.Name = "txtVat_Tax";
            this.txtVat_Tax.Size = new System.Drawing.Size(165, 20);
            this.txtVat_Tax.TabIndex = 38;
            this.txtVat_Tax.Text = "Thuế Vat:";
            this.txtVat_Tax.TextIDLength = 20;
            this.txtVat_Tax.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtVat_Tax_Lookup);
            this.txtVat_Tax.IdLeave += new GARRERIA.Base.Controls.IdLeaveEventHandler(this.txtVat_Tax_IdLeave);
            this.txtVat_Tax.AmountLeave += new GARRERIA.Base.Controls.AmountLeaveEventHandler(this.txtAmountLeave);
            // 
            // txtAccount_Id_Debit_Vat_Tax
            // 
            this.txtAccount_Id_Debit_Vat_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Debit_Vat_Tax.Condition = "";
            this.txtAccount_Id_Debit_Vat_Tax.DisplayName = "";
            this.txtAccount_Id_Debit_Vat_Tax.HelpText = "";
            this.txtAccount_Id_Debit_Vat_Tax.IsChanged = false;
            this.txtAccount_Id_Debit_Vat_Tax.LabelLength = 60;
            this.txtAccount_Id_Debit_Vat_Tax.LabelText = "Nợ:";
            this.txtAccount_Id_Debit_Vat_Tax.Location = new System.Drawing.Point(144, 32);
            this.txtAccount_Id_Debit_Vat_Tax.Name = "txtAccount_Id_Debit_Vat_Tax";
            this.txtAccount_Id_Debit_Vat_Tax.Size = new System.Drawing.Size(165, 20);
            this.txtAccount_Id_Debit_Vat_Tax.TabIndex = 40;
            this.txtAccount_Id_Debit_Vat_Tax.Text = "Nợ:";
            this.txtAccount_Id_Debit_Vat_Tax.TextIDLength = 105;
            this.txtAccount_Id_Debit_Vat_Tax.TextNameLength = 0;
            this.txtAccount_Id_Debit_Vat_Tax.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtAccount_Id_Debit_Vat_Tax.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtAccount_Id_Credit_Vat_Tax
            // 
            this.txtAccount_Id_Credit_Vat_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Credit_Vat_Tax.Condition = "";
            this.txtAccount_Id_Credit_Vat_Tax.DisplayName = "";
            this.txtAccount_Id_Credit_Vat_Tax.HelpText = "";
            this.txtAccount_Id_Credit_Vat_Tax.IsChanged = false;
            this.txtAccount_Id_Credit_Vat_Tax.LabelLength = 25;
            this.txtAccount_Id_Credit_Vat_Tax.LabelText = "Có:";
            this.txtAccount_Id_Credit_Vat_Tax.Location = new System.Drawing.Point(361, 34);
            this.txtAccount_Id_Credit_Vat_Tax.Name = "txtAccount_Id_Credit_Vat_Tax";
            this.txtAccount_Id_Credit_Vat_Tax.Size = new System.Drawing.Size(75, 20);
            this.txtAccount_Id_Credit_Vat_Tax.TabIndex = 42;
            this.txtAccount_Id_Credit_Vat_Tax.Text = "Có:";
            this.txtAccount_Id_Credit_Vat_Tax.TextNameLength = 0;
            this.txtAccount_Id_Credit_Vat_Tax.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtAccount_Id_Credit_Vat_Tax.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtOrganization_ID
            // 
            this.txtOrganization_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_ID.Condition = "";
            this.txtOrganization_ID.DisplayName = "";
            this.txtOrganization_ID.HelpText = "";
            this.txtOrganization_ID.IsChanged = false;
            this.txtOrganization_ID.LabelLength = 85;
            this.txtOrganization_ID.LabelText = "Đơn vị:";
            this.txtOrganization_ID.Location = new System.Drawing.Point(13, 5);
            this.txtOrganization_ID.Name = "txtOrganization_ID";
            this.txtOrganization_ID.Size = new System.Drawing.Size(352, 20);
            this.txtOrganization_ID.TabIndex = 4;
            this.txtOrganization_ID.Text = "Đơn vị:";
            this.txtOrganization_ID.TextIDLength = 82;
            this.txtOrganization_ID.TextNameLength = 185;
            this.txtOrganization_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cmdCreatePurchaseInvoice
            // 
            this.cmdCreatePurchaseInvoice.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreatePurchaseInvoice.HelpText = "";
            this.cmdCreatePurchaseInvoice.Location = new System.Drawing.Point(929, 0);
            this.cmdCreatePurchaseInvoice.Name = "cmdCreatePurchaseInvoice";
            this.cmdCreatePurchaseInvoice.Size = new System.Drawing.Size(94, 29);
            this.cmdCreatePurchaseInvoice.TabIndex = 48;
            this.cmdCreatePurchaseInvoice.Text = "Tạo/xem hóa đơn";
            this.cmdCreatePurchaseInvoice.Click += new System.EventHandler(this.cmdCreatePurchaseInvoice_Click);
            // 
            // cmdCreatePurchaseImport
            // 
            this.cmdCreatePurchaseImport.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreatePurchaseImport.HelpText = "";
            this.cmdCreatePurchaseImport.Location = new System.Drawing.Point(798, 0);
            this.cmdCreatePurchaseImport.Name = "cmdCreatePurchaseImport";
            this.cmdCreatePurchaseImport.Size = new System.Drawing.Size(131, 29);
            this.cmdCreatePurchaseImport.TabIndex = 47;
            this.cmdCreatePurchaseImport.Text = "Tạo/xem hđơn nhập khẩu";
            this.cmdCreatePurchaseImport.Click += new System.EventHandler(this.cmdCreatePurchaseImport_Click);
            // 
            // cmdCreateIssue
            // 
            this.cmdCreateIssue.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateIssue.HelpText = "";
            this.cmdCreateIssue.Location = new System.Drawing.Point(717, 0);
            this.cmdCreateIssue.Name = "cmdCreateIssue";
            this.cmdCreateIssue.Size = new System.Drawing.Size(81, 29);
            this.cmdCreateIssue.TabIndex = 49;
            this.cmdCreateIssue.Text = "Tạo xuất kho";
            this.cmdCreateIssue.Click += new System.EventHandler(this.cmdCreateIssue_Click);
            // 
            // cmdSelect_Invoice
            // 
            this.cmdSelect_Invoice.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSelect_Invoice.HelpText = "";
            this.cmdSelect_Invoice.Location = new System.Drawing.Point(1023, 0);
            this.cmdSelect_Invoice.Name = "cmdSelect_Invoice";
            this.cmdSelect_Invoice.Size = new System.Drawing.Size(97, 29);
            this.cmdSelect_Invoice.TabIndex = 50;
            this.cmdSelect_Invoice.Text = "Chọn hóa đơn BH";
            this.cmdSelect_Invoice.Click += new System.EventHandler(this.cmdSelect_SaleInvoice_Click);
            // 
            // cmdApprove
            // 
            this.cmdApprove.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdApprove.HelpText = "";
            this.cmdApprove.Location = new System.Drawing.Point(474, 0);
            this.cmdApprove.Name = "cmdApprove";
            this.cmdApprove.Size = new System.Drawing.Size(81, 29);
            this.cmdApprove.TabIndex = 51;
            this.cmdApprove.Text = "Duyệt";
            this.cmdApprove.Click += new System.EventHandler(this.cmdApprove_Click);
            // 
            // cmdCreateWarehouseReceipt
            // 
            this.cmdCreateWarehouseReceipt.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateWarehouseReceipt.HelpText = "";
            this.cmdCreateWarehouseReceipt.Location = new System.Drawing.Point(636, 0);
            this.cmdCreateWarehouseReceipt.Name = "cmdCreateWarehouseReceipt";
            this.cmdCreateWarehouseReceipt.Size = new System.Drawing.Size(81, 29);
            this.cmdCreateWarehouseReceipt.TabIndex = 52;
            this.cmdCreateWarehouseReceipt.Text = "Tạo nhập kho";
            this.cmdCreateWarehouseReceipt.Click += new System.EventHandler(this.cmdCreateWarehouseReceipt_Click);
            // 
            // cmdCreateIssueVoucher
            // 
            this.cmdCreateIssueVoucher.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateIssueVoucher.HelpText = "";
            this.cmdCreateIssueVoucher.Location = new System.Drawing.Point(555, 0);
            this.cmdCreateIssueVoucher.Name = "cmdCreateIssueVoucher";
            this.cmdCreateIssueVoucher.Size = new System.Drawing.Size(81, 29);
            this.cmdCreateIssueVoucher.TabIndex = 53;
            this.cmdCreateIssueVoucher.Text = "Tạo chi tiền";
            this.cmdCreateIssueVoucher.Click += new System.EventHandler(this.cmdCreateIssueVoucher_Click);
            // 
            // cmdCostDistribution
            // 
            this.cmdCostDistribution.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCostDistribution.HelpText = "";
            this.cmdCostDistribution.Location = new System.Drawing.Point(1120, 0);
            this.cmdCostDistribution.Name = "cmdCostDistribution";
            this.cmdCostDistribution.Size = new System.Drawing.Size(86, 29);
            this.cmdCostDistribution.TabIndex = 54;
            this.cmdCostDistribution.Text = "Phân bổ chi phí";
            this.cmdCostDistribution.Click += new System.EventHandler(this.cmdCostDistribution_Click);
            // 
            // cmdCreateFA
            // 
            this.cmdCreateFA.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateFA.HelpText = "";
            this.cmdCreateFA.Location = new System.Drawing.Point(393, 0);
            this.cmdCreateFA.Name = "cmdCreateFA";
            this.cmdCreateFA.Size = new System.Drawing.Size(81, 29);
            this.cmdCreateFA.TabIndex = 55;
            this.cmdCreateFA.Text = "Tạo TSCĐ";
            this.cmdCreateFA.Click += new System.EventHandler(this.cmdCreateFA_Click);
            // 
            // cmdCreateCCDC
            // 
            this.cmdCreateCCDC.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateCCDC.HelpText = "";
            this.cmdCreateCCDC.Location = new System.Drawing.Point(312, 0);
            this.cmdCreateCCDC.Name = "cmdCreateCCDC";
            this.cmdCreateCCDC.Size = new System.Drawing.Size(81, 29);
            this.cmdCreateCCDC.TabIndex = 56;
            this.cmdCreateCCDC.Text = "Tạo CCDC";
            this.cmdCreateCCDC.Click += new System.EventHandler(this.cmdCreateCCDC_Click);
            // 
            // cmdSelectLot
            // 
            this.cmdSelectLot.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSelectLot.HelpText = "";
            this.cmdSelectLot.Location = new System.Drawing.Point(231, 0);
            this.cmdSelectLot.Name = "cmdSelectLot";
            this.cmdSelectLot.Size = new System.Drawing.Size(81, 29);
            this.cmdSelectLot.TabIndex = 57;
            this.cmdSelectLot.Text = "Chọn block";
            this.cmdSelectLot.Visible = false;
            this.cmdSelectLot.Click += new System.EventHandler(this.cmdSelectLot_Click);
            // 
            // groupEInvoice
            // 
            this.groupEInvoice.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupEInvoice.Appearance.Options.UseBackColor = true;
            this.groupEInvoice.BorderColor = System.Drawing.Color.Empty;
            this.groupEInvoice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupEInvoice.Controls.Add(this.txtVat_Tracking_URL);
            this.groupEInvoice.Controls.Add(this.txtVat_Tracking_Code);
            this.groupEInvoice.Location = new System.Drawing.Point(13, 96);
            this.groupEInvoice.Name = "groupEInvoice";
            this.groupEInvoice.ShowCaption = false;
            this.groupEInvoice.Size = new System.Drawing.Size(724, 37);
            this.groupEInvoice.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupEInvoice.TabIndex = 31;
            this.groupEInvoice.Visible = false;
            // 
            // txtVat_Tracking_URL
            // 
            this.txtVat_Tracking_URL.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tracking_URL.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVat_Tracking_URL.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tracking_URL.HelpText = "";
            this.txtVat_Tracking_URL.LabelText = "Link tra cứu:";
            this.txtVat_Tracking_URL.Location = new System.Drawing.Point(9, 4);
            this.txtVat_Tracking_URL.Name = "txtVat_Tracking_URL";
            this.txtVat_Tracking_URL.Size = new System.Drawing.Size(400, 20);
            this.txtVat_Tracking_URL.TabIndex = 46;
            this.txtVat_Tracking_URL.Text = "Link tra cứu:";
            // 
            // txtVat_Tracking_Code
            // 
            this.txtVat_Tracking_Code.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tracking_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVat_Tracking_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tracking_Code.HelpText = "";
            this.txtVat_Tracking_Code.LabelText = "Mã tra cứu:";
            this.txtVat_Tracking_Code.Location = new System.Drawing.Point(664, 4);
            this.txtVat_Tracking_Code.Name = "txtVat_Tracking_Code";
            this.txtVat_Tracking_Code.Size = new System.Drawing.Size(200, 20);
            this.txtVat_Tracking_Code.TabIndex = 47;
            this.txtVat_Tracking_Code.Text = "Mã tra cứu:";
            // 
            // cmdFileUpload
            // 
            this.cmdFileUpload.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdFileUpload.HelpText = "";
            this.cmdFileUpload.Location = new System.Drawing.Point(150, 0);
            this.cmdFileUpload.Name = "cmdFileUpload";
            this.cmdFileUpload.Size = new System.Drawing.Size(81, 29);
            this.cmdFileUpload.TabIndex = 58;
            this.cmdFileUpload.Text = "Tải file";
            this.cmdFileUpload.Visible = false;
            this.cmdFileUpload.Click += new System.EventHandler(this.cmdFileUpload_Click);
            // 
            // FrmPurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1342, 473);
            this.Name = "FrmPurchase";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            this.groupBottom0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_Detail)).EndInit();
            this.groupPr_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupOther)).EndInit();
            this.groupOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupContract)).EndInit();
            this.groupContract.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupVat)).EndInit();
            this.groupVat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupWarehouse)).EndInit();
            this.groupWarehouse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPayment)).EndInit();
            this.groupPayment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupVoucher)).EndInit();
            this.groupVoucher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAmount)).EndInit();
            this.groupAmount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom1)).EndInit();
            this.groupBottom1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom2)).EndInit();
            this.groupBottom2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupEInvoice)).EndInit();
            this.groupEInvoice.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
