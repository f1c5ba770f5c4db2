/*
 * Provides the edit form for one project-type record, working with the list form that opens it.
 * The constructor records whether the record is new, which list is the parent and the record id.
 * It then builds the layout and binds the Code and Name text boxes to columns of DataObject's
 * DataSet. Last, it either starts a new record or loads the existing one by id. The new-or-edit
 * flag also decides whether Save-and-New is shown and whether Code can be edited.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using GARRERIA.Base.Systems;
using DevExpress.XtraBars;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Pr_Project_Type_EditDetail : FrmDataEditDetail
    {
        
        private IContainer components;
        private GARRERIATextCom txtCode;
        private GARRERIATextCom txtName;
        private GARRERIACheckCom txtIsLand;

        public FrmDm_Pr_Project_Type_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Pr_Project_Type_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew
           , bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These are assigned before any layout or binding step, so every later branch on
            // FlagNew or use of IdValue sees the caller's values.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // A new record gets a fresh row. Otherwise the row matching IdValue is loaded into the
            // DataSet that the text boxes are already bound to.
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }
        #region Load
        public override void BinControls()
        {
            // The data member is the table name joined to the column with a dot, for example
            // "dm_pr_project_type.Code". Edits in the box therefore write straight into that
            // DataSet column. BinControls reads DataObject, so DataObject must already exist when
            // it runs.
            txtCode.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Code");
            txtName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Name");
        }
    

        public override void LoadData()
        {
            // The comparison always evaluates to false, so the business object is always built
            // with false as its second argument.
            DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Project_Type(GARRERIAMain, "Add" != "Add");
  
        }
  
        public override void SetControls()
        {
            // The enum comparison is always true, so SetCase always receives true for the Code
            // box.
            txtCode.SetCase(CharacterCasing.Upper == CharacterCasing.Upper);
            // Each box's maximum text length comes from the field metadata of its column rather
            // than a fixed number.
            txtCode.SetTextLength(DataObject.GetFieldInfo("Code"));
            txtName.SetTextLength(DataObject.GetFieldInfo("Name"));
            // This box is the form's FocusControl.
            FocusControl = txtCode;
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-New is offered only while creating. When editing an existing row, the
            // button is hidden.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }
        #endregion

        #region Update
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // This runs after the base update. Code is locked for existing records and editable
            // only for new ones, so a stored record's code cannot be changed from this form.
            if (!FlagNew)
            {
                txtCode.Enabled = (Boolean.Parse("False"));
            }
            else
            {
                txtCode.Enabled = (Boolean.Parse("True"));
            }
        }
        #endregion
        #region Other
        /// <summary>
        /// Lookup forms for related tables are resolved by table name through GetTypeDic, not by a
        /// fixed reference to a form type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the components container when it exists, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtIsLand = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(405, 23);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtCode);
            this.palMain.Controls.Add(this.txtName);
            this.palMain.Controls.Add(this.txtIsLand);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(405, 139);
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCode.HelpText = "";
            this.txtCode.LabelLength = 70;
            this.txtCode.LabelText = "^"+"Code"+"";
            this.txtCode.Location = new System.Drawing.Point(16, 49);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(371, 23);
            this.txtCode.TabIndex = 3;
            this.txtCode.Text = "^"+"Code"+"";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtName.HelpText = "";
            this.txtName.LabelLength = 70;
            this.txtName.LabelText = "Name";
            this.txtName.Location = new System.Drawing.Point(16, 78);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(371, 23);
            this.txtName.TabIndex = 4;
            this.txtName.Text = "Name";
            // 
            // txtIsLand
            // 
            this.txtIsLand.BackColor = System.Drawing.Color.Transparent;
            this.txtIsLand.HelpText = "";
            this.txtIsLand.LabelLenght = 70;
            this.txtIsLand.LabelText = "Ko";
            this.txtIsLand.Location = new System.Drawing.Point(16, 107);
            this.txtIsLand.Name = "txtIsLand";
            this.txtIsLand.Size = new System.Drawing.Size(371, 23);
            this.txtIsLand.TabIndex = 5;
            this.txtIsLand.Text = "Ko";
            // 
            // FrmDm_Pr_Project_Type_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 139);
            this.Name = "Dm_Pr_Project_Type";
            this.Text = "Dm_Pr_Project_Type";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        #region Edit Custom Code
        #endregion


    }
}
