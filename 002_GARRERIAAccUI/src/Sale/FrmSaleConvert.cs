/*
 * Modal dialog that picks the target transaction type for a sale conversion and whether to move it
 * to the next month. SetControls fills the combo with SYS_TRAN rows whose sub-class matches the
 * sale manager's SubTranId, labels them with localized names, and checks next-month by default.
 * LoadValues preselects the manager's current TranId. OK copies the choices into the public
 * NewTranID and IsNextMonth fields and closes with DialogResult.OK.
 */
namespace GARRERIA.AccUI.Sale
{
    using GARRERIA.AccBusiness.Sale;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmSaleConvert : FrmBaseForm
    {
        private ManagerBase mManagerBase;
        /// <summary>
        /// The caller reads these after OK; on Cancel they keep their initial empty and false
        /// values.
        /// </summary>
        public string NewTranID = string.Empty;
        public bool IsNextMonth;
        private IContainer components;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;
        private GARRERIAComboCom txtNewTransaction;
        private GARRERIACheckCom chkIsNextMonth;

        public FrmSaleConvert(GARRERIAMain ftsmain, ManagerBase managerbase) : base(ftsmain, true)
        {
            this.mManagerBase = managerbase;
            this.InitializeComponent();
            base.LoadLayout();
            this.LoadValues();
            this.SetControls();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.NewTranID = this.txtNewTransaction.ComboBox.EditValue.ToString();
            this.IsNextMonth = this.chkIsNextMonth.CheckBox.Checked;
            base.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new GARRERIAButton();
            this.btnOk = new GARRERIAButton();
            this.txtNewTransaction = new GARRERIAComboCom();
            this.chkIsNextMonth = new GARRERIACheckCom();
            ((ISupportInitialize) this.groupBox).BeginInit();
            this.groupBox.SuspendLayout();
            base.SuspendLayout();
            this.groupBox.BlankWidth = 3;
            this.groupBox.Controls.Add(this.txtNewTransaction);
            this.groupBox.Controls.Add(this.chkIsNextMonth);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new Size(0x17d, 0x9d);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new Point(0xc7, 0x69);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.HelpText = "";
            this.btnOk.Location = new Point(0x6a, 0x69);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x4b, 0x17);
            this.btnOk.TabIndex = 0x27;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.txtNewTransaction.BackColor = Color.Transparent;
            this.txtNewTransaction.HelpText = "";
            this.txtNewTransaction.LabelLength = 110;
            this.txtNewTransaction.LabelText = "Chuyển sang loại ctừ";
            this.txtNewTransaction.Location = new Point(0x22, 0x25);
            this.txtNewTransaction.Name = "txtNewTransaction";
            this.txtNewTransaction.Size = new Size(0x141, 20);
            this.txtNewTransaction.TabIndex = 0x2a;
            this.txtNewTransaction.Text = "Chuyển sang loại ctừ";
            this.chkIsNextMonth.BackColor = Color.Transparent;
            this.chkIsNextMonth.HelpText = "";
            this.chkIsNextMonth.LabelLenght = 170;
            this.chkIsNextMonth.LabelText = "Chuyển sang tháng sau";
            this.chkIsNextMonth.Location = new Point(0xa5, 0x3f);
            this.chkIsNextMonth.Name = "chkIsNextMonth";
            this.chkIsNextMonth.Size = new Size(190, 20);
            this.chkIsNextMonth.TabIndex = 0x29;
            this.chkIsNextMonth.Text = "Chuyển sang tháng sau";
            base.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x17d, 0x9d);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmSaleConvert";
            this.Text = "FrmSaleConvert";
            ((ISupportInitialize) this.groupBox).EndInit();
            this.groupBox.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void LoadValues()
        {
            this.txtNewTransaction.ComboBox.EditValue = this.mManagerBase.TranId;
        }

        private void SetControls()
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            foreach (DataRow row in this.mManagerBase.DataSet.Tables["SYS_TRAN"].Rows)
            {
                // TRAN_SUB_CLASS is trimmed before comparing but SubTranId is not. The cast
                // requires the manager to be a SaleManager.
                if (row["TRAN_SUB_CLASS"].ToString().Trim() == ((SaleManager) this.mManagerBase).SubTranId)
                {
                    // The label comes from the resource key "TRANNAME_" plus the id, with the raw
                    // id as the second argument. Lowercase "tran_id" still resolves because
                    // DataRow column lookup falls back to case-insensitive matching.
                    list.Add(new ItemCombobox(row["TRAN_ID"].ToString(), base.GARRERIAMain.ResourceManager.GetLocalizedText("TRANNAME_" + row["tran_id"].ToString(), row["tran_id"].ToString())));
                }
            }
            this.txtNewTransaction.Set(list);
            this.chkIsNextMonth.CheckBox.Checked = true;
        }
    }
}
