namespace GARRERIA.HotelUI.Hotel
{
    partial class FrmHotel_Booking
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupPriceInfo;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtDiscount;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtDiscount_Type;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtRate_Type_ID;
        private GARRERIA.Base.Controls.GARRERIADateCom txtRelease_Date;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtRelease_Day;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDepart_Date;
        private GARRERIA.Base.Controls.GARRERIADateCom txtArrive_Date;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupPr_info;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtMarket_ID;
       
        
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Email;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Fax;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Phone;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtCountryID;
        private GARRERIA.Base.Controls.GARRERIATextCom txtLast_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Address;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFirst_Name;
        
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_detail_ID;
        
        private GARRERIA.Base.Controls.GARRERIAComboCom txtBooking_Type;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtCommision;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtCommision_Type;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtExchange_Rate;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtCurrency_ID;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtService_Rate;
       
        private GARRERIA.Base.Controls.GARRERIATextCom txtTranNo;
        private GARRERIA.Base.Controls.GARRERIADateCom txtTranDate;
        
        
        private GARRERIA.Base.Controls.GARRERIAComboCom txtSeason_ID;
        
        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtBalanceAmount;
        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtCommissionAmount;
        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTotalAmount;
        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTaxAmount;
        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtDiscountAmount;
        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtServiceAmount;
        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtAmount;
        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtDepositAmount;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupBookingInfo;
        private GARRERIA.Base.Controls.GARRERIAVatCom txtVat_Tax_Id;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtComments;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupBookingDate;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupBookingMain;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupAmount;
        private GARRERIA.Base.Controls.GARRERIALabel lblStatus;
        private GARRERIA.Base.Controls.GARRERIAButton btnUn_No_Show;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnUn_Cancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnNo_Show;
       
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBooking_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupPr_info = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtPr_detail_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtFirst_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtLast_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Address = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Phone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Fax = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Email = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCountryID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtMarket_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            
            this.txtTranNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTranDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtSeason_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            
            this.txtArrive_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDepart_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtRelease_Day = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtRelease_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.groupPriceInfo = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtRate_Type_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtDiscount_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtDiscount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtCommision_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtCommision = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtVat_Tax_Id = new GARRERIA.Base.Controls.GARRERIAVatCom();
            this.txtService_Rate = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtCurrency_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtExchange_Rate = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtServiceAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtDiscountAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtTaxAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtTotalAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtDepositAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtBalanceAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtCommissionAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.groupBookingInfo = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.groupBookingDate = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupBookingMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupAmount = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.lblStatus = new GARRERIA.Base.Controls.GARRERIALabel();
            this.btnUn_No_Show = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnUn_Cancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnNo_Show = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_info)).BeginInit();
            this.groupPr_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPriceInfo)).BeginInit();
            this.groupPriceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBookingInfo)).BeginInit();
            this.groupBookingInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBookingDate)).BeginInit();
            this.groupBookingDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBookingMain)).BeginInit();
            this.groupBookingMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAmount)).BeginInit();
            this.groupAmount.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(979, 26);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.lblStatus);
            this.groupBottom.Controls.Add(this.btnUn_No_Show);
            this.groupBottom.Controls.Add(this.btnCancel);
            this.groupBottom.Controls.Add(this.btnUn_Cancel);
            this.groupBottom.Controls.Add(this.btnNo_Show);
            this.groupBottom.Location = new System.Drawing.Point(0, 428);
            this.groupBottom.Size = new System.Drawing.Size(969, 46);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupBookingMain);
            this.groupHeader.Controls.Add(this.groupAmount);
            this.groupHeader.Size = new System.Drawing.Size(969, 232);
            // 
            // palExtTop
            // 
            this.palExtTop.Size = new System.Drawing.Size(969, 0);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(969, 0);
            this.palRight.Size = new System.Drawing.Size(10, 474);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 474);
            // 
            // txtBooking_Type
            // 
            this.txtBooking_Type.BackColor = System.Drawing.Color.Transparent;
            this.txtBooking_Type.HelpText = "";
            this.txtBooking_Type.IsChanged = false;
            this.txtBooking_Type.LabelText = "Booking Type";
            this.txtBooking_Type.Location = new System.Drawing.Point(7, 5);
            this.txtBooking_Type.Name = "txtBooking_Type";
            this.txtBooking_Type.Size = new System.Drawing.Size(197, 20);
            this.txtBooking_Type.TabIndex = 0;
            this.txtBooking_Type.Text = "Booking Type";
            this.txtBooking_Type.ComboChange += new System.EventHandler(this.txtBooking_Type_ComboChange);
            // 
            // groupPr_info
            // 
            this.groupPr_info.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupPr_info.Appearance.Options.UseBackColor = true;
            this.groupPr_info.BorderColor = System.Drawing.Color.Empty;
            this.groupPr_info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupPr_info.Controls.Add(this.txtPr_detail_ID);
            this.groupPr_info.Controls.Add(this.txtFirst_Name);
            this.groupPr_info.Controls.Add(this.txtLast_Name);
            this.groupPr_info.Controls.Add(this.txtPr_Address);
            this.groupPr_info.Controls.Add(this.txtPr_Phone);
            this.groupPr_info.Controls.Add(this.txtPr_Fax);
            this.groupPr_info.Controls.Add(this.txtPr_Email);
            this.groupPr_info.Controls.Add(this.txtCountryID);
            this.groupPr_info.Location = new System.Drawing.Point(1, 104);
            this.groupPr_info.Name = "groupPr_info";
            this.groupPr_info.Size = new System.Drawing.Size(372, 125);
            this.groupPr_info.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPr_info.TabIndex = 0;
            // 
            // txtPr_detail_ID
            // 
            this.txtPr_detail_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_detail_ID.HelpText = "";
            this.txtPr_detail_ID.IsChanged = false;
            this.txtPr_detail_ID.LabelText = "Cus ID";
            this.txtPr_detail_ID.Location = new System.Drawing.Point(5, 4);
            this.txtPr_detail_ID.Name = "txtPr_detail_ID";
            this.txtPr_detail_ID.Size = new System.Drawing.Size(361, 20);
            this.txtPr_detail_ID.TabIndex = 0;
            this.txtPr_detail_ID.Text = "Cus ID";
            this.txtPr_detail_ID.TextIDLength = 81;
            this.txtPr_detail_ID.TextNameLength = 200;
            this.txtPr_detail_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_detail_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtFirst_Name
            // 
            this.txtFirst_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtFirst_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFirst_Name.HelpText = "";
            this.txtFirst_Name.LabelText = "First Name";
            this.txtFirst_Name.Location = new System.Drawing.Point(4, 29);
            this.txtFirst_Name.Name = "txtFirst_Name";
            this.txtFirst_Name.Size = new System.Drawing.Size(199, 20);
            this.txtFirst_Name.TabIndex = 1;
            this.txtFirst_Name.Text = "First Name";
            // 
            // txtLast_Name
            // 
            this.txtLast_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtLast_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLast_Name.HelpText = "";
            this.txtLast_Name.LabelLength = 60;
            this.txtLast_Name.LabelText = "Last Name";
            this.txtLast_Name.Location = new System.Drawing.Point(209, 29);
            this.txtLast_Name.Name = "txtLast_Name";
            this.txtLast_Name.Size = new System.Drawing.Size(157, 20);
            this.txtLast_Name.TabIndex = 2;
            this.txtLast_Name.Text = "Last Name";
            // 
            // txtPr_Address
            // 
            this.txtPr_Address.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Address.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Address.HelpText = "";
            this.txtPr_Address.LabelText = "Address";
            this.txtPr_Address.Location = new System.Drawing.Point(4, 53);
            this.txtPr_Address.Name = "txtPr_Address";
            this.txtPr_Address.Size = new System.Drawing.Size(360, 20);
            this.txtPr_Address.TabIndex = 3;
            this.txtPr_Address.Text = "Address";
            // 
            // txtPr_Phone
            // 
            this.txtPr_Phone.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Phone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Phone.HelpText = "";
            this.txtPr_Phone.LabelText = "Phone";
            this.txtPr_Phone.Location = new System.Drawing.Point(4, 77);
            this.txtPr_Phone.Name = "txtPr_Phone";
            this.txtPr_Phone.Size = new System.Drawing.Size(199, 20);
            this.txtPr_Phone.TabIndex = 5;
            this.txtPr_Phone.Text = "Phone";
            // 
            // txtPr_Fax
            // 
            this.txtPr_Fax.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Fax.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Fax.HelpText = "";
            this.txtPr_Fax.LabelLength = 60;
            this.txtPr_Fax.LabelText = "Fax";
            this.txtPr_Fax.Location = new System.Drawing.Point(209, 77);
            this.txtPr_Fax.Name = "txtPr_Fax";
            this.txtPr_Fax.Size = new System.Drawing.Size(157, 20);
            this.txtPr_Fax.TabIndex = 6;
            this.txtPr_Fax.Text = "Fax";
            // 
            // txtPr_Email
            // 
            this.txtPr_Email.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Email.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Email.HelpText = "";
            this.txtPr_Email.LabelText = "Email";
            this.txtPr_Email.Location = new System.Drawing.Point(4, 101);
            this.txtPr_Email.Name = "txtPr_Email";
            this.txtPr_Email.Size = new System.Drawing.Size(199, 20);
            this.txtPr_Email.TabIndex = 7;
            this.txtPr_Email.Text = "Email";
            // 
            // txtCountryID
            // 
            this.txtCountryID.BackColor = System.Drawing.Color.Transparent;
            this.txtCountryID.HelpText = "";
            this.txtCountryID.IsChanged = false;
            this.txtCountryID.LabelLength = 60;
            this.txtCountryID.LabelText = "Country";
            this.txtCountryID.Location = new System.Drawing.Point(209, 100);
            this.txtCountryID.Name = "txtCountryID";
            this.txtCountryID.Size = new System.Drawing.Size(157, 20);
            this.txtCountryID.TabIndex = 4;
            this.txtCountryID.Text = "Country";
            // 
            // txtMarket_ID
            // 
            this.txtMarket_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtMarket_ID.HelpText = "";
            this.txtMarket_ID.IsChanged = false;
            this.txtMarket_ID.LabelText = "Market";
            this.txtMarket_ID.Location = new System.Drawing.Point(209, 28);
            this.txtMarket_ID.Name = "txtMarket_ID";
            this.txtMarket_ID.Size = new System.Drawing.Size(199, 20);
            this.txtMarket_ID.TabIndex = 8;
            this.txtMarket_ID.Text = "Market";
            this.txtMarket_ID.ComboChange += new System.EventHandler(this.txtMarket_ID_ComboChange);
            // 
            // txtTranNo
            // 
            this.txtTranNo.BackColor = System.Drawing.Color.Transparent;
            this.txtTranNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTranNo.HelpText = "";
            this.txtTranNo.LabelText = "Booking No.";
            this.txtTranNo.Location = new System.Drawing.Point(209, 5);
            this.txtTranNo.Name = "txtTranNo";
            this.txtTranNo.Size = new System.Drawing.Size(199, 20);
            this.txtTranNo.TabIndex = 11;
            this.txtTranNo.Text = "Booking No.";
            // 
            // txtTranDate
            // 
            this.txtTranDate.BackColor = System.Drawing.Color.Transparent;
            this.txtTranDate.HelpText = "";
            this.txtTranDate.IsChanged = false;
            this.txtTranDate.LabelText = "Booking Date";
            this.txtTranDate.Location = new System.Drawing.Point(413, 5);
            this.txtTranDate.Name = "txtTranDate";
            this.txtTranDate.Size = new System.Drawing.Size(159, 20);
            this.txtTranDate.TabIndex = 10;
            this.txtTranDate.Text = "Booking Date";
            // 
            // txtSeason_ID
            // 
            this.txtSeason_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtSeason_ID.HelpText = "";
            this.txtSeason_ID.IsChanged = false;
            this.txtSeason_ID.LabelText = "Season";
            this.txtSeason_ID.Location = new System.Drawing.Point(6, 28);
            this.txtSeason_ID.Name = "txtSeason_ID";
            this.txtSeason_ID.Size = new System.Drawing.Size(197, 20);
            this.txtSeason_ID.TabIndex = 9;
            this.txtSeason_ID.Text = "Season";
            this.txtSeason_ID.ComboChange += new System.EventHandler(this.txtSeason_ID_ComboChange);
            // 
            // txtArrive_Date
            // 
            this.txtArrive_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtArrive_Date.HelpText = "";
            this.txtArrive_Date.IsChanged = false;
            this.txtArrive_Date.LabelText = "Arrive Date";
            this.txtArrive_Date.Location = new System.Drawing.Point(3, 4);
            this.txtArrive_Date.Name = "txtArrive_Date";
            this.txtArrive_Date.Size = new System.Drawing.Size(159, 20);
            this.txtArrive_Date.TabIndex = 0;
            this.txtArrive_Date.Text = "Arrive Date";
            this.txtArrive_Date.Leave += new System.EventHandler(this.Date_Leave);
            this.txtArrive_Date.DateTime.EditValueChanged += new System.EventHandler(this.txtArrive_Date_EditValueChanged);
            // 
            // txtDepart_Date
            // 
            this.txtDepart_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtDepart_Date.HelpText = "";
            this.txtDepart_Date.IsChanged = false;
            this.txtDepart_Date.LabelText = "Depart Date";
            this.txtDepart_Date.Location = new System.Drawing.Point(3, 27);
            this.txtDepart_Date.Name = "txtDepart_Date";
            this.txtDepart_Date.Size = new System.Drawing.Size(159, 20);
            this.txtDepart_Date.TabIndex = 1;
            this.txtDepart_Date.Text = "Depart Date";
            this.txtDepart_Date.Leave += new System.EventHandler(this.Date_Leave);
            // 
            // txtRelease_Day
            // 
            this.txtRelease_Day.BackColor = System.Drawing.Color.Transparent;
            this.txtRelease_Day.HelpText = "";
            this.txtRelease_Day.IsChanged = false;
            this.txtRelease_Day.LabelText = "Release Day";
            this.txtRelease_Day.Location = new System.Drawing.Point(3, 49);
            this.txtRelease_Day.Name = "txtRelease_Day";
            this.txtRelease_Day.Size = new System.Drawing.Size(116, 20);
            this.txtRelease_Day.TabIndex = 2;
            this.txtRelease_Day.Text = "Release Day";
            this.txtRelease_Day.NumericTextBox.EditValueChanged += new System.EventHandler(this.txtRelease_Day_EditValueChanged);
            // 
            // txtRelease_Date
            // 
            this.txtRelease_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtRelease_Date.HelpText = "";
            this.txtRelease_Date.IsChanged = false;
            this.txtRelease_Date.LabelText = "Release Date";
            this.txtRelease_Date.Location = new System.Drawing.Point(3, 73);
            this.txtRelease_Date.Name = "txtRelease_Date";
            this.txtRelease_Date.Size = new System.Drawing.Size(159, 20);
            this.txtRelease_Date.TabIndex = 3;
            this.txtRelease_Date.Text = "Release Date";
            // 
            // groupPriceInfo
            // 
            this.groupPriceInfo.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupPriceInfo.Appearance.Options.UseBackColor = true;
            this.groupPriceInfo.BorderColor = System.Drawing.Color.Empty;
            this.groupPriceInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupPriceInfo.Controls.Add(this.txtRate_Type_ID);
            this.groupPriceInfo.Controls.Add(this.txtDiscount_Type);
            this.groupPriceInfo.Controls.Add(this.txtDiscount);
            this.groupPriceInfo.Controls.Add(this.txtCommision_Type);
            this.groupPriceInfo.Controls.Add(this.txtCommision);
            this.groupPriceInfo.Controls.Add(this.txtVat_Tax_Id);
            this.groupPriceInfo.Controls.Add(this.txtService_Rate);
            this.groupPriceInfo.Controls.Add(this.txtCurrency_ID);
            this.groupPriceInfo.Controls.Add(this.txtExchange_Rate);
            this.groupPriceInfo.Location = new System.Drawing.Point(376, 104);
            this.groupPriceInfo.Name = "groupPriceInfo";
            this.groupPriceInfo.Size = new System.Drawing.Size(371, 125);
            this.groupPriceInfo.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPriceInfo.TabIndex = 2;
            // 
            // txtRate_Type_ID
            // 
            this.txtRate_Type_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtRate_Type_ID.HelpText = "";
            this.txtRate_Type_ID.IsChanged = false;
            this.txtRate_Type_ID.LabelText = "Rate Type";
            this.txtRate_Type_ID.Location = new System.Drawing.Point(3, 4);
            this.txtRate_Type_ID.Name = "txtRate_Type_ID";
            this.txtRate_Type_ID.Size = new System.Drawing.Size(198, 20);
            this.txtRate_Type_ID.TabIndex = 9;
            this.txtRate_Type_ID.Text = "Rate Type";
            this.txtRate_Type_ID.ComboChange += new System.EventHandler(this.txtRate_Type_ID_ComboChange);
            // 
            // txtDiscount_Type
            // 
            this.txtDiscount_Type.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscount_Type.HelpText = "";
            this.txtDiscount_Type.IsChanged = false;
            this.txtDiscount_Type.LabelText = "Discount Type";
            this.txtDiscount_Type.Location = new System.Drawing.Point(3, 27);
            this.txtDiscount_Type.Name = "txtDiscount_Type";
            this.txtDiscount_Type.Size = new System.Drawing.Size(198, 20);
            this.txtDiscount_Type.TabIndex = 10;
            this.txtDiscount_Type.Text = "Discount Type";
            this.txtDiscount_Type.ComboChange += new System.EventHandler(this.txtDiscount_Type_ComboChange);
            // 
            // txtDiscount
            // 
            this.txtDiscount.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscount.HelpText = "";
            this.txtDiscount.IsChanged = false;
            this.txtDiscount.LabelText = "Discount";
            this.txtDiscount.Location = new System.Drawing.Point(205, 27);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(161, 20);
            this.txtDiscount.TabIndex = 11;
            this.txtDiscount.Text = "Discount";
            this.txtDiscount.Leave += new System.EventHandler(this.NumericCom_Leave);
            // 
            // txtCommision_Type
            // 
            this.txtCommision_Type.BackColor = System.Drawing.Color.Transparent;
            this.txtCommision_Type.HelpText = "";
            this.txtCommision_Type.IsChanged = false;
            this.txtCommision_Type.LabelText = "Commision Type";
            this.txtCommision_Type.Location = new System.Drawing.Point(3, 52);
            this.txtCommision_Type.Name = "txtCommision_Type";
            this.txtCommision_Type.Size = new System.Drawing.Size(198, 20);
            this.txtCommision_Type.TabIndex = 12;
            this.txtCommision_Type.Text = "Commision Type";
            this.txtCommision_Type.ComboChange += new System.EventHandler(this.txtCommision_Type_ComboChange);
            // 
            // txtCommision
            // 
            this.txtCommision.BackColor = System.Drawing.Color.Transparent;
            this.txtCommision.HelpText = "";
            this.txtCommision.IsChanged = false;
            this.txtCommision.LabelText = "Commision";
            this.txtCommision.Location = new System.Drawing.Point(205, 52);
            this.txtCommision.Name = "txtCommision";
            this.txtCommision.Size = new System.Drawing.Size(161, 20);
            this.txtCommision.TabIndex = 13;
            this.txtCommision.Text = "Commision";
            this.txtCommision.Leave += new System.EventHandler(this.NumericCom_Leave);
            // 
            // txtVat_Tax_Id
            // 
            this.txtVat_Tax_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tax_Id.HelpText = "";
            this.txtVat_Tax_Id.LabelLength = 80;
            this.txtVat_Tax_Id.LabelText = "Vat Tax";
            this.txtVat_Tax_Id.Location = new System.Drawing.Point(4, 76);
            this.txtVat_Tax_Id.Name = "txtVat_Tax_Id";
            this.txtVat_Tax_Id.Size = new System.Drawing.Size(198, 20);
            this.txtVat_Tax_Id.TabIndex = 13;
            this.txtVat_Tax_Id.Text = "Vat Tax";
            this.txtVat_Tax_Id.TextIDLength = 46;
            this.txtVat_Tax_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtVat_Tax_Id_Lookup);
            this.txtVat_Tax_Id.IdLeave += new GARRERIA.Base.Controls.IdLeaveEventHandler(this.txtVat_Tax_Id_IdLeave);
            // 
            // txtService_Rate
            // 
            this.txtService_Rate.BackColor = System.Drawing.Color.Transparent;
            this.txtService_Rate.HelpText = "";
            this.txtService_Rate.IsChanged = false;
            this.txtService_Rate.LabelText = "Service Rate";
            this.txtService_Rate.Location = new System.Drawing.Point(205, 76);
            this.txtService_Rate.Name = "txtService_Rate";
            this.txtService_Rate.Size = new System.Drawing.Size(161, 20);
            this.txtService_Rate.TabIndex = 16;
            this.txtService_Rate.Text = "Service Rate";
            this.txtService_Rate.Leave += new System.EventHandler(this.txtService_Rate_Leave);
            // 
            // txtCurrency_ID
            // 
            this.txtCurrency_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrency_ID.HelpText = "";
            this.txtCurrency_ID.IsChanged = false;
            this.txtCurrency_ID.LabelText = "Currency ID";
            this.txtCurrency_ID.Location = new System.Drawing.Point(4, 100);
            this.txtCurrency_ID.Name = "txtCurrency_ID";
            this.txtCurrency_ID.Size = new System.Drawing.Size(198, 20);
            this.txtCurrency_ID.TabIndex = 17;
            this.txtCurrency_ID.Text = "Currency ID";
            this.txtCurrency_ID.ComboChange += new System.EventHandler(this.txtCurrency_ID_ComboChange);
            // 
            // txtExchange_Rate
            // 
            this.txtExchange_Rate.BackColor = System.Drawing.Color.Transparent;
            this.txtExchange_Rate.HelpText = "";
            this.txtExchange_Rate.IsChanged = false;
            this.txtExchange_Rate.LabelText = "Exchange Rate";
            this.txtExchange_Rate.Location = new System.Drawing.Point(205, 99);
            this.txtExchange_Rate.Name = "txtExchange_Rate";
            this.txtExchange_Rate.Size = new System.Drawing.Size(161, 20);
            this.txtExchange_Rate.TabIndex = 18;
            this.txtExchange_Rate.Text = "Exchange Rate";
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtAmount.HelpText = "";
            this.txtAmount.LabelLength = 100;
            this.txtAmount.LabelText = "Amount";
            this.txtAmount.Location = new System.Drawing.Point(3, 9);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(185, 20);
            this.txtAmount.TabIndex = 4;
            this.txtAmount.Text = "Amount";
            // 
            // txtServiceAmount
            // 
            this.txtServiceAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtServiceAmount.HelpText = "";
            this.txtServiceAmount.LabelLength = 100;
            this.txtServiceAmount.LabelText = "Service Amount";
            this.txtServiceAmount.Location = new System.Drawing.Point(3, 35);
            this.txtServiceAmount.Name = "txtServiceAmount";
            this.txtServiceAmount.Size = new System.Drawing.Size(185, 20);
            this.txtServiceAmount.TabIndex = 11;
            this.txtServiceAmount.Text = "Service Amount";
            // 
            // txtDiscountAmount
            // 
            this.txtDiscountAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscountAmount.HelpText = "";
            this.txtDiscountAmount.LabelLength = 100;
            this.txtDiscountAmount.LabelText = "Discount Amount";
            this.txtDiscountAmount.Location = new System.Drawing.Point(3, 61);
            this.txtDiscountAmount.Name = "txtDiscountAmount";
            this.txtDiscountAmount.Size = new System.Drawing.Size(185, 20);
            this.txtDiscountAmount.TabIndex = 12;
            this.txtDiscountAmount.Text = "Discount Amount";
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtTaxAmount.HelpText = "";
            this.txtTaxAmount.LabelLength = 100;
            this.txtTaxAmount.LabelText = "Tax Amount";
            this.txtTaxAmount.Location = new System.Drawing.Point(3, 85);
            this.txtTaxAmount.Name = "txtTaxAmount";
            this.txtTaxAmount.Size = new System.Drawing.Size(185, 20);
            this.txtTaxAmount.TabIndex = 13;
            this.txtTaxAmount.Text = "Tax Amount";
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtTotalAmount.HelpText = "";
            this.txtTotalAmount.LabelLength = 100;
            this.txtTotalAmount.LabelText = "Total Amount";
            this.txtTotalAmount.Location = new System.Drawing.Point(3, 110);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Size = new System.Drawing.Size(185, 20);
            this.txtTotalAmount.TabIndex = 14;
            this.txtTotalAmount.Text = "Total Amount";
            // 
            // txtDepositAmount
            // 
            this.txtDepositAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtDepositAmount.HelpText = "";
            this.txtDepositAmount.LabelLength = 100;
            this.txtDepositAmount.LabelText = "Deposit Amount";
            this.txtDepositAmount.Location = new System.Drawing.Point(4, 139);
            this.txtDepositAmount.Name = "txtDepositAmount";
            this.txtDepositAmount.Size = new System.Drawing.Size(185, 20);
            this.txtDepositAmount.TabIndex = 16;
            this.txtDepositAmount.Text = "Deposit Amount";
            // 
            // txtBalanceAmount
            // 
            this.txtBalanceAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtBalanceAmount.HelpText = "";
            this.txtBalanceAmount.LabelLength = 100;
            this.txtBalanceAmount.LabelText = "Balance Amount";
            this.txtBalanceAmount.Location = new System.Drawing.Point(3, 164);
            this.txtBalanceAmount.Name = "txtBalanceAmount";
            this.txtBalanceAmount.Size = new System.Drawing.Size(185, 20);
            this.txtBalanceAmount.TabIndex = 5;
            this.txtBalanceAmount.Text = "Balance Amount";
            // 
            // txtCommissionAmount
            // 
            this.txtCommissionAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtCommissionAmount.HelpText = "";
            this.txtCommissionAmount.LabelLength = 100;
            this.txtCommissionAmount.LabelText = "Commission Amount";
            this.txtCommissionAmount.Location = new System.Drawing.Point(3, 188);
            this.txtCommissionAmount.Name = "txtCommissionAmount";
            this.txtCommissionAmount.Size = new System.Drawing.Size(185, 20);
            this.txtCommissionAmount.TabIndex = 15;
            this.txtCommissionAmount.Text = "Commission Amount";
            // 
            // groupBookingInfo
            // 
            this.groupBookingInfo.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBookingInfo.Appearance.Options.UseBackColor = true;
            this.groupBookingInfo.BorderColor = System.Drawing.Color.Empty;
            this.groupBookingInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBookingInfo.Controls.Add(this.txtBooking_Type);
            this.groupBookingInfo.Controls.Add(this.txtTranNo);
            this.groupBookingInfo.Controls.Add(this.txtTranDate);
            this.groupBookingInfo.Controls.Add(this.txtSeason_ID);
            this.groupBookingInfo.Controls.Add(this.txtMarket_ID);
            this.groupBookingInfo.Controls.Add(this.txtComments);
            this.groupBookingInfo.Location = new System.Drawing.Point(0, 4);
            this.groupBookingInfo.Name = "groupBookingInfo";
            this.groupBookingInfo.Size = new System.Drawing.Size(576, 98);
            this.groupBookingInfo.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupBookingInfo.TabIndex = 12;
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.HelpText = "";
            this.txtComments.LabelText = "Comments";
            this.txtComments.Location = new System.Drawing.Point(6, 52);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(566, 42);
            this.txtComments.TabIndex = 9;
            // 
            // groupBookingDate
            // 
            this.groupBookingDate.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBookingDate.Appearance.Options.UseBackColor = true;
            this.groupBookingDate.BorderColor = System.Drawing.Color.Empty;
            this.groupBookingDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBookingDate.Controls.Add(this.txtArrive_Date);
            this.groupBookingDate.Controls.Add(this.txtDepart_Date);
            this.groupBookingDate.Controls.Add(this.txtRelease_Day);
            this.groupBookingDate.Controls.Add(this.txtRelease_Date);
            this.groupBookingDate.Location = new System.Drawing.Point(578, 5);
            this.groupBookingDate.Name = "groupBookingDate";
            this.groupBookingDate.Size = new System.Drawing.Size(167, 97);
            this.groupBookingDate.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupBookingDate.TabIndex = 11;
            // 
            // groupBookingMain
            // 
            this.groupBookingMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBookingMain.Appearance.Options.UseBackColor = true;
            this.groupBookingMain.BorderColor = System.Drawing.Color.Empty;
            this.groupBookingMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBookingMain.Controls.Add(this.groupBookingInfo);
            this.groupBookingMain.Controls.Add(this.groupBookingDate);
            this.groupBookingMain.Controls.Add(this.groupPr_info);
            this.groupBookingMain.Controls.Add(this.groupPriceInfo);
            this.groupBookingMain.Location = new System.Drawing.Point(0, 0);
            this.groupBookingMain.Name = "groupBookingMain";
            this.groupBookingMain.NoBorderColor = true;
            this.groupBookingMain.Size = new System.Drawing.Size(747, 230);
            this.groupBookingMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupBookingMain.TabIndex = 13;
            // 
            // groupAmount
            // 
            this.groupAmount.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupAmount.Appearance.Options.UseBackColor = true;
            this.groupAmount.BorderColor = System.Drawing.Color.Empty;
            this.groupAmount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupAmount.Controls.Add(this.txtAmount);
            this.groupAmount.Controls.Add(this.txtServiceAmount);
            this.groupAmount.Controls.Add(this.txtDiscountAmount);
            this.groupAmount.Controls.Add(this.txtTaxAmount);
            this.groupAmount.Controls.Add(this.txtTotalAmount);
            this.groupAmount.Controls.Add(this.txtDepositAmount);
            this.groupAmount.Controls.Add(this.txtBalanceAmount);
            this.groupAmount.Controls.Add(this.txtCommissionAmount);
            this.groupAmount.Location = new System.Drawing.Point(753, 0);
            this.groupAmount.Name = "groupAmount";
            this.groupAmount.Size = new System.Drawing.Size(200, 229);
            this.groupAmount.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupAmount.TabIndex = 18;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.HelpText = "";
            this.lblStatus.Location = new System.Drawing.Point(682, 10);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(41, 24);
            this.lblStatus.TabIndex = 15;
            this.lblStatus.Text = "";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUn_No_Show
            // 
            this.btnUn_No_Show.HelpText = "";
            this.btnUn_No_Show.Location = new System.Drawing.Point(885, 7);
            this.btnUn_No_Show.Name = "btnUn_No_Show";
            this.btnUn_No_Show.Size = new System.Drawing.Size(68, 31);
            this.btnUn_No_Show.TabIndex = 14;
            this.btnUn_No_Show.Text = "Un no show";
            this.btnUn_No_Show.Click += new System.EventHandler(this.btnUn_No_Show_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(885, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 31);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUn_Cancel
            // 
            this.btnUn_Cancel.HelpText = "";
            this.btnUn_Cancel.Location = new System.Drawing.Point(885, 7);
            this.btnUn_Cancel.Name = "btnUn_Cancel";
            this.btnUn_Cancel.Size = new System.Drawing.Size(68, 31);
            this.btnUn_Cancel.TabIndex = 12;
            this.btnUn_Cancel.Text = "Un cancel";
            this.btnUn_Cancel.Click += new System.EventHandler(this.btnUn_Cancel_Click);
            // 
            // btnNo_Show
            // 
            this.btnNo_Show.HelpText = "";
            this.btnNo_Show.Location = new System.Drawing.Point(885, 7);
            this.btnNo_Show.Name = "btnNo_Show";
            this.btnNo_Show.Size = new System.Drawing.Size(68, 31);
            this.btnNo_Show.TabIndex = 11;
            this.btnNo_Show.Text = "No show";
            this.btnNo_Show.Click += new System.EventHandler(this.btnNo_Show_Click);
            // 
            // FrmHotel_Booking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(979, 500);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHotel_Booking";
            this.Text = "FrmHotel_Booking";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            this.groupBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_info)).EndInit();
            this.groupPr_info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPriceInfo)).EndInit();
            this.groupPriceInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBookingInfo)).EndInit();
            this.groupBookingInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBookingDate)).EndInit();
            this.groupBookingDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBookingMain)).EndInit();
            this.groupBookingMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAmount)).EndInit();
            this.groupAmount.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
