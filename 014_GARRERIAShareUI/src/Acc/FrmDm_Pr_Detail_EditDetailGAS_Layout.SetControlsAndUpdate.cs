/*
 * Drives the edit form for one Dm_Pr_Detail record. SetControls binds lookup boxes to tables in
 * the data object's DataSet and limits text lengths from field info. LoadLayout then sets who may
 * customize the layout, picks a form Name from the detail type and class through LoadLayoutChange,
 * and locks or unlocks fields for new versus existing records. UpdateRecord checks the phone and
 * e-mail lists and throws before base.UpdateRecord if any entry fails; for customers it then adds
 * each phone row and deletes rows no longer listed. Control_Leave narrows the address lookups by
 * their parent ID and copies data from the chosen employee.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraBars;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
using DevExpress.XtraLayout;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
	public partial class FrmDm_Pr_Detail_EditDetailGAS_Layout : FrmDataEditDetail
    {
		#region Private or protected function
				
		/// <summary>
		/// Initialize Dm
		/// </summary>
		private void ReLoadData()
		{
			// Replaces the form's DataObject with a new Dm_Pr_Detail for the current
			// mPrDetailType, then calls LoadOtherDm1 on it; controls set up by SetControls read
			// this.DataObject.DataSet, so they refer to whichever object was current when
			// SetControls ran.
			this.DataObject = new Dm_Pr_Detail(GARRERIAMain, true, this.mPrDetailType);
			((Dm_Pr_Detail)this.DataObject).LoadOtherDm1();
			 	
		}
		
		#endregion
				
		#region "Override functions"

		/// <summary>
		/// Binds every lookup box to a table in this.DataObject.DataSet and sets text limits, so
		/// the data object must be loaded before this runs; LoadLayout and Control_Leave later read
		/// the values these bindings produce.
		/// </summary>
		public override void SetControls()
		{
			//Textbox
			this.txtPr_Detail_Id.SetCase(true);
			// Focus goes to the ID box; FocusControl is set to the same box further down.
			this.txtPr_Detail_Id.Focus();
			//ComboBox

            this.cboPr_Detail_Class_Id.Set(GARRERIAMain, "DM_PR_DETAIL_CLASS", this.DataObject.DataSet, "PR_DETAIL_CLASS_ID", "PR_DETAIL_CLASS_NAME", ComboComType.IDName, true);
            // Each ID/name combo takes a lookup table name, the shared DataSet, the ID column and
            // the display column, and shows both with ComboComType.IDName.
            this.cboPr_Detail_Class1_Id.Set(GARRERIAMain, "DM_PR_DETAIL_CLASS1", this.DataObject.DataSet, "PR_DETAIL_CLASS1_ID", "PR_DETAIL_CLASS1_NAME", ComboComType.IDName, true);
			// Address lookups use the shorter overload that names only the table; district,
			// commune, hamlet and street are narrowed later in Control_Leave by setting their
			// Condition from the parent ID.
			this.cboProvince_ID.Set(GARRERIAMain, this.DataObject.DataSet, "DM_PROVINCES", true);
			this.cboIndustry_Id.Set(GARRERIAMain, "DM_INDUSTRY", this.DataObject.DataSet, "INDUSTRY_ID", "INDUSTRY_NAME", ComboComType.IDName, true);
            this.txtIndustrial_Zone.Set(GARRERIAMain, this.DataObject.DataSet, "DM_INDUSTRIAL_ZONE", true);
            this.cboDistrict_Id.Set(GARRERIAMain, this.DataObject.DataSet, "DM_DISTRICTS", true);
            this.txtCommune_Id.Set(GARRERIAMain, this.DataObject.DataSet, "DM_COMMUNES", true);
			this.txtHamlet_Id.Set(GARRERIAMain, this.DataObject.DataSet, "DM_HAMLETS", true);
            this.txtStreet_Id.Set(GARRERIAMain, this.DataObject.DataSet, "DM_STREETS", true);
			this.cboRegion_Id.Set(GARRERIAMain, "DM_REGION", this.DataObject.DataSet, "REGION_ID", "REGION_NAME", ComboComType.IDName, true);
            // The detail type combo is filled from the list returned by
            // PrDetailType.GetPrDetailTypeList instead of a DataSet table; LoadLayoutChange
            // compares its value with "00" and LoadLayout with PrDetailType.EMPLOYEE.
            this.cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            this.cboPrice_Level_Id.Set(GARRERIAMain, "DM_PRICE_LEVEL", this.DataObject.DataSet, "PRICE_LEVEL_ID", "PRICE_LEVEL_NAME", ComboComType.IDName, true);

            // Both account combos bind to the same DM_ACCOUNT table and columns, so they offer
            // identical choices for two different fields.
            this.cboPr_Account_Id.Set(GARRERIAMain, "DM_ACCOUNT", this.DataObject.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.IDName, true);
            this.cboPr_Account_Id1.Set(GARRERIAMain, "DM_ACCOUNT", this.DataObject.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.IDName, true);
            this.cboPosition_ID.Set(this.GARRERIAMain, "DM_POSITION", this.DataObject.DataSet, "POSITION_ID", "POSITION_NAME", ComboComType.IDName, true);
            ((Dm_Pr_Detail)this.DataObject).LoadOtherDm("DM_POSITION_EMPLOYEE");
            // The LoadOtherDm call just above is passed the same table name this combo reads, and
            // it runs first; Control_Leave writes an employee's POSITION_ID into this combo.
            this.cboPosition_Id_Empolyee.Set(this.GARRERIAMain, "DM_POSITION_EMPLOYEE", this.DataObject.DataSet, "POSITION_ID", "POSITION_NAME", ComboComType.IDName, true);
            this.cboGroup_Specialized_id.Set(this.GARRERIAMain, "DM_SPECIALIZED", this.DataObject.DataSet, "SPECIALIZED_ID", "SPECIALIZED_NAME", ComboComType.IDName, true);
            this.cboPRIORITY_LEVEL_ID.Set(this.GARRERIAMain, "DM_PRIORITY_LEVEL", this.DataObject.DataSet, "PRIORITY_LEVEL_ID", "PRIORITY_LEVEL_NAME", ComboComType.IDName, true);
            this.cboPurposeUse_ID.Set(this.GARRERIAMain, "DM_GROUP_PURPOSE_USE", this.DataObject.DataSet, "GROUP_PURPOSE_USE_ID", "GROUP_PURPOSE_USE_NAME", ComboComType.IDName, true);
            this.cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            this.cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            // The receiving-detail lookup is refreshed, along with the other name-ID boxes, in
            // UpdateInfo.
            this.txtRec_Pr_Detail_Id.Set(GARRERIAMain, this.DataObject.DataSet, "DM_REC_PR_DETAIL", true);
			//Text length
			this.txtPr_Detail_Id.SetTextLength(this.DataObject.GetFieldInfo("PR_DETAIL_ID"));
			if (this.FlagNew)
			{
				// Only a new record gives the ID box the data object's main table and table name;
				// existing records keep just the length limit set above.
				this.txtPr_Detail_Id.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);
			}
			// Each text box below is limited by the field info of its own column, read from the
			// data object.
			this.txtPr_Detail_Name.SetTextLength(this.DataObject.GetFieldInfo("PR_DETAIL_NAME"));
			this.txtPr_Detail_Name_En.SetTextLength(this.DataObject.GetFieldInfo("PR_DETAIL_NAME_EN"));
			this.txtAddress.SetTextLength(this.DataObject.GetFieldInfo("ADDRESS"));
			this.txtContact_Person.SetTextLength(this.DataObject.GetFieldInfo("CONTACT_PERSON"));
			this.txtPhone.SetTextLength(this.DataObject.GetFieldInfo("PHONE"));
			this.txtFax.SetTextLength(this.DataObject.GetFieldInfo("FAX"));
			this.txtEmail.SetTextLength(this.DataObject.GetFieldInfo("EMAIL"));
            this.txtTax_File_Number.SetTextLength(this.DataObject.GetFieldInfo("TAX_FILE_NUMBER"));
			this.txtBank_Name.SetTextLength(this.DataObject.GetFieldInfo("BANK_NAME"));
			this.txtBank_Branch.SetTextLength(this.DataObject.GetFieldInfo("BANK_BRANCH"));
			this.txtBank_Account.SetTextLength(this.DataObject.GetFieldInfo("BANK_ACCOUNT"));
            // The employee lookup reads HR_EMPLOYEE_INFO, which Control_Leave searches by
            // EMPLOYEE_ID to copy phone, position and work e-mail.
            this.txtEmployee_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "HR_EMPLOYEE_INFO", true);
			this.FocusControl = this.txtPr_Detail_Id;
			//Miscellaneous
			this.txtDate_DOB.AllowNull = true;
			// The first-sale date may be left empty here; LoadLayout tries to fill DATE_SELL_FIRST
			// for existing records when it is blank.
			this.txtDateFirstSale.AllowNull = true;
            // The modification date is shown day-first with 24-hour hours and minutes; LoadLayout
            // disables this box, so the formats only affect how the value is shown.
            this.txtDate_Modify.DateTime.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.txtDate_Modify.DateTime.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.txtDate_Modify.DateTime.Properties.Mask.EditMask = "dd/MM/yy HH:mm";
		}
        /// <summary>
        /// Sets the layout customization rights, picks the saved layout through the form Name, and
        /// then enables or disables fields according to FlagNew and the record's values.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Only users whose group ID is exactly "ADMIN" get the customization menu and the
            // custom customization form; everyone else has the menu turned off.
            if (this.GARRERIAMain.UserInfo.UserGroupID == "ADMIN")
            {
                //Call form setting layout
                this.layoutControl_Detail.AllowCustomizationMenu = true;
                // Discarding old items and restoring item captions control how a saved layout is
                // read back into layoutControl_Detail.
                this.layoutControl_Detail.OptionsSerialization.DiscardOldItems = true;
                this.layoutControl_Detail.OptionsSerialization.RestoreAppearanceItemCaption = true;
                this.layoutControl_Detail.OptionsCustomizationForm.ShowPropertyGrid = true;
                // Registers CustomForm_LayoutControl as the customization form type; the
                // ShowCustomization handler below casts to this type.
                this.layoutControl_Detail.RegisterUserCustomizatonForm(typeof(CustomForm_LayoutControl));
                // Each time customization opens, the handler hands this form's root group and
                // layout control to the customization form.
                this.layoutControl_Detail.ShowCustomization += new EventHandler(LayoutControl_Detail_ShowCustomization);
            }
            else
            {
                this.layoutControl_Detail.AllowCustomizationMenu = false;
            }
            if (!this.FlagNew)
            {
                // For existing records the form Name is set from type and class before
                // base.LoadLayout runs, so anything the base reads from this.Name sees the
                // type/class-specific value.
                this.LoadLayoutChange(false);
            }
            base.LoadLayout(ftsmain);

            if (this.FlagNew)
            {
                // Cấu hình giao diện thêm mới
                base.LoadConfigLayoutControl(this.layoutControlGroup1, this.layoutControl_Detail);
                // New records offer Save-and-new, keep the union card box disabled and let the
                // user type the ID.
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
                this.txtUnion_Card.Enabled = false;
                this.txtPr_Detail_Id.Enabled = true;
            }
            else
            {
                // Load lại layout theo loại nhỏ hơn của detail type
                this.LoadLayoutChange(true);
                // Existing records lock their ID and hide Save-and-new; the LoadLayoutChange(true)
                // call above reloads the layout configuration for the current type and class.
                this.txtPr_Detail_Id.Enabled = false;
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
                // The union card box is editable only while the youth member box is checked.
                if (this.chkIs_Youth_Member.CheckBox.Checked)
                {
                    this.txtUnion_Card.Enabled = true;
                }
                else
                {
                    this.txtUnion_Card.Enabled = false;
                }
                // For an employee-type record Save-and-close is hidden and the type combo is
                // locked, so the type cannot be changed here.
                if (this.cboPr_Detail_Type_Id.ComboBox.EditValue.ToString() == PrDetailType.EMPLOYEE)
                {
                    this.toolbar.SaveCloseVisible = BarItemVisibility.Never;
                    this.cboPr_Detail_Type_Id.Enabled = false;
                }
                // When DATE_SELL_FIRST in row 0 is blank, Dm_Pr_Detail.GetDate_Sell_First is asked
                // for this ID; the date it returns by ref is written back only if the call returns
                // true, otherwise the field stays blank.
                if (DataObject.GetValue(0, "DATE_SELL_FIRST").ToString() == String.Empty)
                {
                    DateTime dateFirstSale = DateTime.Today;
                    if (Dm_Pr_Detail.GetDate_Sell_First(GARRERIAMain, DataObject.GetValue(0, "PR_DETAIL_ID").ToString(), ref dateFirstSale))
                    {
                        DataObject.SetValue(0, "DATE_SELL_FIRST", dateFirstSale);
                    }
                }
            }
            // Creation and modification dates stay read-only in both the new and the existing
            // branch.
            this.txtCreate_Date.Enabled = false;
            this.txtDate_Modify.Enabled = false;
        }

        /// <summary>
        /// Casts the open customization form to the type registered in LoadLayout and gives it
        /// layoutControlGroup1 and layoutControl_Detail; the cast with as yields null if another
        /// form type is shown.
        /// </summary>
        void LayoutControl_Detail_ShowCustomization(object sender, EventArgs e)
        {
            (this.layoutControl_Detail.CustomizationForm as CustomForm_LayoutControl).LayoutControlGroup1 = this.layoutControlGroup1;
            (this.layoutControl_Detail.CustomizationForm as CustomForm_LayoutControl).LayoutControl_Detail = this.layoutControl_Detail;
        }

        /// <summary>
        /// Adds nothing to the base save.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
        }
        /// <summary>
        /// Load lại layout thay đổi theo layoutcontrol group gốc
        /// </summary>
        private void LoadLayoutChange(bool is_loadConfig)
        {
                // Derives the form Name from the detail type and class: type "00" with class "11"
                // gives NAME_FORM + "_0011", with "15" gives NAME_FORM + "_0015", any other class
                // gives NAME_FORM + "_00", and any other type keeps NAME_FORM unchanged.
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
            // With true, reapplies LoadConfigLayoutControl to the root group so the configuration
            // matching the new Name is used.
            if (is_loadConfig)
            {
                // Cấu hình giao diện nếu thay đổi loại dtl
                this.LoadConfigLayoutControl(this.layoutControlGroup1, this.layoutControl_Detail);
            }
        }
        /// <summary>
        /// Runs the base refresh first, then refreshes each name-ID lookup box, then sets the ID
        /// box's lock from FlagNew the same way LoadLayout does.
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
            this.txtRec_Pr_Detail_Id.UpdateInfo();
            if (!this.FlagNew)
            {
                this.txtPr_Detail_Id.Enabled = false;
            }
            else
            {
                this.txtPr_Detail_Id.Enabled = true;
            }
        }
		/// <summary>
		/// Runs in two phases: first every phone and e-mail entry is checked and any failure
		/// focuses the box and throws, so base.UpdateRecord never runs; after a save, customer
		/// phone rows are added and those no longer listed are deleted.
		/// </summary>
		public override void UpdateRecord()
		{
            // Each box is trimmed and split on ';', so "123; 456" gives "123" and " 456", and
            // every entry is trimmed again where it is used; an empty box still gives one empty
            // element.
            string[] arrPhone = this.txtPhone.Textbox.EditValue.ToString().Trim().Split(new char[1] {';'});
            string[] arrPhoneMobile = this.txtPhone_Mobile.Textbox.EditValue.ToString().Trim().Split(new char[1] { ';' });
            string err = string.Empty;
            bool is_new = true;
            // The text check is needed because Split on an empty string returns one element, so
            // Length alone is never zero.
            if (arrPhoneMobile.Length > 0 && this.txtPhone_Mobile.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                for (int numLineReal = 0; numLineReal < arrPhoneMobile.Length; numLineReal++)
                {
                    // The first entry that fails Is_Phone focuses the mobile box and throws the
                    // localized message followed by the raw entry.
                    if (!Functions.Is_Phone(arrPhoneMobile[numLineReal].Trim()))
                    {
                        this.txtPhone_Mobile.Textbox.Focus();
                        throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_PHONE_ERR", "Số điện thoại không hợp lê ") + arrPhoneMobile[numLineReal]);
                    }
                    if (this.DataObject.GetValue(0, "PR_DETAIL_TYPE_ID").ToString() == PrDetailType.CUSTOMER)
                    {
                        // For customers each mobile number is passed with kind 1 and false as the
                        // second argument before saving; the save-time call below passes true. A
                        // non-empty err stops the save.
                        Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(this.GARRERIAMain, false, int.Parse("1"), arrPhoneMobile[numLineReal], this.DataObject.GetValue(0, "PR_DETAIL_ID").ToString(), Convert.ToBoolean(this.DataObject.GetValue(0, "ACTIVE")), ref err, ref is_new);
                        if (err != String.Empty)
                        {
                            this.txtPhone_Mobile.Textbox.Focus();
                            throw new GARRERIAException(err);
                        }
                    }
                }
            }
            if (arrPhone.Length > 0 && this.txtPhone.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                for (int numLineReal = 0; numLineReal < arrPhone.Length; numLineReal++)
                {
                    if (!Functions.Is_Phone(arrPhone[numLineReal].Trim()))
                    {
                        this.txtPhone.Textbox.Focus();
                        throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_PHONE_ERR", "Số điện thoại không hợp lê ") + arrPhone[numLineReal]);
                    }
                    // Each landline is compared, after trimming, with every mobile entry; the same
                    // number in both boxes throws before any save.
                    for (int i = 0; i < arrPhoneMobile.Length; i++)
                    {
                        if (arrPhoneMobile[i] != String.Empty && arrPhoneMobile[i].Trim() == arrPhone[numLineReal].Trim())
                        {
                            this.txtPhone.Textbox.Focus();
                            throw new GARRERIAException("Số điện thoại " + arrPhone[numLineReal] + " đã được nhập ở số điện thoại di dộng");
                        }
                    }
                    if (this.DataObject.GetValue(0, "PR_DETAIL_TYPE_ID").ToString() == PrDetailType.CUSTOMER)
                    {
                        // Landlines use kind 0 in the same pre-save call that mobiles use with
                        // kind 1.
                        Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(this.GARRERIAMain, false, int.Parse("0"), arrPhone[numLineReal], this.DataObject.GetValue(0, "PR_DETAIL_ID").ToString(), Convert.ToBoolean(this.DataObject.GetValue(0, "ACTIVE")), ref err, ref is_new);
                        if (err != String.Empty)
                        {
                            this.txtPhone.Textbox.Focus();
                            throw new GARRERIAException(err);
                        }
                    }
                }
            }

            // E-mail and e-mail-to lists are split and checked the same way as phones, with
            // Is_Mail and the MSG_MAIL_ERR message.
            string[] arrMail = this.txtEmail.Textbox.EditValue.ToString().Trim().Split(new char[1] { ';' });
            string[] arrMailTo = this.txtEmailTo.Textbox.EditValue.ToString().Trim().Split(new char[1] { ';' });
            if (arrMail.Length > 0 && this.txtEmail.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                for (int numLineReal = 0; numLineReal < arrMail.Length; numLineReal++)
                {
                    if (!Functions.Is_Mail(arrMail[numLineReal].Trim()))
                    {
                        this.txtEmail.Textbox.Focus();
                        throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_MAIL_ERR", "Định dạng mail không hợp lệ ") + arrMail[numLineReal]);
                    }
                }
            }
            if (arrMailTo.Length > 0 && this.txtEmailTo.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                for (int numLineReal = 0; numLineReal < arrMailTo.Length; numLineReal++)
                {
                    if (!Functions.Is_Mail(arrMailTo[numLineReal].Trim()))
                    {
                        this.txtEmailTo.Textbox.Focus();
                        throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_MAIL_ERR", "Định dạng mail không hợp lệ ") + arrMailTo[numLineReal]);
                    }
                }
            }
			// Reached only when every phone and e-mail entry passed the checks above.
			base.UpdateRecord();
            // Only customer records keep phone rows in DM_PR_DETAIL_PHONE; other types skip this
            // sync.
            if (this.DataObject.GetValue(0, "PR_DETAIL_TYPE_ID").ToString() == PrDetailType.CUSTOMER)
            {
                string listPhone = string.Empty;
                if (arrPhone.Length > 0 && this.txtPhone.Textbox.EditValue.ToString().Trim() != string.Empty)
                {
                    for (int numLineReal = 0; numLineReal < arrPhone.Length; numLineReal++)
                    {
                        if (arrPhone[numLineReal].Trim() != string.Empty)
                        {
                            // In this save-time pass errors are shown and cleared instead of
                            // thrown, so the remaining numbers are still processed and the saved
                            // record stands; each number that succeeds joins the quoted list.
                            Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(this.GARRERIAMain, true, int.Parse("0"), arrPhone[numLineReal].Trim(), this.DataObject.GetValue(0, "PR_DETAIL_ID").ToString(), Convert.ToBoolean(this.DataObject.GetValue(0, "ACTIVE")), ref err, ref is_new);
                            if (err != String.Empty)
                            {
                                Utilities.GARRERIAMessageBox.ShowErrorMessage(err);
                                err = String.Empty;
                            }
                            else
                            {
                                if (listPhone == string.Empty)
                                {
                                    // Single quotes inside a number are doubled before quoting, so
                                    // 111 then 22'2 build "'111','22''2'".
                                    listPhone = "'" + arrPhone[numLineReal].Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    listPhone += ",'" + arrPhone[numLineReal].Trim().Replace("'", "''") + "'";
                                }
                            }
                        }
                    }
                }
                if (arrPhoneMobile.Length > 0 && this.txtPhone_Mobile.Textbox.EditValue.ToString().Trim() != string.Empty)
                {
                    for (int numLineReal = 0; numLineReal < arrPhoneMobile.Length; numLineReal++)
                    {
                        if (arrPhoneMobile[numLineReal].Trim() != string.Empty)
                        {
                            // Mobile numbers add to the same list as landlines, so numbers from
                            // both boxes are kept by the delete below.
                            Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(this.GARRERIAMain, true, int.Parse("1"), arrPhoneMobile[numLineReal].Trim(), this.DataObject.GetValue(0, "PR_DETAIL_ID").ToString(), Convert.ToBoolean(this.DataObject.GetValue(0, "ACTIVE")), ref err, ref is_new);
                            if (err != String.Empty)
                            {
                                Utilities.GARRERIAMessageBox.ShowErrorMessage(err);
                                err = String.Empty;
                            }
                            else
                            {
                                if (listPhone == string.Empty)
                                {
                                    listPhone = "'" + arrPhoneMobile[numLineReal].Trim().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    listPhone += ",'" + arrPhoneMobile[numLineReal].Trim().Replace("'", "''") + "'";
                                }
                            }
                        }
                    }
                }
                // When no number succeeded the list stays empty and no delete runs, so existing
                // phone rows are left alone.
                if (listPhone != string.Empty)
                {
                    // Builds the delete condition for this ID: for ID K01 and list '111' it reads
                    // " DM_PR_DETAIL_PHONE.PR_DETAIL_ID = 'K01' AND DM_PR_DETAIL_PHONE.PHONE NOT
                    // IN ('111')", with quotes in the ID doubled.
                    listPhone = " DM_PR_DETAIL_PHONE.PR_DETAIL_ID = '" + this.DataObject.GetValue(0, "PR_DETAIL_ID").ToString().Replace("'", "''") + "' AND DM_PR_DETAIL_PHONE.PHONE NOT IN ("
                        + listPhone + ")";
                    // Delete_Phone returns an error text instead of throwing; a failure is shown
                    // without undoing the save.
                    err = Dm_Pr_Detail_Phone.Delete_Phone(this.GARRERIAMain, listPhone);
                    if (err != String.Empty)
                    {
                        Utilities.GARRERIAMessageBox.ShowErrorMessage(err);
                        err = String.Empty;
                    }
                }
            }
		}
        #endregion
		#region "Default functions"
        /// <summary>
        /// Maps a lookup table name to its list form type through GetTypeDic.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Maps a lookup table name to its edit form type through GetTypeDic.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

		#endregion
        #region "Event handles"

        /// <summary>
        /// Opens the job list for the current ID as a modal dialog, but only when CheckChanged does
        /// not report invalid changes and row 0 is valid; any exception goes to the
        /// ExceptionManager.
        /// </summary>
        private void cmdJob_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckChanged() != ChangedStatus.ChangedAndNotValid && this.DataObject.IsValidRow(0))
                {
                    Form frm = new FrmDm_Job_List(this.GARRERIAMain, this.txtPr_Detail_Id.Textbox.EditValue.ToString());
                    frm.MdiParent = null;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same guard and modal display as the job button, for the shipping address list of the
        /// current ID.
        /// </summary>
        private void cmdShippingAddress_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckChanged() != ChangedStatus.ChangedAndNotValid && this.DataObject.IsValidRow(0))
                {
                    Form frm = new FrmDm_Shipping_Address_List(this.GARRERIAMain, this.txtPr_Detail_Id.Textbox.EditValue.ToString());
                    frm.MdiParent = null;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Leave handler shared by the name-ID lookup boxes; sender is always cast to
        /// GARRERIANameIDCom.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.DataObject.IsValidRow(0))
                {
                    // Before ProcessMa each child lookup is filtered by its parent in the record:
                    // district by province, commune by district, hamlet by commune and street by
                    // district. For PROVINCE_ID 01 the district condition is "PROVINCE_ID='01'".
                    if (((GARRERIANameIDCom)sender).Name == this.cboDistrict_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "PROVINCE_ID='" + Convert.ToString(this.DataObject.GetValue("PROVINCE_ID")).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == this.txtCommune_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + Convert.ToString(this.DataObject.GetValue("DISTRICT_ID")).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == this.txtHamlet_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "COMMUNE_ID='" + Convert.ToString(this.DataObject.GetValue("COMMUNE_ID")).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == this.txtStreet_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + Convert.ToString(this.DataObject.GetValue("DISTRICT_ID")).Replace("'", "''") + "'";
                    }
                }
                ((GARRERIANameIDCom)sender).ProcessMa();
                // Follow-up updates run only when ProcessMa reports the value changed.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    if (((GARRERIANameIDCom)sender).Name == this.cboProvince_ID.Name)
                    {
                        if (this.cboProvince_ID.txtID.EditValue.ToString() != String.Empty)
                        {
                            // Rows.Find looks the province up by the table's primary key; when
                            // found, its REGION_ID is copied to the region combo.
                            DataRow adr = this.DataObject.DataSet.Tables["DM_PROVINCES"].Rows.Find(this.cboProvince_ID.txtID.EditValue.ToString());
                            if (adr != null)
                            {
                                this.cboRegion_Id.ComboBox.EditValue = adr["REGION_ID"];
                            }
                            // The industrial zone ID is the province ID followed by "999999", so
                            // province 01 gives 01999999; this is set even when no province row is
                            // found.
                            this.txtIndustrial_Zone.txtID.EditValue = this.cboProvince_ID.txtID.EditValue.ToString() + "999999";
                        }
                    }
                    if (((GARRERIANameIDCom)sender).Name == this.txtEmployee_Id.Name)
                    {
                        // DataRowCollection.Find needs a primary key, so EMPLOYEE_ID is set as the
                        // key before the search.
                        this.DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].PrimaryKey=new DataColumn[]{DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].Columns["EMPLOYEE_ID"]};
                        DataRow row = this.DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(this.txtEmployee_Id.txtID.EditValue.ToString());
                        if (row != null)
                        {
                            // An employee fills the fields only when both mobile phone and
                            // position are present. A missing position shows a message and clears
                            // all five fields, a missing phone clears only the ID, and an employee
                            // not found clears the ID.
                            if (row["MOBILE_PHONE"].ToString() != string.Empty)
                            {
                                if (row["POSITION_ID"].ToString() != string.Empty)
                                {
                                    // Copies mobile phone, position, INFO_EXTRA_STRING_1 and work
                                    // e-mail from the employee row into the manager fields.
                                    this.txtMobile_Phone_Employee.Textbox.EditValue = row["MOBILE_PHONE"].ToString();
                                    this.cboPosition_Id_Empolyee.ComboBox.EditValue = row["POSITION_ID"].ToString();
                                    this.txtPosition_Id_Empolyee.Textbox.EditValue = row["INFO_EXTRA_STRING_1"].ToString();
                                    this.txtEmail_CC.Textbox.EditValue = row["WORK_EMAIL"].ToString();
                                }
                                else
                                {
                                    Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_NOT_POSITION_QL","Bạn chưa nhập chức danh của quản lý."));
                                    this.txtEmployee_Id.txtID.EditValue=string.Empty;
                                    this.txtMobile_Phone_Employee.Textbox.EditValue=string.Empty;
                                    this.cboPosition_Id_Empolyee.ComboBox.EditValue=string.Empty;
                                    this.txtPosition_Id_Empolyee.Textbox.EditValue=string.Empty;
                                    this.txtEmail_CC.Textbox.EditValue=string.Empty;
                                }
                            }
                            else
                            {
                                Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_NOT_PHONE_EMP_QL", "Bạn chưa nhập SĐT của quản lý."));
                                this.txtEmployee_Id.txtID.EditValue = string.Empty;
                            }
                        }
                        else
                        {
                            this.txtEmployee_Id.txtID.EditValue = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion  
	}
}
