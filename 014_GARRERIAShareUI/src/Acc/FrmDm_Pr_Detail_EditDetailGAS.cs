/*
 * Lets a user create or edit one record of a Dm_Pr_Detail data object in a single form, with each
 * field bound to a column of the object's DataSet. The constructors fix the startup order: create
 * the data object, apply the layout, bind the controls, configure the lookups, then add a new row
 * or load an existing one by id. Afterwards row 0 of DataObject.DataTable is the record that the
 * bindings, handlers and save logic work on. Event handlers narrow the address lookups so
 * district, commune, hamlet and street follow the parent value already chosen. They also copy a
 * province's region into the region combo and show or hide groups of fields depending on the
 * chosen type or class code. On save, a new record's landline and mobile numbers are also
 * registered through Dm_Pr_Detail_Phone.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
    /// <summary>
    /// Sealed edit form over FrmDataEditDetail; the data object it edits is created in ReLoadData,
    /// so only the parameterised constructors leave the form bound and usable.
    /// </summary>
    public sealed class FrmDm_Pr_Detail_EditDetailGAS : FrmDataEditDetail
    {
        #region Components
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the constructor's condition string. ReLoadData passes it to the Dm_Pr_Detail
        /// constructor, and it is appended to the form Name; it stays empty when the parameterless
        /// constructor is used.
        /// </summary>
        private string mPrDetailType = string.Empty;
        private GARRERIATextCom txtPr_Detail_Id;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtPr_Detail_Name;
        private GARRERIATextCom txtPr_Detail_Name_En;
        private GARRERIAComboCom cboPr_Detail_Type_Id;
        private GARRERIAComboCom cboPr_Detail_Class_Id;
        private GARRERIAGroupBox groupContact;
        private GARRERIATextCom txtAddress;
        private GARRERIATextCom txtContact_Person;
        private GARRERIATextCom txtPhone;
        private GARRERIATextCom txtFax;
        private GARRERIATextCom txtEmail;
        private GARRERIAGroupBox groupPaymentInfo;
        private GARRERIATextCom txtTax_File_Number;
        private GARRERIATextCom txtBank_Account;
        private GARRERIATextCom txtBank_Name;
        private GARRERIATextCom txtBank_Branch;
        private GARRERIANameIDCom txtRec_Pr_Detail_Id;
        private GARRERIAComboCom cboPrice_Level_Id;
        private GARRERIAComboCom cboPr_Account_Id;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the controls only: no data object is created and nothing is bound, loaded or
        /// configured.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetailGAS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of the steps below matters. BinControls and SetControls read
        /// DataObject.DataSet, so ReLoadData must run first. NewRecord or LoadDataByID must follow
        /// the binding so the row shows up in the bound controls. CheckControl_Pr_Detail_Pos must
        /// come last because it reads row 0.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetailGAS(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // Stored before ReLoadData, which passes it on to Dm_Pr_Detail.
            mPrDetailType = condition;
            FlagNew = isnew;
            FrmParent = (GARRERIAForm)frm;
            IdValue = id;
            InitializeComponent();
            // Placed after InitializeComponent because that method resets Name to
            // "FrmDm_Pr_Detail_EditDetailGAS". With condition "X" the result is
            // "FRMDM_PR_DETAIL_EDITDETAILGAS" followed by "X".
            this.Name = this.Name.ToUpper() + mPrDetailType;
            ReLoadData();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // SetControls assigns the same focus target; it is set again here after setup.
            this.FocusControl = txtPr_Detail_Id;
            // A new record gets a fresh row from NewRecord; otherwise the record whose key is
            // IdValue is loaded into the data object.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
            // Sets the class-dependent panel's visibility for the row just created or loaded,
            // because ComboChange is not relied on to have fired during loading.
            CheckControl_Pr_Detail_Pos();
        }
        /// <summary>
        /// Same startup sequence as the constructor above; for a new record it also prefills
        /// address and phone from the caller.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetailGAS(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string address, string phone)
            : base(ftsmain, SaveandClose, condition)
        {
            mPrDetailType = condition;
            FlagNew = isnew;
            FrmParent = (GARRERIAForm)frm;
            IdValue = id;
            InitializeComponent();
            this.Name = this.Name.ToUpper() + mPrDetailType;
            ReLoadData();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            this.FocusControl = txtPr_Detail_Id;
            if (FlagNew)
            {
                NewRecord();
                // Written after NewRecord so the values land in the freshly created row 0 and
                // reach the bound txtAddress and txtPhone.
                DataObject.SetValue(0,"ADDRESS",address);
                DataObject.SetValue(0,"PHONE",phone);
            }
            else
                DataObject.LoadDataByID(IdValue);
            CheckControl_Pr_Detail_Pos();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private GARRERIATextCom txtCH_Pr_Detail_Id;
        private GARRERIANumericCom txtCycleUse;
        private GARRERIAGroupBox groupPr_detail_group;
        /// <summary>
        /// Panel of extra classification fields; it is shown only while the class combo holds "15"
        /// (see CheckControl_Pr_Detail_Pos and cboPr_Detail_Class_Id_ComboChange).
        /// </summary>
        private GARRERIAShadowPanel groupGroupPrDetail1;
        private GARRERIAButton cmdViewTran;
        private GARRERIAButton btnList_Item;
        private GARRERIANameIDCom txtIndustrial_Zone;
        /// <summary>
        /// Builds the control tree, nests the fields in groupGeneral, groupContact,
        /// groupPaymentInfo, groupPr_detail_group and groupGroupPrDetail1 under palMain, and wires
        /// Lookup, Leave, Click, ComboChange and CheckedChanged to the handlers in the Event
        /// region. The Text values set here are the label captions. Field values come later through
        /// the bindings made in BinControls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Pr_Detail_EditDetailGAS));
            this.txtBank_Branch = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtBank_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtBank_Account = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTax_File_Number = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupPaymentInfo = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtContact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtchkIs_Contract = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtRec_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboPrice_Level_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnList_Item = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtContractNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPr_Account_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkIs_None_Vat = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtEmail_CC = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmailTo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtFax = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupContact = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtAddress_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress_Lot = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboProvince_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboDistrict_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtCommune_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtHamlet_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtStreet_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboRegion_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtIndustrial_Zone = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDistance_Customize = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtCoordinateX = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtCoordinateY = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtStreet_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDateFirstSale = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cmdPr_Detail_PhoneList = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPhone_Mobile = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIs_Youth_Member = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtEmployee_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtCreate_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPosition_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPr_Detail_Class_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPr_Detail_Type_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtPr_Detail_Name_En = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupGeneral = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtCH_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Name_Trans = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDate_DOB = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtCycleUse = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboPosition_Id_Empolyee = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtMobile_Phone_Employee = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRef_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdViewTran = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboIndustry_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboGroup_Specialized_id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPRIORITY_LEVEL_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPr_Detail_Class1_Id = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.cboPurposeUse_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtUnion_Card = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCOMMENTS = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.groupPr_detail_group = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.groupGroupPrDetail1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtList_Item = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPaymentInfo)).BeginInit();
            this.groupPaymentInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupContact)).BeginInit();
            this.groupContact.SuspendLayout();
            this.txtPr_Detail_Name.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGeneral)).BeginInit();
            this.groupGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_detail_group)).BeginInit();
            this.groupPr_detail_group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGroupPrDetail1)).BeginInit();
            this.groupGroupPrDetail1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1154, 24);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.groupGeneral);
            this.palMain.Controls.Add(this.groupPr_detail_group);
            this.palMain.Controls.Add(this.groupContact);
            this.palMain.Controls.Add(this.groupPaymentInfo);
            this.palMain.Controls.Add(this.btnList_Item);
            this.palMain.Controls.Add(this.txtList_Item);
            this.palMain.Controls.Add(this.txtCOMMENTS);
            this.palMain.Controls.Add(this.txtStreet_Name);
            this.palMain.Controls.Add(this.cboIndustry_Id);
            this.palMain.Controls.Add(this.txtCreate_Date);
            this.palMain.Controls.Add(this.cboPr_Account_Id);
            this.palMain.Controls.Add(this.cmdViewTran);
            this.palMain.Controls.Add(this.cboPrice_Level_Id);
            this.palMain.Controls.Add(this.txtContractNo);
            this.palMain.Controls.Add(this.txtEmail_CC);
            this.palMain.Controls.Add(this.chkIs_None_Vat);
            this.palMain.Location = new System.Drawing.Point(0, 24);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(1154, 623);
            this.palMain.TabIndex = 1;
            // 
            // txtBank_Branch
            // 
            this.txtBank_Branch.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Branch.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Branch.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Branch.HelpText = "";
            this.txtBank_Branch.LabelText = "Chi nhánh:";
            this.txtBank_Branch.Location = new System.Drawing.Point(6, 48);
            this.txtBank_Branch.Name = "txtBank_Branch";
            this.txtBank_Branch.Size = new System.Drawing.Size(360, 20);
            this.txtBank_Branch.TabIndex = 3;
            this.txtBank_Branch.Text = "Chi nhánh:";
            // 
            // txtBank_Name
            // 
            this.txtBank_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Name.HelpText = "";
            this.txtBank_Name.LabelText = "Ngân hàng:";
            this.txtBank_Name.Location = new System.Drawing.Point(290, 24);
            this.txtBank_Name.Name = "txtBank_Name";
            this.txtBank_Name.Size = new System.Drawing.Size(375, 20);
            this.txtBank_Name.TabIndex = 2;
            this.txtBank_Name.Text = "Ngân hàng:";
            // 
            // txtBank_Account
            // 
            this.txtBank_Account.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Account.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Account.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Account.HelpText = "";
            this.txtBank_Account.LabelText = "Số tài khoản:";
            this.txtBank_Account.Location = new System.Drawing.Point(6, 24);
            this.txtBank_Account.Name = "txtBank_Account";
            this.txtBank_Account.Size = new System.Drawing.Size(278, 20);
            this.txtBank_Account.TabIndex = 1;
            this.txtBank_Account.Text = "Số tài khoản:";
            // 
            // txtTax_File_Number
            // 
            this.txtTax_File_Number.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_File_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTax_File_Number.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTax_File_Number.HelpText = "";
            this.txtTax_File_Number.LabelLength = 100;
            this.txtTax_File_Number.LabelText = "Mã số thuế:";
            this.txtTax_File_Number.Location = new System.Drawing.Point(117, 74);
            this.txtTax_File_Number.Name = "txtTax_File_Number";
            this.txtTax_File_Number.Size = new System.Drawing.Size(249, 20);
            this.txtTax_File_Number.TabIndex = 17;
            this.txtTax_File_Number.Text = "Mã số thuế:";
            // 
            // groupPaymentInfo
            // 
            this.groupPaymentInfo.Controls.Add(this.txtBank_Account);
            this.groupPaymentInfo.Controls.Add(this.txtBank_Name);
            this.groupPaymentInfo.Controls.Add(this.txtBank_Branch);
            this.groupPaymentInfo.Controls.Add(this.txtContact_Person);
            this.groupPaymentInfo.Controls.Add(this.txtchkIs_Contract);
            this.groupPaymentInfo.Controls.Add(this.txtTax_File_Number);
            this.groupPaymentInfo.Controls.Add(this.txtRec_Pr_Detail_Id);
            this.groupPaymentInfo.Location = new System.Drawing.Point(4, 486);
            this.groupPaymentInfo.Name = "groupPaymentInfo";
            this.groupPaymentInfo.Size = new System.Drawing.Size(670, 132);
            this.groupPaymentInfo.TabIndex = 9;
            this.groupPaymentInfo.Text = "Thông tin thanh toán";
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelText = "Người liên hệ:";
            this.txtContact_Person.Location = new System.Drawing.Point(369, 46);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(296, 20);
            this.txtContact_Person.TabIndex = 33;
            this.txtContact_Person.Text = "Người liên hệ:";
            // 
            // txtchkIs_Contract
            // 
            this.txtchkIs_Contract.BackColor = System.Drawing.Color.Transparent;
            this.txtchkIs_Contract.HelpText = "";
            this.txtchkIs_Contract.LabelLenght = 88;
            this.txtchkIs_Contract.LabelText = "Có hợp đồng";
            this.txtchkIs_Contract.Location = new System.Drawing.Point(6, 72);
            this.txtchkIs_Contract.Name = "txtchkIs_Contract";
            this.txtchkIs_Contract.Size = new System.Drawing.Size(108, 20);
            this.txtchkIs_Contract.TabIndex = 4;
            this.txtchkIs_Contract.Text = "Có hợp đồng";
            // 
            // txtRec_Pr_Detail_Id
            // 
            this.txtRec_Pr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtRec_Pr_Detail_Id.Condition = "";
            this.txtRec_Pr_Detail_Id.DisplayName = "";
            this.txtRec_Pr_Detail_Id.HelpText = "";
            this.txtRec_Pr_Detail_Id.IsChanged = false;
            this.txtRec_Pr_Detail_Id.LabelText = "Đối tượng cnợ:";
            this.txtRec_Pr_Detail_Id.Location = new System.Drawing.Point(6, 98);
            this.txtRec_Pr_Detail_Id.Name = "txtRec_Pr_Detail_Id";
            this.txtRec_Pr_Detail_Id.Size = new System.Drawing.Size(437, 20);
            this.txtRec_Pr_Detail_Id.TabIndex = 10;
            this.txtRec_Pr_Detail_Id.Text = "Đối tượng cnợ:";
            this.txtRec_Pr_Detail_Id.TextIDLength = 127;
            this.txtRec_Pr_Detail_Id.TextNameLength = 230;
            this.txtRec_Pr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtRec_Pr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboPrice_Level_Id
            // 
            this.cboPrice_Level_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPrice_Level_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPrice_Level_Id.HelpText = "";
            this.cboPrice_Level_Id.IsChanged = false;
            this.cboPrice_Level_Id.LabelText = "Cấp giá:";
            this.cboPrice_Level_Id.Location = new System.Drawing.Point(680, 627);
            this.cboPrice_Level_Id.Name = "cboPrice_Level_Id";
            this.cboPrice_Level_Id.Size = new System.Drawing.Size(56, 20);
            this.cboPrice_Level_Id.TabIndex = 16;
            this.cboPrice_Level_Id.Text = "Cấp giá:";
            // 
            // btnList_Item
            // 
            this.btnList_Item.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.btnList_Item.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btnList_Item.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnList_Item.Appearance.Options.UseBackColor = true;
            this.btnList_Item.Appearance.Options.UseFont = true;
            this.btnList_Item.Appearance.Options.UseForeColor = true;
            this.btnList_Item.HelpText = "";
            this.btnList_Item.Image = ((System.Drawing.Image)(resources.GetObject("btnList_Item.Image")));
            this.btnList_Item.Location = new System.Drawing.Point(678, 246);
            this.btnList_Item.Name = "btnList_Item";
            this.btnList_Item.Size = new System.Drawing.Size(149, 32);
            this.btnList_Item.TabIndex = 49;
            this.btnList_Item.Text = "Mặt hàng chính";
            this.btnList_Item.Click += new System.EventHandler(this.btnList_Item_Click);
            // 
            // txtContractNo
            // 
            this.txtContractNo.BackColor = System.Drawing.Color.Transparent;
            this.txtContractNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContractNo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContractNo.HelpText = "";
            this.txtContractNo.LabelLength = 100;
            this.txtContractNo.LabelText = "Số hợp đồng";
            this.txtContractNo.Location = new System.Drawing.Point(1005, 626);
            this.txtContractNo.Name = "txtContractNo";
            this.txtContractNo.Size = new System.Drawing.Size(19, 20);
            this.txtContractNo.TabIndex = 5;
            this.txtContractNo.Text = "Số hợp đồng";
            this.txtContractNo.Visible = false;
            // 
            // cboPr_Account_Id
            // 
            this.cboPr_Account_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Account_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Account_Id.HelpText = "";
            this.cboPr_Account_Id.IsChanged = false;
            this.cboPr_Account_Id.LabelText = "Tk cnợ:";
            this.cboPr_Account_Id.Location = new System.Drawing.Point(1030, 626);
            this.cboPr_Account_Id.Name = "cboPr_Account_Id";
            this.cboPr_Account_Id.Size = new System.Drawing.Size(20, 20);
            this.cboPr_Account_Id.TabIndex = 15;
            this.cboPr_Account_Id.Text = "Tk cnợ:";
            // 
            // chkIs_None_Vat
            // 
            this.chkIs_None_Vat.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_None_Vat.HelpText = "";
            this.chkIs_None_Vat.LabelLenght = 27;
            this.chkIs_None_Vat.LabelText = "Không chịu thuế";
            this.chkIs_None_Vat.Location = new System.Drawing.Point(742, 627);
            this.chkIs_None_Vat.Name = "chkIs_None_Vat";
            this.chkIs_None_Vat.Size = new System.Drawing.Size(47, 20);
            this.chkIs_None_Vat.TabIndex = 18;
            this.chkIs_None_Vat.Text = "Không chịu thuế";
            this.chkIs_None_Vat.Visible = false;
            // 
            // txtEmail_CC
            // 
            this.txtEmail_CC.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail_CC.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail_CC.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail_CC.HelpText = "";
            this.txtEmail_CC.LabelLength = 100;
            this.txtEmail_CC.LabelText = "Email CC";
            this.txtEmail_CC.Location = new System.Drawing.Point(859, 627);
            this.txtEmail_CC.Name = "txtEmail_CC";
            this.txtEmail_CC.Size = new System.Drawing.Size(33, 20);
            this.txtEmail_CC.TabIndex = 40;
            this.txtEmail_CC.Text = "Email CC";
            // 
            // txtEmailTo
            // 
            this.txtEmailTo.BackColor = System.Drawing.Color.Transparent;
            this.txtEmailTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmailTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmailTo.HelpText = "";
            this.txtEmailTo.LabelText = "Email to";
            this.txtEmailTo.Location = new System.Drawing.Point(290, 193);
            this.txtEmailTo.Name = "txtEmailTo";
            this.txtEmailTo.Size = new System.Drawing.Size(377, 20);
            this.txtEmailTo.TabIndex = 39;
            this.txtEmailTo.Text = "Email to";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelText = "Email:";
            this.txtEmail.Location = new System.Drawing.Point(290, 167);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(378, 20);
            this.txtEmail.TabIndex = 38;
            this.txtEmail.Text = "Email:";
            // 
            // txtFax
            // 
            this.txtFax.BackColor = System.Drawing.Color.Transparent;
            this.txtFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFax.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFax.HelpText = "";
            this.txtFax.LabelLength = 120;
            this.txtFax.LabelText = "Fax:";
            this.txtFax.Location = new System.Drawing.Point(6, 193);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(280, 20);
            this.txtFax.TabIndex = 37;
            this.txtFax.Text = "Fax:";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelLength = 120;
            this.txtPhone.LabelText = "ĐT cố định:";
            this.txtPhone.Location = new System.Drawing.Point(6, 142);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(280, 20);
            this.txtPhone.TabIndex = 35;
            this.txtPhone.Text = "ĐT cố định:";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = 120;
            this.txtAddress.LabelText = "Địa chỉ:";
            this.txtAddress.Location = new System.Drawing.Point(6, 95);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(661, 20);
            this.txtAddress.TabIndex = 32;
            this.txtAddress.Text = "Địa chỉ:";
            // 
            // groupContact
            // 
            this.groupContact.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupContact.Appearance.Options.UseFont = true;
            this.groupContact.Controls.Add(this.txtAddress_No);
            this.groupContact.Controls.Add(this.txtAddress_Lot);
            this.groupContact.Controls.Add(this.cboProvince_ID);
            this.groupContact.Controls.Add(this.cboDistrict_Id);
            this.groupContact.Controls.Add(this.txtCommune_Id);
            this.groupContact.Controls.Add(this.txtHamlet_Id);
            this.groupContact.Controls.Add(this.txtStreet_Id);
            this.groupContact.Controls.Add(this.cboRegion_Id);
            this.groupContact.Controls.Add(this.txtIndustrial_Zone);
            this.groupContact.Controls.Add(this.txtDistance_Customize);
            this.groupContact.Controls.Add(this.txtCoordinateX);
            this.groupContact.Controls.Add(this.txtCoordinateY);
            this.groupContact.Location = new System.Drawing.Point(4, 284);
            this.groupContact.Name = "groupContact";
            this.groupContact.Size = new System.Drawing.Size(668, 196);
            this.groupContact.TabIndex = 8;
            this.groupContact.Text = "Thông tin liên hệ";
            // 
            // txtAddress_No
            // 
            this.txtAddress_No.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress_No.HelpText = "";
            this.txtAddress_No.LabelText = "Số nhà";
            this.txtAddress_No.Location = new System.Drawing.Point(6, 23);
            this.txtAddress_No.Name = "txtAddress_No";
            this.txtAddress_No.Size = new System.Drawing.Size(225, 20);
            this.txtAddress_No.TabIndex = 21;
            this.txtAddress_No.Text = "Số nhà";
            // 
            // txtAddress_Lot
            // 
            this.txtAddress_Lot.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress_Lot.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress_Lot.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress_Lot.HelpText = "";
            this.txtAddress_Lot.LabelText = "Lô/Khu/Cụm";
            this.txtAddress_Lot.Location = new System.Drawing.Point(6, 46);
            this.txtAddress_Lot.Name = "txtAddress_Lot";
            this.txtAddress_Lot.Size = new System.Drawing.Size(225, 20);
            this.txtAddress_Lot.TabIndex = 22;
            this.txtAddress_Lot.Text = "Lô/Khu/Cụm";
            // 
            // cboProvince_ID
            // 
            this.cboProvince_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboProvince_ID.Condition = "";
            this.cboProvince_ID.DisplayName = "";
            this.cboProvince_ID.HelpText = "";
            this.cboProvince_ID.IsChanged = false;
            this.cboProvince_ID.LabelText = "Tỉnh/Thành:";
            this.cboProvince_ID.Location = new System.Drawing.Point(6, 69);
            this.cboProvince_ID.Name = "cboProvince_ID";
            this.cboProvince_ID.Size = new System.Drawing.Size(322, 20);
            this.cboProvince_ID.TabIndex = 27;
            this.cboProvince_ID.Text = "Tỉnh/Thành:";
            this.cboProvince_ID.TextIDLength = 80;
            this.cboProvince_ID.TextNameLength = 162;
            this.cboProvince_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.cboProvince_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboDistrict_Id
            // 
            this.cboDistrict_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboDistrict_Id.Condition = "";
            this.cboDistrict_Id.DisplayName = "";
            this.cboDistrict_Id.HelpText = "";
            this.cboDistrict_Id.IsChanged = false;
            this.cboDistrict_Id.LabelText = "Quận,huyện";
            this.cboDistrict_Id.Location = new System.Drawing.Point(5, 94);
            this.cboDistrict_Id.Name = "cboDistrict_Id";
            this.cboDistrict_Id.Size = new System.Drawing.Size(322, 20);
            this.cboDistrict_Id.TabIndex = 28;
            this.cboDistrict_Id.Text = "Quận,huyện";
            this.cboDistrict_Id.TextIDLength = 80;
            this.cboDistrict_Id.TextNameLength = 162;
            this.cboDistrict_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.cboDistrict_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtCommune_Id
            // 
            this.txtCommune_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCommune_Id.Condition = "";
            this.txtCommune_Id.DisplayName = "";
            this.txtCommune_Id.HelpText = "";
            this.txtCommune_Id.IsChanged = false;
            this.txtCommune_Id.LabelText = "Mã phường,xã:";
            this.txtCommune_Id.Location = new System.Drawing.Point(5, 120);
            this.txtCommune_Id.Name = "txtCommune_Id";
            this.txtCommune_Id.Size = new System.Drawing.Size(322, 20);
            this.txtCommune_Id.TabIndex = 29;
            this.txtCommune_Id.Text = "Mã phường,xã:";
            this.txtCommune_Id.TextIDLength = 80;
            this.txtCommune_Id.TextNameLength = 162;
            this.txtCommune_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtCommune_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtHamlet_Id
            // 
            this.txtHamlet_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtHamlet_Id.Condition = "";
            this.txtHamlet_Id.DisplayName = "";
            this.txtHamlet_Id.HelpText = "";
            this.txtHamlet_Id.IsChanged = false;
            this.txtHamlet_Id.LabelText = "Mã thôn, tổ:";
            this.txtHamlet_Id.Location = new System.Drawing.Point(6, 146);
            this.txtHamlet_Id.Name = "txtHamlet_Id";
            this.txtHamlet_Id.Size = new System.Drawing.Size(322, 20);
            this.txtHamlet_Id.TabIndex = 30;
            this.txtHamlet_Id.Text = "Mã thôn, tổ:";
            this.txtHamlet_Id.TextIDLength = 80;
            this.txtHamlet_Id.TextNameLength = 162;
            this.txtHamlet_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtHamlet_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtStreet_Id
            // 
            this.txtStreet_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtStreet_Id.Condition = "";
            this.txtStreet_Id.DisplayName = "";
            this.txtStreet_Id.HelpText = "";
            this.txtStreet_Id.IsChanged = false;
            this.txtStreet_Id.LabelText = "Mã đường,phố:";
            this.txtStreet_Id.Location = new System.Drawing.Point(5, 172);
            this.txtStreet_Id.Name = "txtStreet_Id";
            this.txtStreet_Id.Size = new System.Drawing.Size(322, 20);
            this.txtStreet_Id.TabIndex = 31;
            this.txtStreet_Id.Text = "Mã đường,phố:";
            this.txtStreet_Id.TextIDLength = 80;
            this.txtStreet_Id.TextNameLength = 162;
            this.txtStreet_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtStreet_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboRegion_Id
            // 
            this.cboRegion_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboRegion_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboRegion_Id.HelpText = "";
            this.cboRegion_Id.IsChanged = false;
            this.cboRegion_Id.LabelText = "Vùng, miền";
            this.cboRegion_Id.Location = new System.Drawing.Point(339, 24);
            this.cboRegion_Id.Name = "cboRegion_Id";
            this.cboRegion_Id.Size = new System.Drawing.Size(322, 20);
            this.cboRegion_Id.TabIndex = 26;
            this.cboRegion_Id.Text = "Vùng, miền";
            // 
            // txtIndustrial_Zone
            // 
            this.txtIndustrial_Zone.BackColor = System.Drawing.Color.Transparent;
            this.txtIndustrial_Zone.Condition = "";
            this.txtIndustrial_Zone.DisplayName = "";
            this.txtIndustrial_Zone.HelpText = "";
            this.txtIndustrial_Zone.IsChanged = false;
            this.txtIndustrial_Zone.LabelText = "Khu công nghiệp:";
            this.txtIndustrial_Zone.Location = new System.Drawing.Point(339, 46);
            this.txtIndustrial_Zone.Name = "txtIndustrial_Zone";
            this.txtIndustrial_Zone.Size = new System.Drawing.Size(322, 20);
            this.txtIndustrial_Zone.TabIndex = 27;
            this.txtIndustrial_Zone.Text = "Khu công nghiệp:";
            this.txtIndustrial_Zone.TextIDLength = 80;
            this.txtIndustrial_Zone.TextNameLength = 162;
            this.txtIndustrial_Zone.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtIndustrial_Zone.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtDistance_Customize
            // 
            this.txtDistance_Customize.BackColor = System.Drawing.Color.Transparent;
            this.txtDistance_Customize.HelpText = "";
            this.txtDistance_Customize.IsChanged = false;
            this.txtDistance_Customize.LabelText = "Cư ly giao hàng";
            this.txtDistance_Customize.Location = new System.Drawing.Point(339, 69);
            this.txtDistance_Customize.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDistance_Customize.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDistance_Customize.Name = "txtDistance_Customize";
            this.txtDistance_Customize.Size = new System.Drawing.Size(165, 20);
            this.txtDistance_Customize.TabIndex = 44;
            this.txtDistance_Customize.Text = "Cư ly giao hàng";
            // 
            // txtCoordinateX
            // 
            this.txtCoordinateX.BackColor = System.Drawing.Color.Transparent;
            this.txtCoordinateX.HelpText = "";
            this.txtCoordinateX.IsChanged = false;
            this.txtCoordinateX.LabelText = "Tọa độ X";
            this.txtCoordinateX.Location = new System.Drawing.Point(339, 94);
            this.txtCoordinateX.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCoordinateX.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCoordinateX.Name = "txtCoordinateX";
            this.txtCoordinateX.Size = new System.Drawing.Size(209, 20);
            this.txtCoordinateX.TabIndex = 45;
            this.txtCoordinateX.Text = "Tọa độ X";
            // 
            // txtCoordinateY
            // 
            this.txtCoordinateY.BackColor = System.Drawing.Color.Transparent;
            this.txtCoordinateY.HelpText = "";
            this.txtCoordinateY.IsChanged = false;
            this.txtCoordinateY.LabelText = "Tọa độ Y";
            this.txtCoordinateY.Location = new System.Drawing.Point(339, 120);
            this.txtCoordinateY.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCoordinateY.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCoordinateY.Name = "txtCoordinateY";
            this.txtCoordinateY.Size = new System.Drawing.Size(209, 20);
            this.txtCoordinateY.TabIndex = 46;
            this.txtCoordinateY.Text = "Tọa độ Y";
            // 
            // txtStreet_Name
            // 
            this.txtStreet_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtStreet_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtStreet_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStreet_Name.HelpText = "";
            this.txtStreet_Name.LabelText = "Tên đuờng";
            this.txtStreet_Name.Location = new System.Drawing.Point(795, 627);
            this.txtStreet_Name.Name = "txtStreet_Name";
            this.txtStreet_Name.Size = new System.Drawing.Size(58, 20);
            this.txtStreet_Name.TabIndex = 23;
            this.txtStreet_Name.Text = "Tên đuờng";
            // 
            // txtDateFirstSale
            // 
            this.txtDateFirstSale.BackColor = System.Drawing.Color.Transparent;
            this.txtDateFirstSale.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDateFirstSale.HelpText = "";
            this.txtDateFirstSale.IsChanged = false;
            this.txtDateFirstSale.LabelLength = 100;
            this.txtDateFirstSale.LabelText = "Ngày đầu mua hàng";
            this.txtDateFirstSale.Location = new System.Drawing.Point(403, 140);
            this.txtDateFirstSale.Name = "txtDateFirstSale";
            this.txtDateFirstSale.Size = new System.Drawing.Size(264, 20);
            this.txtDateFirstSale.TabIndex = 20;
            this.txtDateFirstSale.Text = "Ngày đầu mua hàng";
            this.txtDateFirstSale.Visible = false;
            // 
            // cmdPr_Detail_PhoneList
            // 
            this.cmdPr_Detail_PhoneList.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.cmdPr_Detail_PhoneList.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdPr_Detail_PhoneList.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPr_Detail_PhoneList.Appearance.Options.UseBackColor = true;
            this.cmdPr_Detail_PhoneList.Appearance.Options.UseFont = true;
            this.cmdPr_Detail_PhoneList.Appearance.Options.UseForeColor = true;
            this.cmdPr_Detail_PhoneList.Appearance.Options.UseTextOptions = true;
            this.cmdPr_Detail_PhoneList.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.cmdPr_Detail_PhoneList.HelpText = "";
            this.cmdPr_Detail_PhoneList.Image = ((System.Drawing.Image)(resources.GetObject("cmdPr_Detail_PhoneList.Image")));
            this.cmdPr_Detail_PhoneList.Location = new System.Drawing.Point(292, 118);
            this.cmdPr_Detail_PhoneList.Name = "cmdPr_Detail_PhoneList";
            this.cmdPr_Detail_PhoneList.Size = new System.Drawing.Size(105, 43);
            this.cmdPr_Detail_PhoneList.TabIndex = 47;
            this.cmdPr_Detail_PhoneList.Text = "Cập nhật\r\nđiện thoại";
            this.cmdPr_Detail_PhoneList.Click += new System.EventHandler(this.cmdPr_Detail_PhoneList_Click);
            // 
            // txtPhone_Mobile
            // 
            this.txtPhone_Mobile.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone_Mobile.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone_Mobile.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone_Mobile.HelpText = "";
            this.txtPhone_Mobile.LabelLength = 120;
            this.txtPhone_Mobile.LabelText = "ĐT Di động";
            this.txtPhone_Mobile.Location = new System.Drawing.Point(6, 118);
            this.txtPhone_Mobile.Name = "txtPhone_Mobile";
            this.txtPhone_Mobile.Size = new System.Drawing.Size(280, 20);
            this.txtPhone_Mobile.TabIndex = 36;
            this.txtPhone_Mobile.Text = "ĐT Di động";
            // 
            // chkIs_Youth_Member
            // 
            this.chkIs_Youth_Member.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Youth_Member.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIs_Youth_Member.HelpText = "";
            this.chkIs_Youth_Member.LabelLenght = 155;
            this.chkIs_Youth_Member.LabelText = "Công đoàn viên khách lẻ";
            this.chkIs_Youth_Member.Location = new System.Drawing.Point(20, 75);
            this.chkIs_Youth_Member.Name = "chkIs_Youth_Member";
            this.chkIs_Youth_Member.Size = new System.Drawing.Size(175, 20);
            this.chkIs_Youth_Member.TabIndex = 41;
            this.chkIs_Youth_Member.Text = "Công đoàn viên khách lẻ";
            this.chkIs_Youth_Member.Visible = false;
            this.chkIs_Youth_Member.CheckedChanged += new System.EventHandler(this.chkIs_Youth_Member_CheckedChanged);
            // 
            // txtEmployee_Id
            // 
            this.txtEmployee_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Id.Condition = "";
            this.txtEmployee_Id.DisplayName = "";
            this.txtEmployee_Id.HelpText = "";
            this.txtEmployee_Id.IsChanged = false;
            this.txtEmployee_Id.LabelLength = 120;
            this.txtEmployee_Id.LabelText = "Nhân viên QL:";
            this.txtEmployee_Id.Location = new System.Drawing.Point(6, 219);
            this.txtEmployee_Id.Name = "txtEmployee_Id";
            this.txtEmployee_Id.Size = new System.Drawing.Size(437, 20);
            this.txtEmployee_Id.TabIndex = 19;
            this.txtEmployee_Id.Text = "Nhân viên QL:";
            this.txtEmployee_Id.TextIDLength = 77;
            this.txtEmployee_Id.TextNameLength = 240;
            this.txtEmployee_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtSale_Manager_Id_Lookup);
            this.txtEmployee_Id.Leave += new System.EventHandler(this.txtSale_Manager_Id_Leave);
            // 
            // txtCreate_Date
            // 
            this.txtCreate_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtCreate_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreate_Date.HelpText = "";
            this.txtCreate_Date.IsChanged = false;
            this.txtCreate_Date.LabelLength = 100;
            this.txtCreate_Date.LabelText = "Ngày tạo mới:";
            this.txtCreate_Date.Location = new System.Drawing.Point(1056, 626);
            this.txtCreate_Date.Name = "txtCreate_Date";
            this.txtCreate_Date.Size = new System.Drawing.Size(17, 20);
            this.txtCreate_Date.TabIndex = 6;
            this.txtCreate_Date.Text = "Ngày tạo mới:";
            this.txtCreate_Date.Visible = false;
            // 
            // cboPosition_ID
            // 
            this.cboPosition_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboPosition_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPosition_ID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPosition_ID.HelpText = "";
            this.cboPosition_ID.IsChanged = false;
            this.cboPosition_ID.LabelLength = 150;
            this.cboPosition_ID.LabelText = "Chức vụ khách lẻ";
            this.cboPosition_ID.Location = new System.Drawing.Point(20, 50);
            this.cboPosition_ID.Name = "cboPosition_ID";
            this.cboPosition_ID.Size = new System.Drawing.Size(435, 20);
            this.cboPosition_ID.TabIndex = 34;
            this.cboPosition_ID.Text = "Chức vụ khách lẻ";
            // 
            // cboPr_Detail_Class_Id
            // 
            this.cboPr_Detail_Class_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Detail_Class_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Detail_Class_Id.HelpText = "";
            this.cboPr_Detail_Class_Id.IsChanged = false;
            this.cboPr_Detail_Class_Id.LabelLength = 150;
            this.cboPr_Detail_Class_Id.LabelText = "Nhóm đối tượng theo kênh bán";
            this.cboPr_Detail_Class_Id.Location = new System.Drawing.Point(6, 74);
            this.cboPr_Detail_Class_Id.Name = "cboPr_Detail_Class_Id";
            this.cboPr_Detail_Class_Id.Size = new System.Drawing.Size(453, 20);
            this.cboPr_Detail_Class_Id.TabIndex = 10;
            this.cboPr_Detail_Class_Id.Text = "Nhóm đối tượng theo kênh bán";
            this.cboPr_Detail_Class_Id.ComboChange += new System.EventHandler(this.cboPr_Detail_Class_Id_ComboChange);
            // 
            // cboPr_Detail_Type_Id
            // 
            this.cboPr_Detail_Type_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Detail_Type_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Detail_Type_Id.HelpText = "";
            this.cboPr_Detail_Type_Id.IsChanged = false;
            this.cboPr_Detail_Type_Id.LabelLength = 120;
            this.cboPr_Detail_Type_Id.LabelText = "Loại đối tượng:";
            this.cboPr_Detail_Type_Id.Location = new System.Drawing.Point(6, 28);
            this.cboPr_Detail_Type_Id.Name = "cboPr_Detail_Type_Id";
            this.cboPr_Detail_Type_Id.Size = new System.Drawing.Size(242, 20);
            this.cboPr_Detail_Type_Id.TabIndex = 9;
            this.cboPr_Detail_Type_Id.Text = "Loại đối tượng:";
            this.cboPr_Detail_Type_Id.ComboChange += new System.EventHandler(this.cboPr_Detail_Type_Id_ComboChange);
            // 
            // txtPr_Detail_Name_En
            // 
            this.txtPr_Detail_Name_En.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name_En.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name_En.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name_En.HelpText = "";
            this.txtPr_Detail_Name_En.LabelLength = 120;
            this.txtPr_Detail_Name_En.LabelText = "Tên đối tượng (En):";
            this.txtPr_Detail_Name_En.Location = new System.Drawing.Point(0, 0);
            this.txtPr_Detail_Name_En.Name = "txtPr_Detail_Name_En";
            this.txtPr_Detail_Name_En.Size = new System.Drawing.Size(305, 20);
            this.txtPr_Detail_Name_En.TabIndex = 6;
            this.txtPr_Detail_Name_En.Text = "Tên đối tượng (En):";
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.Controls.Add(this.txtPr_Detail_Name_En);
            this.txtPr_Detail_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 120;
            this.txtPr_Detail_Name.LabelText = "Tên đối tượng:";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(6, 50);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(424, 20);
            this.txtPr_Detail_Name.TabIndex = 4;
            this.txtPr_Detail_Name.Text = "Tên đối tượng:";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 36;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(611, 28);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(56, 20);
            this.chkActive.TabIndex = 1;
            this.chkActive.Text = "Active";
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.LabelText = "Mã đối tượng:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(256, 28);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(174, 20);
            this.txtPr_Detail_Id.TabIndex = 0;
            this.txtPr_Detail_Id.Text = "Mã đối tượng:";
            // 
            // groupGeneral
            // 
            this.groupGeneral.Controls.Add(this.cboPr_Detail_Type_Id);
            this.groupGeneral.Controls.Add(this.txtPr_Detail_Id);
            this.groupGeneral.Controls.Add(this.txtCH_Pr_Detail_Id);
            this.groupGeneral.Controls.Add(this.chkActive);
            this.groupGeneral.Controls.Add(this.txtPr_Detail_Name);
            this.groupGeneral.Controls.Add(this.txtPr_Detail_Name_Trans);
            this.groupGeneral.Controls.Add(this.txtAddress);
            this.groupGeneral.Controls.Add(this.txtPhone_Mobile);
            this.groupGeneral.Controls.Add(this.txtPhone);
            this.groupGeneral.Controls.Add(this.cmdPr_Detail_PhoneList);
            this.groupGeneral.Controls.Add(this.txtDateFirstSale);
            this.groupGeneral.Controls.Add(this.txtDate_DOB);
            this.groupGeneral.Controls.Add(this.txtEmail);
            this.groupGeneral.Controls.Add(this.txtFax);
            this.groupGeneral.Controls.Add(this.txtEmailTo);
            this.groupGeneral.Controls.Add(this.txtEmployee_Id);
            this.groupGeneral.Controls.Add(this.txtCycleUse);
            this.groupGeneral.Controls.Add(this.cboPosition_Id_Empolyee);
            this.groupGeneral.Controls.Add(this.txtMobile_Phone_Employee);
            this.groupGeneral.Controls.Add(this.txtOrganization_Name);
            this.groupGeneral.Location = new System.Drawing.Point(4, 5);
            this.groupGeneral.Name = "groupGeneral";
            this.groupGeneral.Size = new System.Drawing.Size(670, 273);
            this.groupGeneral.TabIndex = 19;
            this.groupGeneral.Text = "Thông tin chung";
            // 
            // txtCH_Pr_Detail_Id
            // 
            this.txtCH_Pr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCH_Pr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCH_Pr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCH_Pr_Detail_Id.HelpText = "";
            this.txtCH_Pr_Detail_Id.LabelText = "Mã sổ (Nếu có)";
            this.txtCH_Pr_Detail_Id.Location = new System.Drawing.Point(436, 28);
            this.txtCH_Pr_Detail_Id.Name = "txtCH_Pr_Detail_Id";
            this.txtCH_Pr_Detail_Id.Size = new System.Drawing.Size(169, 20);
            this.txtCH_Pr_Detail_Id.TabIndex = 39;
            this.txtCH_Pr_Detail_Id.Text = "Mã sổ (Nếu có)";
            // 
            // txtPr_Detail_Name_Trans
            // 
            this.txtPr_Detail_Name_Trans.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name_Trans.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name_Trans.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name_Trans.HelpText = "";
            this.txtPr_Detail_Name_Trans.LabelLength = 120;
            this.txtPr_Detail_Name_Trans.LabelText = "Tên giao dịch";
            this.txtPr_Detail_Name_Trans.Location = new System.Drawing.Point(6, 73);
            this.txtPr_Detail_Name_Trans.Name = "txtPr_Detail_Name_Trans";
            this.txtPr_Detail_Name_Trans.Size = new System.Drawing.Size(661, 20);
            this.txtPr_Detail_Name_Trans.TabIndex = 5;
            this.txtPr_Detail_Name_Trans.Text = "Tên giao dịch";
            // 
            // txtDate_DOB
            // 
            this.txtDate_DOB.BackColor = System.Drawing.Color.Transparent;
            this.txtDate_DOB.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDate_DOB.HelpText = "";
            this.txtDate_DOB.IsChanged = false;
            this.txtDate_DOB.LabelLength = 120;
            this.txtDate_DOB.LabelText = "Ngày sinh/Ngày ĐKKD";
            this.txtDate_DOB.Location = new System.Drawing.Point(6, 167);
            this.txtDate_DOB.Name = "txtDate_DOB";
            this.txtDate_DOB.Size = new System.Drawing.Size(280, 20);
            this.txtDate_DOB.TabIndex = 7;
            this.txtDate_DOB.Text = "Ngày sinh/Ngày ĐKKD";
            this.txtDate_DOB.Visible = false;
            // 
            // txtCycleUse
            // 
            this.txtCycleUse.BackColor = System.Drawing.Color.Transparent;
            this.txtCycleUse.HelpText = "";
            this.txtCycleUse.IsChanged = false;
            this.txtCycleUse.LabelLength = 120;
            this.txtCycleUse.LabelText = "Chu kỳ sử dụng / ngày";
            this.txtCycleUse.Location = new System.Drawing.Point(449, 219);
            this.txtCycleUse.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCycleUse.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCycleUse.Name = "txtCycleUse";
            this.txtCycleUse.Size = new System.Drawing.Size(218, 20);
            this.txtCycleUse.TabIndex = 48;
            this.txtCycleUse.Text = "Chu kỳ sử dụng / ngày";
            // 
            // cboPosition_Id_Empolyee
            // 
            this.cboPosition_Id_Empolyee.BackColor = System.Drawing.Color.Transparent;
            this.cboPosition_Id_Empolyee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPosition_Id_Empolyee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPosition_Id_Empolyee.HelpText = "";
            this.cboPosition_Id_Empolyee.IsChanged = false;
            this.cboPosition_Id_Empolyee.LabelLength = 150;
            this.cboPosition_Id_Empolyee.LabelText = "Chức vụ khách lẻ";
            this.cboPosition_Id_Empolyee.Location = new System.Drawing.Point(290, 245);
            this.cboPosition_Id_Empolyee.Name = "cboPosition_Id_Empolyee";
            this.cboPosition_Id_Empolyee.Size = new System.Drawing.Size(378, 20);
            this.cboPosition_Id_Empolyee.TabIndex = 34;
            this.cboPosition_Id_Empolyee.Text = "Chức vụ khách lẻ";
            // 
            // txtMobile_Phone_Employee
            // 
            this.txtMobile_Phone_Employee.BackColor = System.Drawing.Color.Transparent;
            this.txtMobile_Phone_Employee.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMobile_Phone_Employee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMobile_Phone_Employee.HelpText = "";
            this.txtMobile_Phone_Employee.LabelLength = 120;
            this.txtMobile_Phone_Employee.LabelText = "Số ĐT NVQL:";
            this.txtMobile_Phone_Employee.Location = new System.Drawing.Point(6, 245);
            this.txtMobile_Phone_Employee.Name = "txtMobile_Phone_Employee";
            this.txtMobile_Phone_Employee.Size = new System.Drawing.Size(278, 20);
            this.txtMobile_Phone_Employee.TabIndex = 35;
            this.txtMobile_Phone_Employee.Text = "Số ĐT NVQL:";
            // 
            // txtOrganization_Name
            // 
            this.txtOrganization_Name.AccessibleDescription = "";
            this.txtOrganization_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization_Name.HelpText = "";
            this.txtOrganization_Name.LabelLength = 60;
            this.txtOrganization_Name.LabelText = "Tên đơn vị:";
            this.txtOrganization_Name.Location = new System.Drawing.Point(436, 50);
            this.txtOrganization_Name.Name = "txtOrganization_Name";
            this.txtOrganization_Name.Size = new System.Drawing.Size(231, 20);
            this.txtOrganization_Name.TabIndex = 35;
            this.txtOrganization_Name.Text = "Tên đơn vị:";
            // 
            // txtRef_Pr_Detail_Id
            // 
            this.txtRef_Pr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtRef_Pr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRef_Pr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRef_Pr_Detail_Id.HelpText = "";
            this.txtRef_Pr_Detail_Id.LabelLength = 150;
            this.txtRef_Pr_Detail_Id.LabelText = "Mã tham chiếu:";
            this.txtRef_Pr_Detail_Id.Location = new System.Drawing.Point(6, 253);
            this.txtRef_Pr_Detail_Id.Name = "txtRef_Pr_Detail_Id";
            this.txtRef_Pr_Detail_Id.Size = new System.Drawing.Size(453, 20);
            this.txtRef_Pr_Detail_Id.TabIndex = 8;
            this.txtRef_Pr_Detail_Id.Text = "Mã tham chiếu:";
            this.txtRef_Pr_Detail_Id.Visible = false;
            // 
            // cmdViewTran
            // 
            this.cmdViewTran.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.cmdViewTran.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdViewTran.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdViewTran.Appearance.Options.UseBackColor = true;
            this.cmdViewTran.Appearance.Options.UseFont = true;
            this.cmdViewTran.Appearance.Options.UseForeColor = true;
            this.cmdViewTran.HelpText = "";
            this.cmdViewTran.Image = ((System.Drawing.Image)(resources.GetObject("cmdViewTran.Image")));
            this.cmdViewTran.Location = new System.Drawing.Point(956, 626);
            this.cmdViewTran.Name = "cmdViewTran";
            this.cmdViewTran.Size = new System.Drawing.Size(43, 21);
            this.cmdViewTran.TabIndex = 49;
            this.cmdViewTran.Text = "Hàng hóa chính";
            this.cmdViewTran.Click += new System.EventHandler(this.cmdViewTran_Click);
            // 
            // cboIndustry_Id
            // 
            this.cboIndustry_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboIndustry_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboIndustry_Id.HelpText = "";
            this.cboIndustry_Id.IsChanged = false;
            this.cboIndustry_Id.LabelLength = 100;
            this.cboIndustry_Id.LabelText = "Loại hình:";
            this.cboIndustry_Id.Location = new System.Drawing.Point(898, 627);
            this.cboIndustry_Id.Name = "cboIndustry_Id";
            this.cboIndustry_Id.Size = new System.Drawing.Size(56, 20);
            this.cboIndustry_Id.TabIndex = 11;
            this.cboIndustry_Id.Text = "Loại hình:";
            // 
            // cboGroup_Specialized_id
            // 
            this.cboGroup_Specialized_id.BackColor = System.Drawing.Color.Transparent;
            this.cboGroup_Specialized_id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboGroup_Specialized_id.HelpText = "";
            this.cboGroup_Specialized_id.IsChanged = false;
            this.cboGroup_Specialized_id.LabelLength = 150;
            this.cboGroup_Specialized_id.LabelText = "Nhóm đối tượng theo ngành";
            this.cboGroup_Specialized_id.Location = new System.Drawing.Point(6, 28);
            this.cboGroup_Specialized_id.Name = "cboGroup_Specialized_id";
            this.cboGroup_Specialized_id.Size = new System.Drawing.Size(453, 20);
            this.cboGroup_Specialized_id.TabIndex = 12;
            this.cboGroup_Specialized_id.Text = "Nhóm đối tượng theo ngành";
            // 
            // cboPRIORITY_LEVEL_ID
            // 
            this.cboPRIORITY_LEVEL_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboPRIORITY_LEVEL_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPRIORITY_LEVEL_ID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPRIORITY_LEVEL_ID.HelpText = "";
            this.cboPRIORITY_LEVEL_ID.IsChanged = false;
            this.cboPRIORITY_LEVEL_ID.LabelLength = 150;
            this.cboPRIORITY_LEVEL_ID.LabelText = "Mức ưu tiêu khách lẻ";
            this.cboPRIORITY_LEVEL_ID.Location = new System.Drawing.Point(20, 27);
            this.cboPRIORITY_LEVEL_ID.Name = "cboPRIORITY_LEVEL_ID";
            this.cboPRIORITY_LEVEL_ID.Size = new System.Drawing.Size(435, 20);
            this.cboPRIORITY_LEVEL_ID.TabIndex = 13;
            this.cboPRIORITY_LEVEL_ID.Text = "Mức ưu tiêu khách lẻ";
            // 
            // cboPr_Detail_Class1_Id
            // 
            this.cboPr_Detail_Class1_Id.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPr_Detail_Class1_Id.LabelLength = 150;
            this.cboPr_Detail_Class1_Id.LabelText = "Phân loại khách lẻ";
            this.cboPr_Detail_Class1_Id.Location = new System.Drawing.Point(20, 3);
            this.cboPr_Detail_Class1_Id.Name = "cboPr_Detail_Class1_Id";
            this.cboPr_Detail_Class1_Id.Size = new System.Drawing.Size(435, 20);
            this.cboPr_Detail_Class1_Id.TabIndex = 1;
            this.cboPr_Detail_Class1_Id.Text = "Phân loại khách lẻ";
            // 
            // cboPurposeUse_ID
            // 
            this.cboPurposeUse_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboPurposeUse_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPurposeUse_ID.HelpText = "";
            this.cboPurposeUse_ID.IsChanged = false;
            this.cboPurposeUse_ID.LabelLength = 150;
            this.cboPurposeUse_ID.LabelText = "Nhóm ĐT theo mục đích SD";
            this.cboPurposeUse_ID.Location = new System.Drawing.Point(6, 50);
            this.cboPurposeUse_ID.Name = "cboPurposeUse_ID";
            this.cboPurposeUse_ID.Size = new System.Drawing.Size(453, 20);
            this.cboPurposeUse_ID.TabIndex = 14;
            this.cboPurposeUse_ID.Text = "Nhóm ĐT theo mục đích SD";
            // 
            // txtUnion_Card
            // 
            this.txtUnion_Card.BackColor = System.Drawing.Color.Transparent;
            this.txtUnion_Card.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUnion_Card.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUnion_Card.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnion_Card.HelpText = "";
            this.txtUnion_Card.LabelLength = 150;
            this.txtUnion_Card.LabelText = "Thẻ công đoàn viên";
            this.txtUnion_Card.Location = new System.Drawing.Point(20, 100);
            this.txtUnion_Card.Name = "txtUnion_Card";
            this.txtUnion_Card.Size = new System.Drawing.Size(435, 20);
            this.txtUnion_Card.TabIndex = 43;
            this.txtUnion_Card.Text = "Thẻ công đoàn viên";
            // 
            // txtCOMMENTS
            // 
            this.txtCOMMENTS.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCOMMENTS.HelpText = "";
            this.txtCOMMENTS.LabelLength = 453;
            this.txtCOMMENTS.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtCOMMENTS.LabelText = "Thông tin đặc điểm khách hàng";
            this.txtCOMMENTS.Location = new System.Drawing.Point(678, 486);
            this.txtCOMMENTS.Name = "txtCOMMENTS";
            this.txtCOMMENTS.Size = new System.Drawing.Size(453, 132);
            this.txtCOMMENTS.TabIndex = 1;
            this.txtCOMMENTS.Text = "Thông tin đặc điểm khách hàng";
            // 
            // groupPr_detail_group
            // 
            this.groupPr_detail_group.Controls.Add(this.cboGroup_Specialized_id);
            this.groupPr_detail_group.Controls.Add(this.cboPurposeUse_ID);
            this.groupPr_detail_group.Controls.Add(this.cboPr_Detail_Class_Id);
            this.groupPr_detail_group.Controls.Add(this.groupGroupPrDetail1);
            this.groupPr_detail_group.Controls.Add(this.txtRef_Pr_Detail_Id);
            this.groupPr_detail_group.Location = new System.Drawing.Point(676, 5);
            this.groupPr_detail_group.Name = "groupPr_detail_group";
            this.groupPr_detail_group.Size = new System.Drawing.Size(468, 235);
            this.groupPr_detail_group.TabIndex = 39;
            this.groupPr_detail_group.Text = "Nhóm thông tin đối tượng";
            // 
            // groupGroupPrDetail1
            // 
            this.groupGroupPrDetail1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGroupPrDetail1.Appearance.Options.UseBackColor = true;
            this.groupGroupPrDetail1.BorderColor = System.Drawing.Color.Empty;
            this.groupGroupPrDetail1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupGroupPrDetail1.Controls.Add(this.cboPr_Detail_Class1_Id);
            this.groupGroupPrDetail1.Controls.Add(this.cboPRIORITY_LEVEL_ID);
            this.groupGroupPrDetail1.Controls.Add(this.cboPosition_ID);
            this.groupGroupPrDetail1.Controls.Add(this.chkIs_Youth_Member);
            this.groupGroupPrDetail1.Controls.Add(this.txtUnion_Card);
            this.groupGroupPrDetail1.Location = new System.Drawing.Point(6, 100);
            this.groupGroupPrDetail1.Name = "groupGroupPrDetail1";
            this.groupGroupPrDetail1.NoBorderColor = true;
            this.groupGroupPrDetail1.Size = new System.Drawing.Size(459, 131);
            this.groupGroupPrDetail1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupGroupPrDetail1.TabIndex = 15;
            // 
            // txtList_Item
            // 
            this.txtList_Item.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtList_Item.HelpText = "";
            this.txtList_Item.LabelLength = 453;
            this.txtList_Item.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtList_Item.LabelText = "Mặt hàng chính";
            this.txtList_Item.Location = new System.Drawing.Point(676, 284);
            this.txtList_Item.Name = "txtList_Item";
            this.txtList_Item.Size = new System.Drawing.Size(453, 192);
            this.txtList_Item.TabIndex = 1;
            this.txtList_Item.Text = "Mặt hàng chính";
            // 
            // FrmDm_Pr_Detail_EditDetailGAS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1154, 647);
            this.Name = "FrmDm_Pr_Detail_EditDetailGAS";
            this.Text = "FrmDm_Pr_Detail_EditDetailGAS";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPaymentInfo)).EndInit();
            this.groupPaymentInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupContact)).EndInit();
            this.groupContact.ResumeLayout(false);
            this.txtPr_Detail_Name.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGeneral)).EndInit();
            this.groupGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_detail_group)).EndInit();
            this.groupPr_detail_group.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGroupPrDetail1)).EndInit();
            this.groupGroupPrDetail1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private GARRERIADateCom txtDate_DOB;
        private GARRERIAGroupBox groupGeneral;
        private GARRERIANameIDCom txtStreet_Id;
        private GARRERIANameIDCom txtHamlet_Id;
        private GARRERIANameIDCom txtCommune_Id;
        private GARRERIATextCom txtOrganization_Name;
        private GARRERIATextCom txtMobile_Phone_Employee;
        private GARRERIAComboCom cboPosition_Id_Empolyee;
        /// <summary>
        /// Reference id field; hidden by default and shown, and moved under the class combo, only
        /// when the class code is "11".
        /// </summary>
        private GARRERIATextCom txtRef_Pr_Detail_Id;
        /// <summary>
        /// Bound to CREATE_DATE but disabled in LoadLayout, so the form shows this value without
        /// letting the user edit it.
        /// </summary>
        private GARRERIADateCom txtCreate_Date;
        private GARRERIANameIDCom cboProvince_ID;
        private GARRERIAComboCom cboIndustry_Id;
        private GARRERIATextCom txtStreet_Name;
        private GARRERIATextCom txtAddress_Lot;
        private GARRERIATextCom txtAddress_No;
        private GARRERIAComboCom cboRegion_Id;
        private GARRERIANameIDCom cboDistrict_Id;
        private GARRERIACheckCom chkIs_None_Vat;
        /// <summary>
        /// Its CheckedChanged handler enables txtUnion_Card, or disables and clears it when the box
        /// is unchecked.
        /// </summary>
        private GARRERIACheckCom chkIs_Youth_Member;
        private GARRERIATextCom txtPr_Detail_Name_Trans;
        private GARRERIATextCom txtEmail_CC;
        private GARRERIATextCom txtEmailTo;
        private GARRERIATextCom txtPhone_Mobile;
        private GARRERIAComboCom cboPurposeUse_ID;
        private GARRERIAComboCom cboPRIORITY_LEVEL_ID;
        private GARRERIAComboCom cboPosition_ID;
        private GARRERIANumericCom txtDistance_Customize;
        private GARRERIANumericCom txtCoordinateY;
        private GARRERIANumericCom txtCoordinateX;
        private GARRERIATextCom txtContractNo;
        private GARRERIACheckCom txtchkIs_Contract;
        private GARRERIADateCom txtDateFirstSale;
        private GARRERIAMemoCom txtCOMMENTS;
        private GARRERIAComboCom cboGroup_Specialized_id;
        private GARRERIAButton cmdPr_Detail_PhoneList;
        private GARRERIACheckListCom cboPr_Detail_Class1_Id;
        private GARRERIATextCom txtUnion_Card;
        private GARRERIANameIDCom txtEmployee_Id;
        #region Data membeNewer
        /// <summary>
        /// Shows groupGroupPrDetail1 when row 0's PR_DETAIL_CLASS_ID reads as "15" and hides it for
        /// any other value. With no rows the panel keeps its current visibility. A DBNull class id
        /// becomes an empty string through ToString, so the panel is hidden.
        /// </summary>
        private void CheckControl_Pr_Detail_Pos()
        {
            if (this.DataObject.DataTable.Rows.Count > 0)
            {
                if(((Dm_Pr_Detail)DataObject).GetValue(0,Dm_Pr_Detail.FieldName.PR_DETAIL_CLASS_ID).ToString() == "15")
                {
                    groupGroupPrDetail1.Visible = true;
                }
                else
                {
                    groupGroupPrDetail1.Visible = false;
                }
            }
        }
        /// <summary>
        /// Binds each control's inner editor EditValue to the column path "TableName.FIELD" in
        /// DataObject.DataSet, so edits flow into row 0 and loaded values flow back. For id/name
        /// lookups only txtID is bound. WinForms refuses a second binding on the same property, so
        /// this must run once per control after DataObject exists.
        /// </summary>
        public override void BinControls()
        {
            cboProvince_ID.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PROVINCE_ID);
            cboPr_Detail_Class_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PR_DETAIL_CLASS_ID);
            cboPr_Detail_Type_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PR_DETAIL_TYPE_ID);
            cboPr_Detail_Class1_Id.PopupEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PR_DETAIL_CLASS1_ID);
            cboPr_Account_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PR_ACCOUNT_ID);
            cboPrice_Level_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PRICE_LEVEL_ID);
            txtPr_Detail_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PR_DETAIL_ID);
            txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PR_DETAIL_NAME);
            txtPr_Detail_Name_En.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PR_DETAIL_NAME_EN);
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.ACTIVE);
            txtAddress.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.ADDRESS);
            txtContact_Person.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.CONTACT_PERSON);
            txtPhone.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PHONE);
            txtPhone_Mobile.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.MOBILE_PHONE);
            txtFax.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.FAX);
            txtEmail.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.EMAIL);
            txtTax_File_Number.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.TAX_FILE_NUMBER);
            txtBank_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.BANK_NAME);
            txtBank_Branch.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.BANK_BRANCH);
            txtBank_Account.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.BANK_ACCOUNT);
            txtRec_Pr_Detail_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.REC_PR_DETAIL_ID);
            txtCH_Pr_Detail_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.CH_PR_DETAIL_ID);
            cboIndustry_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.INDUSTRY_ID);
            txtAddress_No.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.ADDRESS_NO);
            txtAddress_Lot.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.ADDRESS_LOT);
            txtStreet_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.STREET_NAME);
            txtIndustrial_Zone.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.INDUSTRIAL_ZONE);
            cboDistrict_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.DISTRICT_ID);
            cboRegion_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.REGION_ID);
            chkIs_None_Vat.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.IS_NONE_VAT);
            txtRef_Pr_Detail_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.REF_PR_DETAIL_ID);
            txtCommune_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.COMMUNE_ID);
            txtHamlet_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.HAMLET_ID);
            txtStreet_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.STREET_ID);
            txtEmployee_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.EMPLOYEE_ID);
            txtCreate_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.CREATE_DATE);
            chkIs_Youth_Member.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.IS_YOUTH_MEMBER);
            txtUnion_Card.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.UNION_CARD);
            txtPr_Detail_Name_Trans.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.NAME_TRANSACTION);
            txtEmailTo.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.EMAIL_TO);
            txtEmail_CC.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.EMAIL_CC);
            txtDate_DOB.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.DATE_DOB);
            cboPosition_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.POSITION_ID);
            cboPRIORITY_LEVEL_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.PRIORITY_LEVEL_ID);
            cboGroup_Specialized_id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.GROUP_SPECIALIZED_ID);
            cboPurposeUse_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.GROUP_PURPOSE_USE_ID);
            txtDateFirstSale.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.DATE_SELL_FIRST);
            txtDistance_Customize.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.DISTANCE_DELIVERY);
            txtCoordinateX.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.COORDINATE_CUSTOMER_X);
            txtCoordinateY.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.COORDINATE_CUSTOMER_Y);
            txtContractNo.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.SALE_CONTRACT_NO);
            txtCOMMENTS.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.COMMENTS);
            txtCycleUse.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.CYCLE_USER);
            txtOrganization_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.ORGANIZATION_NAME);
            txtMobile_Phone_Employee.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.MOBILE_PHONE_EMPLOYEE);
            cboPosition_Id_Empolyee.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.POSITION_ID_EMPLOYEE);
            txtList_Item.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Pr_Detail.FieldName.LIST_ITEM_NAME);
        }
        public override void LoadData()
        { }
        /// <summary>
        /// Replaces DataObject with a new Dm_Pr_Detail built from the main object and
        /// mPrDetailType, then calls LoadOtherDm1 on it. Every later step that reads DataObject
        /// depends on this having run first.
        /// </summary>
        private void ReLoadData()
        {
            DataObject = new Dm_Pr_Detail(GARRERIAMain, true, this.mPrDetailType);
            ((Dm_Pr_Detail)this.DataObject).LoadOtherDm1();
        }
        /// <summary>
        /// Points each combo and id/name lookup at its source: a table name plus key and display
        /// columns, or for cboPr_Detail_Type_Id the list from PrDetailType. Each is handed
        /// DataObject.DataSet. Text lengths are taken from the object's field info for the named
        /// columns, which caps input at the column size.
        /// </summary>
        public override void SetControls()
        {
            // SetCase(true) on the key box, passed before any other setup of that control.
            txtPr_Detail_Id.SetCase(true);
            txtPr_Detail_Id.Focus();
            cboPr_Detail_Class_Id.Set(GARRERIAMain, "DM_PR_DETAIL_CLASS", DataObject.DataSet, "PR_DETAIL_CLASS_ID", "PR_DETAIL_CLASS_NAME", ComboComType.NameOnly, true);
            cboPr_Detail_Class1_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_PR_DETAIL_CLASS1", "PR_DETAIL_CLASS1_ID", "PR_DETAIL_CLASS1_NAME");
            cboProvince_ID.Set(GARRERIAMain, DataObject.DataSet, "DM_PROVINCES", true);
            cboIndustry_Id.Set(GARRERIAMain, "DM_INDUSTRY", DataObject.DataSet, "INDUSTRY_ID", "INDUSTRY_NAME", ComboComType.NameOnly, true);
            txtIndustrial_Zone.Set(GARRERIAMain, DataObject.DataSet, "DM_INDUSTRIAL_ZONE", true);
            cboDistrict_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_DISTRICTS", true);
            txtCommune_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_COMMUNES", true);
            txtHamlet_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_HAMLETS", true);
            txtStreet_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_STREETS", true);
            cboRegion_Id.Set(GARRERIAMain, "DM_REGION", DataObject.DataSet, "REGION_ID", "REGION_NAME", ComboComType.NameOnly, true);
            cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            cboPrice_Level_Id.Set(GARRERIAMain, "DM_PRICE_LEVEL", DataObject.DataSet, "PRICE_LEVEL_ID", "PRICE_LEVEL_NAME", ComboComType.NameOnly, true);
            cboPr_Account_Id.Set(GARRERIAMain, "DM_ACCOUNT", DataObject.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.NameOnly, true);
            cboPosition_ID.Set(GARRERIAMain, "DM_POSITION", DataObject.DataSet, "POSITION_ID", "POSITION_NAME", ComboComType.NameOnly, true);
            cboPosition_Id_Empolyee.Set(GARRERIAMain, "DM_POSITION", DataObject.DataSet, "POSITION_ID", "POSITION_NAME", ComboComType.NameOnly, true);
            cboGroup_Specialized_id.Set(GARRERIAMain, "DM_SPECIALIZED", DataObject.DataSet, "SPECIALIZED_ID", "SPECIALIZED_NAME", ComboComType.NameOnly, true);
            cboPRIORITY_LEVEL_ID.Set(GARRERIAMain, "DM_PRIORITY_LEVEL", DataObject.DataSet, "PRIORITY_LEVEL_ID", "PRIORITY_LEVEL_NAME", ComboComType.NameOnly, true);
            cboPurposeUse_ID.Set(GARRERIAMain, "DM_GROUP_PURPOSE_USE", DataObject.DataSet, "GROUP_PURPOSE_USE_ID", "GROUP_PURPOSE_USE_NAME", ComboComType.NameOnly, true);
            cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            txtRec_Pr_Detail_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_REC_PR_DETAIL", true);
            txtPr_Detail_Id.SetTextLength(this.DataObject.GetFieldInfo("PR_DETAIL_ID"));
            // Only a new record gets this extra Set call with the DataTable and table name; an
            // existing record's key is disabled in UpdateInfo.
            if (this.FlagNew)
            {
                txtPr_Detail_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            }
            txtPr_Detail_Name.SetTextLength(this.DataObject.GetFieldInfo("PR_DETAIL_NAME"));
            txtPr_Detail_Name_En.SetTextLength(this.DataObject.GetFieldInfo("PR_DETAIL_NAME_EN"));
            txtAddress.SetTextLength(this.DataObject.GetFieldInfo("ADDRESS"));
            txtContact_Person.SetTextLength(this.DataObject.GetFieldInfo("CONTACT_PERSON"));
            txtPhone.SetTextLength(this.DataObject.GetFieldInfo("PHONE"));
            txtFax.SetTextLength(this.DataObject.GetFieldInfo("FAX"));
            txtEmail.SetTextLength(this.DataObject.GetFieldInfo("EMAIL"));
            txtTax_File_Number.SetTextLength(this.DataObject.GetFieldInfo("TAX_FILE_NUMBER"));
            txtBank_Name.SetTextLength(this.DataObject.GetFieldInfo("BANK_NAME"));
            txtBank_Branch.SetTextLength(this.DataObject.GetFieldInfo("BANK_BRANCH"));
            txtBank_Account.SetTextLength(this.DataObject.GetFieldInfo("BANK_ACCOUNT"));
            // Employee lookup reads HR_EMPLOYEE_INFO; its Leave and Lookup handlers set no
            // Condition, so it is not narrowed by any other field.
            txtEmployee_Id.Set(GARRERIAMain, DataObject.DataSet, "HR_EMPLOYEE_INFO", true);
            this.FocusControl = txtPr_Detail_Id;
        }

        public override void LayoutItems()
        {
        }

        /// <summary>
        /// Memo bound to LIST_ITEM_NAME; btnList_Item opens the item editor for the current id next
        /// to it.
        /// </summary>
        private GARRERIAMemoCom txtList_Item;
        /// <summary>
        /// After the base layout, the save-and-new toolbar button is visible only when creating a
        /// record, and txtCreate_Date is disabled whether the record is new or existing.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            txtCreate_Date.Enabled = false;
        }
        /// <summary>
        /// After the base refresh, calls UpdateInfo on the employee, address and receivable
        /// lookups. The key box is enabled only for new records, so an existing record's id cannot
        /// be edited here.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtEmployee_Id.UpdateInfo();
            cboProvince_ID.UpdateInfo();
            cboDistrict_Id.UpdateInfo();
            txtStreet_Id.UpdateInfo();
            txtCommune_Id.UpdateInfo();
            txtHamlet_Id.UpdateInfo();
            txtRec_Pr_Detail_Id.UpdateInfo();
            if (!FlagNew)
            {
                txtPr_Detail_Id.Enabled = false;
            }
            else
            {
                txtPr_Detail_Id.Enabled = true;
            }
        }
        /// <summary>
        /// Runs after the base save. For a new record only, it passes row 0's landline (first
        /// argument 0) and then its mobile number (first argument 1) to
        /// Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone, together with the record id and its ACTIVE
        /// flag. Empty numbers are skipped. If the landline call returns an error message, the
        /// message is shown and the method returns before the mobile number is processed.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
            if (((Dm_Pr_Detail)DataObject).GetValue(0, Dm_Pr_Detail.FieldName.PHONE).ToString() != string.Empty && FlagNew)
            {
                string strMessError = string.Empty;
                bool IsExit = true;
                Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(GARRERIAMain, true, 0, ((Dm_Pr_Detail)DataObject).GetValue(0, Dm_Pr_Detail.FieldName.PHONE).ToString(), ((Dm_Pr_Detail)DataObject).GetValue(0, Dm_Pr_Detail.FieldName.PR_DETAIL_ID).ToString(), Convert.ToBoolean(((Dm_Pr_Detail)DataObject).GetValue(0, Dm_Pr_Detail.FieldName.ACTIVE)), ref strMessError, ref IsExit);
                if (strMessError != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(strMessError);
                    return;
                }
            }
            if (((Dm_Pr_Detail)DataObject).GetValue(0, Dm_Pr_Detail.FieldName.MOBILE_PHONE).ToString() != string.Empty && FlagNew)
            {
                string strMessError = string.Empty;
                bool IsExit = true;
                Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(GARRERIAMain, true, 1, ((Dm_Pr_Detail)DataObject).GetValue(0, Dm_Pr_Detail.FieldName.MOBILE_PHONE).ToString(), ((Dm_Pr_Detail)DataObject).GetValue(0, Dm_Pr_Detail.FieldName.PR_DETAIL_ID).ToString(), Convert.ToBoolean(((Dm_Pr_Detail)DataObject).GetValue(0, Dm_Pr_Detail.FieldName.ACTIVE)), ref strMessError, ref IsExit);
                if (strMessError != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(strMessError);
                    return;
                }
            }
        }
        /// <summary>
        /// Resolves a table name to a list form type through Common.GetTypeDic; the edit-detail
        /// variant below does the same for detail forms.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Event
        private void cmdJob_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.ERROR)
                {
                    if (DataObject.IsValidRow(0))
                    {
                        Form frm = new FrmDm_Job_List(GARRERIAMain, txtPr_Detail_Id.Textbox.EditValue.ToString());
                        frm.MdiParent = null;
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdShippingAddress_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.ERROR)
                {
                    if (DataObject.IsValidRow(0))
                    {
                        Form frm = new FrmDm_Shipping_Address_List(GARRERIAMain, txtPr_Detail_Id.Textbox.EditValue.ToString());
                        frm.MdiParent = null;
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Fires when focus leaves an id/name lookup. First it narrows the sender's Condition to
        /// the parent value already in the record: district by province, commune by district,
        /// hamlet by commune and street by district. Then ProcessMa runs against that filter. For
        /// the province lookup it then copies the province's REGION_ID into the region combo.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                #region Dieu kien tim kiem
                // Filters are rebuilt only when row 0 is valid; otherwise the sender keeps
                // whatever Condition it had before.
                if (this.DataObject.IsValidRow(0))
                {
                    // Single quotes in the value are doubled so it stays inside the quoted
                    // literal. For example, province H'A gives the condition PROVINCE_ID='H''A'.
                    if (((GARRERIANameIDCom)sender).Name == cboDistrict_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = Dm_Pr_Detail.FieldName.PROVINCE_ID + "='" + Convert.ToString(this.DataObject.GetValue(Dm_Pr_Detail.FieldName.PROVINCE_ID)).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == txtCommune_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = Dm_Pr_Detail.FieldName.DISTRICT_ID + "='" + Convert.ToString(this.DataObject.GetValue(Dm_Pr_Detail.FieldName.DISTRICT_ID)).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == txtHamlet_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = Dm_Pr_Detail.FieldName.COMMUNE_ID + "='" + Convert.ToString(this.DataObject.GetValue(Dm_Pr_Detail.FieldName.COMMUNE_ID)).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == txtStreet_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = Dm_Pr_Detail.FieldName.DISTRICT_ID + "='" + Convert.ToString(this.DataObject.GetValue(Dm_Pr_Detail.FieldName.DISTRICT_ID)).Replace("'", "''") + "'";
                    }
                }
                #endregion
                ((GARRERIANameIDCom)sender).ProcessMa();
                // Region is derived from the province: the DM_PROVINCES row is located with
                // Rows.Find, which needs that table to have a primary key. If no row matches, the
                // region combo is left unchanged.
                if (((GARRERIANameIDCom)sender).Name == cboProvince_ID.Name)
                {
                    if (cboProvince_ID.txtID.EditValue.ToString() != string.Empty)
                    {
                        DataRow drow = this.DataObject.DataSet.Tables["DM_PROVINCES"].Rows.Find(cboProvince_ID.txtID.EditValue.ToString());
                        if (drow != null)
                        {
                            cboRegion_Id.ComboBox.EditValue = drow["REGION_ID"];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Lookup-button counterpart of Control_Leave. It applies the same cascading filters,
        /// except that it also limits the industrial zone to the record's province. It then opens
        /// the lookup through ProcessLookup and derives the region the same way.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                #region Dieu kien tim kiem
                if (this.DataObject.IsValidRow(0))
                {
                    if (((GARRERIANameIDCom)sender).Name == cboDistrict_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = Dm_Pr_Detail.FieldName.PROVINCE_ID + "='" + Convert.ToString(this.DataObject.GetValue(Dm_Pr_Detail.FieldName.PROVINCE_ID)).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == txtIndustrial_Zone.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = Dm_Pr_Detail.FieldName.PROVINCE_ID + "='" + Convert.ToString(this.DataObject.GetValue(Dm_Pr_Detail.FieldName.PROVINCE_ID)).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == txtCommune_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = Dm_Pr_Detail.FieldName.DISTRICT_ID + "='" + Convert.ToString(this.DataObject.GetValue(Dm_Pr_Detail.FieldName.DISTRICT_ID)).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == txtHamlet_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = Dm_Pr_Detail.FieldName.COMMUNE_ID + "='" + Convert.ToString(this.DataObject.GetValue(Dm_Pr_Detail.FieldName.COMMUNE_ID)).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == txtStreet_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = Dm_Pr_Detail.FieldName.DISTRICT_ID + "='" + Convert.ToString(this.DataObject.GetValue(Dm_Pr_Detail.FieldName.DISTRICT_ID)).Replace("'", "''") + "'";
                    }
                }
                #endregion
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).Name == cboProvince_ID.Name)
                {
                    if (cboProvince_ID.txtID.EditValue.ToString() != string.Empty)
                    {
                        DataRow drow = this.DataObject.DataSet.Tables["DM_PROVINCES"].Rows.Find(cboProvince_ID.txtID.EditValue.ToString());
                        if (drow != null)
                        {
                            cboRegion_Id.ComboBox.EditValue = drow["REGION_ID"];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Employee lookup validation on leave; no Condition is set, so any employee id in the
        /// source can be matched.
        /// </summary>
        private void txtSale_Manager_Id_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void txtSale_Manager_Id_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the phone list editor as a modal dialog for the current id. The title gets " - id
        /// : name" appended, so a title "Phones" with id A01 and name B reads "Phones - A01 : B".
        /// The original title is restored after the dialog closes.
        /// </summary>
        private void cmdPr_Detail_PhoneList_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDm_Pr_Detail_Phone_EditList frm = new FrmDm_Pr_Detail_Phone_EditList(this.GARRERIAMain, txtPr_Detail_Id.Textbox.EditValue.ToString());
                string str = frm.Text;
                frm.Text = frm.Text + " - " + txtPr_Detail_Id.Textbox.EditValue.ToString() + " : " + txtPr_Detail_Name.Textbox.EditValue.ToString();
                frm.MdiParent = null;
                frm.ShowDialog();
                frm.Text = str;
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(new GARRERIAException(ex));
            }
        }

        /// <summary>
        /// Switches the class-dependent fields. Code "15" shows the extra panel and hides the
        /// reference id. Code "11" hides the panel and shows the reference id 5 pixels below the
        /// class combo: with the combo at (6, 74) and height 20, it moves to (6, 99). Any other
        /// code hides both.
        /// </summary>
        private void cboPr_Detail_Class_Id_ComboChange(object sender, EventArgs e)
        {
            if (cboPr_Detail_Class_Id.ComboBox.EditValue.ToString() == "15")
            {
                groupGroupPrDetail1.Visible = true;
                 txtRef_Pr_Detail_Id.Visible = false;

            }
            else
            {
                groupGroupPrDetail1.Visible = false;
                if (cboPr_Detail_Class_Id.ComboBox.EditValue.ToString() == "11")
                {
                    txtRef_Pr_Detail_Id.Visible = true;
                    txtRef_Pr_Detail_Id.Location = new Point(cboPr_Detail_Class_Id.Location.X, cboPr_Detail_Class_Id.Location.Y + cboPr_Detail_Class_Id.Height + 5);
                }
                else
                    txtRef_Pr_Detail_Id.Visible = false;
            }
        }

        private void cmdViewTran_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Requires a non-null, non-empty record id, so nothing opens for a new record whose id has
        /// not been entered yet; otherwise it opens the item editor for that id as a modal dialog.
        /// </summary>
        private void btnList_Item_Click(object sender, EventArgs e)
        {
            if (txtPr_Detail_Id.Textbox.EditValue != null && txtPr_Detail_Id.Textbox.EditValue.ToString() != string.Empty)
            {
                string strTemp = txtPr_Detail_Id.Textbox.EditValue.ToString();
                Form frm = new FrmPr_Detail_Item_EditList(this.GARRERIAMain, strTemp);
                frm.MdiParent = null;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Contact and payment groups are shown only for type code "00" and hidden for every other
        /// type.
        /// </summary>
        private void cboPr_Detail_Type_Id_ComboChange(object sender, EventArgs e)
        {
            if (this.cboPr_Detail_Type_Id.ComboBox.EditValue.ToString() == "00")
            {
                groupContact.Visible = true;
                groupPaymentInfo.Visible = true;
            }
            else
            {
                groupContact.Visible = false;
                groupPaymentInfo.Visible = false;
            }
        }

        /// <summary>
        /// Union card entry is allowed only while the member box is checked. Unchecking it also
        /// empties the card text, which is bound to UNION_CARD in BinControls, so the cleared value
        /// can reach the record.
        /// </summary>
        private void chkIs_Youth_Member_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIs_Youth_Member.CheckBox.Checked == true)
            {
                txtUnion_Card.Enabled = true;
            }
            else
            {
                txtUnion_Card.Enabled = false;
                txtUnion_Card.Textbox.EditValue = string.Empty;
            }
        }
        #endregion

    }
}
