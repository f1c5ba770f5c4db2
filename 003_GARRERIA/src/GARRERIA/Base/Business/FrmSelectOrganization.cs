/*
 * Dialog that lets the user change the organization they work in. LoadData reads the user's own
 * ORGANIZATION_ID from SEC_USER and limits the picker to active DM_ORGANIZATION rows that pass
 * Dm_Organization.GetOrganizationFilter for that ID. Confirming a non-empty choice writes it to
 * UserInfo and derives ParentOrganizationID from the active organization rows. If the main window
 * can be reached, its info is refreshed, and then the dialog closes. SetValueOrganization runs the
 * same update without any dialog.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Business
{
    public class FrmSelectOrganization : FrmBaseForm
    {
        private System.ComponentModel.IContainer components;
        private GARRERIANameIDCom txtOrganizationID;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;

        public FrmSelectOrganization()
        {
            InitializeComponent();
        }

        public FrmSelectOrganization(GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            InitializeComponent();
            LoadLayout(GARRERIAMain);
            LoadData();
        }

        /// <summary>
        /// The ID is assigned only after LoadData, so the control already holds the organization
        /// list when UpdateInfo runs.
        /// </summary>
        public FrmSelectOrganization(GARRERIAMain ftsmain,string organization_id)
            : base(ftsmain, true)
        {
            InitializeComponent();
            LoadLayout(GARRERIAMain);
            LoadData();
            txtOrganizationID.txtID.EditValue = organization_id;
            txtOrganizationID.UpdateInfo();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If the ID is empty, the click does nothing and the dialog stays open.
            if (txtOrganizationID.txtID.EditValue.ToString() != String.Empty)
            {
                GARRERIAMain.UserInfo.OrganizationID = txtOrganizationID.txtID.EditValue.ToString();
                // Only the ID, type and parent columns of active organizations are loaded, and the
                // parent lookup searches only those rows.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
                GARRERIAMain.UserInfo.ParentOrganizationID = Dm_Organization.GetIndependantParentOrganization(dt, GARRERIAMain.UserInfo.OrganizationID);
                GARRERIAMainForm mainForm = null;
                // Any exception from reading ApplicationMainWindow is swallowed, which leaves
                // mainForm null, so SetInfo is skipped and the dialog still closes.
                try
                {
                    mainForm = GARRERIAMainForm.ApplicationMainWindow;
                }
                catch (Exception)
                {
                }
                if (mainForm != null)
                {
                    mainForm.SetInfo();
                }
                Close();
            }
        }

        #region SetValueOrganization
        /// <summary>
        /// Same update as the OK button, but static and without closing anything. An empty
        /// organizationID changes nothing.
        /// </summary>
        public static void SetValueOrganization(GARRERIAMain garreriaMain, string organizationID)
        {
            if (organizationID != String.Empty)
            {
                garreriaMain.UserInfo.OrganizationID = organizationID;
                DataTable dt = garreriaMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
                garreriaMain.UserInfo.ParentOrganizationID = Dm_Organization.GetIndependantParentOrganization(dt, garreriaMain.UserInfo.OrganizationID);
                GARRERIAMainForm mainForm = null;
                try
                {
                    mainForm = GARRERIAMainForm.ApplicationMainWindow;
                }
                catch (Exception)
                {
                }
                if (mainForm != null)
                {
                    mainForm.SetInfo();
                }
            }
        } 
        #endregion

        private void LoadData()
        {
            DataSet ds = new DataSet();

            // The user ID is passed as a bound parameter, and ExecuteScalar returns the first
            // column of the first matching row.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT ORGANIZATION_ID FROM SEC_USER WHERE USER_ID=" + GARRERIAMain.BuildParameterName("USER_ID"));
            GARRERIAMain.DbMain.AddInParameter(cmd, "USER_ID", DbType.String, GARRERIAMain.UserInfo.UserID);
            object org_id = GARRERIAMain.DbMain.ExecuteScalar(cmd);


            // The filter keeps only active rows that also pass the organization filter built from
            // the user's own organization ID.
            GARRERIAMain.TableManager.LoadTableByFilter(ds, "DM_ORGANIZATION", "ACTIVE=1 AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, null, org_id.ToString()));
            txtOrganizationID.Set(GARRERIAMain, ds, "DM_ORGANIZATION", ListType.GRID, false);
        }

        private void txtOrganizationID_Leave(object sender, EventArgs e)
        {
            txtOrganizationID.ProcessMaExisting();
        }

        private void txtOrganizationID_Lookup(object sender, EventArgs e)
        {
            txtOrganizationID.ProcessLookup();
        }

        /// <summary>
        /// Both lookups return the organization forms whatever tablename is passed, because this
        /// dialog only picks organizations.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return typeof(FrmDm_Organization_List);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return typeof(FrmDm_Organization_EditDetail);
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

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.txtOrganizationID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BlankWidth = 4;
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(343, 86);
            // 
            // txtOrganizationID
            // 
            this.txtOrganizationID.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganizationID.HelpText = "";
            this.txtOrganizationID.IsChanged = false;
            this.txtOrganizationID.LabelText = "Chọn đơn vị";
            this.txtOrganizationID.Location = new System.Drawing.Point(12, 12);
            this.txtOrganizationID.Name = "txtOrganizationID";
            this.txtOrganizationID.Size = new System.Drawing.Size(319, 21);
            this.txtOrganizationID.TabIndex = 1;
            this.txtOrganizationID.Text = "Chọn đơn vị";
            this.txtOrganizationID.TextIDLength = 80;
            this.txtOrganizationID.TextNameLength = 159;
            this.txtOrganizationID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtOrganizationID_Lookup);
            this.txtOrganizationID.Leave += new System.EventHandler(this.txtOrganizationID_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(255, 49);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(174, 49);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 27;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmSelectOrganization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 86);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtOrganizationID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmSelectOrganization";
            this.Text = "Thay đổi đơn vị làm việc";
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.txtOrganizationID, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);

        } 
        #endregion
    }
}
