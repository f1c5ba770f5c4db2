/*
 * Edit form for one uniform-group record. It creates a Dm_Group_Uniform data object, binds five
 * controls to columns of that object's table, and then either starts a new row or loads the row
 * whose key was passed in. The full constructor fixes the order: layout, binding, control setup,
 * then record creation or loading, so bindings exist before data arrives. FlagNew drives which
 * toolbar buttons show and whether the Id box can be edited. Related list and edit forms are
 * resolved by table name through Common.GetTypeDic.
 */
#region using

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
#endregion

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Group_Uniform_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom txtName;
        private GARRERIATextCom txtId;
        private GARRERIATextCom txtDescription;
        private GARRERIACheckCom garreriaCheckCom1;
        private GARRERIATextCom txtCompany_ID;
        #region Constructor

        /// <summary>
        /// Builds the controls only; no data object is bound or loaded.
        /// </summary>
        public FrmDm_Group_Uniform_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Group_Uniform_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose,
            object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are set before any setup call so the later steps can
            // read them.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // New forms start an empty record; otherwise the existing row is fetched by its key.
            if (FlagNew == true)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        #endregion

        #region Functions

        public override void BinControls()
        {
            // Each path is "<TableName>.<Column>", so the table must hold Id, Name, Company_ID,
            // Description and Status columns.
            txtId.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Id");
            txtName.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Name");
            txtCompany_ID.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                DataObject.TableName + ".Company_ID");
            txtDescription.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                DataObject.TableName + ".Description");
            // Status binds to the check box's EditValue rather than Text, so the column value
            // drives the check state.
            garreriaCheckCom1.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".Status");
        }

        public override void LoadData()
        {
            // BinControls reads DataObject.DataSet, so this object must exist before binding.
            DataObject = new Dm_Group_Uniform(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            txtId.SetCase(true);
            FocusControl = txtId;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // New record: Save-and-New is hidden. Existing record: Save-and-New is shown and
            // Delete is hidden.
            if (FlagNew == true)
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        ///     Function thực hiện với sự kiện lưu update
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The key stays editable only while creating a record; for an existing record the Id
            // box is locked.
            if (!FlagNew)
            {
                txtId.Enabled = false;
            }
            else
            {
                txtId.Enabled = true;
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Both lookups hand the table name to Common.GetTypeDic, which returns the form type
            // to open.
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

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

        private void InitializeComponent()
        {
            this.txtName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaCheckCom1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtCompany_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.toolbar.Size = new System.Drawing.Size(450, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtId);
            this.palMain.Controls.Add(this.txtCompany_ID);
            this.palMain.Controls.Add(this.txtName);
            this.palMain.Controls.Add(this.txtDescription);
            this.palMain.Controls.Add(this.garreriaCheckCom1);
            this.palMain.Location = new System.Drawing.Point(0,28);
            this.palMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palMain.Size = new System.Drawing.Size(227, 314);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtName.HelpText = "";
            this.txtName.LabelLength = 34;
            this.txtName.LabelText = "Name";
            this.txtName.Location = new System.Drawing.Point(6, 37);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(427, 23);
            this.txtName.TabIndex = 8;
            this.txtName.Text = "Name";
            // 
            // txtId
            // 
            this.txtId.BackColor = System.Drawing.Color.Transparent;
            this.txtId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtId.HelpText = "";
            this.txtId.LabelLength = 34;
            this.txtId.LabelText = "Id";
            this.txtId.Location = new System.Drawing.Point(6, 6);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(427, 23);
            this.txtId.TabIndex = 7;
            this.txtId.Text = "Id";

            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.Color.Transparent;
            this.txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDescription.HelpText = "";
            this.txtDescription.LabelLength = 34;
            this.txtDescription.LabelText = "Mô tả";
            this.txtDescription.Location = new System.Drawing.Point(6, 68);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(427, 23);
            this.txtDescription.TabIndex = 11;
            this.txtDescription.Text = "Mô tả";
            // 
            // garreriaCheckCom1
            // 
            this.garreriaCheckCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreriaCheckCom1.HelpText = "";
            this.garreriaCheckCom1.LabelLenght = 34;
            this.garreriaCheckCom1.LabelText = "Có hiệu lực";
            this.garreriaCheckCom1.Location = new System.Drawing.Point(6, 99);
            this.garreriaCheckCom1.Name = "garreriaCheckCom1";
            this.garreriaCheckCom1.Size = new System.Drawing.Size(427, 23);
            this.garreriaCheckCom1.TabIndex = 10;
            this.garreriaCheckCom1.Text = "Có hiệu lực";
            // 
            // txtCompany_ID
            // 
            this.txtCompany_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtCompany_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCompany_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCompany_ID.HelpText = "";
            this.txtCompany_ID.LabelLength = 34;
            this.txtCompany_ID.LabelText = "Công ty";
            this.txtCompany_ID.Location = new System.Drawing.Point(6, 130);
            this.txtCompany_ID.Name = "txtCompany_ID";
            this.txtCompany_ID.Size = new System.Drawing.Size(427, 23);
            this.txtCompany_ID.TabIndex = 8;
            this.txtCompany_ID.Text = "Công ty";
            // 
            // FrmDm_Group_Uniform_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 345);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Name = "FrmDm_Group_Uniform_EditDetail";
            this.Text = "Nhóm trang phục";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

    #endregion
}
