/*
 * Edit dialog for one FA status record, with an ID text box, a name text box and an Active check
 * box bound to the FA_STATUS_ID, FA_STATUS_NAME and ACTIVE columns of the DataObject's table. The
 * full constructor records the mode, the parent list form and the key, then builds the controls,
 * lays them out, binds them, applies casing and field lengths, and either starts a new row or
 * loads the row by key. FlagNew decides whether the Save New button shows, whether the ID box is
 * enabled and whether the ID box gets the Set call with the table.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_FA_Status_EditDetail : FrmDataEditDetail
    {
        private GARRERIA.Base.Controls.GARRERIATextCom txtFA_Status_Id;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFA_Status_Name;
        private System.ComponentModel.IContainer components;

        public FrmDm_FA_Status_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When isnew is true a new row is started; otherwise the row whose key is id is loaded.
        /// FlagNew must be assigned first because LoadLayout, SetControls and the closing branch
        /// all read it.
        /// </summary>
        public FrmDm_FA_Status_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            // Controls must exist before they can be laid out and bound, and binding is set up
            // before NewRecord or LoadDataByID fills the row that the controls show.
            InitializeComponent();
            LoadLayout();

            BinControls();
            SetControls();

            if (FlagNew) NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        #region Others

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {

            #region ...
            this.txtFA_Status_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtFA_Status_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(299, 24);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;

            this.palMain.Controls.Add(this.txtFA_Status_Id);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.txtFA_Status_Name);

            this.palMain.Dock = System.Windows.Forms.DockStyle.None;
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(320, 134);
            // 
            // txtFA_Status_Id
            // 
            this.txtFA_Status_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtFA_Status_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFA_Status_Id.HelpText = "";
            this.txtFA_Status_Id.LabelLength = 85;
            this.txtFA_Status_Id.LabelText = "Mã nhóm ytcp:";
            this.txtFA_Status_Id.Location = new System.Drawing.Point(12, 6);
            this.txtFA_Status_Id.Name = "txtFA_Status_Id";
            this.txtFA_Status_Id.Size = new System.Drawing.Size(165, 20);
            this.txtFA_Status_Id.TabIndex = 4;
            this.txtFA_Status_Id.Text = "Mã nhóm ytcp:";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 36;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(188, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(56, 20);
            this.chkActive.TabIndex = 5;
            this.chkActive.Text = "Active";
            // 
            // txtFA_Status_Name
            // 
            this.txtFA_Status_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtFA_Status_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFA_Status_Name.HelpText = "";
            this.txtFA_Status_Name.LabelLength = 85;
            this.txtFA_Status_Name.LabelText = "Tên nhóm ytcp:";
            this.txtFA_Status_Name.Location = new System.Drawing.Point(12, 32);
            this.txtFA_Status_Name.Name = "txtFA_Status_Name";
            this.txtFA_Status_Name.Size = new System.Drawing.Size(232, 20);
            this.txtFA_Status_Name.TabIndex = 6;
            this.txtFA_Status_Name.Text = "Tên nhóm ytcp:";
            #endregion
            //
            // FrmDm_FA_Status_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(299, 89);
            this.Name = "FrmDm_FA_Status_EditDetail";            
            this.Text = "FrmDm_FA_Status_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Overrides

        public override void BinControls()
        {
            #region ...

            this.txtFA_Status_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FA_STATUS_ID");
            this.txtFA_Status_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FA_STATUS_NAME");
            this.chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
            #endregion
        }

        public override void LoadData()
        {
            // This is the only place in this form that assigns DataObject, and BinControls and
            // SetControls read it, so it must be set before they run. The list form creates the
            // same business object without the true argument.
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_FA_Status(GARRERIAMain, true);
        }


        public override void SetControls()
        {
            #region ...
            txtFA_Status_Id.SetCase(true);
            txtFA_Status_Id.SetTextLength(DataObject.GetFieldInfo("FA_STATUS_ID"));
            // Only a new record's ID box gets the Set call with the table and table name. For an
            // existing record the call is skipped, and UpdateInfo disables the box.
            if (FlagNew)
                txtFA_Status_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);

            txtFA_Status_Name.SetTextLength(DataObject.GetFieldInfo("FA_STATUS_NAME"));
            #endregion
            FocusControl = txtFA_Status_Id;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The Save New button shows only while a record is being created.
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The key box can be edited only for a new record, so an existing record cannot change
            // its ID from this form.
            if (!FlagNew)
                txtFA_Status_Id.Enabled = false;
            else
                txtFA_Status_Id.Enabled = true;
        }
        #endregion
        /// <summary>
        /// Both lookups turn a table name into a form type through Common.GetTypeDic.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
