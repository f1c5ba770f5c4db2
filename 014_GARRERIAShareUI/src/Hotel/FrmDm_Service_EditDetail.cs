/*
 * Provides a single-record editor for a service row: text boxes for the ID and name, check boxes
 * for the active, VAT and posted flags, and lookup combos for three account IDs and a PR detail
 * ID. The full constructor stores the new/edit flag, the parent list form and the record ID. It
 * then builds the controls, binds each control's EditValue to a column of the business object's
 * table and configures lengths and lookups. Finally it either starts a new record or loads the
 * existing one by ID. The bindings read DataObject.DataSet and DataObject.TableName, so DataObject
 * must exist before BinControls runs; in this class only LoadData assigns it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Hotel;
namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    /// Edit form for one service record, opened from FrmDm_Service_List through
    /// GetfrmDataEditDetail.
    /// </summary>
    public class FrmDm_Service_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each control field below is created in InitializeComponent and stays null until it runs,
        /// so no binding or setup call may come before it.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txtServiceID;
        private GARRERIA.Base.Controls.GARRERIATextCom txtServiceName;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
		private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Account_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTax_Account_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboIncome_Account_Id;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Posted;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Vat;

        #region Constructors

        /// <summary>
        /// Builds the controls only; FlagNew, IdValue, the data bindings and the lookups stay
        /// unset.
        /// </summary>
        public FrmDm_Service_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// SaveandClose and condition go to the base form; isnew, frm and id are stored on this
        /// form before any setup runs.
        /// </summary>
        public FrmDm_Service_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // The LoadLayout and UpdateInfo overrides branch on FlagNew, so it is assigned before
            // the setup calls.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            this.LoadLayout();
            // Bindings are added only after InitializeComponent, because they dereference the
            // control fields.
            this.BinControls();
            this.SetControls();
            // A new record starts empty through NewRecord; otherwise the row matching IdValue is
            // loaded into the bound DataSet, so the controls show its values.
            if (this.FlagNew)
                this.NewRecord();
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }
        }
        #endregion Constructors

        #region Override Methods
        public override void BinControls()
        {
            // Each binding joins the editor's EditValue to the data member "TableName.COLUMN" in
            // the shared DataSet, so edits go into the current row of that table; for a table
            // named X the first path is "X.SERVICE_ID".
            this.txtServiceID.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SERVICE_ID");
            this.txtServiceName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SERVICE_NAME");
            this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
            this.chkIs_Vat.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".IS_VAT");
            this.cboIncome_Account_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INCOME_ACCOUNT_ID");
            this.cboTax_Account_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TAX_ACCOUNT_ID");
            this.cboPr_Account_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_ACCOUNT_ID");
            this.cboPr_Detail_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_ID");
            this.chkIs_Posted.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".IS_POSTED");
        }
        public override void LoadData()
        {
            // Passes an extra true argument that neither list form passes when it builds its
            // Dm_Service.
            this.DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Service(GARRERIAMain, true);
        }
        public override void SetControls()
        {
            // Service ID
            this.txtServiceID.SetCase(true);
            // The maximum text length comes from the column's field info rather than a fixed
            // number.
            this.txtServiceID.SetTextLength(this.DataObject.GetFieldInfo("SERVICE_ID"));
            this.txtServiceID.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);

            // Service Name
            this.txtServiceName.SetTextLength(this.DataObject.GetFieldInfo("SERVICE_NAME"));

            // The service ID box is the control marked to receive focus.
            this.FocusControl = txtServiceID;

            // The income, tax and PR account combos all read DM_ACCOUNT from the same DataSet,
            // store ACCOUNT_ID and show ACCOUNT_NAME only.
            this.cboIncome_Account_Id.Set(this.GARRERIAMain,
                                            "DM_ACCOUNT",
                                            this.DataObject.DataSet,
                                            "ACCOUNT_ID",
                                            "ACCOUNT_NAME",
                                            GARRERIA.Base.Controls.ComboComType.NameOnly,
                                            false);
            this.cboTax_Account_Id.Set(this.GARRERIAMain,
                                            "DM_ACCOUNT",
                                            this.DataObject.DataSet,
                                            "ACCOUNT_ID",
                                            "ACCOUNT_NAME",
                                            GARRERIA.Base.Controls.ComboComType.NameOnly,
                                            false);
            this.cboPr_Account_Id.Set(this.GARRERIAMain,
                                            "DM_ACCOUNT",
                                            this.DataObject.DataSet,
                                            "ACCOUNT_ID",
                                            "ACCOUNT_NAME",
                                            GARRERIA.Base.Controls.ComboComType.NameOnly,
                                            false);
            // Unlike the account combos, this lookup uses DM_PR_DETAIL, keyed by PR_DETAIL_ID and
            // showing PR_DETAIL_NAME.
            this.cboPr_Detail_Id.Set(this.GARRERIAMain,
                                            "DM_PR_DETAIL",
                                            this.DataObject.DataSet,
                                            "PR_DETAIL_ID",
                                            "PR_DETAIL_NAME",
                                            GARRERIA.Base.Controls.ComboComType.NameOnly,
                                            false);
        }
        /// <summary>
        /// For a new record the Save-and-Close button is always visible; when editing, the
        /// Save-and-New button is hidden.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
                toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

        }
        /// <summary>
        /// The service ID is locked when editing an existing row, so its key cannot be changed, and
        /// it is editable only for a new record.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!FlagNew)
                this.txtServiceID.Enabled = false;
            else
                this.txtServiceID.Enabled = true;
        }
        /// <summary>
        /// Resolves a table name to a list form type through GetTypeDic.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Resolves a table name to an edit-detail form type through GetTypeDic.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion Override Methods

        #region Dispose Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose Methods

        /// <summary>
        /// Lays out the controls in palMain, suspending layout until every control is placed; tab
        /// order runs ID, Active, name, then combos and flags.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtServiceID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtServiceName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboIncome_Account_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboTax_Account_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPr_Account_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkIs_Posted = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkIs_Vat = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(315, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.chkIs_Vat);
            this.palMain.Controls.Add(this.chkIs_Posted);
            this.palMain.Controls.Add(this.cboPr_Detail_Id);
            this.palMain.Controls.Add(this.cboPr_Account_Id);
            this.palMain.Controls.Add(this.cboTax_Account_Id);
            this.palMain.Controls.Add(this.cboIncome_Account_Id);
            this.palMain.Controls.Add(this.txtServiceID);
            this.palMain.Controls.Add(this.txtServiceName);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(315, 186);
            // 
            // txtServiceID
            // 
            this.txtServiceID.BackColor = System.Drawing.Color.Transparent;
            this.txtServiceID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtServiceID.HelpText = "";
            this.txtServiceID.LabelLength = 100;
            this.txtServiceID.LabelText = "Mã dịch vụ :";
            this.txtServiceID.Location = new System.Drawing.Point(6, 6);
            this.txtServiceID.Name = "txtServiceID";
            this.txtServiceID.Size = new System.Drawing.Size(202, 20);
            this.txtServiceID.TabIndex = 0;
            this.txtServiceID.Text = "Mã dịch vụ :";
            // 
            // txtServiceName
            // 
            this.txtServiceName.BackColor = System.Drawing.Color.Transparent;
            this.txtServiceName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtServiceName.HelpText = "";
            this.txtServiceName.LabelLength = 100;
            this.txtServiceName.LabelText = "Tên dịch vụ :";
            this.txtServiceName.Location = new System.Drawing.Point(6, 32);
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(297, 20);
            this.txtServiceName.TabIndex = 2;
            this.txtServiceName.Text = "Tên dịch vụ :";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 41;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(245, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(61, 20);
            this.chkActive.TabIndex = 1;
            this.chkActive.Text = "Active";
            // 
            // cboIncome_Account_Id
            // 
            this.cboIncome_Account_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboIncome_Account_Id.HelpText = "";
            this.cboIncome_Account_Id.IsChanged = false;
            this.cboIncome_Account_Id.LabelLength = 100;
            this.cboIncome_Account_Id.LabelText = "Income account id";
            this.cboIncome_Account_Id.Location = new System.Drawing.Point(6, 58);
            this.cboIncome_Account_Id.Name = "cboIncome_Account_Id";
            this.cboIncome_Account_Id.Size = new System.Drawing.Size(202, 20);
            this.cboIncome_Account_Id.TabIndex = 3;
            this.cboIncome_Account_Id.Text = "Income account id";
            // 
            // cboTax_Account_Id
            // 
            this.cboTax_Account_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboTax_Account_Id.HelpText = "";
            this.cboTax_Account_Id.IsChanged = false;
            this.cboTax_Account_Id.LabelLength = 100;
            this.cboTax_Account_Id.LabelText = "Tax account id";
            this.cboTax_Account_Id.Location = new System.Drawing.Point(6, 84);
            this.cboTax_Account_Id.Name = "cboTax_Account_Id";
            this.cboTax_Account_Id.Size = new System.Drawing.Size(202, 20);
            this.cboTax_Account_Id.TabIndex = 4;
            this.cboTax_Account_Id.Text = "Tax account id";
            // 
            // cboPr_Account_Id
            // 
            this.cboPr_Account_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Account_Id.HelpText = "";
            this.cboPr_Account_Id.IsChanged = false;
            this.cboPr_Account_Id.LabelLength = 100;
            this.cboPr_Account_Id.LabelText = "Pr account id";
            this.cboPr_Account_Id.Location = new System.Drawing.Point(6, 110);
            this.cboPr_Account_Id.Name = "cboPr_Account_Id";
            this.cboPr_Account_Id.Size = new System.Drawing.Size(202, 20);
            this.cboPr_Account_Id.TabIndex = 5;
            this.cboPr_Account_Id.Text = "Pr account id";
            // 
            // cboPr_Detail_Id
            // 
            this.cboPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Detail_Id.HelpText = "";
            this.cboPr_Detail_Id.IsChanged = false;
            this.cboPr_Detail_Id.LabelLength = 100;
            this.cboPr_Detail_Id.LabelText = "Pr detail id";
            this.cboPr_Detail_Id.Location = new System.Drawing.Point(6, 136);
            this.cboPr_Detail_Id.Name = "cboPr_Detail_Id";
            this.cboPr_Detail_Id.Size = new System.Drawing.Size(297, 20);
            this.cboPr_Detail_Id.TabIndex = 6;
            this.cboPr_Detail_Id.Text = "Pr detail id";
            // 
            // chkIs_Posted
            // 
            this.chkIs_Posted.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Posted.HelpText = "";
            this.chkIs_Posted.LabelLenght = 72;
            this.chkIs_Posted.LabelText = "Is posted";
            this.chkIs_Posted.Location = new System.Drawing.Point(214, 58);
            this.chkIs_Posted.Name = "chkIs_Posted";
            this.chkIs_Posted.Size = new System.Drawing.Size(92, 20);
            this.chkIs_Posted.TabIndex = 7;
            this.chkIs_Posted.Text = "Is posted";
            // 
            // chkIs_Vat
            // 
            this.chkIs_Vat.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Vat.HelpText = "";
            this.chkIs_Vat.LabelLenght = 96;
            this.chkIs_Vat.LabelText = "Is vat";
            this.chkIs_Vat.Location = new System.Drawing.Point(6, 162);
            this.chkIs_Vat.Name = "chkIs_Vat";
            this.chkIs_Vat.Size = new System.Drawing.Size(116, 20);
            this.chkIs_Vat.TabIndex = 8;
            this.chkIs_Vat.Text = "Is vat";
            // 
            // FrmDm_Service_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 212);
            this.Name = "FrmDm_Service_EditDetail";
            this.Text = "FrmDm_Service_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
