/*
 * Edits a single record of the Dm_Pr_Detail data object, bound to the columns of its table, and
 * appears to be a setup form for business partners or similar entities. The constructor builds the
 * data object first, then runs layout, binding and control setup, and then either starts a new row
 * or loads the row for the given id. The province, district, commune, hamlet and street lookups
 * cascade: on leave or lookup, each child control's Condition is rebuilt from the parent ID
 * already in the current row. Before saving, an empty PASSWORD is filled from PR_DETAIL_ID.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using System.Reflection;
using System.IO;

namespace GARRERIA.Base.Business
{
    public sealed partial class FrmDm_Pr_Detail_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Holds the condition string from the constructor. It is passed to Dm_Pr_Detail and
        /// appended to the form's Name, so each condition gives the form a different name.
        /// </summary>
        string mPrDetailType = string.Empty;
        #region Contructors
        public FrmDm_Pr_Detail_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The condition is given to the base class and also kept in mPrDetailType, so the data
        /// object and the form name use the same value.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // This must be set before ReLoadData, because ReLoadData passes mPrDetailType to the
            // Dm_Pr_Detail constructor.
            this.mPrDetailType = condition;
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            // The uppercased designer name is combined with the condition. For example, a form
            // named FrmDm_Pr_Detail_EditDetail with condition "X" becomes
            // FRMDM_PR_DETAIL_EDITDETAILX.
            this.Name = this.Name.ToUpper() + this.mPrDetailType;
            // DataObject is created here. It must exist before binding and SetControls, because
            // both read DataObject.DataSet, TableName and field info.
            ReLoadData();
            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            this.FocusControl = this.txtPr_Detail_Id;

            // Only after the controls are bound and set up does the form either add a blank row or
            // fill the bound table with the record for IdValue.
            if (this.FlagNew == true)
                this.NewRecord();
            else
                this.DataObject.LoadDataByID(this.IdValue);
        }
        #endregion

        #region User define methods
        /// <summary>
        /// Each binding ties a control's inner editor EditValue to a column, using the path
        /// "TableName.COLUMN" in DataObject.DataSet. Name/ID controls bind their txtID part, combos
        /// bind ComboBox, check boxes bind CheckBox, and the date control binds DateTime.
        /// </summary>
        public override void BinControls()
        {
            #region DataBinding
            //Header

            this.cboProvince_ID.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PROVINCE_ID");


            this.cboPr_Detail_Class_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_CLASS_ID");

            this.cboPr_Detail_Type_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_TYPE_ID");

            this.cboPr_Account_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_ACCOUNT_ID");

            this.cboPrice_Level_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PRICE_LEVEL_ID");

            this.txtPr_Detail_Id.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_ID");

            this.txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_NAME");

            this.txtPr_Detail_Name_En.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_NAME_EN");

            this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");


            this.txtAddress.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ADDRESS");

            this.txtContact_Person.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CONTACT_PERSON");

            this.txtPhone.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PHONE");

            this.txtFax.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".FAX");

            this.txtEmail.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EMAIL");

            this.txtTax_File_Number.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TAX_FILE_NUMBER");

            this.txtBank_Name.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".BANK_NAME");

            this.txtBank_Branch.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".BANK_BRANCH");

            this.txtBank_Account.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".BANK_ACCOUNT");
            // For the Name/ID lookups, only the ID part is bound. The name shown next to it is
            // filled in separately through UpdateInfo.
            this.txtRec_Pr_Detail_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".REC_PR_DETAIL_ID");
            this.cboIndustry_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INDUSTRY_ID");
            this.txtAddress_No.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ADDRESS_NO");
            this.txtAddress_Lot.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ADDRESS_LOT");
            this.txtStreet_Name.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".STREET_NAME");
            this.txtIndustrial_Zone.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INDUSTRIAL_ZONE");
            this.txtCommune.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".COMMUNE");
            this.cboDistrict_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DISTRICT_ID");
            this.cboRegion_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".REGION_ID");
            this.chkIs_None_Vat.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".IS_NONE_VAT");
            this.txtRef_Pr_Detail_Id.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".REF_PR_DETAIL_ID");
            this.txtCommune_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".COMMUNE_ID");
            this.txtHamlet_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".HAMLET_ID");
            this.txtStreet_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".STREET_ID");
            this.txtEmployee_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EMPLOYEE_ID");
            this.txtCreate_Date.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CREATE_DATE");
            this.chkIs_Youth_Member.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".IS_YOUTH_MEMBER");
            this.txtYouthMemberCard.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".YOUTH_MEMBER_CARD");
            #endregion
        }

        #region Load DataSet
        /// <summary>
        /// Load dataset
        /// </summary>
        public override void LoadData()
        {
        }

        /// <summary>
        /// Reload dataset
        /// </summary>
        private void ReLoadData()
        {
            // A fresh data object is built each time this runs. The boolean argument and
            // mPrDetailType are passed straight through, and LoadOtherDm1 is called on the
            // concrete Dm_Pr_Detail type.
            this.DataObject = new Dm_Pr_Detail(this.GARRERIAMain, true, mPrDetailType);
            ((Dm_Pr_Detail)this.DataObject).LoadOtherDm1();
        }
        #endregion

        #region SetControls, InitGridLayout, LayoutItems
        /// <summary>
        /// SetControls initialize value for GARRERIAObjectCom
        /// </summary>
        public override void SetControls()
        {
            // Applies the control's own casing setting to the record code.
            this.txtPr_Detail_Id.SetCase(true);

            // Combos get their item source, key column and display column from the named
            // dictionary table. NameID and IDName give the display order of the name and ID parts.
            this.cboPr_Detail_Class_Id.Set(this.GARRERIAMain, "DM_PR_DETAIL_CLASS", this.DataObject.DataSet, "PR_DETAIL_CLASS_ID", "PR_DETAIL_CLASS_NAME", ComboComType.NameID, true);

            // Name/ID lookups are given the dictionary table they search. Their Condition is
            // filled in later by Control_Leave and Control_Lookup.
            this.cboProvince_ID.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_PROVINCES", true);

            this.cboIndustry_Id.Set(this.GARRERIAMain, "DM_INDUSTRY", this.DataObject.DataSet, "INDUSTRY_ID", "INDUSTRY_NAME", ComboComType.NameID, true);
            this.cboDistrict_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_DISTRICTS", true);

            this.txtCommune_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_COMMUNES", true);

            this.txtHamlet_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_HAMLETS", true);

            this.txtStreet_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_STREETS", true);

            this.cboRegion_Id.Set(this.GARRERIAMain, "DM_REGION", this.DataObject.DataSet, "REGION_ID", "REGION_NAME", ComboComType.NameID, true);

            this.cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(this.GARRERIAMain));

            this.cboPrice_Level_Id.Set(this.GARRERIAMain, "DM_PRICE_LEVEL", this.DataObject.DataSet, "PRICE_LEVEL_ID", "PRICE_LEVEL_NAME", ComboComType.NameID, true);
            this.cboPr_Account_Id.Set(this.GARRERIAMain, "DM_ACCOUNT", this.DataObject.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.IDName, true);
            this.cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(this.GARRERIAMain));
            this.cboPr_Detail_Type_Id.Set(PrDetailType.GetPrDetailTypeList(this.GARRERIAMain));

            this.txtRec_Pr_Detail_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_REC_PR_DETAIL", true);
            // The maximum text length comes from the column's field info in DataObject, so the
            // input limit follows the column definition.
            this.txtPr_Detail_Id.SetTextLength(DataObject.GetFieldInfo("PR_DETAIL_ID"));
            // The extra setup of the record code control runs only for a new record. Existing
            // records keep their code, and UpdateInfo disables the control for them.
            if (this.FlagNew)
                this.txtPr_Detail_Id.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);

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

            this.txtEmployee_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "HR_EMPLOYEE_INFO", true);
            // This repeats the focus target the constructor sets, so a later call to SetControls
            // still leaves focus on the record code.
            this.FocusControl = this.txtPr_Detail_Id;
        }


        /// <summary>
        /// Initialize layout of control
        /// </summary>
        public override void LayoutItems()
        {
            // Each FlowLayout is tied to one container and arranges its child controls
            // automatically, with centred alignment. The three group layouts use a top margin of
            // 25 and a horizontal gap of 5, while the main panel uses 6 and 10.
            FlowLayout palHeaderLayout = new FlowLayout
            {
                ContainerControl = this.panelmain,
                TopMargin = 6,
                BottomMargin = 6,
                HorzNearMargin = 6,
                VGap = 3,
                HGap = 10,
                AutoLayout = true,
                Alignment = FlowAlignment.Centre
            };

            FlowLayout groupGeneralLayout = new FlowLayout
            {
                ContainerControl = this.groupGeneral,
                TopMargin = 25,
                BottomMargin = 3,
                HorzNearMargin = 6,
                VGap = 3,
                HGap = 5,
                AutoLayout = true,
                Alignment = FlowAlignment.Centre
            };
            FlowLayout groupContactLayout = new FlowLayout
            {
                ContainerControl = this.groupContact,
                TopMargin = 25,
                BottomMargin = 3,
                HorzNearMargin = 6,
                VGap = 3,
                HGap = 5,
                AutoLayout = true,
                Alignment = FlowAlignment.Centre
            };
            FlowLayout groupPaymentLayout = new FlowLayout
            {
                ContainerControl = this.groupPaymentInfo,
                TopMargin = 25,
                BottomMargin = 3,
                HorzNearMargin = 6,
                VGap = 3,
                HGap = 5,
                AutoLayout = true,
                Alignment = FlowAlignment.Centre
            };
        }

        /// <summary>
        /// The base layout is loaded first, and then the toolbar is adjusted for new versus
        /// existing records.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {

            base.LoadLayout(ftsmain);
            if (this.FlagNew == true)
            {
                // The save-and-new button is shown only while a new record is being created.
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;

            }
            else
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
            // The creation date is always read-only here, whether the record is new or existing.
            txtCreate_Date.Enabled = false;
        }
        #endregion

        /// <summary>
        /// After the base refresh, each Name/ID lookup is told to update its displayed information
        /// from its bound ID.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.txtEmployee_Id.UpdateInfo();
            this.cboProvince_ID.UpdateInfo();
            cboDistrict_Id.UpdateInfo();
            txtStreet_Id.UpdateInfo();
            txtCommune_Id.UpdateInfo();
            txtHamlet_Id.UpdateInfo();
            
            this.txtRec_Pr_Detail_Id.UpdateInfo();
            // The record code can be edited only on a new record. Once the record exists, it is
            // locked.
            if (this.FlagNew == false)
                txtPr_Detail_Id.Enabled = false;
            else
                txtPr_Detail_Id.Enabled = true;
        }
        public override Type GetFrmDicList(String tablename)
        {
            // When GARRERIA.POSUI.dll is present, dictionary list types are resolved through
            // GetTypeDic in GARRERIA.ShareUI.dll via reflection. That type needs a public
            // parameterless constructor; without one this falls back to GetTypeDicBase.
            if (File.Exists((Functions.GetPathName() + "GARRERIA.POSUI.dll")) == true)
            {
                // If the type cannot be found in the assembly, t is null and the calls that follow
                // would throw.
                Type t = Assembly.LoadFile((Functions.GetPathName() + "GARRERIA.ShareUI.dll")).GetType(("GARRERIA.ShareUI.Common.GetTypeDic"));
                Type[] paramtypes = new Type[] { };
                ConstructorInfo dyn = t.GetConstructor(paramtypes);
                if ((dyn != null))
                {
                    Object[] paramvalues = new object[] { };
                    // An instance is created with the parameterless constructor, and its
                    // GetTypeList is invoked with the table name. The result is cast to Type.
                    return (Type)t.GetMethod("GetTypeList").Invoke(dyn.Invoke(paramvalues), new Object[] { tablename });
                }
            }
            // This is reached whenever the POSUI assembly is absent or the ShareUI type has no
            // public parameterless constructor.
            return GetTypeDicBase.GetTypeList(tablename);

        }

        public override Type GetFrmDicEditDetail(String tablename)
        {
            // Unlike the list lookup, the edit-detail type always comes from GetTypeDicBase.
            return GetTypeDicBase.GetTypeEditDetail(tablename);
        }
        #endregion
        private void cmdJob_Click(object sender, EventArgs e)
        {
        }

        private void cmdShippingAddress_Click(object sender, EventArgs e)
        {
        }

        #region Events
        /// <summary>
        /// Converts the value to a string and doubles every single quote, so the value can sit
        /// inside a '...' literal in a Condition. For example, A'B becomes A''B. A null value gives
        /// an empty string, through Convert.ToString.
        /// </summary>
        private static string QuoteValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Shared Leave handler for the address Name/ID lookups and the receivable-detail lookup.
        /// The sender is cast to GARRERIANameIDCom, so it must only be wired to controls of that
        /// type.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                // Conditions are rebuilt only when row 0 is valid. Otherwise each control keeps
                // the Condition from its last successful call, or "" from the designer.
                if (DataObject.IsValidRow(0))
                {
                    // Each child is filtered by its parent ID in the current row. For example,
                    // with PROVINCE_ID 01 the district Condition becomes PROVINCE_ID='01'.
                    // Province and receivable-detail lookups never get a condition here.
                    if (((GARRERIANameIDCom)sender).Name == cboDistrict_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "PROVINCE_ID='" + QuoteValue(DataObject.GetValue("PROVINCE_ID")) + "'";
                    if (((GARRERIANameIDCom)sender).Name == txtCommune_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + QuoteValue(DataObject.GetValue("DISTRICT_ID")) + "'";
                    if (((GARRERIANameIDCom)sender).Name == txtHamlet_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "COMMUNE_ID='" + QuoteValue(DataObject.GetValue("COMMUNE_ID")) + "'";
                    // The street lookup is filtered by district, not by commune or hamlet.
                    if (((GARRERIANameIDCom)sender).Name == txtStreet_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + QuoteValue(DataObject.GetValue("DISTRICT_ID")) + "'";
                }
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (Exception ex)
            {
                // Any failure in building the condition or in ProcessMa goes to the application's
                // exception manager instead of escaping the event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Follows the same cascade rules as Control_Leave, but opens the lookup through
        /// ProcessLookup instead of resolving the typed code through ProcessMa.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                // The parent ID is read from the row at lookup time, so the choices offered always
                // follow the latest province, district or commune entered.
                if (DataObject.IsValidRow(0))
                {
                    if (((GARRERIANameIDCom)sender).Name == cboDistrict_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "PROVINCE_ID='" + QuoteValue(DataObject.GetValue("PROVINCE_ID")) + "'";
                    if (((GARRERIANameIDCom)sender).Name == txtCommune_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + QuoteValue(DataObject.GetValue("DISTRICT_ID")) + "'";
                    if (((GARRERIANameIDCom)sender).Name == txtHamlet_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "COMMUNE_ID='" + QuoteValue(DataObject.GetValue("COMMUNE_ID")) + "'";
                    if (((GARRERIANameIDCom)sender).Name == txtStreet_Id.Name)
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + QuoteValue(DataObject.GetValue("DISTRICT_ID")) + "'";
                }
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Wired to the employee lookup. Unlike the address lookups, no Condition is set, so the
        /// lookup is not filtered.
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

        /// <summary>
        /// Opens the employee lookup without any filter, and reports errors through the exception
        /// manager.
        /// </summary>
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
        #endregion

        #region public override void UpdateRecord()
        /// <summary>
        /// Before the base save, a blank password is replaced with the record code. For example, a
        /// record with code KH01 and no password is saved with PASSWORD KH01.
        /// </summary>
        public override void UpdateRecord()
        {
            // A DBNull value also counts as empty here, because DBNull.ToString returns an empty
            // string.
            if (this.DataObject.GetValue("PASSWORD").ToString() == String.Empty)
            {
                this.DataObject.SetValue("PASSWORD", this.DataObject.GetValue("PR_DETAIL_ID"));
            }
            // The base save runs after the default is applied, so the defaulted password is
            // included in the saved row.
            base.UpdateRecord();
        }
        #endregion
    }
}
