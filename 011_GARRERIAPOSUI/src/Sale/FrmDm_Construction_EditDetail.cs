/*
 * Provides the add/edit form for one construction record, with every field bound to a column of
 * the table held in DataObject. The constructor sets the new/edit flags, builds the layout, binds
 * the controls and configures them, then either starts a new row or loads the row for IdValue.
 * Both ID-list columns are stored comma-separated, but the check-list controls work with
 * colon-delimited text. The constructor converts the loaded values to the colon form, and
 * UpdateRecord converts them back to commas before the base save. Choosing a customer sets an
 * input mask on the construction ID and refreshes the asset list, which is shown only when the
 * investment form equals Form_Investment.DVDT.
 */
#region

using System;
using System.Data;

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Mask;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.ShareUI.Common;

#endregion

namespace GARRERIA.POSUI.Sale
{
    public class FrmDm_Construction_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so Dispose skips it and only
        /// the base disposal runs.
        /// </summary>
        private IContainer components = null;
		
		
		#region Controls
		
		private GARRERIA.Base.Controls.GARRERIATextCom txtConstruction_Id;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
		private GARRERIA.Base.Controls.GARRERIATextCom txtConstruction_Name;
		private GARRERIA.Base.Controls.GARRERIATextCom txtComments;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtCycle;
		private GARRERIA.Base.Controls.GARRERIADateCom txtTime_Start;
		private GARRERIA.Base.Controls.GARRERIADateCom txtDate_Maintenance_Firstly;
		/// <summary>
		/// Its EditValue holds colon-delimited IDs such as ":3:7:", while the
		/// CATEGORIES_TEST_ID_LIST column holds "3,7" once saved.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIACheckListCom txtCategories_Test_Id_List;
		/// <summary>
		/// Filled from the ASSET table by UpdateControlAsset and hidden whenever the asset list
		/// does not apply.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIACheckListCom txtAsset_Id_List;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtForm_Investment;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtConstruction_Type;
		/// <summary>
		/// Customer picker; its Leave and Lookup events drive the construction ID mask and the
		/// asset list.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;
		private GARRERIA.Base.Controls.GARRERIATextCom txtDescription;
        
		#endregion
        
        
		/// <summary>
		/// Builds the controls only; none of the binding, configuration or record loading done by
		/// the other constructor happens here.
		/// </summary>
		public FrmDm_Construction_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form Edit Detail
        /// </summary>
        /// <param name="ftsmain">Context</param>
        /// <param name="frm">Frame parent</param>
        /// <param name="isnew">Is New record</param>
        /// <param name="SaveandClose">Is Submit</param>
        /// <param name="id">Id / PrKey</param>
        /// <param name="condition">Condition</param>
        public FrmDm_Construction_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id,
                                             String condition) : base(ftsmain, SaveandClose, condition)
        {
            // These three values are set before layout and binding because the LoadLayout and
            // UpdateInfo overrides below read FlagNew.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();

            //////////////////////
            // Bind all controls
            BinControls();

            ////////////////////////
            // Set Controls         
            SetControls();

            ////////////////////////
            // New = Create new
            // else = Load data
            ////////////////////////
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                // Loads the row, and the controls bound in BinControls then display it.
                DataObject.LoadDataByID(IdValue);

                // The stored asset list is comma-separated; the check-list control works with ":id:id:".
                String[] assets = DataObject.GetValue("ASSET_ID_LIST").ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Example: "12,15" splits into {"12","15"} and becomes ":12:15:"; an empty or
                // all-comma value stays empty.
                DataObject.SetValue("ASSET_ID_LIST", assets.Length == 0 ? String.Empty : ":" + String.Join(":", assets) + ":");

                // Runs after the asset list is converted, because UpdateControlAsset preselects
                // every asset only when the control's value is empty; for any other investment
                // form it clears and hides the list.
                UpdateControlAsset(DataObject.GetValue("PR_DETAIL_ID").ToString(), DataObject.GetValue("FORM_INVESTMENT").ToString());
                //////////////////
                //Xử lý dữ liệu  Hạng mục Kiểm tra
                /////////////////
                String str_Id_List = String.Empty;
                // Same conversion as for assets, written as a loop. Empty pieces are skipped, so
                // "3,,7" gives ":3:7:" and an empty column gives an empty string.
                String[] mang = DataObject.GetValue("CATEGORIES_TEST_ID_LIST").ToString().Split(',');
                for (int i = 0; i < mang.Length; i++)
                {
                    if (mang[i] != String.Empty)
                    {
                        if (str_Id_List == String.Empty)
                        {
                            str_Id_List = ":" + mang[i] + ":";
                        }
                        else
                        {
                            str_Id_List = str_Id_List + mang[i] + ":";
                        }
                    }
                }

                DataObject.SetValue("CATEGORIES_TEST_ID_LIST", str_Id_List);
            }
        }

        /// <summary>
        /// Binds each control's EditValue to a column of DataObject.TableName, so DataObject must
        /// already exist; edits reach the row when the binding commits.
        /// </summary>
        public override void BinControls()
        {
            txtConstruction_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONSTRUCTION_ID");
            txtConstruction_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONSTRUCTION_NAME");
            txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_ID");
            txtConstruction_Type.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONSTRUCTION_TYPE");
            txtForm_Investment.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FORM_INVESTMENT");
            txtAsset_Id_List.PopupEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ASSET_ID_LIST");
            txtDate_Maintenance_Firstly.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DATE_MAINTENANCE_FIRSTLY");
            txtCycle.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CYCLE");
            txtTime_Start.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TIME_START");
            txtDescription.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DESCRIPTION");
            txtComments.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS");
            txtCategories_Test_Id_List.PopupEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CATEGORIES_TEST_ID_LIST");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        public override void LoadData()
        {
            // Supplies the data object that every other method reads through DataObject.
            DataObject = new Dm_Construction(GARRERIAMain, true);
        }

        /// <summary>
        /// Set controls
        /// </summary>
        public override void SetControls()
        {
            txtConstruction_Id.SetCase(true);

            //Set text length by tablename, columnname
            txtConstruction_Id.SetTextLength(DataObject.GetFieldInfo("CONSTRUCTION_ID"));
            txtConstruction_Name.SetTextLength(DataObject.GetFieldInfo("CONSTRUCTION_NAME"));

            // Customer lookup over DM_PR_DETAIL, using its ID and name columns.
            txtPr_Detail_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", String.Empty, true);
            // Check list fed from DM_CATEGORIES_TEST; CATEGORIES_TEST_ID is stored and
            // CATEGORIES_TEST_NAME is shown.
            txtCategories_Test_Id_List.Set(GARRERIAMain, DataObject.DataSet, "DM_CATEGORIES_TEST",
                "CATEGORIES_TEST_ID", "CATEGORIES_TEST_NAME");
            txtConstruction_Type.Set(Construction_Type.GetConstruction_TypeList(GARRERIAMain));
            txtForm_Investment.Set(Form_Investment.GetForm_InvestmentList(GARRERIAMain));
            //Set focus control
            FocusControl = txtConstruction_Id;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // The Save-and-New toolbar button appears only while adding a record.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Update controls info in new, update, etc.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            // Editing locks both the ID and the customer. A new record also starts with the ID
            // disabled, and SetConstruction_Id enables it once a customer is chosen.
            if (!FlagNew)
            {
                // Update
                // Do not allow changing
                txtConstruction_Id.Enabled = false;
                txtPr_Detail_Id.Enabled = false;
                txtPr_Detail_Id.UpdateInfoNoLoad();
            }
            else
            {
                txtConstruction_Id.Enabled = false;
                txtPr_Detail_Id.Enabled = true;
            }
        }

        public override void UpdateRecord()
        {
            // Captured before conversion so the catch block can put the colon form back into the
            // controls.
            String str_Asset_id = txtAsset_Id_List.PopupEdit.EditValue.ToString();
            String str_Categories_Test = txtCategories_Test_Id_List.PopupEdit.EditValue.ToString();

            try
            {
                // An empty selection is left unchanged and saved as empty.
                if (str_Asset_id != String.Empty)
                {
                    String chuoi = String.Empty;
                    // Example: ":12:15:" splits into {"", "12", "15", ""}; the empty pieces are
                    // dropped and the result is "12,15".
                    String[] mang = str_Asset_id.Split(':');
                    for (int i = 0; i < mang.Length; i++)
                    {
                        if (mang[i] != String.Empty)
                        {
                            if (chuoi == String.Empty)
                                chuoi = mang[i];
                            else
                                chuoi = chuoi + "," + mang[i];
                        }
                    }

                    txtAsset_Id_List.PopupEdit.EditValue = chuoi;
                }

                if (str_Categories_Test != String.Empty)
                {
                    String chuoi = String.Empty;
                    String[] mang = str_Categories_Test.Split(':');
                    for (int i = 0; i < mang.Length; i++)
                    {
                        if (mang[i] != String.Empty)
                        {
                            if (chuoi == String.Empty)
                                chuoi = mang[i];
                            else
                                chuoi = chuoi + "," + mang[i];
                        }
                    }

                    txtCategories_Test_Id_List.PopupEdit.EditValue = chuoi;
                }


                // The comma form is set on the controls before the base save runs.
                base.UpdateRecord();
            }
            catch (GARRERIAException)
            {
                // After a GARRERIAException, the controls return to the colon form they can
                // display, and the error is rethrown to the caller. Other exception types skip
                // this restore.
                txtAsset_Id_List.PopupEdit.EditValue = str_Asset_id;
                txtCategories_Test_Id_List.PopupEdit.EditValue = str_Categories_Test;

                throw;
            }
        }

        public override Type GetFrmDicList(String tablename)
        {
            // Resolves the list-form type for a table name through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(String tablename)
        {
            // Resolves the edit-form type for a table name through GetTypeDic.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #region Event

        /// <summary>
        /// Wired to txtPr_Detail_Id.Leave, so the sender is always that control. Errors go to
        /// ExceptionManager instead of propagating out of the event.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Commits the pending edit so the new PR_DETAIL_ID is in the row before the ID
                    // mask and the asset list are rebuilt from it.
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    SetConstruction_Id(txtPr_Detail_Id.txtID.EditValue.ToString());
                    UpdateControlAsset(txtPr_Detail_Id.txtID.EditValue.ToString(), txtForm_Investment.ComboBox.EditValue.ToString());
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Same handling as Control_Leave, but it runs after a value is picked through the lookup.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    SetConstruction_Id(txtPr_Detail_Id.txtID.EditValue.ToString());
                    UpdateControlAsset(txtPr_Detail_Id.txtID.EditValue.ToString(), txtForm_Investment.ComboBox.EditValue.ToString());
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtForm_Investment_ComboChange(object sender, EventArgs e)
        {
            // The asset list depends on both the customer and the investment form, so changing
            // either one refreshes it.
            UpdateControlAsset(txtPr_Detail_Id.txtID.EditValue.ToString(), txtForm_Investment.ComboBox.EditValue.ToString());
        }

        /// <summary>
        /// Shows the asset check list only when a customer is set and the investment form is DVDT;
        /// otherwise it empties and hides the list, so a save stores no assets.
        /// </summary>
        private void UpdateControlAsset(String pr_detail_id, String form_investment)
        {
            if (pr_detail_id!=String.Empty && form_investment== Form_Investment.DVDT)
            {
                ((Dm_Construction)DataObject).LoadDmAsset(pr_detail_id);
                txtAsset_Id_List.Set(GARRERIAMain, DataObject.DataSet, "ASSET", "PR_KEY", "DESCRIPTION");
                txtAsset_Id_List.Visible = true;
                // With no saved selection, every loaded asset is preselected. Rows with PR_KEY 4
                // and 9 give ":4:9:", and no rows give an empty string.
                if (txtAsset_Id_List.PopupEdit.EditValue == null || txtAsset_Id_List.PopupEdit.EditValue.ToString() == String.Empty)
                {
                    String chuoi = string.Empty;

                    foreach (DataRow dr in DataObject.DataSet.Tables["ASSET"].Rows)
                    {
                        if (chuoi == String.Empty)
                        {
                            chuoi = ":" + dr["PR_KEY"].ToString() + ":";
                        }
                        else
                        {
                            chuoi = chuoi + dr["PR_KEY"].ToString() + ":";
                        }
                    }
                    // Writes the investment form into the row alongside the preselected assets.
                    DataObject.SetValue("Form_Investment", form_investment);
                    DataObject.SetValue("ASSET_ID_LIST", chuoi);
                }
            }
            else
            {
                txtAsset_Id_List.PopupEdit.EditValue = String.Empty;
                txtAsset_Id_List.Visible = false;
            }
        }

        /// <summary>
        /// Mã công trình gồm mã khách hàng và 3 chữ số
        /// </summary>
        /// <param name="pr_detail_id"></param>
        private void SetConstruction_Id(String pr_detail_id)
        {
            try
            {
                // An empty customer ID changes nothing, so the construction ID stays disabled.
                if (pr_detail_id != String.Empty)
                {
                    txtConstruction_Id.Enabled = true;
                    txtConstruction_Id.Textbox.Properties.Mask.AutoComplete = AutoCompleteType.Strong;
                    // Regex mask: the customer ID followed by exactly three digits. Customer
                    // "KH01" gives "KH01[0-9][0-9][0-9]", which accepts "KH01007".
                    txtConstruction_Id.Textbox.Properties.Mask.EditMask = pr_detail_id + "[0-9][0-9][0-9]";
                    txtConstruction_Id.Textbox.Properties.Mask.UseMaskAsDisplayFormat = true;
                    txtConstruction_Id.Textbox.Properties.Mask.IgnoreMaskBlank = false;
                    txtConstruction_Id.Textbox.Properties.ValidateOnEnterKey = true;
                    txtConstruction_Id.Textbox.Properties.Mask.MaskType = MaskType.RegEx;
                    // Seeds the ID with the customer prefix so the user only types the three
                    // digits.
                    DataObject.SetValue("Construction_Id", pr_detail_id);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing from code and it exists;
            // base disposal always follows.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.txtConstruction_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtConstruction_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.txtConstruction_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtForm_Investment = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtAsset_Id_List = new GARRERIA.Base.Controls.GARRERIACheckListCom();
			this.txtDate_Maintenance_Firstly = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtTime_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtCycle = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtCategories_Test_Id_List = new GARRERIA.Base.Controls.GARRERIACheckListCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(749, 26);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.txtPr_Detail_Id);
			this.palMain.Controls.Add(this.txtConstruction_Id);
			this.palMain.Controls.Add(this.txtConstruction_Name);
			this.palMain.Controls.Add(this.txtConstruction_Type);
			this.palMain.Controls.Add(this.txtForm_Investment);
			this.palMain.Controls.Add(this.txtAsset_Id_List);
			this.palMain.Controls.Add(this.txtDescription);
			this.palMain.Controls.Add(this.txtCategories_Test_Id_List);
			this.palMain.Controls.Add(this.txtDate_Maintenance_Firstly);
			this.palMain.Controls.Add(this.txtCycle);
			this.palMain.Controls.Add(this.txtTime_Start);
			this.palMain.Controls.Add(this.txtComments);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new System.Drawing.Size(749, 190);
			// 
			// txtConstruction_Id
			// 
			this.txtConstruction_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtConstruction_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtConstruction_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConstruction_Id.HelpText = "";
			this.txtConstruction_Id.LabelText = "Mã công trình";
			this.txtConstruction_Id.Location = new System.Drawing.Point(466, 6);
			this.txtConstruction_Id.Name = "txtConstruction_Id";
			this.txtConstruction_Id.Size = new System.Drawing.Size(203, 20);
			this.txtConstruction_Id.TabIndex = 18;
			this.txtConstruction_Id.Text = "Mã công trình";
			// 
			// chkActive
			// 
			this.chkActive.BackColor = System.Drawing.Color.Transparent;
			this.chkActive.HelpText = "";
			this.chkActive.LabelLenght = 36;
			this.chkActive.LabelText = "Active";
			this.chkActive.Location = new System.Drawing.Point(675, 6);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(56, 20);
			this.chkActive.TabIndex = 19;
			this.chkActive.Text = "Active";
			// 
			// txtConstruction_Name
			// 
			this.txtConstruction_Name.BackColor = System.Drawing.Color.Transparent;
			this.txtConstruction_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtConstruction_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConstruction_Name.HelpText = "";
			this.txtConstruction_Name.LabelText = "Tên công trình";
			this.txtConstruction_Name.Location = new System.Drawing.Point(12, 32);
			this.txtConstruction_Name.Name = "txtConstruction_Name";
			this.txtConstruction_Name.Size = new System.Drawing.Size(448, 20);
			this.txtConstruction_Name.TabIndex = 20;
			this.txtConstruction_Name.Text = "Tên công trình";
			// 
			// txtComments
			// 
			this.txtComments.BackColor = System.Drawing.Color.Transparent;
			this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtComments.HelpText = "";
			this.txtComments.LabelText = "Ghi chú";
			this.txtComments.Location = new System.Drawing.Point(12, 162);
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(719, 20);
			this.txtComments.TabIndex = 20;
			this.txtComments.Text = "Ghi chú";
			// 
			// txtPr_Detail_Id
			// 
			this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtPr_Detail_Id.Condition = "";
			this.txtPr_Detail_Id.DisplayName = "";
			this.txtPr_Detail_Id.HelpText = "";
			this.txtPr_Detail_Id.IsChanged = false;
			this.txtPr_Detail_Id.LabelText = "Khách hàng";
			this.txtPr_Detail_Id.Location = new System.Drawing.Point(12, 6);
			this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
			this.txtPr_Detail_Id.Size = new System.Drawing.Size(448, 20);
			this.txtPr_Detail_Id.TabIndex = 21;
			this.txtPr_Detail_Id.Text = "Khách hàng";
			this.txtPr_Detail_Id.TextIDLength = 118;
			this.txtPr_Detail_Id.TextNameLength = 250;
			this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
			this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
			// 
			// txtConstruction_Type
			// 
			this.txtConstruction_Type.BackColor = System.Drawing.Color.Transparent;
			this.txtConstruction_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConstruction_Type.HelpText = "";
			this.txtConstruction_Type.IsChanged = false;
			this.txtConstruction_Type.LabelText = "Loại công trình";
			this.txtConstruction_Type.Location = new System.Drawing.Point(466, 32);
			this.txtConstruction_Type.Name = "txtConstruction_Type";
			this.txtConstruction_Type.Size = new System.Drawing.Size(265, 20);
			this.txtConstruction_Type.TabIndex = 22;
			this.txtConstruction_Type.Text = "Loại công trình";
			// 
			// txtForm_Investment
			// 
			this.txtForm_Investment.BackColor = System.Drawing.Color.Transparent;
			this.txtForm_Investment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtForm_Investment.HelpText = "";
			this.txtForm_Investment.IsChanged = false;
			this.txtForm_Investment.LabelText = "Hình thức đầu từ";
			this.txtForm_Investment.Location = new System.Drawing.Point(12, 58);
			this.txtForm_Investment.Name = "txtForm_Investment";
			this.txtForm_Investment.Size = new System.Drawing.Size(251, 20);
			this.txtForm_Investment.TabIndex = 22;
			this.txtForm_Investment.Text = "Hình thức đầu từ";
			this.txtForm_Investment.ComboChange += new System.EventHandler(this.txtForm_Investment_ComboChange);
			// 
			// txtAsset_Id_List
			// 
			this.txtAsset_Id_List.LabelText = "CCDC và TSCĐ";
			this.txtAsset_Id_List.Location = new System.Drawing.Point(269, 58);
			this.txtAsset_Id_List.Name = "txtAsset_Id_List";
			this.txtAsset_Id_List.Size = new System.Drawing.Size(462, 20);
			this.txtAsset_Id_List.TabIndex = 23;
			this.txtAsset_Id_List.Text = "CCDC và TSCĐ";
			// 
			// txtDate_Maintenance_Firstly
			// 
			this.txtDate_Maintenance_Firstly.BackColor = System.Drawing.Color.Transparent;
			this.txtDate_Maintenance_Firstly.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtDate_Maintenance_Firstly.HelpText = "";
			this.txtDate_Maintenance_Firstly.IsChanged = false;
			this.txtDate_Maintenance_Firstly.LabelLength = 120;
			this.txtDate_Maintenance_Firstly.LabelText = "Ngày bảo dưỡng ĐK L1";
			this.txtDate_Maintenance_Firstly.Location = new System.Drawing.Point(12, 136);
			this.txtDate_Maintenance_Firstly.Name = "txtDate_Maintenance_Firstly";
			this.txtDate_Maintenance_Firstly.Size = new System.Drawing.Size(251, 20);
			this.txtDate_Maintenance_Firstly.TabIndex = 24;
			this.txtDate_Maintenance_Firstly.Text = "Ngày bảo dưỡng ĐK L1";
			// 
			// txtTime_Start
			// 
			this.txtTime_Start.BackColor = System.Drawing.Color.Transparent;
			this.txtTime_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtTime_Start.HelpText = "";
			this.txtTime_Start.IsChanged = false;
			this.txtTime_Start.LabelLength = 130;
			this.txtTime_Start.LabelText = "Thời gian bắt đầu sử dụng";
			this.txtTime_Start.Location = new System.Drawing.Point(448, 136);
			this.txtTime_Start.Name = "txtTime_Start";
			this.txtTime_Start.Size = new System.Drawing.Size(283, 20);
			this.txtTime_Start.TabIndex = 24;
			this.txtTime_Start.Text = "Thời gian bắt đầu sử dụng";
			// 
			// txtCycle
			// 
			this.txtCycle.BackColor = System.Drawing.Color.Transparent;
			this.txtCycle.HelpText = "";
			this.txtCycle.IsChanged = false;
			this.txtCycle.LabelText = "Chu kỳ";
			this.txtCycle.Location = new System.Drawing.Point(269, 136);
			this.txtCycle.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCycle.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCycle.Name = "txtCycle";
			this.txtCycle.Size = new System.Drawing.Size(173, 20);
			this.txtCycle.TabIndex = 25;
			this.txtCycle.Text = "Chu kỳ";
			// 
			// txtDescription
			// 
			this.txtDescription.BackColor = System.Drawing.Color.Transparent;
			this.txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtDescription.HelpText = "";
			this.txtDescription.LabelText = "Mô tả";
			this.txtDescription.Location = new System.Drawing.Point(12, 84);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(719, 20);
			this.txtDescription.TabIndex = 20;
			this.txtDescription.Text = "Mô tả";
			// 
			// txtCategories_Test_Id_List
			// 
			this.txtCategories_Test_Id_List.LabelText = "Hạng mục KT";
			this.txtCategories_Test_Id_List.Location = new System.Drawing.Point(12, 110);
			this.txtCategories_Test_Id_List.Name = "txtCategories_Test_Id_List";
			this.txtCategories_Test_Id_List.Size = new System.Drawing.Size(719, 20);
			this.txtCategories_Test_Id_List.TabIndex = 23;
			this.txtCategories_Test_Id_List.Text = "Hạng mục KT";
			// 
			// FrmDm_Construction_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(749, 216);
			this.Name = "FrmDm_Construction_EditDetail";
			this.Text = "Danh mục công trình";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
    }
}
