/*
 * Shows a modal dialog that lets the user pick one reason and hands its ID back to the caller. The
 * constructor queries the displayed reasons whose type is 0 or the Is_Work value, sorted by name,
 * and binds them to the combo box. OK copies the selected value into Reason_ID and closes the
 * dialog only when that value is non-empty. Cancel closes without checking anything, so callers
 * should read Reason_ID only after an OK result.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

using GARRERIA;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_ListReason : GARRERIAForm
    {
        private GARRERIAMain m_ftsmain;

        /// <summary>
        /// Starts empty and is overwritten on every OK click, including a rejected one.
        /// </summary>
        public string Reason_ID;
        public System.Data.DataTable dm_leave_reason;

        private System.ComponentModel.IContainer components;
        protected GARRERIAButton btnCancel;
        protected GARRERIAButton btnOK;
        private GARRERIAGroupBox grpButtons;
        private GARRERIAComboCom cbo_Leave_Reason;

        public FrmHr_ListReason(GARRERIAMain ftsmain)
        {
            Reason_ID = string.Empty;
            m_ftsmain = ftsmain;

            // Must run before the binding below, because it creates cbo_Leave_Reason.
            InitializeComponent();

            // Rows with Reason_Type 0 are always included alongside the rows matching the bound
            // type parameter.
            string strSQL = "SELECT a.Reason_ID, a.Reason_Name FROM HR_REASON a WHERE a.Display_Flag = 1 and a.Reason_Type in (0, " + ftsmain.BuildParameterName("@Reason_Type") + ") ORDER BY a.Reason_Name";
            System.Data.Common.DbCommand dbCmd = m_ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(dbCmd, "@Reason_Type", System.Data.DbType.Int32, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Work);
            dm_leave_reason = m_ftsmain.DbMain.LoadDataTable(dbCmd, "Business");
            cbo_Leave_Reason.Set(m_ftsmain, dm_leave_reason, "Reason_ID", "Reason_Name", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a null EditValue into an empty string, so having no selection
            // leads to the message branch.
            Reason_ID = Convert.ToString(cbo_Leave_Reason.ComboBox.EditValue);
            if (Reason_ID != null && Reason_ID != string.Empty)
            {
                // Setting DialogResult on a modal form closes it and returns OK to the caller.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                GARRERIAMessageBox.ShowInfoMessage(m_ftsmain.MsgManager.Localize("GARRERIA_INSERT_REASON"));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_ListReason));
            btnCancel = new GARRERIAButton();
            btnOK = new GARRERIAButton();
            grpButtons = new GARRERIAGroupBox();
            cbo_Leave_Reason = new GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)grpButtons).BeginInit();
            grpButtons.SuspendLayout();
            SuspendLayout();

            btnCancel.HelpText = "";
            btnCancel.Image = (Image)resources.GetObject(Lookups.StringLookup.Get(29796));
            btnCancel.Location = new Point(Lookups.IntLookup.Get(682704), Lookups.IntLookup.Get(682708));
            btnCancel.Name = Lookups.StringLookup.Get(29355);
            btnCancel.Size = new Size(Lookups.IntLookup.Get(682712), Lookups.IntLookup.Get(682716));
            btnCancel.TabIndex = Lookups.IntLookup.Get(682720);
            btnCancel.Text = Lookups.StringLookup.Get(13384);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            btnOK.HelpText = "";
            btnOK.Image = (Image)resources.GetObject(Lookups.StringLookup.Get(29827));
            btnOK.Location = new Point(Lookups.IntLookup.Get(682724), Lookups.IntLookup.Get(682728));
            btnOK.Name = Lookups.StringLookup.Get(29423);
            btnOK.Size = new Size(Lookups.IntLookup.Get(682732), Lookups.IntLookup.Get(682736));
            btnOK.TabIndex = Lookups.IntLookup.Get(682740);
            btnOK.Text = Lookups.StringLookup.Get(29434);
            btnOK.Click += new EventHandler(btnOK_Click);

            grpButtons.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)Lookups.IntLookup.Get(682744);
            grpButtons.Controls.Add(btnCancel);
            grpButtons.Controls.Add(btnOK);
            grpButtons.Dock = (DockStyle)Lookups.IntLookup.Get(682748);
            grpButtons.Location = new Point(Lookups.IntLookup.Get(682752), Lookups.IntLookup.Get(682756));
            grpButtons.Name = Lookups.StringLookup.Get(29281);
            grpButtons.Size = new Size(Lookups.IntLookup.Get(682760), Lookups.IntLookup.Get(682764));
            grpButtons.TabIndex = Lookups.IntLookup.Get(682768);
            grpButtons.Text = Lookups.StringLookup.Get(2543);

            cbo_Leave_Reason.BackColor = Color.Transparent;
            cbo_Leave_Reason.DisableBackColor = Color.WhiteSmoke;
            cbo_Leave_Reason.HelpText = "";
            cbo_Leave_Reason.IsChanged = Lookups.IntLookup.Get(682772) != 0;
            cbo_Leave_Reason.LabelLength = Lookups.IntLookup.Get(682776);
            cbo_Leave_Reason.LabelText = Lookups.StringLookup.Get(1740299);
            cbo_Leave_Reason.Location = new Point(Lookups.IntLookup.Get(682780), Lookups.IntLookup.Get(682784));
            cbo_Leave_Reason.Name = Lookups.StringLookup.Get(1740322);
            cbo_Leave_Reason.Size = new Size(Lookups.IntLookup.Get(682788), Lookups.IntLookup.Get(682792));
            cbo_Leave_Reason.TabIndex = Lookups.IntLookup.Get(682796);
            cbo_Leave_Reason.Text = Lookups.StringLookup.Get(1740299);

            AutoScaleDimensions = new SizeF(Lookups.IntLookup.ReadFloat(682800), Lookups.IntLookup.ReadFloat(682804));
            AutoScaleMode = (AutoScaleMode)Lookups.IntLookup.Get(682808);
            ClientSize = new Size(Lookups.IntLookup.Get(682812), Lookups.IntLookup.Get(682816));
            ControlBox = Lookups.IntLookup.Get(682820) != 0;
            Controls.Add(cbo_Leave_Reason);
            Controls.Add(grpButtons);
            FormBorderStyle = (FormBorderStyle)Lookups.IntLookup.Get(682824);
            Name = Lookups.StringLookup.Get(1740349);
            StartPosition = (FormStartPosition)Lookups.IntLookup.Get(682828);
            Text = Lookups.StringLookup.Get(1740382);
            ((System.ComponentModel.ISupportInitialize)grpButtons).EndInit();
            grpButtons.ResumeLayout(Lookups.IntLookup.Get(682832) != 0);
            ResumeLayout(Lookups.IntLookup.Get(682836) != 0);
        }
    }
}
