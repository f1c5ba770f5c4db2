/*
 * Edit form for one PR_DETAIL record, built on FrmDataEditDetail with a DevExpress layout control
 * holding the editors. Each full constructor stores the condition string, renames the form with
 * it, prepares the data, lays out and binds every editor to a column of DataObject's table, then
 * either starts a new record or loads one by id. For an existing record it copies the type, class
 * and youth-member values from row 0 into their editors and loads positions with a
 * GROUP_POSITION_ID filter chosen by whether the type equals PrDetailType.EMPLOYEE. The second
 * constructor also pre-fills or extends the address and phone data, and both constructors end by
 * calling LoadLayout.
 */
using System;
using System.Windows.Forms;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Pr_Detail_EditDetailGAS_Layout : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Container for designer-created components, used by the designer part of this partial
        /// class.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Variables
        /// <summary>
        /// Root layout control and its groups. Each editor below is placed through a matching
        /// LayoutControlItem, named after the editor with a "lay" prefix.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Detail;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Detail_Type_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCH_Pr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name_En;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        /// <summary>
        /// Holds the condition passed to the constructors. It is appended to the form Name, so each
        /// condition gives the form a different Name.
        /// </summary>
        private string mPrDetailType = string.Empty;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name_Trans;
        private GARRERIA.Base.Controls.GARRERIATextCom txtOrganization_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        private GARRERIA.Base.Controls.GARRERIATextCom txtMobile_Phone_Employee;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone_Mobile;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPosition_Id_Empolyee;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtCycleUse;
        private GARRERIA.Base.Controls.GARRERIAButton cmdPr_Detail_PhoneList;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtEmployee_Id;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDateFirstSale;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmailTo;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDate_DOB;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFax;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmail;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroup_Info;
        private DevExpress.XtraLayout.LayoutControlItem laytxtDateFirstSale;
        private DevExpress.XtraLayout.LayoutControlItem laytxtDate_DOB;
        private DevExpress.XtraLayout.LayoutControlItem laytxtEmail;
        private DevExpress.XtraLayout.LayoutControlItem laytxtFax;
        private DevExpress.XtraLayout.LayoutControlItem laytxtEmailTo;
        private DevExpress.XtraLayout.LayoutControlItem laytxtEmployee_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtCycleUse;
        private DevExpress.XtraLayout.LayoutControlItem laycboPosition_Id_Empolyee;
        private DevExpress.XtraLayout.LayoutControlItem laytxtMobile_Phone_Employee;
        private DevExpress.XtraLayout.LayoutControlItem laytxtOrganization_Name;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPr_Detail_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPhone;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPhone_Mobile;
        private DevExpress.XtraLayout.LayoutControlItem laytxtAddress;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPr_Detail_Name_Trans;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPr_Detail_Name;
        private DevExpress.XtraLayout.LayoutControlItem laycmdPr_Detail_PhoneList;
        private DevExpress.XtraLayout.LayoutControlItem laychkActive;
        private DevExpress.XtraLayout.LayoutControlItem laytxtCH_Pr_Detail_Id;
        private DevExpress.XtraLayout.LayoutControlItem laycboPr_Detail_Type_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress_Lot;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress_No;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cboProvince_ID;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cboDistrict_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtCommune_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtHamlet_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtStreet_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboRegion_Id;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtDistance_Customize;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtIndustrial_Zone;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtCoordinateX;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtCoordinateY;
        private DevExpress.XtraLayout.LayoutControlItem laytxtAddress_No;
        private DevExpress.XtraLayout.LayoutControlItem laytxtCoordinateY;
        private DevExpress.XtraLayout.LayoutControlItem laytxtCoordinateX;
        private DevExpress.XtraLayout.LayoutControlItem laytxtDistance_Customize;
        private DevExpress.XtraLayout.LayoutControlItem laytxtIndustrial_Zone;
        private DevExpress.XtraLayout.LayoutControlItem laycboRegion_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtStreet_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtHamlet_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtCommune_Id;
        private DevExpress.XtraLayout.LayoutControlItem laycboDistrict_Id;
        private DevExpress.XtraLayout.LayoutControlItem laycboProvince_ID;
        private DevExpress.XtraLayout.LayoutControlItem laytxtAddress_Lot;
        /// <summary>
        /// Layout group for the contact fields; layGroupPaymentInfo, layGroupPr_detail and
        /// layoutControlGroup6 group the later editors in the same way.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layContact;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBank_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBank_Account;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBank_Branch;
        private GARRERIA.Base.Controls.GARRERIATextCom txtContact_Person;
        private GARRERIA.Base.Controls.GARRERIACheckCom txtchkIs_Contract;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTax_File_Number;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtRec_Pr_Detail_Id;
        private DevExpress.XtraLayout.LayoutControlGroup layGroupPaymentInfo;
        private DevExpress.XtraLayout.LayoutControlItem laytxtRec_Pr_Detail_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtTax_File_Number;
        private DevExpress.XtraLayout.LayoutControlItem laytxtchkIs_Contract;
        private DevExpress.XtraLayout.LayoutControlItem laytxtContact_Person;
        private DevExpress.XtraLayout.LayoutControlItem laytxtBank_Branch;
        private DevExpress.XtraLayout.LayoutControlItem laytxtBank_Name;
        private DevExpress.XtraLayout.LayoutControlItem laytxtBank_Account;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboGroup_Specialized_id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPurposeUse_ID;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Detail_Class_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPRIORITY_LEVEL_ID;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPosition_ID;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Youth_Member;
        private GARRERIA.Base.Controls.GARRERIATextCom txtUnion_Card;
        private DevExpress.XtraLayout.LayoutControlGroup layGroupPr_detail;
        private DevExpress.XtraLayout.LayoutControlItem laytxtUnion_Card;
        private DevExpress.XtraLayout.LayoutControlItem laychkIs_Youth_Member;
        private DevExpress.XtraLayout.LayoutControlItem laycboPosition_ID;
        private DevExpress.XtraLayout.LayoutControlItem laycboPRIORITY_LEVEL_ID;
        private DevExpress.XtraLayout.LayoutControlItem laycboPr_Detail_Class_Id;
        private DevExpress.XtraLayout.LayoutControlItem laycboPurposeUse_ID;
        private DevExpress.XtraLayout.LayoutControlItem laycboGroup_Specialized_id;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtList_Item;
        private GARRERIA.Base.Controls.GARRERIAButton btnList_Item;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtCOMMENTS;
        private DevExpress.XtraLayout.LayoutControlItem laytxtCOMMENTS;
        private DevExpress.XtraLayout.LayoutControlItem laytxtList_Item;
        private DevExpress.XtraLayout.LayoutControlItem laybtnList_Item;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboIndustry_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtStreet_Name;
        /// <summary>
        /// Keeps the form Name after the condition suffix is added but before any "_0015" suffix,
        /// so a new record's Name can be rebuilt from it.
        /// </summary>
        private string NAME_FORM = string.Empty;
        private GARRERIA.Base.Controls.GARRERIADateCom txtCreate_Date;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Account_Id;
        private GARRERIA.Base.Controls.GARRERIAButton cmdViewTran;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPrice_Level_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtContractNo;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmail_CC;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_None_Vat;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem laytxtStreet_Name;
        private DevExpress.XtraLayout.LayoutControlItem laychkIs_None_Vat;
        private DevExpress.XtraLayout.LayoutControlItem laytxtEmail_CC;
        private DevExpress.XtraLayout.LayoutControlItem laytxtContractNo;
        private DevExpress.XtraLayout.LayoutControlItem laycboPrice_Level_Id;
        private DevExpress.XtraLayout.LayoutControlItem laycmdViewTran;
        private DevExpress.XtraLayout.LayoutControlItem laycboPr_Account_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtCreate_Date;
        private DevExpress.XtraLayout.LayoutControlItem laycboIndustry_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtRef_Pr_Detail_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtRef_Pr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtOrganization_Phone;
        private DevExpress.XtraLayout.LayoutControlItem laytxtOrganization_Phone;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Detail_Class1_Id;
        private DevExpress.XtraLayout.LayoutControlItem laycboPr_Detail_Class1_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtComments2;
        private DevExpress.XtraLayout.LayoutControlItem laytxtComments2;
        private GARRERIA.Base.Controls.GARRERIATextCom txtOrganization_Email;
        private DevExpress.XtraLayout.LayoutControlItem laytxtOrganization_Email;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPosition_Id_Empolyee;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPosition_Id_Empolyee;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDate_Modify;
        private DevExpress.XtraLayout.LayoutControlItem laytxtDate_Modify;
        private GARRERIA.Base.Controls.GARRERIATextCom txtMobile_Phone_Tdv;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmployee_Name_Tdv;
        private DevExpress.XtraLayout.LayoutControlItem laytxtEmployee_Name_Tdv;
        private DevExpress.XtraLayout.LayoutControlItem laytxtMobile_Phone_Tdv;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Account_Id1;
        private DevExpress.XtraLayout.LayoutControlItem laycboPr_Account_Id1;
        #endregion

        #region Contructor

        /// <summary>
        /// Parameterless constructor: it only builds the controls. It sets no DataObject, binds
        /// nothing and loads no record.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetailGAS_Layout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the editor for a new record or for the record identified by id.
        /// list_pr_detail_class, empty by default, both decides whether the type combo stays
        /// editable and is passed on when the class list is loaded.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetailGAS_Layout(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string list_pr_detail_class = "")
            : base(ftsmain, SaveandClose, condition)
        {
            // Saved before InitializeComponent because the renaming step below reads it.
            this.mPrDetailType = condition;

            // FlagNew, FrmParent and IdValue are set before any loading, because the branch below
            // reads FlagNew and IdValue.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;

            InitializeComponent();

            // Uppercases the designer Name and appends the condition. For example, a Name "abc"
            // with condition "X" becomes "ABCX".
            this.Name = this.Name.ToUpper() + this.mPrDetailType;
            this.NAME_FORM = this.Name;

            // Runs before BinControls. BinControls reads DataObject.DataSet and TableName, so
            // DataObject must be ready by then.
            this.ReLoadData();    
            
            this.LayoutItems();
            // BinControls calls DataBindings.Add, which throws ArgumentException if the same
            // property is bound twice. It must therefore run only once for each form instance.
            this.BinControls();       //Bind control to field dataset.
            this.SetControls();       //Set event controls.
            // Editor that receives focus when the form opens.
            this.FocusControl = txtPr_Detail_Id;

            // New-record path: the Name gets a fixed "_0015" suffix on top of NAME_FORM, so new
            // and existing records reach LoadLayout with different form Names.
            if (this.FlagNew)
            {
                this.Name = NAME_FORM + "_0015"; 
                // NewRecord runs after binding, so the bound editors show the new row as soon as
                // it exists.
                this.NewRecord();
            }
            else
            {
                // Loads the record by id. The lines that follow treat it as row 0 of the table.
                DataObject.LoadDataByID(this.IdValue);
                // Type, class and youth-member editors are also bound in BinControls. Here they
                // are set directly from row 0 right after the load.
                cboPr_Detail_Type_Id.ComboBox.EditValue = DataObject.GetValue(0, "PR_DETAIL_TYPE_ID");
                cboPr_Detail_Class_Id.ComboBox.EditValue = DataObject.GetValue(0, "PR_DETAIL_CLASS_ID");
                chkIs_Youth_Member.CheckBox.EditValue = DataObject.GetValue(0, "IS_YOUTH_MEMBER");

                // ToString on the type value turns a DBNull into an empty string, so a missing
                // type takes the else branch. Employees get positions whose GROUP_POSITION_ID is
                // not 'KH'; every other type gets positions where it equals 'KH'.
                if (DataObject.GetValue(0, "PR_DETAIL_TYPE_ID").ToString() == PrDetailType.EMPLOYEE)
                {
                    // This Enabled value is not final. Further down the constructor it is
                    // overwritten by the list_pr_detail_class check.
                    cboPr_Detail_Type_Id.Enabled = true;
                    ((Dm_Pr_Detail)this.DataObject).LoadDm_Position("GROUP_POSITION_ID != 'KH'");
                }
                else
                {
                    ((Dm_Pr_Detail)this.DataObject).LoadDm_Position("GROUP_POSITION_ID = 'KH'");
                }
            }

            // Runs after the new/existing branch, so it sees the final form Name and the loaded or
            // new record.
            this.LoadLayout();

            // Centres the form; only this overload sets the start position.
            this.StartPosition = FormStartPosition.CenterScreen;
            // An empty list (the default) leaves the type combo enabled and any non-empty list
            // disables it, whatever was set earlier. The same list then goes to
            // LoadDm_PR_DETAIL_CLASS.
            cboPr_Detail_Type_Id.Enabled = list_pr_detail_class.Length > 0 ? false : true;

            ((Dm_Pr_Detail)this.DataObject).LoadDm_PR_DETAIL_CLASS(list_pr_detail_class);
        }

        /// <summary>
        /// Same flow as the previous overload, plus address and phone. A new record is pre-filled
        /// with them; for an existing record, phone is added to MOBILE_PHONE if it is not already
        /// stored. This overload does not change StartPosition or load a filtered class list.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetailGAS_Layout(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string address, string phone)
            : base(ftsmain, SaveandClose, condition)
        {
            // Stored before InitializeComponent so the renaming below can use it.
            this.mPrDetailType = condition;

            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;

            // Controls are created only after FlagNew, FrmParent and IdValue are set, as in the
            // other overload.
            InitializeComponent();

            // Name becomes the uppercased designer Name plus the condition; NAME_FORM keeps that
            // value.
            this.Name = this.Name.ToUpper() + this.mPrDetailType;
            this.NAME_FORM = this.Name;

            // Must come before BinControls, which reads DataObject.DataSet and TableName.
            this.ReLoadData();
            
            this.LayoutItems();
            // Adds the bindings once. A second call would try to bind the same properties again.
            this.BinControls();       //Bind control to field dataset.
            this.SetControls();       //Set event controls.
            // txtPr_Detail_Id gets the initial focus.
            this.FocusControl = txtPr_Detail_Id;

            // For a new record the Name gets the same "_0015" suffix as in the other overload.
            if (this.FlagNew)
            {
                this.Name = NAME_FORM + "_0015"; 
                // NewRecord must create row 0 before the two SetValue calls below write to it.
                this.NewRecord();
                // Writes address and phone straight into row 0. The bound txtAddress and
                // txtPhone_Mobile editors show them through their bindings.
                this.DataObject.SetValue(0, "ADDRESS", address);
                this.DataObject.SetValue(0, "MOBILE_PHONE", phone);
            }
            else
            {
                // Loads the existing record. Row 0 is the one read and updated below.
                DataObject.LoadDataByID(this.IdValue);
                // Copies the type, class and youth-member values from row 0 into their editors
                // after the load.
                cboPr_Detail_Type_Id.ComboBox.EditValue = DataObject.GetValue(0, "PR_DETAIL_TYPE_ID");
                cboPr_Detail_Class_Id.ComboBox.EditValue = DataObject.GetValue(0, "PR_DETAIL_CLASS_ID");
                chkIs_Youth_Member.CheckBox.EditValue = DataObject.GetValue(0, "IS_YOUTH_MEMBER");
                
                // The merge step runs only when phone passes Is_Phone. Otherwise the stored phone
                // numbers stay as loaded.
                if (GARRERIA.Base.Utilities.Functions.Is_Phone(phone) == true)
                {
                    // Despite its name, this flag stays true while phone is NOT found among the
                    // stored numbers, and true means phone will be appended.
                    bool isExistPhone = true;
                    // Collects the stored numbers into one semicolon-separated string:
                    // MOBILE_PHONE, plus PHONE when PHONE is not empty.
                    String strPhone = DataObject.GetValue(0, "MOBILE_PHONE").ToString();
                    // With MOBILE_PHONE "0901;0902" and PHONE "0283", strPhone becomes
                    // "0901;0902;0283". If MOBILE_PHONE is empty, strPhone starts with ";" and the
                    // split yields an empty first entry.
                    if (DataObject.GetValue(0, "PHONE").ToString() != string.Empty)
                        strPhone = strPhone + ";" + DataObject.GetValue(0, "PHONE").ToString();
                    // Compares exact strings only: "0902" matches "0902", but " 0902" with a space
                    // would not match.
                    foreach (string mPhone in strPhone.Split(';'))
                    {
                        // A match clears the flag and stops the search, so a duplicate is never
                        // appended.
                        if (mPhone == phone)
                        {
                            // False means phone already exists in MOBILE_PHONE or PHONE.
                            isExistPhone = false;
                            break;
                        }
                    }
                    // Appends only to MOBILE_PHONE, even when the search also covered PHONE.
                    if (isExistPhone == true)
                    {
                        // An empty MOBILE_PHONE takes phone as is. Otherwise ";" plus phone is
                        // appended, so "0901;0902" with phone "0999" becomes "0901;0902;0999".
                        if (DataObject.GetValue(0, "MOBILE_PHONE").ToString() == string.Empty)
                            DataObject.SetValue(0, "MOBILE_PHONE", phone);
                        else
                            DataObject.SetValue(0, "MOBILE_PHONE", DataObject.GetValue(0, "MOBILE_PHONE") + ";" + phone);
                    }
                }


                // Same position filter as the other overload: not 'KH' for PrDetailType.EMPLOYEE,
                // 'KH' for every other type, including an empty one.
                if (DataObject.GetValue(0, "PR_DETAIL_TYPE_ID").ToString() == PrDetailType.EMPLOYEE)
                {
                    // Enables the type combo for employee records. Nothing later in this overload
                    // overrides it.
                    cboPr_Detail_Type_Id.Enabled = true;
                   ((Dm_Pr_Detail)this.DataObject).LoadDm_Position("GROUP_POSITION_ID != 'KH'");
                }
                else
                {
                    ((Dm_Pr_Detail)this.DataObject).LoadDm_Position("GROUP_POSITION_ID = 'KH'");
                }
            }

            // Last step of this overload, run after the record is created or loaded and the phone
            // merge is done.
            this.LoadLayout();
        }

        #endregion

        /// <summary>
        /// Binds each editor's EditValue to a column of DataObject's table, using the
        /// "TableName.COLUMN" path into DataObject.DataSet. The editors then follow the table's
        /// current row, and edits in either direction flow through the binding. NameID controls
        /// bind their txtID part, combos bind their ComboBox, date editors their DateTime, and
        /// numeric editors their NumericTextBox.
        /// </summary>
        public override void BinControls()
        {
            //Comboboxs
            cboProvince_ID.txtID.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PROVINCE_ID");

            // The type and class combos bound here are also set by hand after LoadDataByID in the
            // constructors.
            cboPr_Detail_Class_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_CLASS_ID");
            cboPr_Detail_Type_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_TYPE_ID");
            cboPr_Detail_Class1_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_CLASS1_ID");
            // Two account combos: cboPr_Account_Id binds PR_ACCOUNT_ID and cboPr_Account_Id1 binds
            // PR_ACCOUNT_ID1.
            cboPr_Account_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PR_ACCOUNT_ID");
            cboPr_Account_Id1.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PR_ACCOUNT_ID1");
            cboPrice_Level_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PRICE_LEVEL_ID");
            
            //Text box
            txtPr_Detail_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_ID");
            // Only the Id, name, English name and active flag use matching column names in this
            // block.
            txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_NAME");
            txtPr_Detail_Name_En.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_NAME_EN");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
            txtAddress.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".ADDRESS");
            txtContact_Person.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".CONTACT_PERSON");
            txtPhone.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PHONE");
            // txtPhone_Mobile binds MOBILE_PHONE, the column the second constructor pre-fills or
            // extends with the phone argument.
            txtPhone_Mobile.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".MOBILE_PHONE");
            txtFax.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".FAX");

            // Email, tax and bank fields bind to columns with the same names.
            txtEmail.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".EMAIL");
            txtTax_File_Number.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".TAX_FILE_NUMBER");
            txtBank_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".BANK_NAME");
            txtBank_Branch.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".BANK_BRANCH");
            txtBank_Account.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".BANK_ACCOUNT");
            
            // For the NameID control only the id text box is bound; the paired name part has no
            // binding here.
            txtRec_Pr_Detail_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".REC_PR_DETAIL_ID");
            // CH_PR_DETAIL_ID binds to a plain text box, not a NameID control.
            txtCH_Pr_Detail_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".CH_PR_DETAIL_ID");
            
            // Industry, address-part and street-name fields follow.
            cboIndustry_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".INDUSTRY_ID");
            txtAddress_No.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".ADDRESS_NO");
            txtAddress_Lot.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".ADDRESS_LOT");
            txtStreet_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".STREET_NAME");

            // Industrial zone and district use NameID controls, so only their id part is bound.
            txtIndustrial_Zone.txtID.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".INDUSTRIAL_ZONE");
            cboDistrict_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".DISTRICT_ID");
            cboRegion_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".REGION_ID");
            // The VAT flag binds through the check box's EditValue, like ACTIVE and
            // IS_YOUTH_MEMBER.
            chkIs_None_Vat.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".IS_NONE_VAT");

            // REF_PR_DETAIL_ID is a plain text box, while the commune, hamlet, street and employee
            // fields below bind only their NameID id parts.
            txtRef_Pr_Detail_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".REF_PR_DETAIL_ID");
            txtCommune_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".COMMUNE_ID");
            txtHamlet_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".HAMLET_ID");
            txtStreet_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".STREET_ID");
            txtEmployee_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".EMPLOYEE_ID");
            // Create and modify dates bind through the DateTime editor of each date control.
            txtCreate_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".CREATE_DATE");
            txtDate_Modify.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".DATE_MODIFY");
            // IS_YOUTH_MEMBER is bound here and also set by hand after LoadDataByID in both
            // constructors.
            chkIs_Youth_Member.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".IS_YOUTH_MEMBER");
            txtUnion_Card.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".UNION_CARD");
            // The column name differs from the control name: txtPr_Detail_Name_Trans binds
            // NAME_TRANSACTION.
            txtPr_Detail_Name_Trans.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".NAME_TRANSACTION");
            txtEmailTo.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".EMAIL_TO");
            txtEmail_CC.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".EMAIL_CC");
            // DATE_DOB binds through the DateTime editor.
            txtDate_DOB.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".DATE_DOB");

            // The position combo's list depends on the GROUP_POSITION_ID filter applied in the
            // constructors for existing records.
            cboPosition_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".POSITION_ID");
            cboPRIORITY_LEVEL_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".PRIORITY_LEVEL_ID");
            cboGroup_Specialized_id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".GROUP_SPECIALIZED_ID");
            // The column name differs from the control name: cboPurposeUse_ID binds
            // GROUP_PURPOSE_USE_ID.
            cboPurposeUse_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".GROUP_PURPOSE_USE_ID");
            // Another name mismatch: txtDateFirstSale binds DATE_SELL_FIRST.
            txtDateFirstSale.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".DATE_SELL_FIRST");
            // Another name mismatch: txtDistance_Customize binds DISTANCE_DELIVERY.
            txtDistance_Customize.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".DISTANCE_DELIVERY");
            // The X and Y coordinates bind through numeric editors to COORDINATE_CUSTOMER_X and
            // COORDINATE_CUSTOMER_Y.
            txtCoordinateX.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".COORDINATE_CUSTOMER_X");
            txtCoordinateY.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".COORDINATE_CUSTOMER_Y");
            // txtContractNo binds SALE_CONTRACT_NO.
            txtContractNo.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".SALE_CONTRACT_NO");
            // COMMENTS uses a memo editor, while COMMENTS2 uses a single-line text box.
            txtCOMMENTS.Memo.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".COMMENTS");
            txtComments2.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".COMMENTS2");
            // Another name mismatch: txtCycleUse binds CYCLE_USER.
            txtCycleUse.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".CYCLE_USER");
            // Organization name, phone and email bind to their ORGANIZATION_* columns.
            txtOrganization_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".ORGANIZATION_NAME");
            txtOrganization_Phone.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".ORGANIZATION_PHONE");
            txtOrganization_Email.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".ORGANIZATION_EMAIL");
            txtMobile_Phone_Employee.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".MOBILE_PHONE_EMPLOYEE");
            // The employee position is bound twice: as an id through the combo
            // (POSITION_ID_EMPLOYEE) and as text through a separate box
            // (POSITION_ID_EMPLOYEE_TEXT).
            cboPosition_Id_Empolyee.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".POSITION_ID_EMPLOYEE");
            txtPosition_Id_Empolyee.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".POSITION_ID_EMPLOYEE_TEXT");
            // The two Tdv fields bind to EMPLOYEE_NAME_TDV and MOBILE_PHONE_TDV.
            txtEmployee_Name_Tdv.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".EMPLOYEE_NAME_TDV");
            txtMobile_Phone_Tdv.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".MOBILE_PHONE_TDV");
            // The item list memo binds LIST_ITEM_NAME.
            txtList_Item.Memo.DataBindings.Add("EditValue", DataObject.DataSet, this.DataObject.TableName + ".LIST_ITEM_NAME");
        }

        /// <summary>
        /// Overrides the base LoadData with no work. An existing record is loaded in the
        /// constructors through DataObject.LoadDataByID instead.
        /// </summary>
        public override void LoadData()
        {
        }
    }
}
