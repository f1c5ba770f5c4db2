using System.ComponentModel;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// Add/edit dialog of one organization (Dm_Organization), opened from FrmDm_Organization_List:
    /// its id, name, parent, type and active flag.
    /// </summary>
    public class FrmDm_Organization_EditDetail : FrmDataEditDetail
    {
        private IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtOrganization_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtOrganization_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtParent_Organization_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtOrganization_Type;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;

        public FrmDm_Organization_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Organization_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        public override void LoadData()
        {
            DataObject = new Dm_Organization(GARRERIAMain, true);
        }

        public override void BinControls()
        {
            txtOrganization_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Organization.ORGANIZATION_ID);
            txtOrganization_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ORGANIZATION_NAME");
            txtParent_Organization_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Organization.PARENT_ORGANIZATION_ID);
            txtOrganization_Type.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Organization.ORGANIZATION_TYPE);
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        public override void SetControls()
        {
            txtOrganization_Id.SetCase(true);
            txtOrganization_Id.SetTextLength(DataObject.GetFieldInfo(Dm_Organization.ORGANIZATION_ID));
            txtOrganization_Name.SetTextLength(DataObject.GetFieldInfo("ORGANIZATION_NAME"));
            FocusControl = txtOrganization_Id;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The id is the key: it is typed only on a new record.
            txtOrganization_Id.Enabled = FlagNew;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtParent_Organization_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization_Type = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            this.palMain.Controls.Add(this.txtOrganization_Id);
            this.palMain.Controls.Add(this.txtOrganization_Name);
            this.palMain.Controls.Add(this.txtParent_Organization_Id);
            this.palMain.Controls.Add(this.txtOrganization_Type);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Location = new System.Drawing.Point(0, 24);
            this.palMain.Size = new System.Drawing.Size(493, 140);
            this.palMain.TabIndex = 1;
            this.txtOrganization_Id.LabelLength = 100;
            this.txtOrganization_Id.LabelText = "Mã đơn vị";
            this.txtOrganization_Id.Location = new System.Drawing.Point(6, 6);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(249, 20);
            this.txtOrganization_Id.TabIndex = 0;
            this.txtOrganization_Name.LabelLength = 100;
            this.txtOrganization_Name.LabelText = "Tên đơn vị";
            this.txtOrganization_Name.Location = new System.Drawing.Point(6, 32);
            this.txtOrganization_Name.Name = "txtOrganization_Name";
            this.txtOrganization_Name.Size = new System.Drawing.Size(475, 20);
            this.txtOrganization_Name.TabIndex = 1;
            this.txtParent_Organization_Id.LabelLength = 100;
            this.txtParent_Organization_Id.LabelText = "Đơn vị cha";
            this.txtParent_Organization_Id.Location = new System.Drawing.Point(6, 58);
            this.txtParent_Organization_Id.Name = "txtParent_Organization_Id";
            this.txtParent_Organization_Id.Size = new System.Drawing.Size(249, 20);
            this.txtParent_Organization_Id.TabIndex = 2;
            this.txtOrganization_Type.LabelLength = 100;
            this.txtOrganization_Type.LabelText = "Loại";
            this.txtOrganization_Type.Location = new System.Drawing.Point(6, 84);
            this.txtOrganization_Type.Name = "txtOrganization_Type";
            this.txtOrganization_Type.Size = new System.Drawing.Size(249, 20);
            this.txtOrganization_Type.TabIndex = 3;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(391, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(90, 20);
            this.chkActive.TabIndex = 4;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(493, 164);
            this.Name = "FrmDm_Organization_EditDetail";
            this.Text = "FrmDm_Organization_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
