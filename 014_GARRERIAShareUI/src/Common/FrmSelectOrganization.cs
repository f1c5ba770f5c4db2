/*
 * Lets the signed-in user pick a working organization and stores it in the shared
 * GARRERIAMain.UserInfo. LoadData fills the picker with the active DM_ORGANIZATION rows allowed by
 * the user's own organization from SEC_USER. On OK, or through the static SetValueOrganization
 * with no dialog, the chosen ID becomes UserInfo.OrganizationID, ParentOrganizationID is
 * recomputed from active organizations, and the application main window is asked to refresh. The
 * constructors that take GARRERIAMain must run InitializeComponent, LoadLayout and LoadData in
 * that order, and an initial ID is applied only after that.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Controls;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Business;

using System.Data.Common;

namespace GARRERIA.ShareUI.Common
{
    public class FrmSelectOrganization : FrmBaseForm 
    { 
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ID/name picker. Its txtID.EditValue holds the chosen organization ID, which btnOk_Click
        /// reads.
        /// </summary>
        private GARRERIANameIDCom txtOrganizationID;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;

        /// <summary>
        /// Only builds the controls. No organization list is loaded, so the picker has no data to
        /// choose from.
        /// </summary>
        public FrmSelectOrganization()
        {
            InitializeComponent();
        }
        public FrmSelectOrganization(GARRERIAMain ftsmain) : base(ftsmain, true)
        {
            InitializeComponent();
            LoadLayout(GARRERIAMain);
            LoadData();
        }
        /// <summary>
        /// The given ID is written after LoadData has handed the organization table to the picker,
        /// so UpdateInfo can refresh the displayed value against loaded data.
        /// </summary>
        public FrmSelectOrganization(GARRERIAMain ftsmain, string organization_id)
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
            this.Close();
        }

        /// <summary>
        /// An empty ID does nothing and leaves the dialog open. Otherwise the steps match
        /// SetValueOrganization, and the dialog then closes.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            
            if (txtOrganizationID.txtID.EditValue.ToString() != string.Empty)
            {
                string orgId = txtOrganizationID.txtID.EditValue.ToString();
                GARRERIAMain.UserInfo.OrganizationID = orgId;
                // Only active organizations with these three columns are loaded, so the parent
                // search below sees inactive organizations as absent.
                DataTable dtOrgr = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
                GARRERIAMain.UserInfo.ParentOrganizationID = Base.Business.Dm_Organization.GetIndependantParentOrganization(dtOrgr, GARRERIAMain.UserInfo.OrganizationID);
                GARRERIAMainForm mainWindFrm = null;
                // If reading ApplicationMainWindow throws, the exception is swallowed and the case
                // is treated like no main window. The organization change still stands, but no
                // display refresh happens.
                try
                {
                    mainWindFrm = GARRERIAMainForm.ApplicationMainWindow;
                }
                catch (Exception ex) { }
                if (mainWindFrm != null)
                {
                    mainWindFrm.SetInfo();
                }
                // Closing happens only on the non-empty path, after UserInfo has been updated.
                this.Close();
            }
              
        }
        /// <summary>
        /// Same update as OK but without any form, for callers that already know the ID. An empty
        /// string changes nothing; any other value overwrites both organization fields on UserInfo.
        /// </summary>
        public static void SetValueOrganization(GARRERIAMain garreriaMain, string organizationID)
        {
            if (organizationID != string.Empty)
            {
               
                garreriaMain.UserInfo.OrganizationID = organizationID;
                DataTable dt = garreriaMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
                garreriaMain.UserInfo.ParentOrganizationID = Base.Business.Dm_Organization.GetIndependantParentOrganization(dt, garreriaMain.UserInfo.OrganizationID);
                GARRERIAMainForm mainWindFrm = null;
                try
                {
                    mainWindFrm = GARRERIAMainForm.ApplicationMainWindow;
                }
                catch (Exception ex) { }
                if (mainWindFrm != null)
                {
                    mainWindFrm.SetInfo();
                }
            }
            
        }

        /// <summary>
        /// The user's organization is read with a parameterized scalar query. It is turned into a
        /// filter by Dm_Organization.GetOrganizationFilter, which is ANDed with ACTIVE=1 to load
        /// matching rows into a fresh DataSet. That DataSet is given to the picker as a grid-style
        /// list.
        /// </summary>
        private void LoadData()
        {
            
            DataSet tmpDs = new DataSet();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT ORGANIZATION_ID FROM SEC_USER WHERE USER_ID=@USER_ID");
            GARRERIAMain.DbMain.AddInParameter(cmd, "USER_ID", DbType.String, GARRERIAMain.UserInfo.UserID);
            string organizationId = GARRERIAMain.DbMain.ExecuteScalar(cmd).ToString();
            GARRERIAMain.TableManager.LoadTableByFilter(tmpDs, "DM_ORGANIZATION", "ACTIVE=1 AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, null, organizationId));
            txtOrganizationID.Set(GARRERIAMain, tmpDs, "DM_ORGANIZATION", ListType.GRID, false); 
        }

        #region Support Functions Form
        /// <summary>
        /// Whatever table name is asked for, the list and edit-detail forms offered from this
        /// dialog are the organization ones.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return typeof(Base.Business.FrmDm_Organization_List);
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return typeof(Base.Business.FrmDm_Organization_EditDetail); 
        }
        #endregion

        /// <summary>
        /// Leaving the picker runs its own ID processing, and the lookup button opens its list.
        /// Both are delegated to the control.
        /// </summary>
        private void txtOrganizationID_Leave(object sender, EventArgs e)
        {
            txtOrganizationID.ProcessMa();
        }

        private void txtOrganizationID_Lookup(object sender, EventArgs e)
        {
            txtOrganizationID.ProcessLookup();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed dialog with no control box, so the window is closed only through the two buttons.
        /// groupBox comes from the base form and fills the client area behind the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtOrganizationID = new GARRERIANameIDCom();
            this.btnCancel = new GARRERIAButton();
            this.btnOk = new GARRERIAButton();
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
            this.txtOrganizationID.Lookup += new LookupEventHandler(this.txtOrganizationID_Lookup);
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

	}
}
