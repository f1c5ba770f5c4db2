/*
 * Provides an edit form for one record of the table held by a Dm_Pr_Detail data object, which is
 * created with the type string passed in as the condition. Both working constructors follow the
 * same order. ReLoadData creates the data object, then LayoutItems, BinControls and SetControls
 * run. The form then either starts a new record through NewRecord or loads an existing one by id.
 * LoadLayout runs last. BinControls ties each editor's EditValue to a column of
 * DataObject.DataSet, so later reads and writes through DataObject.GetValue and SetValue on row 0
 * go through the same table the editors show. The second constructor also pre-fills, or merges, an
 * address and a phone number passed in by the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using DevExpress.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using GARRERIA.Base.Controls;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;

namespace GARRERIA.Base.Business
{
    public partial class FrmDm_Pr_Detail_EditDetailGAS_Layout : FrmDataEditDetail
    {
        /// <summary>
        /// Holds components created by InitializeComponent, so they can be disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts every LayoutControlItem below; each "lay" item wraps the editor of the same name
        /// and places it in a group.
        /// </summary>
        private LayoutControl layoutControl_Detail;
        private LayoutControlGroup layoutControlGroup1;
        private GARRERIAComboCom cboPr_Detail_Type_Id;
        private GARRERIATextCom txtPr_Detail_Id;
        private GARRERIATextCom txtCH_Pr_Detail_Id;
        private GARRERIATextCom txtPr_Detail_Name;
        private GARRERIATextCom txtPr_Detail_Name_En;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtPr_Detail_Name_Trans;
        private GARRERIATextCom txtOrganization_Name;
        private GARRERIATextCom txtAddress;
        private GARRERIATextCom txtMobile_Phone_Employee;
        private GARRERIATextCom txtPhone_Mobile;
        private GARRERIAComboCom cboPosition_Id_Empolyee;
        private GARRERIATextCom txtPhone;
        private GARRERIANumericCom txtCycleUse;
        private GARRERIAButton cmdPr_Detail_PhoneList;
        private GARRERIANameIDCom txtEmployee_Id;
        private GARRERIADateCom txtDateFirstSale;
        private GARRERIATextCom txtEmailTo;
        private GARRERIADateCom txtDate_DOB;
        private GARRERIATextCom txtFax;
        private GARRERIATextCom txtEmail;
        /// <summary>
        /// Groups below, such as layoutGroup_Info, layContact, layGroupPaymentInfo and
        /// layGroupPr_detail, collect related layout items. The editors keep their data bindings
        /// wherever the items are placed.
        /// </summary>
        private LayoutControlGroup layoutGroup_Info;
        private LayoutControlItem laytxtDateFirstSale;
        private LayoutControlItem laytxtDate_DOB;
        private LayoutControlItem laytxtEmail;
        private LayoutControlItem laytxtFax;
        private LayoutControlItem laytxtEmailTo;
        private LayoutControlItem laytxtEmployee_Id;
        private LayoutControlItem laytxtCycleUse;
        private LayoutControlItem laycboPosition_Id_Empolyee;
        private LayoutControlItem laytxtMobile_Phone_Employee;
        private LayoutControlItem laytxtOrganization_Name;
        private LayoutControlItem laytxtPr_Detail_Id;
        private LayoutControlItem laytxtPhone;
        private LayoutControlItem laytxtPhone_Mobile;
        private LayoutControlItem laytxtAddress;
        private LayoutControlItem laytxtPr_Detail_Name_Trans;
        private LayoutControlItem laytxtPr_Detail_Name;
        private LayoutControlItem laycmdPr_Detail_PhoneList;
        private LayoutControlItem laychkActive;
        private LayoutControlItem laytxtCH_Pr_Detail_Id;
        private LayoutControlItem laycboPr_Detail_Type_Id;
        private GARRERIATextCom txtAddress_Lot;
        private GARRERIATextCom txtAddress_No;
        private GARRERIATextCom txtIdentity_No;
        private GARRERIATextCom txtPassport_No;
        private GARRERIANameIDCom cboProvince_ID;
        private GARRERIANameIDCom cboDistrict_Id;
        private GARRERIANameIDCom txtCommune_Id;
        private GARRERIANameIDCom txtHamlet_Id;
        private GARRERIANameIDCom txtStreet_Id;
        private GARRERIAComboCom cboRegion_Id;
        private GARRERIANumericCom txtDistance_Customize;
        private GARRERIANameIDCom txtIndustrial_Zone;
        private GARRERIANumericCom txtCoordinateX;
        private GARRERIANumericCom txtCoordinateY;
        private LayoutControlItem laytxtAddress_No;
        private LayoutControlItem laytxtCoordinateY;
        private LayoutControlItem laytxtCoordinateX;
        private LayoutControlItem laytxtDistance_Customize;
        private LayoutControlItem laytxtIndustrial_Zone;
        private LayoutControlItem laycboRegion_Id;
        private LayoutControlItem laytxtStreet_Id;
        private LayoutControlItem laytxtHamlet_Id;
        private LayoutControlItem laytxtCommune_Id;
        private LayoutControlItem laycboDistrict_Id;
        private LayoutControlItem laycboProvince_ID;
        private LayoutControlItem laytxtAddress_Lot;
        private LayoutControlItem laytxtIdentity_No;
        private LayoutControlItem laytxtPassport_No;
        private LayoutControlGroup layContact;
        private GARRERIATextCom txtBank_Name;
        private GARRERIATextCom txtBank_Account;
        private GARRERIATextCom txtBank_Branch;
        private GARRERIATextCom txtContact_Person;
        private GARRERIACheckCom txtchkIs_Contract;
        private GARRERIATextCom txtTax_File_Number;
        private GARRERIANameIDCom txtRec_Pr_Detail_Id;
        private LayoutControlGroup layGroupPaymentInfo;
        private LayoutControlItem laytxtRec_Pr_Detail_Id;
        private LayoutControlItem laytxtTax_File_Number;
        private LayoutControlItem laytxtchkIs_Contract;
        private LayoutControlItem laytxtContact_Person;
        private LayoutControlItem laytxtBank_Branch;
        private LayoutControlItem laytxtBank_Name;
        private LayoutControlItem laytxtBank_Account;
        private GARRERIAComboCom cboGroup_Specialized_id;
        private GARRERIAComboCom cboPurposeUse_ID;
        private GARRERIAComboCom cboPr_Detail_Class_Id;
        private GARRERIAComboCom cboPRIORITY_LEVEL_ID;
        private GARRERIAComboCom cboPosition_ID;
        private GARRERIACheckCom chkIs_Youth_Member;
        private GARRERIATextCom txtUnion_Card;
        private LayoutControlGroup layGroupPr_detail;
        private LayoutControlItem laytxtUnion_Card;
        private LayoutControlItem laychkIs_Youth_Member;
        private LayoutControlItem laycboPosition_ID;
        private LayoutControlItem laycboPRIORITY_LEVEL_ID;
        private LayoutControlItem laycboPr_Detail_Class_Id;
        private LayoutControlItem laycboPurposeUse_ID;
        private LayoutControlItem laycboGroup_Specialized_id;
        private GARRERIAMemoCom txtList_Item;
        private GARRERIAButton btnList_Item;
        private GARRERIAMemoCom txtCOMMENTS;
        private LayoutControlItem laytxtCOMMENTS;
        private LayoutControlItem laytxtList_Item;
        private LayoutControlItem laybtnList_Item;
        private GARRERIAComboCom cboIndustry_Id;
        private GARRERIATextCom txtStreet_Name;
        private GARRERIADateCom txtCreate_Date;
        private GARRERIAComboCom cboPr_Account_Id;
        private GARRERIAButton cmdViewTran;
        private GARRERIAComboCom cboPrice_Level_Id;
        private GARRERIATextCom txtContractNo;
        private GARRERIATextCom txtEmail_CC;
        private GARRERIACheckCom chkIs_None_Vat;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem laytxtStreet_Name;
        private LayoutControlItem laychkIs_None_Vat;
        private LayoutControlItem laytxtEmail_CC;
        private LayoutControlItem laytxtContractNo;
        private LayoutControlItem laycboPrice_Level_Id;
        private LayoutControlItem laycmdViewTran;
        private LayoutControlItem laycboPr_Account_Id;
        private LayoutControlItem laytxtCreate_Date;
        private LayoutControlItem laycboIndustry_Id;
        private GARRERIATextCom txtRef_Pr_Detail_Id;
        private LayoutControlItem laytxtRef_Pr_Detail_Id;
        private GARRERIATextCom txtOrganization_Phone;
        private LayoutControlItem laytxtOrganization_Phone;
        private GARRERIAComboCom cboPr_Detail_Class1_Id;
        private LayoutControlItem laycboPr_Detail_Class1_Id;
        private GARRERIATextCom txtComments2;
        private LayoutControlItem laytxtComments2;
        private GARRERIATextCom txtOrganization_Email;
        private LayoutControlItem laytxtOrganization_Email;
        private GARRERIATextCom txtPosition_Id_Empolyee;
        private LayoutControlItem laytxtPosition_Id_Empolyee;
        private GARRERIADateCom txtDate_Modify;
        private LayoutControlItem laytxtDate_Modify;
        private GARRERIATextCom txtMobile_Phone_Tdv;
        private GARRERIATextCom txtEmployee_Name_Tdv;
        private LayoutControlItem laytxtEmployee_Name_Tdv;
        private LayoutControlItem laytxtMobile_Phone_Tdv;
        private GARRERIAComboCom cboPr_Account_Id1;
        private LayoutControlItem laycboPr_Account_Id1;
        /// <summary>
        /// Type string given as the condition. It is passed to the base form, to the Dm_Pr_Detail
        /// constructor in ReLoadData and is appended to the form Name.
        /// </summary>
        string mPrDetailType = string.Empty;
        /// <summary>
        /// Form name captured before any "_0015" suffix is added. For example, Name "frmA" with
        /// condition "X" stores "FRMAX", and a new record then renames the form to "FRMAX_0015"
        /// instead of stacking suffixes on the current Name.
        /// </summary>
        string NAME_FORM=string.Empty;
        /// <summary>
        /// Builds the controls only. It creates no data object and binds nothing, so no record can
        /// be edited through this constructor.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetailGAS_Layout()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens the editor for a new record (isnew true) or for the record whose key is id. A
        /// non-empty list_pr_detail_class locks the type combo and is passed on to
        /// LoadDm_PR_DETAIL_CLASS.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetailGAS_Layout(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string list_pr_detail_class="")
            : base(ftsmain, SaveandClose, condition)
        {
            // Fields are assigned before InitializeComponent and ReLoadData, because ReLoadData
            // reads mPrDetailType when it builds the data object.
            mPrDetailType = condition;
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // Runs after InitializeComponent, so it builds on whatever Name that call leaves. The
            // upper-cased name plus the type string gives each record type its own form name.
            this.Name = this.Name.ToUpper() + mPrDetailType;
            NAME_FORM = this.Name;
            // Must precede BinControls: the bindings point at DataObject.DataSet, which only
            // exists once ReLoadData has created the Dm_Pr_Detail object.
            ReLoadData();
            LayoutItems();
            BinControls();
            SetControls();   

            // Sets the ID text box as the form's focus control.
            FocusControl = txtPr_Detail_Id;

            if (FlagNew)
            {
                 // New records use the "_0015" suffix on the saved base name, so new and existing
                 // records of the same type carry different form names.
                 this.Name = NAME_FORM + "_0015";
               
                NewRecord();
            }
            else
            {
                // Loads the record by key into the bound table; the reads below take row 0 as that
                // record.
                DataObject.LoadDataByID(IdValue);
                // These three editors also receive the loaded row-0 values directly, on top of
                // their bindings set up in BinControls.
                cboPr_Detail_Type_Id.ComboBox.EditValue = DataObject.GetValue(0, "PR_DETAIL_TYPE_ID");
                cboPr_Detail_Class_Id.ComboBox.EditValue = DataObject.GetValue(0, "PR_DETAIL_CLASS_ID");
                chkIs_Youth_Member.CheckBox.EditValue = DataObject.GetValue(0, "IS_YOUTH_MEMBER");
                // Employee-type records get the position list without group 'KH' and an enabled
                // type combo. Every other type gets only positions in group 'KH'.
                if (DataObject.GetValue(0, "PR_DETAIL_TYPE_ID").ToString() == PrDetailType.EMPLOYEE)
                {
                    cboPr_Detail_Type_Id.Enabled = true;
                    ((Dm_Pr_Detail)DataObject).LoadDm_Position("GROUP_POSITION_ID != 'KH'");
                }
                else
                {
                    ((Dm_Pr_Detail)DataObject).LoadDm_Position("GROUP_POSITION_ID = 'KH'");
                }
            }
            // Runs after the record is loaded or started, so the layout is applied to a form that
            // already shows its data.
            LoadLayout();
            StartPosition = FormStartPosition.CenterScreen;

            // This overrides the Enabled value set for employees above. For example, list "" has
            // Length 0 and leaves the combo enabled, while any non-empty list disables it whatever
            // the record type.
            cboPr_Detail_Type_Id.Enabled = list_pr_detail_class.Length > 0 ? false : true;
            ((Dm_Pr_Detail)DataObject).LoadDm_PR_DETAIL_CLASS(list_pr_detail_class);
        }
        /// <summary>
        /// Same set-up as the first constructor, plus an address and phone to pre-fill or merge. It
        /// does not set StartPosition or call LoadDm_PR_DETAIL_CLASS.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetailGAS_Layout(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string address, string phone)
         : base(ftsmain, SaveandClose, condition)
        {
            // As in the first constructor, the fields are set before ReLoadData reads
            // mPrDetailType.
            mPrDetailType = condition;
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // Applies the same naming rule: the upper-cased name plus the type string, saved in
            // NAME_FORM.
            this.Name = this.Name.ToUpper() + mPrDetailType;
            NAME_FORM = this.Name;
            // ReLoadData again comes before BinControls so the bindings have a DataSet to target.
            ReLoadData();
            LayoutItems();
            BinControls();
            SetControls();

            FocusControl = txtPr_Detail_Id;

            if (FlagNew)
            {
                // New records get the "_0015" suffix on the base name here too.
                this.Name = NAME_FORM + "_0015";
                
                NewRecord();

                // Written after NewRecord into row 0; through the bindings, the address and mobile
                // phone editors show these values.
                DataObject.SetValue(0, "ADDRESS", address);
                DataObject.SetValue(0, "MOBILE_PHONE", phone);
            }
            else
            {
                // Loads the existing record; its row-0 values drive the phone merge and position
                // filtering below.
                DataObject.LoadDataByID(IdValue);
                // The same three editors as in the first constructor receive the loaded values
                // directly.
                cboPr_Detail_Type_Id.ComboBox.EditValue = DataObject.GetValue(0, "PR_DETAIL_TYPE_ID");
                cboPr_Detail_Class_Id.ComboBox.EditValue = DataObject.GetValue(0, "PR_DETAIL_CLASS_ID");
                chkIs_Youth_Member.CheckBox.EditValue = DataObject.GetValue(0, "IS_YOUTH_MEMBER");

                // The phone is merged only when Functions.Is_Phone accepts it. Otherwise the
                // record's phone fields stay as loaded.
                if (Functions.Is_Phone(phone))
                {
                    // Builds a ';'-separated list of every number already stored, starting with
                    // MOBILE_PHONE.
                    string ss = DataObject.GetValue(0, "MOBILE_PHONE").ToString(); ;
                    bool isNewPhone = true;

                    // PHONE is appended only when non-empty, so no empty entry is added to the
                    // list.
                    if (DataObject.GetValue(0, "PHONE").ToString() != string.Empty)
                    {
                        ss = ss + ";" + DataObject.GetValue(0, "PHONE").ToString();
                    }

                    // Matches whole entries exactly with no trimming. For example, MOBILE_PHONE
                    // "0901;0902", PHONE "028" and phone "0902" give entries 0901, 0902 and 028;
                    // "0902" matches and nothing changes. An entry stored as " 0902" would not
                    // match.
                    foreach (string sp in ss.Split(';'))
                    {
                        // The first exact match ends the search and marks the phone as already
                        // known.
                        if (sp == phone)
                        {
                            isNewPhone = false;
                            break;
                        }
                    }

                    // Only a phone found in neither field is added, and only to MOBILE_PHONE,
                    // never to PHONE.
                    if (isNewPhone)
                    {
                        // An empty MOBILE_PHONE takes the phone alone, so the field never starts
                        // with ';'.
                        if (DataObject.GetValue(0, "MOBILE_PHONE").ToString() == string.Empty)
                        {
                            DataObject.SetValue(0, "MOBILE_PHONE", phone);
                        }
                        else
                        {
                            // Appends with ';'. For example, "0901;0902" plus "0903" becomes
                            // "0901;0902;0903", and PHONE is left unchanged.
                            DataObject.SetValue(0, "MOBILE_PHONE", DataObject.GetValue(0, "MOBILE_PHONE")?.ToString()+";"+phone);
                        }
                    }
                }

                // Applies the same position filter as the first constructor: employees get
                // non-'KH' positions and an enabled type combo; all others get only 'KH'.
                if (DataObject.GetValue(0, "PR_DETAIL_TYPE_ID").ToString() == PrDetailType.EMPLOYEE)
                {
                    cboPr_Detail_Type_Id.Enabled = true;
                    ((Dm_Pr_Detail)DataObject).LoadDm_Position("GROUP_POSITION_ID != 'KH'");
                }
                else
                {
                    ((Dm_Pr_Detail)DataObject).LoadDm_Position("GROUP_POSITION_ID = 'KH'");
                }
            }
            // Applies the layout once the record and any merged phone are in place.
            LoadLayout();
        }
        /// <summary>
        /// Binds each editor's EditValue to "TableName.COLUMN" in DataObject.DataSet, so edits
        /// write to the current row and row-0 SetValue calls show up in the editors. WinForms
        /// throws when a second binding targets the same property of a control, so this runs once,
        /// after ReLoadData.
        /// </summary>
        public override void BinControls()
        {

            // Name-ID pickers (province, district, commune, hamlet, street, industrial zone,
            // employee, receiving detail) bind only their txtID part, so only the ID goes into the
            // column.
            cboProvince_ID.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PROVINCE_ID");
            // Combo editors bind through their ComboBox part; class, type and the second class
            // combo map to PR_DETAIL_CLASS_ID, PR_DETAIL_TYPE_ID and PR_DETAIL_CLASS1_ID.
            cboPr_Detail_Class_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_CLASS_ID");
            cboPr_Detail_Type_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_TYPE_ID");
            cboPr_Detail_Class1_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_CLASS1_ID");

            // The two account combos map to separate columns, PR_ACCOUNT_ID and PR_ACCOUNT_ID1.
            cboPr_Account_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_ACCOUNT_ID");
            cboPr_Account_Id1.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_ACCOUNT_ID1");
            cboPrice_Level_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRICE_LEVEL_ID");

            // Text editors bind through their Textbox part; the ID box here is the one set as
            // FocusControl in the constructors.
            txtPr_Detail_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_ID");
            txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_NAME");
            txtPr_Detail_Name_En.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_NAME_EN");
            // Check editors bind through their CheckBox part.
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");

            txtAddress.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ADDRESS");
            txtContact_Person.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONTACT_PERSON");
            txtPhone.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PHONE");
            // txtPhone_Mobile maps to MOBILE_PHONE, the column the second constructor pre-fills
            // and merges phones into.
            txtPhone_Mobile.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MOBILE_PHONE");
            txtFax.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FAX");
            txtEmail.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EMAIL");
            txtTax_File_Number.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TAX_FILE_NUMBER");
            txtBank_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BANK_NAME");
            txtBank_Branch.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BANK_BRANCH");
            txtBank_Account.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BANK_ACCOUNT");
            // txtRec_Pr_Detail_Id stores only its ID in REC_PR_DETAIL_ID; txtCH_Pr_Detail_Id and
            // txtRef_Pr_Detail_Id below are plain text boxes.
            txtRec_Pr_Detail_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".REC_PR_DETAIL_ID");
            txtCH_Pr_Detail_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CH_PR_DETAIL_ID");


            cboIndustry_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".INDUSTRY_ID");

            txtAddress_No.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ADDRESS_NO");
            txtAddress_Lot.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ADDRESS_LOT");
            txtStreet_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".STREET_NAME");
            txtIndustrial_Zone.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".INDUSTRIAL_ZONE");

            cboDistrict_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DISTRICT_ID");
            cboRegion_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".REGION_ID");
            chkIs_None_Vat.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_NONE_VAT");
            txtRef_Pr_Detail_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".REF_PR_DETAIL_ID");
            txtCommune_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMUNE_ID");
            txtHamlet_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".HAMLET_ID");
            txtStreet_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".STREET_ID");
            txtEmployee_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EMPLOYEE_ID");
            // Date editors bind through their DateTime part.
            txtCreate_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CREATE_DATE");
            txtDate_Modify.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DATE_MODIFY");

            // chkIs_Youth_Member is bound here and also set directly by the constructors after an
            // existing record loads.
            chkIs_Youth_Member.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_YOUTH_MEMBER");
            txtUnion_Card.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".UNION_CARD");
            // Several column names differ from the control names: txtPr_Detail_Name_Trans maps to
            // NAME_TRANSACTION.
            txtPr_Detail_Name_Trans.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NAME_TRANSACTION");
            txtEmailTo.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EMAIL_TO");
            txtEmail_CC.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EMAIL_CC");
            txtDate_DOB.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DATE_DOB");
            cboPosition_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".POSITION_ID");
            cboPRIORITY_LEVEL_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRIORITY_LEVEL_ID");
            cboGroup_Specialized_id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GROUP_SPECIALIZED_ID");
            // cboPurposeUse_ID maps to GROUP_PURPOSE_USE_ID, and txtDateFirstSale below maps to
            // DATE_SELL_FIRST.
            cboPurposeUse_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GROUP_PURPOSE_USE_ID");
            txtDateFirstSale.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DATE_SELL_FIRST");
            // Numeric editors bind through their NumericTextBox part: distance to
            // DISTANCE_DELIVERY, and coordinates to COORDINATE_CUSTOMER_X and
            // COORDINATE_CUSTOMER_Y.
            txtDistance_Customize.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DISTANCE_DELIVERY");
            txtCoordinateX.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COORDINATE_CUSTOMER_X");
            txtCoordinateY.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COORDINATE_CUSTOMER_Y");
            txtContractNo.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SALE_CONTRACT_NO");

            // Memo editors bind through their Memo part; txtComments2 below is a plain text box on
            // COMMENTS2.
            txtCOMMENTS.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS");
            txtComments2.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS2");

            // txtCycleUse maps to CYCLE_USER.
            txtCycleUse.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CYCLE_USER");
            txtOrganization_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ORGANIZATION_NAME");
            txtOrganization_Phone.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ORGANIZATION_PHONE");
            txtOrganization_Email.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ORGANIZATION_EMAIL");
            txtMobile_Phone_Employee.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MOBILE_PHONE_EMPLOYEE");
            // The employee position has a combo on POSITION_ID_EMPLOYEE and a text box on
            // POSITION_ID_EMPLOYEE_TEXT.
            cboPosition_Id_Empolyee.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".POSITION_ID_EMPLOYEE");
            txtPosition_Id_Empolyee.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".POSITION_ID_EMPLOYEE_TEXT");

            txtEmployee_Name_Tdv.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EMPLOYEE_NAME_TDV");
            txtMobile_Phone_Tdv.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MOBILE_PHONE_TDV");

            // The list-items memo maps to LIST_ITEM_NAME.
            txtList_Item.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LIST_ITEM_NAME");
            txtIdentity_No.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IDENTITY_NO");
            txtPassport_No.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PASSPORT_NO");
        }
        /// <summary>
        /// Left empty, so nothing is loaded through this override; the constructors load data
        /// through ReLoadData and LoadDataByID instead.
        /// </summary>
        public override void LoadData()
        {
        }
        /// <summary>
        /// Replaces DataObject with a new Dm_Pr_Detail for mPrDetailType, then calls LoadOtherDm1
        /// on it. Bindings hold the DataSet that existed when BinControls ran, so calling this
        /// again afterwards would leave the editors on the previous DataSet.
        /// </summary>
        void ReLoadData()
        {
            DataObject = new Dm_Pr_Detail(GARRERIAMain, true, mPrDetailType);
            ((Dm_Pr_Detail)DataObject).LoadOtherDm1();

        }
    }
}
