/*
 * A modal dialog for choosing an organization in a lookup control and returning it, together with
 * its child organizations, in List_Org_ID. The constructor loads a dataset from an
 * Hr_ListOrg_Position object and binds the lookup to it with an organization filter. Each lookup
 * on that control rebuilds List_Org_ID from the chosen ID. OK accepts only after a lookup has
 * filled List_Org_ID, so a caller reads the field once the dialog returns DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.Uniform;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using Resources;

namespace GARRERIA.HRMUI.Uniform
{
    public class FrmHr_ListOrg_Position : GARRERIAForm
    {
        #region Variables

        private GARRERIAMain ftsmain;
        /// <summary>
        /// Result for the caller, filled by ControlLookup_Lookup and checked by btnOK_Click before
        /// the dialog closes with OK.
        /// </summary>
        public string List_Org_ID = String.Empty;
        public string List_Position_ID = String.Empty;
        private DataSet dataset;
        private string mOrganizationFilter = String.Empty;

        private Hr_ListOrg_Position mClassObject;
        protected GARRERIAButton btnCancel;
        protected GARRERIAButton btnOK;
        private GARRERIAGroupBox garreriaGroupBox1;
        private GARRERIANameIDCom cboListOrg_Position;
        private System.ComponentModel.IContainer components1;
        #endregion

        #region Contructors
        public FrmHr_ListOrg_Position(GARRERIAMain ftsmain)
            : base()
        {
            // ftsmain must be set before NewClassObject, which passes it on, and
            // InitializeComponent must create cboListOrg_Position before Set is called on it.
            this.ftsmain = ftsmain;
            InitializeComponent();
            NewClassObject();
            dataset = mClassObject.DataSet;
            // In multi-organization mode the filter comes from the class object; otherwise a fixed
            // string-table filter is used.
            if (ftsmain.IsMultiOrganization)
                mOrganizationFilter = mClassObject.mOrganizationFilter;
            else
                mOrganizationFilter = StringTable.Get(8117);

            cboListOrg_Position.Set(ftsmain, dataset, StringTable.Get(23615), ListType.GRID, mOrganizationFilter, IntConstants.Get(13572) != 0);
        }

        #endregion

        #region Form events

        private void btnOK_Click(object sender, EventArgs eventArgs)
        {
            // Picking the ID equal to this string-table value shows a message and keeps the dialog
            // open.
            if (GARRERIA.Base.Utilities.Functions.ToString(cboListOrg_Position.txtID.EditValue) == StringTable.Get(29728))
            {
                GARRERIAMessageBox.ShowInfoMessage(ftsmain.MsgManager.Localize(StringTable.Get(29733)));
                return;
            }
            // List_Org_ID is still empty until a lookup has assigned it, so pressing OK before any
            // lookup only shows the message.
            if (List_Org_ID != null && List_Org_ID != string.Empty)
                DialogResult = DialogResult.OK;
            else
            {
                GARRERIAMessageBox.ShowInfoMessage(ftsmain.MsgManager.Localize(StringTable.Get(29733)));
            }
        }

        private void btnCancel_Click(object sender, EventArgs eventArgs)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Class Methods

        private void NewClassObject()
        {
            mClassObject = new Hr_ListOrg_Position(ftsmain);
        }

        private void ControlLookup_Lookup(object Sender, EventArgs e)
        {
            try
            {
                ((GARRERIAControl)Sender).ProcessLookup();
                // Only the organization lookup control updates List_Org_ID.
                if (cboListOrg_Position.Name == ((GARRERIAControl)Sender).Name)
                {
                    switch (cboListOrg_Position.txtID.EditValue.ToString())
                    {
                        default:

                            if (GARRERIA.Base.Utilities.Functions.ToString(cboListOrg_Position.txtID.EditValue) != string.Empty)
                            {
                                // Collects the selected organization and its children from the
                                // dataset table named by string 23615, then formats that result
                                // with PopulateString.
                                List_Org_ID = Dm_Organization.GetChildOrganization(dataset.Tables[StringTable.Get(23615)], cboListOrg_Position.txtID.EditValue.ToString());
                                List_Org_ID = Functions.PopulateString(List_Org_ID);
                            }
                            break;
                    }
                }
            }
            catch (GARRERIAException exception)
            {
                // Errors are passed to the shared exception manager, so a failed lookup leaves
                // List_Org_ID with its previous value.
                ftsmain.ExceptionManager.ProcessException(exception);
            }
            catch (Exception exception)
            {
                ftsmain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Resolves the dictionary list form type for a table name through the shared lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type through the HRM dictionary mapping.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components1 is disposed only during an explicit Dispose, before the base form's
                // cleanup.
                if (components1 != null)
                {
                    components1.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Forms Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_ListOrg_Position));
            this.garreriaGroupBox1 = new GARRERIAGroupBox();
            this.btnCancel = new GARRERIAButton();
            this.btnOK = new GARRERIAButton();
            this.cboListOrg_Position = new GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).BeginInit();
            this.garreriaGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // garreriaGroupBox1
            // 
            this.garreriaGroupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.garreriaGroupBox1.Controls.Add(this.btnCancel);
            this.garreriaGroupBox1.Controls.Add(this.btnOK);
            this.garreriaGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.garreriaGroupBox1.Location = new System.Drawing.Point(0, 164);
            this.garreriaGroupBox1.Name = "garreriaGroupBox1";
            this.garreriaGroupBox1.Size = new System.Drawing.Size(562, 47);
            this.garreriaGroupBox1.TabIndex = 10;
            this.garreriaGroupBox1.Text = "garreriaGroupBox1";
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(97, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(9, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cboListOrg_Position
            // 
            this.cboListOrg_Position.BackColor = System.Drawing.Color.Transparent;
            this.cboListOrg_Position.DisplayName = "";
            this.cboListOrg_Position.HelpText = "";
            this.cboListOrg_Position.IsChanged = true;
            this.cboListOrg_Position.LabelLength = 110;
            this.cboListOrg_Position.LabelText = "Báo cáo";
            this.cboListOrg_Position.Location = new System.Drawing.Point(0, 11);
            this.cboListOrg_Position.Name = "cboListOrg_Position";
            this.cboListOrg_Position.Size = new System.Drawing.Size(562, 20);
            this.cboListOrg_Position.TabIndex = 11;
            this.cboListOrg_Position.Text = "Báo cáo";
            this.cboListOrg_Position.TextIDLength = 80;
            this.cboListOrg_Position.TextNameLength = 180;
            this.cboListOrg_Position.Lookup += new LookupEventHandler(this.ControlLookup_Lookup);
            // 
            // FrmHr_ListOrg_Position
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.5F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 211);
            this.ControlBox = true;
            this.Controls.Add(this.cboListOrg_Position);
            this.Controls.Add(this.garreriaGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmHr_ListOrg_Position";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmHr_ListOrg_Position";
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).EndInit();
            this.garreriaGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
