/*
 * Lets the user pick one transaction of a given sub-class: rows from GARRERIA_Transaction fill a
 * combo box that shows "ID-Title" text and holds Tran_ID as its value. The form never closes
 * itself; OK, Cancel and the single-row shortcut all hide it, and the caller then reads OK and
 * TranId.
 */
using GARRERIA.Base.Systems;

using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.Base.Forms
{
    public class FrmSelectTransaction : FrmBaseForm
    {
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Set true only when a choice is accepted, by the OK button or the single-row shortcut;
        /// Cancel resets it to false.
        /// </summary>
        public bool OK = false;

        string m_TransSubClass = string.Empty;
        string m_TranId = string.Empty;

        public FrmSelectTransaction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the sub-class must be stored before Fill_CBSelectTrans builds its query,
        /// and InitializeComponent must run first so the combo exists.
        /// </summary>
        public FrmSelectTransaction(GARRERIAMain ftsmain, string transubclass) : base(ftsmain, false)
        {
            m_TransSubClass = transubclass;
            InitializeComponent();
            LoadLayout();
            Fill_CBSelectTrans();
        }

        public string TranId
        {
            get { return m_TranId; }
            set { m_TranId = value; }
        }

        //Form 覆寫 Dispose 方法，以清除元件類別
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

        //記得，下列程序的宣告或修改須使用Windows Form設計工具。
        //請勿使用程式碼編輯器修改它。
        private void InitializeComponent()
        {
            cbSelectTran = new GARRERIA.Base.Controls.GARRERIAComboCom();
            btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
            groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Controls.Add(btnOK);
            groupBox.Controls.Add(btnCancel);
            groupBox.Controls.Add(cbSelectTran);
            groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.LookAndFeel.SkinName = "Blue";
            groupBox.Size = new System.Drawing.Size(514, 196);
            // 
            // cbSelectTran
            // 
            cbSelectTran.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            cbSelectTran.HelpText = "";
            cbSelectTran.IsChanged = false;
            cbSelectTran.LabelLength = 120;
            cbSelectTran.LabelText = "[cbSelectTran]";
            cbSelectTran.Location = new System.Drawing.Point(0, 20);
            cbSelectTran.Name = "cbSelectTran";
            cbSelectTran.Size = new System.Drawing.Size(514, 19);
            cbSelectTran.TabIndex = 0;
            cbSelectTran.Text = "[cbSelectTran]";
            // 
            // btnOK
            // 
            btnOK.Appearance.BackColor = System.Drawing.Color.FromArgb(220, 227, 235);
            btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            btnOK.Appearance.ForeColor = System.Drawing.Color.Black;
            btnOK.Appearance.Options.UseBackColor = true;
            btnOK.Appearance.Options.UseFont = true;
            btnOK.Appearance.Options.UseForeColor = true;
            btnOK.HelpText = "";
            btnOK.Location = new System.Drawing.Point(117, 57);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(125, 32);
            btnOK.TabIndex = 0;
            btnOK.Text = "確定";
            btnOK.Click += OnOK;
            // 
            // btnCancel
            // 
            btnCancel.Appearance.BackColor = System.Drawing.Color.FromArgb(220, 227, 235);
            btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            btnCancel.Appearance.ForeColor = System.Drawing.Color.Black;
            btnCancel.Appearance.Options.UseBackColor = true;
            btnCancel.Appearance.Options.UseFont = true;
            btnCancel.Appearance.Options.UseForeColor = true;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.HelpText = "";
            btnCancel.Location = new System.Drawing.Point(278, 57);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(125, 32);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "取消";
            btnCancel.Click += OnCancel;
            // 
            // FrmSelectTransaction
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(514, 196);
            ControlBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "FrmSelectTransaction";
            Text = "[FrmSelectTransaction]";
            ((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
            groupBox.ResumeLayout(false);
            ResumeLayout(false);
        }
        private GARRERIA.Base.Controls.GARRERIAButton btnOK;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;

        private GARRERIA.Base.Controls.GARRERIAComboCom cbSelectTran;

        private void Fill_CBSelectTrans()
        {
            DataSet ds = new DataSet();
            // Single quotes in the sub-class are doubled so it stays inside the SQL literal, e.g.
            // A'B becomes A''B; null is queried as empty.
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(
                ds, "dt", CmdType.Text,
                string.Format(
                "SELECT Tran_ID, Tran_ID +'-'+ Tran_Title AS ID_Title " +
                "FROM GARRERIA_Transaction " +
                "WHERE Trans_SubClass = '{0}' " +
                "ORDER BY Serial", (m_TransSubClass ?? string.Empty).Replace("'", "''")));

            cbSelectTran.Set(this.GARRERIAMain, "dt", ds,
                "Tran_ID", "ID_Title", GARRERIA.Base.Controls.ComboComType.NameOnly, false);

            // Preselects the first row by Serial so OK works without touching the combo; with no
            // rows EditValue is left as is.
            if (ds.Tables["dt"].Rows.Count > 0)
                cbSelectTran.ComboBox.EditValue =
                    ds.Tables["dt"].Rows[0]["Tran_ID"];

            // With exactly one choice the dialog accepts it at once and hides while still being
            // constructed.
            if (ds.Tables["dt"].Rows.Count == 1)
            {
                m_TranId = cbSelectTran.ComboBox.EditValue.ToString();
                OK = true;
                this.Hide();
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            OK = false;
            this.Hide();
        }

        private void OnOK(object sender, EventArgs e)
        {
            // Nothing selected keeps the form open and leaves OK unchanged.
            if (cbSelectTran.ComboBox.EditValue == null)
                return;
            OK = true;
            m_TranId = cbSelectTran.ComboBox.EditValue.ToString();
            this.Hide();
        }
    }
}
