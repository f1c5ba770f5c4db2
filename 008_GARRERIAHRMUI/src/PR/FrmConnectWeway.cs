/*
 * A settings form for the WeWay connection and for a company's WeWay registration. The constructor
 * that takes GARRERIAMain creates the two business objects and fills the advance-method combo.
 * LoadValues then fills the controls from three sources: the API settings row, the registration
 * row matched to it by SoftwareID, and company system variables. Every button first runs
 * GetValues, which copies the controls into private fields, and then SetValues, which writes those
 * fields back to the system variables and to both objects and persists them. The register button
 * calls Weway_API.RegisterNow only while no company code is held, and it keeps the code that comes
 * back.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.Ixvilia_Econtract;
using Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public class FrmConnectWeway : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// GetValues fills these public fields. API_Password holds the encrypted form of what was
        /// typed, not the plain text.
        /// </summary>
        public System.String API_Link = string.Empty;
        public System.String API_UserId = string.Empty;
        public System.String API_Password = string.Empty;
        /// <summary>
        /// Holds the code WeWay gives back at registration, read from the read-only
        /// com_Company_Code box. While it is empty, the register button is allowed to register.
        /// </summary>
        public System.String company_code = string.Empty;
        private IContainer components;
        private GARRERIATextCom com_API_UserId;
        private GARRERIATextCom com_API_Link;
        private GARRERIATextCom com_API_Password;
        private GARRERIAButton btnSave;
        private GARRERIATextCom com_Company_Name;
        private GARRERIATextCom com_Company_Email;
        private GARRERIATextCom com_Company_Tax_Code;
        private GARRERIATextCom com_Company_Address;
        private GARRERIATextCom com_Company_Owner_Name;
        private GARRERIAGroupBox gbox_Connect_Info;
        private GARRERIATextCom com_Company_UserContact;
        private GARRERIATextCom com_Company_Code;
        private GARRERIATextCom com_FC_Number;
        private GARRERIANumericCom num_Advance_Percentage;
        private GARRERIANumericCom num_Standard_WorkingDays;
        private GARRERIAGroupBox gbox_Registration_Info;
        private GARRERIAButton btnSync;
        private GARRERIAButton btn_Connect_Test;
        private GARRERIAButton btn_DeleteCompCode;
        private GARRERIAUpDownCom upd_Payroll_Payment_Date;
        private GARRERIAComboCom cbo_TypeAdvance_ProPay;
        private GARRERIATextCom com_CompanyCode_Setup;
        private GARRERIATextCom com_StoreWorkingDay;
        private GARRERIATextCom com_Company_Other;
        /// <summary>
        /// A staging copy of the control values, numeric ones included as trimmed strings such as
        /// "30". GetValues writes them, and SetValues and the registration payload read only these
        /// fields, never the controls.
        /// </summary>
        private string company_name = string.Empty;
        private string company_address = string.Empty;
        private string company_taxcode = string.Empty;
        private string company_email = string.Empty;
        private string company_code_setup = string.Empty;
        private string company_Owner_Name = string.Empty;
        private string company_contact = string.Empty;
        private string storeWorkingDay = string.Empty;
        private string advance_percentage = string.Empty;
        private string fc_Number = string.Empty;
        private string standardWorkingDays = string.Empty;
        private string payments_date = string.Empty;
        private string cbo_AdvancePayMethod = string.Empty;

        /// <summary>
        /// Created with the constructor that takes GARRERIAMain. The parameterless constructor
        /// leaves both objects null, so LoadValues does nothing.
        /// </summary>
        private GARRERIA.HRMBusiness.Ixvilia_Econtract.Hr_Bussiness_Api _Hr_Bussiness_Api = null;
        private GARRERIA.HRMBusiness.Common.Weway_Registration_Info _Weway_Registration_Info = null;

        /// <summary>
        /// Constructors
        /// </summary>
        public FrmConnectWeway() : base()
        {
            InitializeComponent();
        }
        public FrmConnectWeway(GARRERIAMain ftsmain) : base(ftsmain)
        {
            API_Link = string.Empty;
            API_UserId = string.Empty;
            API_Password = string.Empty;
            company_code = string.Empty;

            company_name = string.Empty;
            company_address = string.Empty;
            company_taxcode = string.Empty;
            company_email = string.Empty;
            company_code_setup = string.Empty;
            company_Owner_Name = string.Empty;
            company_contact = string.Empty;
            storeWorkingDay = string.Empty;
            advance_percentage = string.Empty;
            fc_Number = string.Empty;
            standardWorkingDays = string.Empty;
            payments_date = string.Empty;
            cbo_AdvancePayMethod = string.Empty;

            // The controls must exist before LoadLayout, the combo fill and LoadValues, because
            // all three write into them.
            InitializeComponent();
            _Hr_Bussiness_Api = new Hr_Bussiness_Api(ftsmain, false);
            _Weway_Registration_Info = new Weway_Registration_Info(ftsmain);

            LoadLayout();


            // The combo is filled before LoadValues, which then assigns the stored
            // Advance_Method_Type to the combo's EditValue.
            cbo_TypeAdvance_ProPay.Set(Advance_Method_Type.GetListAdvanceMethodType(GARRERIAMain), false);
            LoadValues();

            // This box is set only from the stored Company_Code column or from a successful
            // registration, so the user cannot type into it.
            com_Company_Code.Textbox.Properties.ReadOnly = true;
        }

        #region Controls properties
        /// <summary>
        /// Loads the API settings, then the registration row keyed by the settings' SoftwareID. If
        /// no settings row exists, it throws a GARRERIAException, and from the constructor that
        /// exception leaves the form unbuilt. If no registration row exists, it adds a new one and
        /// stamps it with the same SoftwareID, so a later UpdateData saves it as linked to that
        /// settings row.
        /// </summary>
        public void LoadValues()
        {
            if (_Hr_Bussiness_Api != null)
            {
                _Hr_Bussiness_Api.LoadDataWeway();

                if (_Hr_Bussiness_Api.DataTable.Rows.Count == 0)
                {
                    throw new GARRERIAException("Chưa có cấu hình kết nối WeWay.");
                }
                _Weway_Registration_Info.LoadDataByID(_Hr_Bussiness_Api.GetValue("SoftwareID"));
                if (_Weway_Registration_Info.DataTable.Rows.Count == 0)
                {
                    DataRow dRow = _Weway_Registration_Info.AddNew();
                    _Weway_Registration_Info.SetValue("SoftwareID", _Hr_Bussiness_Api.GetValue("SoftwareID"));
                }

                com_API_Link.Textbox.EditValue = _Hr_Bussiness_Api.GetValue("APILink").ToString();
                com_API_UserId.Textbox.EditValue = _Hr_Bussiness_Api.GetValue("APIUserName").ToString();
                // The stored password is encrypted. It is decrypted here for editing and encrypted
                // again in GetValues before it is saved.
                com_API_Password.Textbox.EditValue = GARRERIA.Base.Utilities.Functions.Decrypt(_Hr_Bussiness_Api.GetValue("APIpassword").ToString());
                com_API_Password.Textbox.Properties.PasswordChar = '*'; // Nhap khau Password

                #region Load
                // These company details live in global system variables, not in the registration
                // table, and SetValues writes them back under the same keys.
                com_Company_Name.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("garreriaCompanyNameVNUni");
                com_Company_Address.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("garreriaCompanyAddress");
                com_Company_Tax_Code.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("garreriaCompanyTaxCode");
                com_Company_Email.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("garreriaCompanyEmail");
                #endregion

                // The "Owner_Name" column holds the company code shown in com_CompanyCode_Setup.
                // While it is empty, the code comes from the system variable "garreriaCompanyCode".
                if (_Weway_Registration_Info.GetValue("Owner_Name").ToString().Length == 0)
                {
                    com_CompanyCode_Setup.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("garreriaCompanyCode");
                }
                else
                {
                    com_CompanyCode_Setup.Textbox.EditValue = _Weway_Registration_Info.GetValue("Owner_Name");
                }

                com_Company_Owner_Name.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("garreriaCompanyRepresentative");
                com_Company_UserContact.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("garreriaCompanyContactPerson");
                com_FC_Number.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("garreriaDocNumber");

                com_StoreWorkingDay.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("numStoreWorkingDay");


                num_Advance_Percentage.NumericTextBox.EditValue = _Weway_Registration_Info.GetValue("Advance_Percentage");
                // The stored values are converted to int for the numeric and up-down editors, and
                // the up-down editor is limited to days 1 to 31 in InitializeComponent.
                num_Standard_WorkingDays.NumericTextBox.EditValue = Convert.ToInt32(_Weway_Registration_Info.GetValue("Standard_WorkingDays"));
                upd_Payroll_Payment_Date.UpDown.EditValue = Convert.ToInt32(_Weway_Registration_Info.GetValue("Payroll_Payment_Date"));
                cbo_TypeAdvance_ProPay.ComboBox.EditValue = _Weway_Registration_Info.GetValue("Advance_Method_Type");
                com_Company_Code.Textbox.EditValue = _Weway_Registration_Info.GetValue("Company_Code");
            }
        }
        /// <summary>
        /// Copies every control value into the staging fields and must run before SetValues.
        /// ToString is called on each EditValue, so any exception raised while reading a control is
        /// caught and shown by the calling button handler.
        /// </summary>
        private void GetValues()
        {
            // The three API fields are overwritten only when their box is non-empty. For example,
            // after saving the link "x", clearing the box and saving again still sends "x".
            if (com_API_Link.Textbox.EditValue.ToString().Length > 0) { API_Link = com_API_Link.Textbox.EditValue.ToString(); }
            if (com_API_UserId.Textbox.EditValue.ToString().Length > 0) { API_UserId = com_API_UserId.Textbox.EditValue.ToString(); }
            if (com_API_Password.Textbox.EditValue.ToString().Length > 0) { API_Password = (GARRERIA.Base.Utilities.Functions.Encrypt(com_API_Password.Textbox.EditValue.ToString())); }
            company_name = com_Company_Name.Textbox.EditValue.ToString().Trim();
            company_address = com_Company_Address.Textbox.EditValue.ToString().Trim();
            company_taxcode = com_Company_Tax_Code.Textbox.EditValue.ToString().Trim();
            company_email = com_Company_Email.Textbox.EditValue.ToString().Trim();
            company_code_setup = com_CompanyCode_Setup.Textbox.EditValue.ToString().Trim();
            company_Owner_Name = com_Company_Owner_Name.Textbox.EditValue.ToString().Trim();
            company_contact = com_Company_UserContact.Textbox.EditValue.ToString().Trim();
            storeWorkingDay = com_StoreWorkingDay.Textbox.EditValue.ToString().Trim();
            fc_Number = com_FC_Number.Textbox.EditValue.ToString().Trim();

            standardWorkingDays = num_Standard_WorkingDays.NumericTextBox.EditValue.ToString().Trim();
            advance_percentage = num_Advance_Percentage.NumericTextBox.EditValue.ToString().Trim();
            payments_date = upd_Payroll_Payment_Date.UpDown.EditValue.ToString().Trim();
            // The combo value is not trimmed, unlike the text fields.
            cbo_AdvancePayMethod = cbo_TypeAdvance_ProPay.ComboBox.EditValue.ToString();
            company_code = com_Company_Code.Textbox.EditValue.ToString(); ;
        }
        /// <summary>
        /// Writes the staging fields out in a fixed order: first the system variables, then the
        /// registration columns, then UpdateData on the API object, then UpdateData on the
        /// registration object. Values the user typed reach storage only if GetValues ran first.
        /// </summary>
        public void SetValues()
        {

            #region
            GARRERIAMain.SystemVars.SetSystemVarString("garreriaCompanyNameVNUni", this.company_name);
            GARRERIAMain.SystemVars.SetSystemVarString("garreriaCompanyAddress", this.company_address);
            GARRERIAMain.SystemVars.SetSystemVarString("garreriaCompanyTaxCode", this.company_taxcode);
            GARRERIAMain.SystemVars.SetSystemVarString("garreriaCompanyEmail", this.company_email);

            GARRERIAMain.SystemVars.SetSystemVarString("garreriaCompanyRepresentative", this.company_Owner_Name);
            GARRERIAMain.SystemVars.SetSystemVarString("garreriaCompanyContactPerson", this.company_contact);
            GARRERIAMain.SystemVars.SetSystemVarString("garreriaDocNumber", this.fc_Number);

            // company_code_setup is stored both here and in the Owner_Name column below, and
            // LoadValues prefers the column when it is non-empty.
            GARRERIAMain.SystemVars.SetSystemVarString("garreriaCompanyCode", this.company_code_setup);
            GARRERIAMain.SystemVars.SetSystemVarString("numStoreWorkingDay", this.storeWorkingDay);
            #endregion

            //Weway_Registration_Info
            if (_Weway_Registration_Info != null)
            {
                // SoftwareID is written again so the registration row stays tied to the current
                // settings row. Both objects are created together in the constructor.
                _Weway_Registration_Info.SetValue("SoftwareID", _Hr_Bussiness_Api.GetValue("SoftwareID"));
                _Weway_Registration_Info.SetValue("Owner_Name", this.company_code_setup);
                _Weway_Registration_Info.SetValue("Advance_Method_Type", this.cbo_AdvancePayMethod);
                _Weway_Registration_Info.SetValue("Advance_Percentage", this.advance_percentage);
                _Weway_Registration_Info.SetValue("Company_Code", this.company_code);
                _Weway_Registration_Info.SetValue("Standard_WorkingDays", this.standardWorkingDays);
                _Weway_Registration_Info.SetValue("Payroll_Payment_Date", this.payments_date);

            }
            if (_Hr_Bussiness_Api != null)
            {
                _Hr_Bussiness_Api.SetValue("APILink", API_Link);
                _Hr_Bussiness_Api.SetValue("APIUserName", API_UserId);
                _Hr_Bussiness_Api.SetValue("APIpassword", API_Password);
                // The registration row is saved only inside this block, after the API settings
                // have been saved.
                _Hr_Bussiness_Api.UpdateData();
                if (_Weway_Registration_Info != null)
                {
                    _Weway_Registration_Info.UpdateData();
                }
            }
        }
        #endregion

        #region Button Method
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                GetValues();
                SetValues();
                // OK is set only when both GetValues and SetValues finish without throwing. Any
                // error is shown as a message, and the DialogResult is not set.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
            }

        }
        private void btnSync_Click(object sender, EventArgs e)
        {
            try
            {
                GetValues();
                SetValues();
                // The settings are saved before ConnectAPI, so the test runs against the stored
                // link and credentials. The boolean result chooses a localized message, with
                // built-in default text as the fallback.
                var result = new Weway_API(GARRERIAMain, API_Link).ConnectAPI(HttpClientHolder.Client);

                if (result)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("WEWAY_Connect_Success", "Kết nốiWeWay thành công."));
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("WEWAY_Connect_NotSuccess", "Kết nối WeWay không thành công."));
                }
            }
            catch (System.Exception ex) { GARRERIAMessageBox.ShowInfoMessage(ex.Message); }
        }
        /// <summary>
        /// Registers the company with WeWay when no company code is held. In every case it then
        /// saves the form, including when registration is skipped or RegisterNow returns false.
        /// </summary>
        private void btn_Connect_Test_Click(object sender, EventArgs e)
        {
            try
            {
                GetValues();

                if (company_code.Length == 0)
                {

                    var objRoot = new GARRERIA.HRMBusiness.Common.CompanyRegInfo();
                    GARRERIA.HRMBusiness.Common.CompanyRegInfoData cpd = new GARRERIA.HRMBusiness.Common.CompanyRegInfoData();

                    #region
                    // owner_name is read straight from the representative box, and tax_code is
                    // filled from company_code_setup, the company code setup box.
                    objRoot.owner_name = com_Company_Owner_Name.Textbox.EditValue.ToString();
                    cpd.type = cbo_TypeAdvance_ProPay.ComboBox.EditValue.ToString();
                    cpd.company_name = company_name;
                    cpd.tax_code = company_code_setup;
                    cpd.email = company_email;
                    cpd.address = company_address;
                    cpd.user_contact = company_contact;
                    cpd.advance_percentage = advance_percentage;// Phần trăm Tạm ứng
                    cpd.fc_number = fc_Number;
                    cpd.standard_working_days = standardWorkingDays;
                    cpd.payroll_payment_date = payments_date;

                    // The payload's data property is a list with this single entry.
                    List<GARRERIA.HRMBusiness.Common.CompanyRegInfoData> lst = new List<GARRERIA.HRMBusiness.Common.CompanyRegInfoData>();
                    lst.Add(cpd);
                    objRoot.data = lst;
                    #endregion

                    GARRERIA.HRMBusiness.Common.Weway_API weway_api = new GARRERIA.HRMBusiness.Common.Weway_API(GARRERIAMain, API_Link);
                    // Company_Code is always empty at this point. When RegisterNow succeeds, the
                    // code it returns is copied into the box and into the field, so the SetValues
                    // call below stores it in the Company_Code column.
                    weway_api.Company_Code = company_code;
                    if (weway_api.RegisterNow(objRoot))
                    {
                        com_Company_Code.Textbox.EditValue = weway_api.Company_Code;
                        company_code = weway_api.Company_Code;
                        GARRERIAMessageBox.ShowInfoMessage(weway_api.MessageResult_RegCompany);
                    }
                }
                else
                {
                    // A code is already held, so the message asks the user to delete it before
                    // registering again.
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("msgMustDelCompanyCodeRegisted"));
                }

                SetValues();
            }
            catch (GARRERIAException ex) { GARRERIAMessageBox.ShowInfoMessage(ex.Message); }
            catch (Exception ex) { GARRERIAMessageBox.ShowInfoMessage(ex.Message); }
        }
        /// <summary>
        /// Reads the form and shows a message when the held company code has two characters or
        /// fewer. It then saves the form whatever the length.
        /// </summary>
        private void btn_DeleteCompCode_Click(object sender, EventArgs e)
        {
            try
            {
                GetValues();

                if (company_code.Length <= 2)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("msgMustInputCompanyCodeRegisted"));
                }

                SetValues();
            }
            catch (GARRERIAException ex) { GARRERIAMessageBox.ShowInfoMessage(ex.Message); }
            catch (Exception ex) { GARRERIAMessageBox.ShowInfoMessage(ex.Message); }
        }// Tạm ngưng hoạt động
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, which holds components created by the designer, before
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two group boxes on the base groupBox. The left one holds the connection fields
        /// and the connection-test button, and the right one holds the company registration fields.
        /// The save, register and delete-code buttons sit along the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConnectWeway));
            this.btnSave = new Base.Controls.GARRERIAButton();
            this.com_API_Link = new Base.Controls.GARRERIATextCom();
            this.com_API_UserId = new Base.Controls.GARRERIATextCom();
            this.com_API_Password = new Base.Controls.GARRERIATextCom();
            this.com_StoreWorkingDay = new Base.Controls.GARRERIATextCom();
            this.com_CompanyCode_Setup = new Base.Controls.GARRERIATextCom();
            this.com_Company_Name = new Base.Controls.GARRERIATextCom();
            this.com_Company_Email = new Base.Controls.GARRERIATextCom();
            this.com_Company_Tax_Code = new Base.Controls.GARRERIATextCom();
            this.com_Company_Address = new Base.Controls.GARRERIATextCom();
            this.com_Company_Owner_Name = new Base.Controls.GARRERIATextCom();
            this.gbox_Connect_Info = new Base.Controls.GARRERIAGroupBox();
            this.com_Company_Code = new Base.Controls.GARRERIATextCom();
            this.com_Company_UserContact = new Base.Controls.GARRERIATextCom();
            this.com_FC_Number = new Base.Controls.GARRERIATextCom();
            this.num_Advance_Percentage = new Base.Controls.GARRERIANumericCom();
            this.num_Standard_WorkingDays = new Base.Controls.GARRERIANumericCom();
            this.btnSync = new Base.Controls.GARRERIAButton();
            this.btn_Connect_Test = new Base.Controls.GARRERIAButton();
            this.btn_DeleteCompCode = new Base.Controls.GARRERIAButton();
            this.gbox_Registration_Info = new Base.Controls.GARRERIAGroupBox();
            this.upd_Payroll_Payment_Date = new Base.Controls.GARRERIAUpDownCom();
            this.cbo_TypeAdvance_ProPay = new Base.Controls.GARRERIAComboCom();
            this.com_Company_Other = new Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbox_Registration_Info)).BeginInit();
            this.gbox_Registration_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbox_Connect_Info)).BeginInit();
            this.gbox_Connect_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.gbox_Connect_Info);
            this.groupBox.Controls.Add(this.btn_DeleteCompCode);
            this.groupBox.Controls.Add(this.gbox_Registration_Info);
            this.groupBox.Controls.Add(this.btn_Connect_Test);
            this.groupBox.Controls.Add(this.btnSave);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Office 2007 Blue";
            this.groupBox.Size = new System.Drawing.Size(803, 475);
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(399, 440);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(121, 22);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Cập nhật tạm ứng";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // com_API_Link
            // 
            this.com_API_Link.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_API_Link.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_API_Link.HelpText = "";
            this.com_API_Link.LabelLength = 100;
            this.com_API_Link.LabelText = "Địa chỉ kết nối";
            this.com_API_Link.Location = new System.Drawing.Point(5, 2);
            this.com_API_Link.Name = "com_API_Link";
            this.com_API_Link.Size = new System.Drawing.Size(263, 20);
            this.com_API_Link.TabIndex = 0;
            this.com_API_Link.Text = "Địa chỉ kết nối";
            // 
            // com_API_UserId
            // 
            this.com_API_UserId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_API_UserId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_API_UserId.HelpText = "";
            this.com_API_UserId.LabelLength = 100;
            this.com_API_UserId.LabelText = "Mã kết nối";
            this.com_API_UserId.Location = new System.Drawing.Point(5, 26);
            this.com_API_UserId.Name = "com_API_UserId";
            this.com_API_UserId.Size = new System.Drawing.Size(263, 20);
            this.com_API_UserId.TabIndex = 1;
            this.com_API_UserId.Text = "Mã kết nối";
            // 
            // com_API_Password
            // 
            this.com_API_Password.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_API_Password.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_API_Password.HelpText = "";
            this.com_API_Password.LabelLength = 100;
            this.com_API_Password.LabelText = "Mật khẩu kết nối";
            this.com_API_Password.Location = new System.Drawing.Point(5, 50);
            this.com_API_Password.Name = "com_API_Password";
            this.com_API_Password.Size = new System.Drawing.Size(263, 20);
            this.com_API_Password.TabIndex = 2;
            this.com_API_Password.Text = "Mật khẩu kết nối";
            // 
            // com_StoreWorkingDay
            // 
            this.com_StoreWorkingDay.BackColor = System.Drawing.Color.Transparent;
            this.com_StoreWorkingDay.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_StoreWorkingDay.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_StoreWorkingDay.HelpText = "";
            this.com_StoreWorkingDay.LabelLength = 125;
            this.com_StoreWorkingDay.LabelText = "Số ngày Kết toán công";
            this.com_StoreWorkingDay.Location = new System.Drawing.Point(5, 87);
            this.com_StoreWorkingDay.Margin = new System.Windows.Forms.Padding(2);
            this.com_StoreWorkingDay.Name = "com_StoreWorkingDay";
            this.com_StoreWorkingDay.Size = new System.Drawing.Size(343, 20);
            this.com_StoreWorkingDay.TabIndex = 11;
            this.com_StoreWorkingDay.Text = "Số ngày Kết toán công";
            // 
            // com_CompanyCode_Setup
            // 
            this.com_CompanyCode_Setup.BackColor = System.Drawing.Color.Transparent;
            this.com_CompanyCode_Setup.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_CompanyCode_Setup.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_CompanyCode_Setup.HelpText = "";
            this.com_CompanyCode_Setup.LabelLength = 125;
            this.com_CompanyCode_Setup.LabelText = "Mã doanh nghiệp";
            this.com_CompanyCode_Setup.Location = new System.Drawing.Point(5, 63);
            this.com_CompanyCode_Setup.Margin = new System.Windows.Forms.Padding(2);
            this.com_CompanyCode_Setup.Name = "com_CompanyCode_Setup";
            this.com_CompanyCode_Setup.Size = new System.Drawing.Size(343, 20);
            this.com_CompanyCode_Setup.TabIndex = 11;
            this.com_CompanyCode_Setup.Text = "Mã doanh nghiệp";
            // 
            // com_Company_Name
            // 
            this.com_Company_Name.BackColor = System.Drawing.Color.Transparent;
            this.com_Company_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_Company_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_Company_Name.HelpText = "";
            this.com_Company_Name.LabelLength = 125;
            this.com_Company_Name.LabelText = "Tên công ty";
            this.com_Company_Name.Location = new System.Drawing.Point(5, 135);
            this.com_Company_Name.Margin = new System.Windows.Forms.Padding(2);
            this.com_Company_Name.Name = "com_Company_Name";
            this.com_Company_Name.Size = new System.Drawing.Size(343, 20);
            this.com_Company_Name.TabIndex = 3;
            this.com_Company_Name.Text = "Tên công ty";
            // 
            // com_Company_Email
            // 
            this.com_Company_Email.BackColor = System.Drawing.Color.Transparent;
            this.com_Company_Email.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_Company_Email.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_Company_Email.HelpText = "";
            this.com_Company_Email.LabelLength = 125;
            this.com_Company_Email.LabelText = "Email công ty";
            this.com_Company_Email.Location = new System.Drawing.Point(5, 111);
            this.com_Company_Email.Margin = new System.Windows.Forms.Padding(2);
            this.com_Company_Email.Name = "com_Company_Email";
            this.com_Company_Email.Size = new System.Drawing.Size(343, 20);
            this.com_Company_Email.TabIndex = 6;
            this.com_Company_Email.Text = "Email công ty";
            // 
            // com_Company_Tax_Code
            // 
            this.com_Company_Tax_Code.BackColor = System.Drawing.Color.Transparent;
            this.com_Company_Tax_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_Company_Tax_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_Company_Tax_Code.HelpText = "";
            this.com_Company_Tax_Code.LabelLength = 125;
            this.com_Company_Tax_Code.LabelText = "Mã số thuế";
            this.com_Company_Tax_Code.Location = new System.Drawing.Point(5, 159);
            this.com_Company_Tax_Code.Margin = new System.Windows.Forms.Padding(2);
            this.com_Company_Tax_Code.Name = "com_Company_Tax_Code";
            this.com_Company_Tax_Code.Size = new System.Drawing.Size(343, 20);
            this.com_Company_Tax_Code.TabIndex = 4;
            this.com_Company_Tax_Code.Text = "Mã số thuế";
            // 
            // com_Company_Address
            // 
            this.com_Company_Address.BackColor = System.Drawing.Color.Transparent;
            this.com_Company_Address.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_Company_Address.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_Company_Address.HelpText = "";
            this.com_Company_Address.LabelLength = 125;
            this.com_Company_Address.LabelText = "Địa chỉ công ty";
            this.com_Company_Address.Location = new System.Drawing.Point(5, 182);
            this.com_Company_Address.Margin = new System.Windows.Forms.Padding(2);
            this.com_Company_Address.Name = "com_Company_Address";
            this.com_Company_Address.Size = new System.Drawing.Size(343, 20);
            this.com_Company_Address.TabIndex = 5;
            this.com_Company_Address.Text = "Địa chỉ công ty";
            // 
            // com_Company_Owner_Name
            // 
            this.com_Company_Owner_Name.BackColor = System.Drawing.Color.Transparent;
            this.com_Company_Owner_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_Company_Owner_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_Company_Owner_Name.HelpText = "";
            this.com_Company_Owner_Name.LabelLength = 125;
            this.com_Company_Owner_Name.LabelText = "Người đại diện";
            this.com_Company_Owner_Name.Location = new System.Drawing.Point(5, 229);
            this.com_Company_Owner_Name.Margin = new System.Windows.Forms.Padding(2);
            this.com_Company_Owner_Name.Name = "com_Company_Owner_Name";
            this.com_Company_Owner_Name.Size = new System.Drawing.Size(343, 20);
            this.com_Company_Owner_Name.TabIndex = 7;
            this.com_Company_Owner_Name.Text = "Người đại diện";
            // 
            // com_Company_Code
            // 
            this.com_Company_Code.BackColor = System.Drawing.Color.Transparent;
            this.com_Company_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_Company_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_Company_Code.HelpText = "";
            this.com_Company_Code.LabelLength = 125;
            this.com_Company_Code.LabelText = "Mã doanh nghiệp";
            this.com_Company_Code.Location = new System.Drawing.Point(5, 39);
            this.com_Company_Code.Margin = new System.Windows.Forms.Padding(2);
            this.com_Company_Code.Name = "com_Company_Code";
            this.com_Company_Code.Size = new System.Drawing.Size(361, 20);
            this.com_Company_Code.TabIndex = 11;
            this.com_Company_Code.Text = "Mã doanh nghiệp";
            // 
            // com_Company_UserContact
            // 
            this.com_Company_UserContact.BackColor = System.Drawing.Color.Transparent;
            this.com_Company_UserContact.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_Company_UserContact.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_Company_UserContact.HelpText = "";
            this.com_Company_UserContact.LabelLength = 125;
            this.com_Company_UserContact.LabelText = "Người phụ trách chính";
            this.com_Company_UserContact.Location = new System.Drawing.Point(5, 253);
            this.com_Company_UserContact.Margin = new System.Windows.Forms.Padding(2);
            this.com_Company_UserContact.Name = "com_Company_UserContact";
            this.com_Company_UserContact.Size = new System.Drawing.Size(361, 20);
            this.com_Company_UserContact.TabIndex = 8;
            this.com_Company_UserContact.Text = "Người phụ trách chính";
            // 
            // com_FC_Number
            // 
            this.com_FC_Number.BackColor = System.Drawing.Color.Transparent;
            this.com_FC_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_FC_Number.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_FC_Number.HelpText = "";
            this.com_FC_Number.LabelLength = 125;
            this.com_FC_Number.LabelText = "Số hồ sơ/Số chứng nhận";
            this.com_FC_Number.Location = new System.Drawing.Point(5, 277);
            this.com_FC_Number.Margin = new System.Windows.Forms.Padding(2);
            this.com_FC_Number.Name = "com_FC_Number";
            this.com_FC_Number.Size = new System.Drawing.Size(361, 20);
            this.com_FC_Number.TabIndex = 9;
            this.com_FC_Number.Text = "Số hồ sơ/Số chứng nhận";
            // 
            // num_Advance_Percentage
            // 
            this.num_Advance_Percentage.BackColor = System.Drawing.Color.Transparent;
            this.num_Advance_Percentage.HelpText = "";
            this.num_Advance_Percentage.IsChanged = false;
            this.num_Advance_Percentage.LabelLength = 125;
            this.num_Advance_Percentage.LabelText = "Tỉ lệ tạm ứng (%)";
            this.num_Advance_Percentage.Location = new System.Drawing.Point(5, 205);
            this.num_Advance_Percentage.Margin = new System.Windows.Forms.Padding(2);
            this.num_Advance_Percentage.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_Advance_Percentage.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_Advance_Percentage.Name = "num_Advance_Percentage";
            this.num_Advance_Percentage.Size = new System.Drawing.Size(343, 20);
            this.num_Advance_Percentage.TabIndex = 12;
            this.num_Advance_Percentage.Text = "Tỉ lệ tạm ứng (%)";
            // 
            // num_Standard_WorkingDays
            // 
            this.num_Standard_WorkingDays.BackColor = System.Drawing.Color.Transparent;
            this.num_Standard_WorkingDays.HelpText = "";
            this.num_Standard_WorkingDays.IsChanged = false;
            this.num_Standard_WorkingDays.LabelLength = 125;
            this.num_Standard_WorkingDays.LabelText = "Ngày làm chuẩn trong tháng";
            this.num_Standard_WorkingDays.Location = new System.Drawing.Point(5, 301);
            this.num_Standard_WorkingDays.Margin = new System.Windows.Forms.Padding(2);
            this.num_Standard_WorkingDays.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_Standard_WorkingDays.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_Standard_WorkingDays.Name = "num_Standard_WorkingDays";
            this.num_Standard_WorkingDays.Size = new System.Drawing.Size(361, 20);
            this.num_Standard_WorkingDays.TabIndex = 13;
            this.num_Standard_WorkingDays.Text = "Ngày làm chuẩn trong tháng";
            // 
            // btnSync
            // 
            this.btnSync.HelpText = "";
            this.btnSync.Image = ((System.Drawing.Image)(resources.GetObject("btnSync.Image")));
            this.btnSync.Location = new System.Drawing.Point(135, 74);
            this.btnSync.Margin = new System.Windows.Forms.Padding(2);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(133, 22);
            this.btnSync.TabIndex = 3;
            this.btnSync.Text = "Kiểm tra kết nối";
            this.btnSync.ToolTip = "Kiểm tra kết nối";
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btn_DeleteCompCode
            // 
            this.btn_DeleteCompCode.HelpText = "";
            this.btn_DeleteCompCode.Location = new System.Drawing.Point(105, 440);
            this.btn_DeleteCompCode.Margin = new System.Windows.Forms.Padding(2);
            this.btn_DeleteCompCode.Name = "btn_DeleteCompCode";
            this.btn_DeleteCompCode.Size = new System.Drawing.Size(133, 22);
            this.btn_DeleteCompCode.TabIndex = 19;
            this.btn_DeleteCompCode.Text = "Xóa mã doanh nghiệp";
            this.btn_DeleteCompCode.ToolTip = "Xóa mã doanh nghiệp";
            this.btn_DeleteCompCode.Click += new System.EventHandler(this.btn_DeleteCompCode_Click);
            // 
            // btn_Connect_Test
            // 
            this.btn_Connect_Test.HelpText = "";
            this.btn_Connect_Test.Image = ((System.Drawing.Image)(resources.GetObject("btn_Connect_Test.Image")));
            this.btn_Connect_Test.Location = new System.Drawing.Point(243, 440);
            this.btn_Connect_Test.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Connect_Test.Name = "btn_Connect_Test";
            this.btn_Connect_Test.Size = new System.Drawing.Size(153, 22);
            this.btn_Connect_Test.TabIndex = 20;
            this.btn_Connect_Test.Text = "Đăng ký doanh nghiệp";
            this.btn_Connect_Test.ToolTip = "Đăng ký doanh nghiệp";
            this.btn_Connect_Test.Click += new System.EventHandler(this.btn_Connect_Test_Click);
            // 
            // gbox_Registration_Info
            // 
            this.gbox_Registration_Info.Controls.Add(this.com_Company_Other);
            this.gbox_Registration_Info.Controls.Add(this.com_Company_Code);
            this.gbox_Registration_Info.Controls.Add(this.cbo_TypeAdvance_ProPay);
            this.gbox_Registration_Info.Controls.Add(this.upd_Payroll_Payment_Date);
            this.gbox_Registration_Info.Controls.Add(this.num_Standard_WorkingDays);
            this.gbox_Registration_Info.Controls.Add(this.com_FC_Number);
            this.gbox_Registration_Info.Controls.Add(this.num_Advance_Percentage);
            this.gbox_Registration_Info.Controls.Add(this.com_StoreWorkingDay);
            this.gbox_Registration_Info.Controls.Add(this.com_Company_UserContact);
            this.gbox_Registration_Info.Controls.Add(this.com_Company_Owner_Name);
            this.gbox_Registration_Info.Controls.Add(this.com_Company_Name);
            this.gbox_Registration_Info.Controls.Add(this.com_CompanyCode_Setup);
            this.gbox_Registration_Info.Controls.Add(this.com_Company_Address);
            this.gbox_Registration_Info.Controls.Add(this.com_Company_Email);
            this.gbox_Registration_Info.Controls.Add(this.com_Company_Tax_Code);
            this.gbox_Registration_Info.Location = new System.Drawing.Point(399, 5);
            this.gbox_Registration_Info.Name = "gbox_Registration_Info";
            this.gbox_Registration_Info.Size = new System.Drawing.Size(373, 430);
            this.gbox_Registration_Info.TabIndex = 21;
            this.gbox_Registration_Info.Text = "Thông tin doanh nghiệp";
            // 
            // com_Company_Other
            // 
            this.com_Company_Other.BackColor = System.Drawing.Color.Transparent;
            this.com_Company_Other.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.com_Company_Other.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.com_Company_Other.HelpText = "";
            this.com_Company_Other.LabelLength = 125;
            this.com_Company_Other.LabelText = "Thông tin khác";
            this.com_Company_Other.Location = new System.Drawing.Point(5, 350);
            this.com_Company_Other.Margin = new System.Windows.Forms.Padding(2);
            this.com_Company_Other.Name = "com_Company_Other";
            this.com_Company_Other.Size = new System.Drawing.Size(361, 20);
            this.com_Company_Other.TabIndex = 16;
            this.com_Company_Other.Text = "Thông tin khác";
            // 
            // upd_Payroll_Payment_Date
            // 
            this.upd_Payroll_Payment_Date.BackColor = System.Drawing.Color.Transparent;
            this.upd_Payroll_Payment_Date.HelpText = "";
            this.upd_Payroll_Payment_Date.IsChanged = false;
            this.upd_Payroll_Payment_Date.LabelLength = 125;
            this.upd_Payroll_Payment_Date.LabelText = "Ngày trả lương hàng tháng";
            this.upd_Payroll_Payment_Date.Location = new System.Drawing.Point(5, 378);
            this.upd_Payroll_Payment_Date.Margin = new System.Windows.Forms.Padding(2);
            this.upd_Payroll_Payment_Date.MaxValue = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.upd_Payroll_Payment_Date.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upd_Payroll_Payment_Date.Name = "upd_Payroll_Payment_Date";
            this.upd_Payroll_Payment_Date.Size = new System.Drawing.Size(361, 20);
            this.upd_Payroll_Payment_Date.TabIndex = 15;
            this.upd_Payroll_Payment_Date.Text = "Ngày trả lương hàng tháng";
            // 
            // cbo_TypeAdvance_ProPay
            // 
            this.cbo_TypeAdvance_ProPay.BackColor = System.Drawing.Color.Transparent;
            this.cbo_TypeAdvance_ProPay.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_TypeAdvance_ProPay.HelpText = "";
            this.cbo_TypeAdvance_ProPay.IsChanged = false;
            this.cbo_TypeAdvance_ProPay.LabelLength = 125;
            this.cbo_TypeAdvance_ProPay.LabelText = "Kiểu tính Tạm ứng";
            this.cbo_TypeAdvance_ProPay.Location = new System.Drawing.Point(5, 323);
            this.cbo_TypeAdvance_ProPay.Margin = new System.Windows.Forms.Padding(2);
            this.cbo_TypeAdvance_ProPay.Name = "cbo_TypeAdvance_ProPay";
            this.cbo_TypeAdvance_ProPay.Size = new System.Drawing.Size(361, 20);
            this.cbo_TypeAdvance_ProPay.TabIndex = 14;
            this.cbo_TypeAdvance_ProPay.Text = "Kiểu tính Tạm ứng";
            // 
            // gbox_Connect_Info
            // 
            this.gbox_Connect_Info.Controls.Add(this.com_API_Link);
            this.gbox_Connect_Info.Controls.Add(this.com_API_UserId);
            this.gbox_Connect_Info.Controls.Add(this.btnSync);
            this.gbox_Connect_Info.Controls.Add(this.com_API_Password);
            this.gbox_Connect_Info.Location = new System.Drawing.Point(5, 5);
            this.gbox_Connect_Info.Name = "gbox_Connect_Info";
            this.gbox_Connect_Info.Size = new System.Drawing.Size(388, 430);
            this.gbox_Connect_Info.TabIndex = 22;
            this.gbox_Connect_Info.Text = "Thông tin kết nối";
            // 
            // FrmConnectWeway
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 475);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConnectWeway";
            this.Text = "Cài đặt kết nối WeWay";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbox_Registration_Info)).EndInit();
            this.gbox_Registration_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbox_Connect_Info)).EndInit();
            this.gbox_Connect_Info.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
