namespace GARRERIA.AccUI.Sale
{
    partial class FrmSO
    {
        protected void InitializeComponent()
        {
            this.groupPr_Detail = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtPr_Detail_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtContact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTax_File_Number = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtShipping_Method_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtVehicle_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDriver_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmployee_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.groupOther = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtMarket_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtCurrency_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtExchange_Rate = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtExchange_Rate_Extra = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtPayment_Method_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtPayment_Term_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupVoucher = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtSBO_Tran_No = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cmdApprove = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdRelease = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdConvertSII = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdConvertSale = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdConvertInvoice = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtOrganization_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.groupApprove = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtApprove_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboApproved_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtRelease_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.chkIs_Over_Credit_Limit = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtDelivery_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.groupCurrency = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtItem_Source_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtItem_Op_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtWarehouse_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtTotal_Amount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtDiscount = new GARRERIA.Base.Controls.GARRERIAPercentCom();
            this.txtVat_Tax = new GARRERIA.Base.Controls.GARRERIAVatCom();
            this.cmdConvertIssue = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdConvertInternalTransfer = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtDeliver_Organization_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cmdCreateNKHO = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCreateNDCNB = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdTpOrder = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdApprove_Exclude_Debit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCreateSO = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdSelectLot = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkIs_Once = new GARRERIA.Base.Controls.GARRERIACheckCom();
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
            ((System.ComponentModel.ISupportInitialize)(this.groupVoucher)).BeginInit();
            this.groupVoucher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupApprove)).BeginInit();
            this.groupApprove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCurrency)).BeginInit();
            this.groupCurrency.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1082, 24);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.txtAmount);
            this.groupBottom.Controls.Add(this.txtDiscount);
            this.groupBottom.Controls.Add(this.txtVat_Tax);
            this.groupBottom.Controls.Add(this.txtTotal_Amount);
            this.groupBottom.NoBorderColor = false;
            this.groupBottom.Size = new System.Drawing.Size(946, 55);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom0.Appearance.Options.UseBackColor = true;
            this.groupBottom0.Controls.Add(this.cmdSelectLot);
            this.groupBottom0.Controls.Add(this.cmdApprove_Exclude_Debit);
            this.groupBottom0.Controls.Add(this.cmdApprove);
            this.groupBottom0.Controls.Add(this.cmdRelease);
            this.groupBottom0.Controls.Add(this.cmdCreateNKHO);
            this.groupBottom0.Controls.Add(this.cmdCreateNDCNB);
            this.groupBottom0.Controls.Add(this.cmdCreateSO);
            this.groupBottom0.Controls.Add(this.cmdConvertSII);
            this.groupBottom0.Controls.Add(this.cmdConvertIssue);
            this.groupBottom0.Controls.Add(this.cmdConvertInternalTransfer);
            this.groupBottom0.Controls.Add(this.cmdConvertSale);
            this.groupBottom0.Controls.Add(this.cmdConvertInvoice);
            this.groupBottom0.Controls.Add(this.cmdTpOrder);
            this.groupBottom0.Location = new System.Drawing.Point(0, 471);
            this.groupBottom0.Size = new System.Drawing.Size(946, 30);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupVoucher);
            this.groupHeader.Controls.Add(this.groupApprove);
            this.groupHeader.Controls.Add(this.groupPr_Detail);
            this.groupHeader.Controls.Add(this.groupCurrency);
            this.groupHeader.Controls.Add(this.groupOther);
            this.groupHeader.Location = new System.Drawing.Point(0, 27);
            this.groupHeader.Size = new System.Drawing.Size(946, 224);
            this.groupHeader.TabIndex = 0;
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 251);
            this.groupGrid.Size = new System.Drawing.Size(946, 165);
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Appearance.Options.UseBackColor = true;
            this.palExtTop.Controls.Add(this.txtOrganization_ID);
            this.palExtTop.Controls.Add(this.txtDeliver_Organization_Id);
            this.palExtTop.Size = new System.Drawing.Size(946, 27);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(946, 0);
            this.palRight.Size = new System.Drawing.Size(136, 501);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 501);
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
            this.groupPr_Detail.Controls.Add(this.txtShipping_Method_Id);
            this.groupPr_Detail.Controls.Add(this.txtVehicle_Id);
            this.groupPr_Detail.Controls.Add(this.txtDriver_Name);
            this.groupPr_Detail.Location = new System.Drawing.Point(10, 76);
            this.groupPr_Detail.Name = "groupPr_Detail";
            this.groupPr_Detail.Size = new System.Drawing.Size(396, 178);
            this.groupPr_Detail.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.TabIndex = 1;
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelText = "Người bán:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(6, 5);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(174, 20);
            this.txtPr_Detail_Id.TabIndex = 2;
            this.txtPr_Detail_Id.Text = "Người bán:";
            this.txtPr_Detail_Id.TextIDLength = 94;
            this.txtPr_Detail_Id.TextNameLength = 0;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 0;
            this.txtPr_Detail_Name.LabelText = "";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(180, 5);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(213, 20);
            this.txtPr_Detail_Name.TabIndex = 6;
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelText = "Người liên hệ:";
            this.txtContact_Person.Location = new System.Drawing.Point(6, 27);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(387, 20);
            this.txtContact_Person.TabIndex = 4;
            this.txtContact_Person.Text = "Người liên hệ:";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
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
            this.txtTax_File_Number.HelpText = "";
            this.txtTax_File_Number.LabelText = "Mã số thuế:";
            this.txtTax_File_Number.Location = new System.Drawing.Point(6, 72);
            this.txtTax_File_Number.Name = "txtTax_File_Number";
            this.txtTax_File_Number.Size = new System.Drawing.Size(387, 20);
            this.txtTax_File_Number.TabIndex = 5;
            this.txtTax_File_Number.Text = "Mã số thuế:";
            // 
            // txtShipping_Method_Id
            // 
            this.txtShipping_Method_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtShipping_Method_Id.HelpText = "";
            this.txtShipping_Method_Id.IsChanged = false;
            this.txtShipping_Method_Id.LabelText = "Pt vận chuyển:";
            this.txtShipping_Method_Id.Location = new System.Drawing.Point(6, 26);
            this.txtShipping_Method_Id.Name = "txtShipping_Method_Id";
            this.txtShipping_Method_Id.Size = new System.Drawing.Size(387, 20);
            this.txtShipping_Method_Id.TabIndex = 5;
            this.txtShipping_Method_Id.Text = "Pt vận chuyển:";
            this.txtShipping_Method_Id.TextIDLength = 97;
            this.txtShipping_Method_Id.TextNameLength = 210;
            this.txtShipping_Method_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtShipping_Method_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtVehicle_Id
            // 
            this.txtVehicle_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Id.HelpText = "";
            this.txtVehicle_Id.IsChanged = false;
            this.txtVehicle_Id.LabelText = "Phương tiện:";
            this.txtVehicle_Id.Location = new System.Drawing.Point(6, 48);
            this.txtVehicle_Id.Name = "txtVehicle_Id";
            this.txtVehicle_Id.Size = new System.Drawing.Size(387, 20);
            this.txtVehicle_Id.TabIndex = 5;
            this.txtVehicle_Id.Text = "Phương tiện:";
            this.txtVehicle_Id.TextIDLength = 97;
            this.txtVehicle_Id.TextNameLength = 210;
            this.txtVehicle_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtVehicle_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtDriver_Name
            // 
            this.txtDriver_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtDriver_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDriver_Name.HelpText = "";
            this.txtDriver_Name.LabelText = "Lái xe:";
            this.txtDriver_Name.Location = new System.Drawing.Point(6, 119);
            this.txtDriver_Name.Name = "txtDriver_Name";
            this.txtDriver_Name.Size = new System.Drawing.Size(387, 20);
            this.txtDriver_Name.TabIndex = 24;
            this.txtDriver_Name.Text = "Lái xe:";
            // 
            // txtEmployee_Id
            // 
            this.txtEmployee_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Id.HelpText = "";
            this.txtEmployee_Id.IsChanged = false;
            this.txtEmployee_Id.LabelText = "NV gdịch:";
            this.txtEmployee_Id.Location = new System.Drawing.Point(6, 94);
            this.txtEmployee_Id.Name = "txtEmployee_Id";
            this.txtEmployee_Id.Size = new System.Drawing.Size(387, 20);
            this.txtEmployee_Id.TabIndex = 23;
            this.txtEmployee_Id.Text = "NV gdịch:";
            this.txtEmployee_Id.TextIDLength = 97;
            this.txtEmployee_Id.TextNameLength = 210;
            this.txtEmployee_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtEmployee_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // groupOther
            // 
            this.groupOther.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupOther.Appearance.Options.UseBackColor = true;
            this.groupOther.BorderColor = System.Drawing.Color.Empty;
            this.groupOther.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupOther.Controls.Add(this.txtComments);
            this.groupOther.Location = new System.Drawing.Point(10, 195);
            this.groupOther.Name = "groupOther";
            this.groupOther.Size = new System.Drawing.Size(757, 25);
            this.groupOther.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupOther.TabIndex = 9;
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.HelpText = "";
            this.txtComments.LabelText = "Ghi chú:";
            this.txtComments.Location = new System.Drawing.Point(6, 3);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(741, 20);
            this.txtComments.TabIndex = 17;
            this.txtComments.Text = "Ghi chú:";
            // 
            // txtMarket_Id
            // 
            this.txtMarket_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtMarket_Id.HelpText = "";
            this.txtMarket_Id.IsChanged = false;
            this.txtMarket_Id.LabelText = "Thị trường:";
            this.txtMarket_Id.Location = new System.Drawing.Point(6, 4);
            this.txtMarket_Id.Name = "txtMarket_Id";
            this.txtMarket_Id.Size = new System.Drawing.Size(337, 20);
            this.txtMarket_Id.TabIndex = 5;
            this.txtMarket_Id.Text = "Thị trường:";
            this.txtMarket_Id.TextIDLength = 67;
            this.txtMarket_Id.TextNameLength = 190;
            this.txtMarket_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtMarket_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtCurrency_Id
            // 
            this.txtCurrency_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrency_Id.HelpText = "";
            this.txtCurrency_Id.IsChanged = false;
            this.txtCurrency_Id.LabelLength = 65;
            this.txtCurrency_Id.LabelText = "Tiền tệ:";
            this.txtCurrency_Id.Location = new System.Drawing.Point(6, 94);
            this.txtCurrency_Id.Name = "txtCurrency_Id";
            this.txtCurrency_Id.Size = new System.Drawing.Size(113, 20);
            this.txtCurrency_Id.TabIndex = 20;
            this.txtCurrency_Id.Text = "Tiền tệ:";
            this.txtCurrency_Id.TextIDLength = 48;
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
            this.txtExchange_Rate.Location = new System.Drawing.Point(129, 94);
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
            this.txtExchange_Rate_Extra.Location = new System.Drawing.Point(240, 94);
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
            // txtPayment_Method_Id
            // 
            this.txtPayment_Method_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPayment_Method_Id.HelpText = "";
            this.txtPayment_Method_Id.IsChanged = false;
            this.txtPayment_Method_Id.LabelText = "Pt ttoán:";
            this.txtPayment_Method_Id.Location = new System.Drawing.Point(6, 49);
            this.txtPayment_Method_Id.Name = "txtPayment_Method_Id";
            this.txtPayment_Method_Id.Size = new System.Drawing.Size(162, 20);
            this.txtPayment_Method_Id.TabIndex = 9;
            this.txtPayment_Method_Id.Text = "Pt ttoán:";
            // 
            // txtPayment_Term_Id
            // 
            this.txtPayment_Term_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPayment_Term_Id.HelpText = "";
            this.txtPayment_Term_Id.IsChanged = false;
            this.txtPayment_Term_Id.LabelText = "Thời hạn ttoán:";
            this.txtPayment_Term_Id.Location = new System.Drawing.Point(176, 47);
            this.txtPayment_Term_Id.Name = "txtPayment_Term_Id";
            this.txtPayment_Term_Id.Size = new System.Drawing.Size(162, 20);
            this.txtPayment_Term_Id.TabIndex = 9;
            this.txtPayment_Term_Id.Text = "Thời hạn ttoán:";
            // 
            // groupVoucher
            // 
            this.groupVoucher.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.Appearance.Options.UseBackColor = true;
            this.groupVoucher.BorderColor = System.Drawing.Color.Empty;
            this.groupVoucher.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupVoucher.Controls.Add(this.txtTran_No);
            this.groupVoucher.Controls.Add(this.txtTran_Date);
            this.groupVoucher.Controls.Add(this.txtSBO_Tran_No);
            this.groupVoucher.Controls.Add(this.txtPayment_Term_Id);
            this.groupVoucher.Controls.Add(this.txtPayment_Method_Id);
            this.groupVoucher.Location = new System.Drawing.Point(10, 3);
            this.groupVoucher.Name = "groupVoucher";
            this.groupVoucher.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupVoucher.Size = new System.Drawing.Size(348, 71);
            this.groupVoucher.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.TabIndex = 22;
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelText = "Số ctừ:";
            this.txtTran_No.Location = new System.Drawing.Point(6, 3);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(162, 20);
            this.txtTran_No.TabIndex = 2;
            this.txtTran_No.Text = "Số ctừ:";
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelText = "Ngày vào sổ:";
            this.txtTran_Date.Location = new System.Drawing.Point(176, 3);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(162, 20);
            this.txtTran_Date.TabIndex = 4;
            this.txtTran_Date.Text = "Ngày vào sổ:";
            // 
            // txtSBO_Tran_No
            // 
            this.txtSBO_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtSBO_Tran_No.HelpText = "";
            this.txtSBO_Tran_No.IsChanged = false;
            this.txtSBO_Tran_No.LabelText = "Số đh khung:";
            this.txtSBO_Tran_No.Location = new System.Drawing.Point(6, 26);
            this.txtSBO_Tran_No.Name = "txtSBO_Tran_No";
            this.txtSBO_Tran_No.Size = new System.Drawing.Size(331, 20);
            this.txtSBO_Tran_No.TabIndex = 9;
            this.txtSBO_Tran_No.Text = "Số đh khung:";
            this.txtSBO_Tran_No.TextIDLength = 251;
            this.txtSBO_Tran_No.TextNameLength = 0;
            this.txtSBO_Tran_No.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtSBO_Tran_No.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cmdApprove
            // 
            this.cmdApprove.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdApprove.HelpText = "";
            this.cmdApprove.Location = new System.Drawing.Point(105, 0);
            this.cmdApprove.Name = "cmdApprove";
            this.cmdApprove.Size = new System.Drawing.Size(64, 30);
            this.cmdApprove.TabIndex = 47;
            this.cmdApprove.Text = "Duyệt";
            this.cmdApprove.Click += new System.EventHandler(this.cmdApprove_Click);
            // 
            // cmdRelease
            // 
            this.cmdRelease.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdRelease.HelpText = "";
            this.cmdRelease.Location = new System.Drawing.Point(169, 0);
            this.cmdRelease.Name = "cmdRelease";
            this.cmdRelease.Size = new System.Drawing.Size(63, 30);
            this.cmdRelease.TabIndex = 46;
            this.cmdRelease.Text = "Hủy";
            this.cmdRelease.Click += new System.EventHandler(this.cmdRelease_Click);
            // 
            // cmdConvertSII
            // 
            this.cmdConvertSII.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdConvertSII.HelpText = "";
            this.cmdConvertSII.Location = new System.Drawing.Point(489, 0);
            this.cmdConvertSII.Name = "cmdConvertSII";
            this.cmdConvertSII.Size = new System.Drawing.Size(80, 30);
            this.cmdConvertSII.TabIndex = 45;
            this.cmdConvertSII.Text = "Tạo Lệnh xuất";
            this.cmdConvertSII.Click += new System.EventHandler(this.cmdConvertSII_Click);
            // 
            // cmdConvertSale
            // 
            this.cmdConvertSale.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdConvertSale.HelpText = "";
            this.cmdConvertSale.Location = new System.Drawing.Point(723, 0);
            this.cmdConvertSale.Name = "cmdConvertSale";
            this.cmdConvertSale.Size = new System.Drawing.Size(82, 30);
            this.cmdConvertSale.TabIndex = 44;
            this.cmdConvertSale.Text = "Tạo bán hàng";
            this.cmdConvertSale.Click += new System.EventHandler(this.cmdConvertSale_Click);
            // 
            // cmdConvertInvoice
            // 
            this.cmdConvertInvoice.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdConvertInvoice.HelpText = "";
            this.cmdConvertInvoice.Location = new System.Drawing.Point(805, 0);
            this.cmdConvertInvoice.Name = "cmdConvertInvoice";
            this.cmdConvertInvoice.Size = new System.Drawing.Size(72, 30);
            this.cmdConvertInvoice.TabIndex = 44;
            this.cmdConvertInvoice.Text = "Tạo hóa đơn";
            this.cmdConvertInvoice.Click += new System.EventHandler(this.cmdConvertInvoice_Click);
            // 
            // txtOrganization_ID
            // 
            this.txtOrganization_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_ID.HelpText = "";
            this.txtOrganization_ID.IsChanged = false;
            this.txtOrganization_ID.LabelText = "Đơn vị:";
            this.txtOrganization_ID.Location = new System.Drawing.Point(16, 4);
            this.txtOrganization_ID.Name = "txtOrganization_ID";
            this.txtOrganization_ID.Size = new System.Drawing.Size(352, 20);
            this.txtOrganization_ID.TabIndex = 5;
            this.txtOrganization_ID.Text = "Đơn vị:";
            this.txtOrganization_ID.TextIDLength = 87;
            this.txtOrganization_ID.TextNameLength = 185;
            this.txtOrganization_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // groupApprove
            // 
            this.groupApprove.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupApprove.Appearance.Options.UseBackColor = true;
            this.groupApprove.BorderColor = System.Drawing.Color.Empty;
            this.groupApprove.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupApprove.Controls.Add(this.cboStatus);
            this.groupApprove.Controls.Add(this.txtApprove_Date);
            this.groupApprove.Controls.Add(this.cboApproved_Id);
            this.groupApprove.Controls.Add(this.txtRelease_Date);
            this.groupApprove.Controls.Add(this.chkIs_Once);
            this.groupApprove.Controls.Add(this.chkIs_Over_Credit_Limit);
            this.groupApprove.Controls.Add(this.txtDelivery_Date);
            this.groupApprove.Location = new System.Drawing.Point(364, 3);
            this.groupApprove.Name = "groupApprove";
            this.groupApprove.Size = new System.Drawing.Size(403, 71);
            this.groupApprove.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupApprove.TabIndex = 26;
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 85;
            this.cboStatus.LabelText = "Trạng thái:";
            this.cboStatus.Location = new System.Drawing.Point(6, 3);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(211, 20);
            this.cboStatus.TabIndex = 11;
            this.cboStatus.Text = "Trạng thái:";
            // 
            // txtApprove_Date
            // 
            this.txtApprove_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtApprove_Date.HelpText = "";
            this.txtApprove_Date.IsChanged = false;
            this.txtApprove_Date.LabelLength = 85;
            this.txtApprove_Date.LabelText = "Ngày duyệt:";
            this.txtApprove_Date.Location = new System.Drawing.Point(231, 3);
            this.txtApprove_Date.Name = "txtApprove_Date";
            this.txtApprove_Date.Size = new System.Drawing.Size(162, 20);
            this.txtApprove_Date.TabIndex = 4;
            this.txtApprove_Date.Text = "Ngày duyệt:";
            // 
            // cboApproved_Id
            // 
            this.cboApproved_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboApproved_Id.HelpText = "";
            this.cboApproved_Id.IsChanged = false;
            this.cboApproved_Id.LabelLength = 85;
            this.cboApproved_Id.LabelText = "Người duyệt:";
            this.cboApproved_Id.Location = new System.Drawing.Point(6, 27);
            this.cboApproved_Id.Name = "cboApproved_Id";
            this.cboApproved_Id.Size = new System.Drawing.Size(211, 20);
            this.cboApproved_Id.TabIndex = 11;
            this.cboApproved_Id.Text = "Người duyệt:";
            // 
            // txtRelease_Date
            // 
            this.txtRelease_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtRelease_Date.HelpText = "";
            this.txtRelease_Date.IsChanged = false;
            this.txtRelease_Date.LabelLength = 85;
            this.txtRelease_Date.LabelText = "Ngày hết hiệu lực:";
            this.txtRelease_Date.Location = new System.Drawing.Point(231, 25);
            this.txtRelease_Date.Name = "txtRelease_Date";
            this.txtRelease_Date.Size = new System.Drawing.Size(162, 20);
            this.txtRelease_Date.TabIndex = 4;
            this.txtRelease_Date.Text = "Ngày hết hiệu lực:";
            // 
            // chkIs_Over_Credit_Limit
            // 
            this.chkIs_Over_Credit_Limit.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Over_Credit_Limit.HelpText = "";
            this.chkIs_Over_Credit_Limit.LabelLenght = 86;
            this.chkIs_Over_Credit_Limit.LabelText = "Quá định mức nợ" ;
            this.chkIs_Over_Credit_Limit.Location = new System.Drawing.Point(114, 49);
            this.chkIs_Over_Credit_Limit.Name = "chkIs_Over_Credit_Limit";
            this.chkIs_Over_Credit_Limit.Size = new System.Drawing.Size(106, 18);
            this.chkIs_Over_Credit_Limit.TabIndex = 12;
            this.chkIs_Over_Credit_Limit.Text = "Quá định mức nợ";
            // 
            // txtDelivery_Date
            // 
            this.txtDelivery_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtDelivery_Date.HelpText = "";
            this.txtDelivery_Date.IsChanged = false;
            this.txtDelivery_Date.LabelLength = 85;
            this.txtDelivery_Date.LabelText = "Ngày nhận hàng:";
            this.txtDelivery_Date.Location = new System.Drawing.Point(231, 47);
            this.txtDelivery_Date.Name = "txtDelivery_Date";
            this.txtDelivery_Date.Size = new System.Drawing.Size(162, 20);
            this.txtDelivery_Date.TabIndex = 4;
            this.txtDelivery_Date.Text = "Ngày nhận hàng:";
            // 
            // groupCurrency
            // 
            this.groupCurrency.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCurrency.Appearance.Options.UseBackColor = true;
            this.groupCurrency.BorderColor = System.Drawing.Color.Empty;
            this.groupCurrency.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupCurrency.Controls.Add(this.txtItem_Source_Id);
            this.groupCurrency.Controls.Add(this.txtItem_Op_Id);
            this.groupCurrency.Controls.Add(this.txtWarehouse_Id);
            this.groupCurrency.Controls.Add(this.txtMarket_Id);
            this.groupCurrency.Controls.Add(this.txtEmployee_Id);
            this.groupCurrency.Controls.Add(this.txtCurrency_Id);
            this.groupCurrency.Controls.Add(this.txtExchange_Rate);
            this.groupCurrency.Controls.Add(this.txtExchange_Rate_Extra);
            this.groupCurrency.Location = new System.Drawing.Point(410, 76);
            this.groupCurrency.Name = "groupCurrency";
            this.groupCurrency.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupCurrency.Size = new System.Drawing.Size(357, 118);
            this.groupCurrency.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupCurrency.TabIndex = 22;
            // 
            // txtItem_Source_Id
            // 
            this.txtItem_Source_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Source_Id.HelpText = "";
            this.txtItem_Source_Id.IsChanged = false;
            this.txtItem_Source_Id.LabelText = "Nguồn hàng:";
            this.txtItem_Source_Id.Location = new System.Drawing.Point(6, 29);
            this.txtItem_Source_Id.Name = "txtItem_Source_Id";
            this.txtItem_Source_Id.Size = new System.Drawing.Size(337, 20);
            this.txtItem_Source_Id.TabIndex = 5;
            this.txtItem_Source_Id.Text = "Nguồn hàng:";
            this.txtItem_Source_Id.TextIDLength = 67;
            this.txtItem_Source_Id.TextNameLength = 190;
            this.txtItem_Source_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtItem_Source_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtItem_Op_Id
            // 
            this.txtItem_Op_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Op_Id.HelpText = "";
            this.txtItem_Op_Id.IsChanged = false;
            this.txtItem_Op_Id.LabelText = "Ptnx:";
            this.txtItem_Op_Id.Location = new System.Drawing.Point(6, 71);
            this.txtItem_Op_Id.Name = "txtItem_Op_Id";
            this.txtItem_Op_Id.Size = new System.Drawing.Size(337, 20);
            this.txtItem_Op_Id.TabIndex = 5;
            this.txtItem_Op_Id.Text = "Ptnx:";
            this.txtItem_Op_Id.TextIDLength = 67;
            this.txtItem_Op_Id.TextNameLength = 190;
            this.txtItem_Op_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtItem_Op_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtWarehouse_Id
            // 
            this.txtWarehouse_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtWarehouse_Id.HelpText = "";
            this.txtWarehouse_Id.IsChanged = false;
            this.txtWarehouse_Id.LabelText = "Kho hàng:";
            this.txtWarehouse_Id.Location = new System.Drawing.Point(7, 4);
            this.txtWarehouse_Id.Name = "txtWarehouse_Id";
            this.txtWarehouse_Id.Size = new System.Drawing.Size(337, 20);
            this.txtWarehouse_Id.TabIndex = 5;
            this.txtWarehouse_Id.Text = "Kho hàng:";
            this.txtWarehouse_Id.TextIDLength = 67;
            this.txtWarehouse_Id.TextNameLength = 190;
            this.txtWarehouse_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtWarehouse_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtTotal_Amount
            // 
            this.txtTotal_Amount.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Amount.HelpText = "";
            this.txtTotal_Amount.LabelLength = 65;
            this.txtTotal_Amount.LabelText = "Tổng VNĐ";
            this.txtTotal_Amount.Location = new System.Drawing.Point(557, 32);
            this.txtTotal_Amount.Name = "txtTotal_Amount";
            this.txtTotal_Amount.Size = new System.Drawing.Size(200, 20);
            this.txtTotal_Amount.TabIndex = 46;
            this.txtTotal_Amount.Text = "Tổng VNĐ";
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtAmount.HelpText = "";
            this.txtAmount.LabelLength = 65;
            this.txtAmount.LabelText = "Tiền hàng:";
            this.txtAmount.Location = new System.Drawing.Point(16, 10);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(200, 20);
            this.txtAmount.TabIndex = 50;
            this.txtAmount.Text = "Tiền hàng:";
            // 
            // txtDiscount
            // 
            this.txtDiscount.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscount.HelpText = "";
            this.txtDiscount.LabelLength = 65;
            this.txtDiscount.LabelText = "Giảm giá:";
            this.txtDiscount.Location = new System.Drawing.Point(283, 10);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(200, 20);
            this.txtDiscount.TabIndex = 49;
            this.txtDiscount.Text = "Giảm giá:";
            this.txtDiscount.PercentLeave += new GARRERIA.Base.Controls.PercentLeaveEventHandler(this.txtDiscount_PercentLeave);
            this.txtDiscount.AmountLeave += new GARRERIA.Base.Controls.AmountLeaveEventHandler(this.txtAmountLeave);
            // 
            // txtVat_Tax
            // 
            this.txtVat_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tax.HelpText = "";
            this.txtVat_Tax.LabelLength = 65;
            this.txtVat_Tax.LabelText = "Thuế Vat:";
            this.txtVat_Tax.Location = new System.Drawing.Point(557, 6);
            this.txtVat_Tax.Name = "txtVat_Tax";
            this.txtVat_Tax.Size = new System.Drawing.Size(200, 20);
            this.txtVat_Tax.TabIndex = 47;
            this.txtVat_Tax.Text = "Thuế Vat:";
            this.txtVat_Tax.TextIDLength = 20;
            this.txtVat_Tax.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtVat_Tax_Lookup);
            this.txtVat_Tax.IdLeave += new GARRERIA.Base.Controls.IdLeaveEventHandler(this.txtVat_Tax_IdLeave);
            this.txtVat_Tax.AmountLeave += new GARRERIA.Base.Controls.AmountLeaveEventHandler(this.txtAmountLeave);
            // 
            // cmdConvertIssue
            // 
            this.cmdConvertIssue.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdConvertIssue.HelpText = "";
            this.cmdConvertIssue.Location = new System.Drawing.Point(569, 0);
            this.cmdConvertIssue.Name = "cmdConvertIssue";
            this.cmdConvertIssue.Size = new System.Drawing.Size(74, 30);
            this.cmdConvertIssue.TabIndex = 48;
            this.cmdConvertIssue.Text = "Tạo xuất kho";
            this.cmdConvertIssue.Click += new System.EventHandler(this.cmdConvertIssue_Click);
            // 
            // cmdConvertInternalTransfer
            // 
            this.cmdConvertInternalTransfer.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdConvertInternalTransfer.HelpText = "";
            this.cmdConvertInternalTransfer.Location = new System.Drawing.Point(643, 0);
            this.cmdConvertInternalTransfer.Name = "cmdConvertInternalTransfer";
            this.cmdConvertInternalTransfer.Size = new System.Drawing.Size(80, 30);
            this.cmdConvertInternalTransfer.TabIndex = 49;
            this.cmdConvertInternalTransfer.Text = "Tạo XKKVCNB";
            this.cmdConvertInternalTransfer.Click += new System.EventHandler(this.cmdConvertInternalTransfer_Click);
            // 
            // txtDeliver_Organization_Id
            // 
            this.txtDeliver_Organization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtDeliver_Organization_Id.HelpText = "";
            this.txtDeliver_Organization_Id.IsChanged = false;
            this.txtDeliver_Organization_Id.LabelLength = 100;
            this.txtDeliver_Organization_Id.LabelText = "Đơn vị nhận hàng:";
            this.txtDeliver_Organization_Id.Location = new System.Drawing.Point(446, 4);
            this.txtDeliver_Organization_Id.Name = "txtDeliver_Organization_Id";
            this.txtDeliver_Organization_Id.Size = new System.Drawing.Size(373, 20);
            this.txtDeliver_Organization_Id.TabIndex = 6;
            this.txtDeliver_Organization_Id.Text = "Đơn vị nhận hàng:";
            this.txtDeliver_Organization_Id.TextIDLength = 88;
            this.txtDeliver_Organization_Id.TextNameLength = 185;
            this.txtDeliver_Organization_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtDeliver_Organization_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cmdCreateNKHO
            // 
            this.cmdCreateNKHO.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateNKHO.HelpText = "";
            this.cmdCreateNKHO.Location = new System.Drawing.Point(232, 0);
            this.cmdCreateNKHO.Name = "cmdCreateNKHO";
            this.cmdCreateNKHO.Size = new System.Drawing.Size(80, 30);
            this.cmdCreateNKHO.TabIndex = 50;
            this.cmdCreateNKHO.Text = "Tạo nhập VB";
            this.cmdCreateNKHO.Click += new System.EventHandler(this.cmdCreateNKHO_Click);
            // 
            // cmdCreateNDCNB
            // 
            this.cmdCreateNDCNB.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateNDCNB.HelpText = "";
            this.cmdCreateNDCNB.Location = new System.Drawing.Point(312, 0);
            this.cmdCreateNDCNB.Name = "cmdCreateNDCNB";
            this.cmdCreateNDCNB.Size = new System.Drawing.Size(97, 30);
            this.cmdCreateNDCNB.TabIndex = 51;
            this.cmdCreateNDCNB.Text = "Tạo nhập DCNB VB";
            this.cmdCreateNDCNB.Click += new System.EventHandler(this.cmdCreateNDCNB_Click);
            // 
            // cmdTpOrder
            // 
            this.cmdTpOrder.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdTpOrder.HelpText = "";
            this.cmdTpOrder.Location = new System.Drawing.Point(877, 0);
            this.cmdTpOrder.Name = "cmdTpOrder";
            this.cmdTpOrder.Size = new System.Drawing.Size(69, 30);
            this.cmdTpOrder.TabIndex = 52;
            this.cmdTpOrder.Text = "Tạo lệnh VC";
            this.cmdTpOrder.Click += new System.EventHandler(this.cmdTpOrder_Click);
            // 
            // cmdApprove_Exclude_Debit
            // 
            this.cmdApprove_Exclude_Debit.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdApprove_Exclude_Debit.HelpText = "";
            this.cmdApprove_Exclude_Debit.Location = new System.Drawing.Point(10, 0);
            this.cmdApprove_Exclude_Debit.Name = "cmdApprove_Exclude_Debit";
            this.cmdApprove_Exclude_Debit.Size = new System.Drawing.Size(95, 30);
            this.cmdApprove_Exclude_Debit.TabIndex = 53;
            this.cmdApprove_Exclude_Debit.Text = "Duyệt bỏ qua cnợ";
            this.cmdApprove_Exclude_Debit.Click += new System.EventHandler(this.cmdApprove_Exclude_Debit_Click);
            // 
            // cmdCreateSO
            // 
            this.cmdCreateSO.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateSO.HelpText = "";
            this.cmdCreateSO.Location = new System.Drawing.Point(409, 0);
            this.cmdCreateSO.Name = "cmdCreateSO";
            this.cmdCreateSO.Size = new System.Drawing.Size(80, 30);
            this.cmdCreateSO.TabIndex = 54;
            this.cmdCreateSO.Text = "Tạo đơn hàng";
            this.cmdCreateSO.Visible = false;
            this.cmdCreateSO.Click += new System.EventHandler(this.cmdConvertSO_Click);
            // 
            // cmdSelectLot
            // 
            this.cmdSelectLot.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSelectLot.HelpText = "";
            this.cmdSelectLot.Location = new System.Drawing.Point(-71, 0);
            this.cmdSelectLot.Name = "cmdSelectLot";
            this.cmdSelectLot.Size = new System.Drawing.Size(81, 30);
            this.cmdSelectLot.TabIndex = 58;
            this.cmdSelectLot.Text = "Chọn block";
            this.cmdSelectLot.Visible = false;
            this.cmdSelectLot.Click += new System.EventHandler(this.cmdSelectLot_Click);
            // 
            // chkIs_Once
            // 
            this.chkIs_Once.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Once.HelpText = "";
            this.chkIs_Once.LabelLenght = 81;
            this.chkIs_Once.LabelText = "Đơn hàng 1 lần";
            this.chkIs_Once.Location = new System.Drawing.Point(7, 50);
            this.chkIs_Once.Name = "chkIs_Once";
            this.chkIs_Once.Size = new System.Drawing.Size(101, 18);
            this.chkIs_Once.TabIndex = 13;
            this.chkIs_Once.Text = "Đơn hàng 1 lần";
            // 
            // FrmSO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1082, 525);
            this.Name = "FrmSO";
           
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
            ((System.ComponentModel.ISupportInitialize)(this.groupVoucher)).EndInit();
            this.groupVoucher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupApprove)).EndInit();
            this.groupApprove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupCurrency)).EndInit();
            this.groupCurrency.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupPr_Detail;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtContact_Person;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTax_File_Number;
        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTotal_Amount;
        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtAmount;
        private GARRERIA.Base.Controls.GARRERIAVatCom txtVat_Tax;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupOther;
        private GARRERIA.Base.Controls.GARRERIATextCom txtComments;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtMarket_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtCurrency_Id;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtExchange_Rate;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtExchange_Rate_Extra;
        private GARRERIA.Base.Controls.GARRERIAPercentCom txtDiscount;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupVoucher;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTran_No;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtPayment_Method_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtPayment_Term_Id;
        private GARRERIA.Base.Controls.GARRERIADateCom txtTran_Date;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtSBO_Tran_No;
        private GARRERIA.Base.Controls.GARRERIAButton cmdRelease;
        private GARRERIA.Base.Controls.GARRERIAButton cmdConvertInvoice;
        private GARRERIA.Base.Controls.GARRERIAButton cmdConvertSII;
        private GARRERIA.Base.Controls.GARRERIAButton cmdConvertSale;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtOrganization_ID;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupApprove;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
        private GARRERIA.Base.Controls.GARRERIADateCom txtApprove_Date;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboApproved_Id;
        private GARRERIA.Base.Controls.GARRERIADateCom txtRelease_Date;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Over_Credit_Limit;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDelivery_Date;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupCurrency;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtShipping_Method_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtVehicle_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtDriver_Name;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtEmployee_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIAButton cmdApprove;
        private GARRERIA.Base.Controls.GARRERIAButton cmdConvertIssue;
        private GARRERIA.Base.Controls.GARRERIAButton cmdConvertInternalTransfer;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtDeliver_Organization_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtWarehouse_Id;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCreateNKHO;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCreateNDCNB;
        private GARRERIA.Base.Controls.GARRERIAButton cmdTpOrder;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtItem_Source_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtItem_Op_Id;
        private GARRERIA.Base.Controls.GARRERIAButton cmdApprove_Exclude_Debit;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCreateSO;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSelectLot;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Once;    
    }
}
