/*
 * Drives an edit form for one DM_PR_DETAIL record, held in row 0 of DataObject. SetControls binds
 * lookup combos and text boxes to tables in DataObject.DataSet. LoadLayout then chooses the form
 * Name from the type and class values, loads the matching layout and sets which toolbar items and
 * fields are enabled; FlagNew splits new records from existing ones. UpdateRecord checks the
 * semicolon-separated phone and email lists before the base save, and for customer records syncs
 * the phone rows afterwards. Control_Leave narrows the cascading address lookups and fills fields
 * that depend on the chosen province or employee.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;

namespace GARRERIA.Base.Business
{
    public partial class FrmDm_Pr_Detail_EditDetailGAS_Layout : FrmDataEditDetail
    {

        /// <summary>
        /// Each lookup is bound with a table name, the DataSet, and the ID and name columns to use.
        /// Text boxes take their length setting from the matching column's field info, so a renamed
        /// column must be changed in both places.
        /// </summary>
        public override void SetControls()
        {
            this.txtPr_Detail_Id.SetCase(true);
            this.txtPr_Detail_Id.Focus();
            // Both class combos read their rows from DM_PR_DETAIL_CLASS and DM_PR_DETAIL_CLASS1 in
            // the shared DataSet. LoadLayoutChange later reads the class combo's value to build
            // the form name.
            this.cboPr_Detail_Class_Id.Set(GARRERIAMain,"DM_PR_DETAIL_CLASS", DataObject.DataSet, "PR_DETAIL_CLASS_ID",
                "PR_DETAIL_CLASS_NAME", ComboComType.NameID, true);
            this.cboPr_Detail_Class1_Id.Set(GARRERIAMain,"DM_PR_DETAIL_CLASS1", DataObject.DataSet, "PR_DETAIL_CLASS1_ID",
                "PR_DETAIL_CLASS1_NAME", ComboComType.NameID, true);
            // Province, district, commune, hamlet, street and industrial zone use the shorter Set
            // overload, which takes only the table name. Control_Leave later sets their Condition
            // strings to build the cascade.
            this.cboProvince_ID.Set(GARRERIAMain, DataObject.DataSet, "DM_PROVINCES", true);
            this.cboIndustry_Id.Set(GARRERIAMain,"DM_INDUSTRY", DataObject.DataSet, "INDUSTRY_ID",
                "INDUSTRY_NAME", ComboComType.NameID, true);
            this.txtIndustrial_Zone.Set(GARRERIAMain, DataObject.DataSet, "DM_INDUSTRIAL_ZONE", true);
            this.cboDistrict_Id.Set(GARRERIAMain,DataObject.DataSet, "DM_DISTRICTS", true);
            this.txtCommune_Id.Set(GARRERIAMain,DataObject.DataSet, "DM_COMMUNES", true);
            this.txtHamlet_Id.Set(GARRERIAMain,DataObject.DataSet, "DM_HAMLETS", true);
            this.txtStreet_Id.Set(GARRERIAMain,DataObject.DataSet, "DM_STREETS", true);
            this.cboRegion_Id.Set(GARRERIAMain,"DM_REGION", DataObject.DataSet, "REGION_ID",
                "REGION_NAME", ComboComType.NameID, true);
            this.cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            this.cboPrice_Level_Id.Set(GARRERIAMain, "DM_PRICE_LEVEL", DataObject.DataSet, "PRICE_LEVEL_ID", "PRICE_LEVEL_NAME",
                GARRERIA.Base.Controls.ComboComType.NameID, true);
            this.cboPr_Account_Id.Set(GARRERIAMain, "DM_ACCOUNT", DataObject.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME",
                GARRERIA.Base.Controls.ComboComType.NameID, true);
            this.cboPr_Account_Id1.Set(GARRERIAMain, "DM_ACCOUNT", DataObject.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME",
                GARRERIA.Base.Controls.ComboComType.NameID, true);
            this.cboPosition_ID.Set(GARRERIAMain, "DM_POSITION", DataObject.DataSet, "POSITION_ID", "POSITION_NAME",
               GARRERIA.Base.Controls.ComboComType.NameID, true);
            ((GARRERIA.Base.Business.Dm_Pr_Detail)DataObject).LoadOtherDm("DM_POSITION_EMPLOYEE");
            // The LoadOtherDm call just before this one requests DM_POSITION_EMPLOYEE on the data
            // object. Keep it ahead of this binding, which reads that table from the same DataSet.
            this.cboPosition_Id_Empolyee.Set(GARRERIAMain, "DM_POSITION_EMPLOYEE", DataObject.DataSet, "POSITION_ID", "POSITION_NAME",
               GARRERIA.Base.Controls.ComboComType.NameID, true);
            this.cboGroup_Specialized_id.Set(GARRERIAMain, "DM_SPECIALIZED", DataObject.DataSet, "SPECIALIZED_ID", "SPECIALIZED_NAME",
              GARRERIA.Base.Controls.ComboComType.NameID, true);
            this.cboPRIORITY_LEVEL_ID.Set(GARRERIAMain, "DM_PRIORITY_LEVEL", DataObject.DataSet, "PRIORITY_LEVEL_ID", "PRIORITY_LEVEL_NAME",
              GARRERIA.Base.Controls.ComboComType.NameID, true);
            this.cboPurposeUse_ID.Set(GARRERIAMain, "DM_GROUP_PURPOSE_USE", DataObject.DataSet, "GROUP_PURPOSE_USE_ID", "GROUP_PURPOSE_USE_NAME",
              GARRERIA.Base.Controls.ComboComType.NameID, true);
            this.cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            this.cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            this.txtRec_Pr_Detail_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_REC_PR_DETAIL", true);
            // The ID box always gets its length limit. For new records only, it is also bound to
            // the record's own table, because the ID can be typed only on new records.
            this.txtPr_Detail_Id.SetTextLength(DataObject.GetFieldInfo("PR_DETAIL_ID"));
            if (FlagNew)
                this.txtPr_Detail_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            this.txtPr_Detail_Name.SetTextLength(DataObject.GetFieldInfo("PR_DETAIL_NAME"));
            this.txtPr_Detail_Name_En.SetTextLength(DataObject.GetFieldInfo("PR_DETAIL_NAME_EN"));
            this.txtAddress.SetTextLength(DataObject.GetFieldInfo("ADDRESS"));
            this.txtContact_Person.SetTextLength(DataObject.GetFieldInfo("CONTACT_PERSON"));
            this.txtPhone.SetTextLength(DataObject.GetFieldInfo("PHONE"));
            this.txtFax.SetTextLength(DataObject.GetFieldInfo("FAX"));
            this.txtEmail.SetTextLength(DataObject.GetFieldInfo("EMAIL"));
            this.txtTax_File_Number.SetTextLength(DataObject.GetFieldInfo("TAX_FILE_NUMBER"));
            this.txtBank_Name.SetTextLength(DataObject.GetFieldInfo("BANK_NAME"));
            this.txtBank_Branch.SetTextLength(DataObject.GetFieldInfo("BANK_BRANCH"));
            this.txtBank_Account.SetTextLength(DataObject.GetFieldInfo("BANK_ACCOUNT"));
            // Control_Leave finds the chosen employee in HR_EMPLOYEE_INFO, bound here, and copies
            // that employee's phone, position and work email into the form.
            this.txtEmployee_Id.Set(GARRERIAMain, DataObject.DataSet, "HR_EMPLOYEE_INFO", true);
            this.FocusControl = this.txtPr_Detail_Id;
            // These two dates may be left empty.
            this.txtDate_DOB.AllowNull = true;
            this.txtDateFirstSale.AllowNull = true;
            // The display and edit formats show a four-digit year, while the input mask uses a
            // two-digit year.
            this.txtDate_Modify.DateTime.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.txtDate_Modify.DateTime.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.txtDate_Modify.DateTime.Properties.Mask.EditMask = "dd/MM/yy HH:mm";
        }
        /// <summary>
        /// Only users in the group "ADMIN" (an exact string match) can customize the layout. For
        /// them the custom customization form is registered and the ShowCustomization handler is
        /// attached. Everyone else has the customization menu turned off.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            if (GARRERIAMain.UserInfo.UserGroupID == "ADMIN")
            {
                this.layoutControl_Detail.AllowCustomizationMenu = true;
                this.layoutControl_Detail.OptionsSerialization.DiscardOldItems = true;
                this.layoutControl_Detail.OptionsSerialization.RestoreAppearanceItemCaption = true;
                this.layoutControl_Detail.OptionsCustomizationForm.ShowPropertyGrid = true;
                // The registered type is the one that LayoutControl_Detail_ShowCustomization casts
                // CustomizationForm to, so the two must stay the same class.
                this.layoutControl_Detail.RegisterUserCustomizatonForm(typeof(GARRERIA.Base.Forms.CustomForm_LayoutControl));
                this.layoutControl_Detail.ShowCustomization += new System.EventHandler(LayoutControl_Detail_ShowCustomization);
            }
            else this.layoutControl_Detail.AllowCustomizationMenu = false;
            // For existing records the form Name is picked from type and class before
            // base.LoadLayout runs, so the base call runs with that Name. New records keep the
            // Name they already have.
            if (!FlagNew) LoadLayoutChange(false);
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                // New records apply the layout config straight away. They can use Save New, and
                // the union card box stays off until the youth-member box is checked.
                LoadConfigLayoutControl(this.layoutControlGroup1, this.layoutControl_Detail);
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.txtUnion_Card.Enabled = false;
                this.txtPr_Detail_Id.Enabled = true;
            }
            else
            {
                // Recomputes the Name and applies the layout config for it. The ID is locked
                // because it identifies an existing row, and Copy is offered in place of Save New.
                LoadLayoutChange(true);
                this.txtPr_Detail_Id.Enabled = false;
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.CopyEnable = true;
                // The union card box is enabled only while the youth-member check box is checked.
                if (this.chkIs_Youth_Member.CheckBox.Checked)
                { this.txtUnion_Card.Enabled = true; }
                else this.txtUnion_Card.Enabled = false;
                // Records of the EMPLOYEE type lose the save-and-close button, and their type can
                // no longer be changed.
                if (this.cboPr_Detail_Type_Id.ComboBox.EditValue.ToString() == PrDetailType.EMPLOYEE)
                {
                    this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                    this.cboPr_Detail_Type_Id.Enabled = false;
                }
                // An empty DATE_SELL_FIRST (DBNull.ToString() gives an empty string) is looked up
                // by PR_DETAIL_ID. The found date is written into row 0 only when
                // GetDate_Sell_First returns true; otherwise the field stays empty. DateTime.Today
                // is only the starting value passed by ref.
                if (DataObject.GetValue(0, "DATE_SELL_FIRST").ToString() == string.Empty)
                {
                    DateTime date_sell_fisrt = DateTime.Today;
                    if (Dm_Pr_Detail.GetDate_Sell_First(GARRERIAMain, DataObject.GetValue(0, "PR_DETAIL_ID").ToString(), ref date_sell_fisrt))
                    {
                        DataObject.SetValue(0, "DATE_SELL_FIRST", date_sell_fisrt);
                    }
                }
            }
            // The create and modify dates are never editable, for new or existing records.
            this.txtCreate_Date.Enabled = false;
            this.txtDate_Modify.Enabled = false;
        }

        /// <summary>
        /// Runs when the admin opens customization. It passes this form's layout group and control
        /// to the CustomForm_LayoutControl instance registered in LoadLayout, which needs them to
        /// work on this layout.
        /// </summary>
        private void LayoutControl_Detail_ShowCustomization(object sender, EventArgs e)
        {
            (this.layoutControl_Detail.CustomizationForm as GARRERIA.Base.Forms.CustomForm_LayoutControl).LayoutControlGroup1 = this.layoutControlGroup1;
            (this.layoutControl_Detail.CustomizationForm as GARRERIA.Base.Forms.CustomForm_LayoutControl).LayoutControl_Detail = this.layoutControl_Detail;

        }
        public override void SaveLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
        }

        /// <summary>
        /// Sets the form Name from the type and class combo values, so each type and class
        /// combination has its own layout config. Examples: type "00" with class "11" gives
        /// NAME_FORM + "_0011"; type "00" with class "20" gives NAME_FORM + "_00"; type "01" gives
        /// plain NAME_FORM.
        /// </summary>
        private void LoadLayoutChange(bool is_loadConfig)
        {
            if (this.cboPr_Detail_Type_Id.ComboBox.EditValue.ToString() != null && this.cboPr_Detail_Type_Id.ComboBox.EditValue.ToString() == "00")
            {
                if (this.cboPr_Detail_Class_Id.ComboBox.EditValue.ToString() != null && this.cboPr_Detail_Class_Id.ComboBox.EditValue.ToString() == "11")
                {
                    this.Name = NAME_FORM + "_0011";
                }
                else if (this.cboPr_Detail_Class_Id.ComboBox.EditValue.ToString() != null && this.cboPr_Detail_Class_Id.ComboBox.EditValue.ToString() == "15")
                {
                    this.Name = NAME_FORM + "_0015";
                }
                else
                {
                    this.Name = NAME_FORM + "_00";
                }
            }
            else
            {
                this.Name = NAME_FORM;
            }
            // LoadLayout passes false before base.LoadLayout, which only renames the form, and
            // true afterwards, which also applies the layout config for the chosen name.
            if (is_loadConfig == true)
                LoadConfigLayoutControl(this.layoutControlGroup1, this.layoutControl_Detail);

        }
        /// <summary>
        /// Runs the base refresh first, then refreshes each lookup text box so its shown name
        /// matches the current ID. The recommended detail box uses the no-load variant. The ID box
        /// is re-enabled only for new records.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.txtEmployee_Id.UpdateInfo();
            this.cboProvince_ID.UpdateInfo();
            this.cboDistrict_Id.UpdateInfo();
            this.txtStreet_Id.UpdateInfo();
            this.txtCommune_Id.UpdateInfo();
            this.txtHamlet_Id.UpdateInfo();
            this.txtIndustrial_Zone.UpdateInfo();
            this.txtRec_Pr_Detail_Id.UpdateInfoNoLoad();
            if (!FlagNew)
            {
                this.txtPr_Detail_Id.Enabled = false;
            }
            else
            {
                this.txtPr_Detail_Id.Enabled = true;
            }
        }
        public override void UpdateRecord()
        {
            //Kiểm tra phone nhập có hợp lệ hay không
            string[] arrPhone = this.txtPhone.Textbox.EditValue.ToString().Trim().Split(';');
            // Both phone fields hold lists separated by ';'. For example, "0901; 0902" splits into
            // "0901" and " 0902", and each part is trimmed where it is checked.
            string[] arrPhone_Mobile = this.txtPhone_Mobile.Textbox.EditValue.ToString().Trim().Split(';');
            string msg = string.Empty;
            bool showDetail = true;
            // Split always returns at least one element, so the empty-text test is what skips a
            // blank field. For example, "" splits into a single empty string.
            if (arrPhone_Mobile.Length > 0 && this.txtPhone_Mobile.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                for (int i = 0; i < arrPhone_Mobile.Length; i++)
                {
                    // A bad entry focuses the field and throws. Nothing has reached
                    // base.UpdateRecord yet, so the record is not saved by this call.
                    if (!Functions.Is_Phone(arrPhone_Mobile[i].Trim()))
                    {
                        this.txtPhone_Mobile.Textbox.Focus();
                        throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_PHONE_ERR", "Số điện thoại không hợp lê ") + arrPhone_Mobile[i]);
                    }
                    // For customers, each mobile number is also checked by AddNew_Or_Check_Phone,
                    // passing false and kind 1. After the save the same call runs with true. Any
                    // message it returns through msg aborts the save.
                    if (DataObject.GetValue(0, "PR_DETAIL_TYPE_ID").ToString() == PrDetailType.CUSTOMER)
                    {
                        Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(GARRERIAMain, false, 1, arrPhone_Mobile[i], DataObject.GetValue(0, "PR_DETAIL_ID").ToString(), Convert.ToBoolean(DataObject.GetValue(0, "ACTIVE")), ref msg, ref showDetail);
                        if (msg != string.Empty)
                        {
                            this.txtPhone_Mobile.Textbox.Focus();
                            throw new GARRERIAException(msg);
                        }
                    }
                }
            }
            if (arrPhone.Length > 0 && this.txtPhone.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                for (int i = 0; i < arrPhone.Length; i++)
                {
                    if (!Functions.Is_Phone(arrPhone[i].Trim()))
                    {
                        this.txtPhone.Textbox.Focus();
                        throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_PHONE_ERR", "Số điện thoại không hợp lê ") + arrPhone[i]);
                    }
                    // A landline may not repeat a mobile entry. Values are compared trimmed, and
                    // empty mobile entries are ignored. For example, phone "0901" against mobile
                    // "0901 ;0902" is rejected.
                    for (int j = 0; j < arrPhone_Mobile.Length; j++)
                    {
                        if (arrPhone_Mobile[j] != string.Empty && arrPhone_Mobile[j].Trim() == arrPhone[i].Trim())
                        {
                            this.txtPhone.Textbox.Focus();
                            throw new GARRERIAException("Số điện thoại " + arrPhone[i] + " đã được nhập ở số điện thoại di dộng");
                        }
                    }
                    if (DataObject.GetValue(0, "PR_DETAIL_TYPE_ID").ToString() == PrDetailType.CUSTOMER)
                    {
                        // Same customer check as for mobiles, but with kind 0 for the landline
                        // list.
                        Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(GARRERIAMain, false, 0, arrPhone[i], DataObject.GetValue(0, "PR_DETAIL_ID").ToString(), Convert.ToBoolean(DataObject.GetValue(0, "ACTIVE")), ref msg, ref showDetail);
                        if (msg != string.Empty)
                        {
                            this.txtPhone.Textbox.Focus();
                            throw new GARRERIAException(msg);
                        }
                    }
                }
            }

            //Kiểm tra mail có hợp lệ hay không?
            string[] arrEmail = this.txtEmail.Textbox.EditValue.ToString().Trim().Split(';');
            // Both email fields are lists separated by ';'. Every trimmed entry must pass
            // Functions.Is_Mail, using the same empty-text guard as the phones.
            string[] arrEmail_To = this.txtEmailTo.Textbox.EditValue.ToString().Trim().Split(';');
            if (arrEmail.Length > 0 && this.txtEmail.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                for (int i = 0; i < arrEmail.Length; i++)
                {
                    if (!Functions.Is_Mail(arrEmail[i].Trim()))
                    {
                        this.txtEmail.Textbox.Focus();
                        throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_MAIL_ERR", "Định dạng mail không hợp lệ ") + arrEmail[i]);
                    }
                }
            }
            if (arrEmail_To.Length > 0 && this.txtEmailTo.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                for (int i = 0; i < arrEmail_To.Length; i++)
                {
                    if (!Functions.Is_Mail(arrEmail_To[i].Trim()))
                    {
                        this.txtEmailTo.Textbox.Focus();
                        throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_MAIL_ERR", "Định dạng mail không hợp lệ ") + arrEmail_To[i]);
                    }
                }
            }
            // The base save runs only after every phone and email check above has passed. The
            // phone sync below runs only after the save.
            base.UpdateRecord();

            //Bổ sung mới hoặc xóa phone cũ đi
            if (DataObject.GetValue(0, "PR_DETAIL_TYPE_ID").ToString() == PrDetailType.CUSTOMER)
            {
                // Collects the phones that AddNew_Or_Check_Phone accepted, as a quoted list
                // separated by commas with single quotes doubled. For example, accepting "0901"
                // and "0902" gives '0901','0902'.
                string condition = string.Empty;
                if (arrPhone.Length > 0 && this.txtPhone.Textbox.EditValue.ToString().Trim() != string.Empty)
                {
                    for (int i = 0; i < arrPhone.Length; i++)
                    {
                        // Empty entries, such as those left by a trailing ';', are skipped.
                        if (arrPhone[i].Trim() != string.Empty)
                        {
                            // Errors are now shown rather than thrown, because the record is
                            // already saved. msg is cleared so that a stale message doesn't mark
                            // the next number as failed or leave it out of the keep list.
                            Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(GARRERIAMain, true, 0, arrPhone[i].Trim(), DataObject.GetValue(0, "PR_DETAIL_ID").ToString(), Convert.ToBoolean(DataObject.GetValue(0, "ACTIVE")), ref msg, ref showDetail);
                            if (msg != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(msg);
                                msg = string.Empty;
                            }
                            else
                            {
                                if (condition == String.Empty)
                                    condition = "'" + arrPhone[i].Trim().Replace("'", "''") + "'";
                                else condition += ",'" + arrPhone[i].Trim().Replace("'", "''") + "'";
                            }
                        }
                    }
                }
                if (arrPhone_Mobile.Length > 0 && this.txtPhone_Mobile.Textbox.EditValue.ToString().Trim() != string.Empty)
                {
                    for (int i = 0; i < arrPhone_Mobile.Length; i++)
                    {
                        if (arrPhone_Mobile[i].Trim() != string.Empty)
                        {
                            // Mobile numbers are added to the same keep list as the landlines, so
                            // one delete covers both kinds.
                            Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(GARRERIAMain, true, 1, arrPhone_Mobile[i].Trim(), DataObject.GetValue(0, "PR_DETAIL_ID").ToString(), Convert.ToBoolean(DataObject.GetValue(0, "ACTIVE")), ref msg, ref showDetail);
                            if (msg != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(msg);
                                msg = string.Empty;
                            }
                            else
                            {
                                if (condition == String.Empty)
                                    condition = "'" + arrPhone_Mobile[i].Trim().Replace("'", "''") + "'";
                                else condition += ",'" + arrPhone_Mobile[i].Trim().Replace("'", "''") + "'";
                            }
                        }
                    }
                }
                // This deletes this record's phone rows whose PHONE is not in the keep list. For
                // example, with kept '0901' for record 'K1', a stored '0903' row is removed. When
                // no number was accepted, the list is empty and nothing is deleted.
                if (condition != string.Empty)
                {
                    condition = " DM_PR_DETAIL_PHONE.PR_DETAIL_ID = '" + DataObject.GetValue(0, "PR_DETAIL_ID").ToString().Replace("'", "''") + "' AND DM_PR_DETAIL_PHONE.PHONE NOT IN (" + condition + ")";
                    // Delete_Phone reports failure through its returned string. A non-empty result
                    // is shown to the user, and the save is not undone.
                    msg = Dm_Pr_Detail_Phone.Delete_Phone(GARRERIAMain,condition);
                    if (msg != string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(msg);
                        msg = string.Empty;
                    }
                }
                
            }
        }
        public override Type GetFrmDicList(string tablename)
        {
            // When GARRERIA.POSUI.dll is present, the list type comes from GARRERIA.ShareUI's
            // GetTypeDic through reflection and needs a parameterless constructor. Otherwise the
            // base lookup is used.
            if (System.IO.File.Exists(Functions.GetPathName() + "GARRERIA.POSUI.dll"))
            {
                Type loaictPri = Assembly.LoadFile(Functions.GetPathName() + "GARRERIA.ShareUI.dll").GetType("GARRERIA.ShareUI.Common.GetTypeDic");
                Type[] arrType = new Type[0];
                // The list type comes from calling GetTypeList on a new GetTypeDic instance,
                // created with the parameterless constructor.
                ConstructorInfo constructorInfo = loaictPri.GetConstructor(arrType);
                if (constructorInfo != null)
                {
                    object[] arrObject = new object[0];
                    return (Type)loaictPri.GetMethod("GetTypeList").Invoke(constructorInfo.Invoke(arrObject), new Object[] { tablename });
                }
            }
            return GetTypeDicBase.GetTypeList(tablename);
        }
        /// <summary>
        /// The edit-detail type always comes from the base lookup; this method makes no DLL check.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicBase.GetTypeEditDetail(tablename);

        }
        private void cmdJob_Click(object sender, EventArgs e)
        {

        }
       

        private void cmdShippingAddress_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Shared Leave handler for the name-ID lookup controls; the sender must be a
        /// GARRERIANameIDCom. Before ProcessMa resolves the code, the lookups for district,
        /// commune, hamlet and street are filtered by their parent value in row 0. For example,
        /// PROVINCE_ID 'HN' gives the district filter PROVINCE_ID='HN'.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                // Filters are set only while row 0 exists. Otherwise ProcessMa runs with whatever
                // Condition was set before.
                if (DataObject.IsValidRow(0))
                {
                    if (((GARRERIANameIDCom)sender).Name == this.cboDistrict_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "PROVINCE_ID='" + Convert.ToString(DataObject.GetValue("PROVINCE_ID")).Replace("'", "''") + "'";
                    if (((GARRERIANameIDCom)sender).Name == this.txtCommune_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + Convert.ToString(DataObject.GetValue("DISTRICT_ID")).Replace("'", "''") + "'";
                    if (((GARRERIANameIDCom)sender).Name == this.txtHamlet_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "COMMUNE_ID='" + Convert.ToString(DataObject.GetValue("COMMUNE_ID")).Replace("'", "''") + "'";
                    // Streets are filtered by district, not by commune or hamlet.
                    if (((GARRERIANameIDCom)sender).Name == this.txtStreet_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + Convert.ToString(DataObject.GetValue("DISTRICT_ID")).Replace("'", "''") + "'";
                }
                ((GARRERIANameIDCom)sender).ProcessMa();
                // Dependent fields are filled only when ProcessMa reports a changed value, so
                // leaving a control without editing changes nothing else.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // A province change sets the region from the province row found by key in
                    // DM_PROVINCES. It also sets the industrial zone ID to the province ID
                    // followed by "999999"; for example, "01" becomes "01999999".
                    if (((GARRERIANameIDCom)sender).Name == this.cboProvince_ID.Name && this.cboProvince_ID.txtID.EditValue.ToString() != string.Empty)
                    {
                        DataRow dr = DataObject.DataSet.Tables["DM_PROVINCES"].Rows.Find(this.cboProvince_ID.txtID.EditValue.ToString());
                        if (dr != null)
                        {
                            this.cboRegion_Id.ComboBox.EditValue = dr["REGION_ID"];
                        }
                        this.txtIndustrial_Zone.txtID.EditValue = this.cboProvince_ID.txtID.EditValue.ToString() + "999999";
                    }
                    if (((GARRERIANameIDCom)sender).Name == this.txtEmployee_Id.Name)
                    {
                        // DataRowCollection.Find needs a primary key, so EMPLOYEE_ID is set as the
                        // key before the lookup.
                        DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].PrimaryKey = new DataColumn[] 
                        { DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].Columns["EMPLOYEE_ID"] };
                        DataRow dr = DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(this.txtEmployee_Id.txtID.EditValue.ToString());
                        if (dr != null)
                        {
                            // The chosen employee must have both a mobile phone and a position.
                            // Then the phone, position, extra info string and work email are
                            // copied in. A missing position shows an error and clears the employee
                            // and all four fields. A missing phone clears only the employee ID.
                            if (dr["MOBILE_PHONE"].ToString() != string.Empty)
                            {
                                if (dr["POSITION_ID"].ToString() != string.Empty)
                                {
                                    this.txtMobile_Phone_Employee.Textbox.EditValue = dr["MOBILE_PHONE"].ToString();
                                    this.cboPosition_Id_Empolyee.ComboBox.EditValue = dr["POSITION_ID"].ToString();
                                    this.txtPosition_Id_Empolyee.Textbox.EditValue = dr["INFO_EXTRA_STRING_1"].ToString();
                                    this.txtEmail_CC.Textbox.EditValue = dr["WORK_EMAIL"].ToString();
                                }
                                else
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_NOT_POSITION_QL", "Bạn chưa nhập chức danh của quản lý."));
                                    this.txtEmployee_Id.txtID.EditValue = string.Empty;
                                    this.txtMobile_Phone_Employee.Textbox.EditValue = string.Empty;
                                    this.cboPosition_Id_Empolyee.ComboBox.EditValue = string.Empty;
                                    this.txtPosition_Id_Empolyee.Textbox.EditValue = string.Empty;
                                    this.txtEmail_CC.Textbox.EditValue = string.Empty;

                                }
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_NOT_PHONE_EMP_QL", "Bạn chưa nhập SĐT của quản lý."));
                                this.txtEmployee_Id.txtID.EditValue = string.Empty;
                            }

                        }
                        else
                        {
                            // An ID with no matching employee row is cleared.
                            this.txtEmployee_Id.txtID.EditValue = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to the ExceptionManager instead of escaping the Leave event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
       
        
    }
}
