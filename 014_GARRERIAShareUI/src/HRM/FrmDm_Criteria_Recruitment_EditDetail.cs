/*
 * Edit form for one recruitment-criteria record, which binds a name, department code, created date
 * and creator, description and an inactive flag to columns of DataObject's table. The full
 * constructor stores the mode, parent list form and record id, then builds controls, loads the
 * layout, binds the fields, applies control settings, and finally creates a new record or loads
 * the existing one by id. LoadData builds the data object, and later steps read it. Several steps
 * check for the admin role by asking whether ROLEADMIN has an index other than -1 in the user's
 * role list.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraBars;
namespace GARRERIA.ShareUI.HRM
{
    /// <summary>
    /// Form chỉnh sửa chi tiết dữ liệu
    /// </summary>
    public class FrmDm_Criteria_Recruitment_EditDetail : FrmDataEditDetail
    {


        /// <summary>
        /// Khởi tạo
        /// </summary>
        public FrmDm_Criteria_Recruitment_EditDetail()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="frm"></param>
        /// <param name="isnew"></param>
        /// <param name="SaveandClose"></param>
        /// <param name="id"></param>
        /// <param name="condition"></param>
        public FrmDm_Criteria_Recruitment_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew is assigned ahead of every setup call, because LoadLayout(GARRERIAMain) and
            // UpdateInfo both branch on it.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            this.LayoutItems();
            BinControls();
            // Binding comes before the record is created or loaded, so the bound controls show the
            // row that fills the table.
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                // In edit mode the row is fetched by the stored IdValue, not created.
                this.DataObject.LoadDataByID(this.IdValue);
            }
        }

        /// <summary>
        /// Gan du lieu
        /// </summary>
        public override void BinControls()
        {
            #region Textbox
            // Each binding path is the table name, a dot and a column name, so a table named T
            // gives "T.Dm_Criteria_Recruitment_Name".
            Binding login = txtCriteria_Name.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Dm_Criteria_Recruitment_Name");
            Binding username = txtDm_Department_Code.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Dm_Department_Code");
            Binding ngay_tao = txtCreated_Date.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Created_Date");
            Binding ng_tao = txtCreated_By.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Created_By");
            Binding ghi_chu = txtDescription.Memo.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Description");
            #endregion Textbox

            #region Checkbox
            // The checkbox binds its EditValue property, while the text fields bind Text.
            Binding Inactive = chkInactive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Inactive");


            #endregion Checkbox
        }

        /// <summary>
        /// Lay du lieu
        /// </summary>
        public override void LoadData()
        {
            // The second argument is true only when the user's roles include ROLEADMIN.
            this.DataObject = new Dm_Criteria_Recruitment(GARRERIAMain, GARRERIAMain.GARRERIAUser.List_Roles.IndexOf(GARRERIAMain.GARRERIAUser.ROLEADMIN) != -1);
        }

        /// <summary>
        /// Gan thuoc tinh
        /// </summary>
        public override void SetControls()
        {
            // The casing setting depends on the same admin check.
            txtCriteria_Name.SetCase(GARRERIAMain.GARRERIAUser.List_Roles.IndexOf(GARRERIAMain.GARRERIAUser.ROLEADMIN) != -1);
            // Maximum input lengths come from the data object's field info for the matching
            // columns.
            txtCriteria_Name.SetTextLength(DataObject.GetFieldInfo("Dm_Criteria_Recruitment_Name"));
            txtDm_Department_Code.SetTextLength(DataObject.GetFieldInfo("Dm_Department_Code"));
            this.FocusControl = txtCriteria_Name;
        }

        /// <summary>
        /// Lay layout moi nhat
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new toolbar button appears only when a new record is being entered.
            if (this.FlagNew)
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
            else
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Update
        /// </summary>

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // For an existing record only admins may edit the name; for a new one the user must
            // also be an admin, and tablename must be empty.
            if (!FlagNew)
                txtCriteria_Name.Enabled = GARRERIAMain.GARRERIAUser.List_Roles.IndexOf(GARRERIAMain.GARRERIAUser.ROLEADMIN) != -1;
            else
                txtCriteria_Name.Enabled = (GARRERIAMain.GARRERIAUser.List_Roles.IndexOf(GARRERIAMain.GARRERIAUser.ROLEADMIN) != -1 && tablename == "");
        }


        /// <summary>
        /// The form type for a table name is resolved through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Disposes designer components, if any, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Designer generated code

        void InitializeComponent()
        {
            this.txtCriteria_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDm_Department_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCreated_By = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCreated_Date = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkInactive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtDescription = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(841, 30);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtDescription);
            this.palMain.Controls.Add(this.chkInactive);
            this.palMain.Controls.Add(this.txtCriteria_Name);
            this.palMain.Controls.Add(this.txtDm_Department_Code);
            this.palMain.Controls.Add(this.txtCreated_By);
            this.palMain.Controls.Add(this.txtCreated_Date);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(841, 418);
            // 
            // txtCriteria_Name
            // 
            this.txtCriteria_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtCriteria_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCriteria_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCriteria_Name.HelpText = "";
            this.txtCriteria_Name.LabelLength = 158;
            this.txtCriteria_Name.LabelText = "Dm_Criteria_Recruitment_Name";
            this.txtCriteria_Name.Location = new System.Drawing.Point(11, 9);
            this.txtCriteria_Name.Name = "txtDm_Criteria_Recruitment_Name";
            this.txtCriteria_Name.Size = new System.Drawing.Size(820, 27);
            this.txtCriteria_Name.TabIndex = 0;
            this.txtCriteria_Name.Text = "Dm_Criteria_Recruitment_Name";
            // 
            // txtDm_Department_Code
            // 
            this.txtDm_Department_Code.BackColor = System.Drawing.Color.Transparent;
            this.txtDm_Department_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDm_Department_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDm_Department_Code.HelpText = "";
            this.txtDm_Department_Code.LabelLength = 159;
            this.txtDm_Department_Code.LabelText = "Dm_Department_Code";
            this.txtDm_Department_Code.Location = new System.Drawing.Point(11, 42);
            this.txtDm_Department_Code.Name = "txtDm_Department_Code";
            this.txtDm_Department_Code.Size = new System.Drawing.Size(820, 27);
            this.txtDm_Department_Code.TabIndex = 1;
            this.txtDm_Department_Code.Text = "Dm_Department_Code";
            // 
            // txtCreated_By
            // 
            this.txtCreated_By.BackColor = System.Drawing.Color.Transparent;
            this.txtCreated_By.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCreated_By.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreated_By.HelpText = "";
            this.txtCreated_By.LabelLength = 159;
            this.txtCreated_By.LabelText = "Created_By";
            this.txtCreated_By.Location = new System.Drawing.Point(11, 108);
            this.txtCreated_By.Name = "txtCreated_By";
            this.txtCreated_By.Size = new System.Drawing.Size(820, 27);
            this.txtCreated_By.TabIndex = 4;
            this.txtCreated_By.Text = "Created_By";
            // 
            // txtCreated_Date
            // 
            this.txtCreated_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtCreated_Date.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCreated_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreated_Date.HelpText = "";
            this.txtCreated_Date.LabelLength = 160;
            this.txtCreated_Date.LabelText = "Created_Date";
            this.txtCreated_Date.Location = new System.Drawing.Point(11, 75);
            this.txtCreated_Date.Name = "txtCreated_Date";
            this.txtCreated_Date.Size = new System.Drawing.Size(820, 27);
            this.txtCreated_Date.TabIndex = 3;
            this.txtCreated_Date.Text = "Created_Date";
            // 
            // chkInactive
            // 
            this.chkInactive.BackColor = System.Drawing.Color.Transparent;
            this.chkInactive.HelpText = "";
            this.chkInactive.LabelLenght = 150;
            this.chkInactive.LabelText = "Inactive";
            this.chkInactive.Location = new System.Drawing.Point(8, 171);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(823, 30);
            this.chkInactive.TabIndex = 5;
            this.chkInactive.Text = "Inactive";
            // 
            // txtDescription
            // 
            this.txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescription.HelpText = "";
            this.txtDescription.LabelLength = 150;
            this.txtDescription.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.txtDescription.LabelText = "Description";
            this.txtDescription.Location = new System.Drawing.Point(11, 207);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(820, 150);
            this.txtDescription.TabIndex = 6;
            this.txtDescription.Text = "Description";
            // 
            // FrmDm_Criteria_Recruitment_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 448);
            this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Name = "FrmDm_Criteria_Recruitment_EditDetail";
            this.Text = "FrmDm_Criteria_Recruitment_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        /// <summary>
        /// Starts empty and is read by UpdateInfo when deciding whether the name box is enabled.
        /// </summary>
        private string tablename = string.Empty;
        private GARRERIATextCom txtCriteria_Name;
        private GARRERIATextCom txtDm_Department_Code;
        private GARRERIATextCom txtCreated_By;
        private GARRERIATextCom txtCreated_Date;
        private GARRERIAMemoCom txtDescription;
        private GARRERIACheckCom chkInactive;
        #endregion


    }
}
