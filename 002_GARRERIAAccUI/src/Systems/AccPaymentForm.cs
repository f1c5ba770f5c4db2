using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI
{
    /// <summary>
    /// Settlement of one receipt or payment against the open invoices (FrmSale_Payment,
    /// FrmPurchase_Payment): the payment lines of the manager in a grid, the paid amounts edited
    /// there and saved with OK.
    /// </summary>
    public abstract class AccPaymentForm : FrmBaseForm
    {
        private GARRERIADataGrid grid;
        private GARRERIAButton btnOk;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnCheckAll;
        private GARRERIAButton btnClearAll;
        private ObjectBase mPayment;

        protected AccPaymentForm()
        {
            InitializeComponent();
        }

        protected AccPaymentForm(GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the payment lines; called by the derived form once its manager exists.
        /// </summary>
        protected void BindPayment(ObjectBase payment)
        {
            mPayment = payment;
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            grid.CreateGrid(payment.DataSet, payment.DataTable, payment.TableName);
            foreach (FieldInfo field in payment.FieldCollection)
            {
                switch (field.FieldType)
                {
                    case DbType.Date:
                    case DbType.DateTime:
                        grid.SetDateColumn(field);
                        break;
                    case DbType.Currency:
                    case DbType.Decimal:
                        grid.SetNumberColumn(field, field.FieldName.EndsWith("_ORIG") ? decimalAmountOrig : decimalAmount);
                        break;
                    case DbType.Boolean:
                        grid.SetCheckColumn(field);
                        break;
                    default:
                        grid.SetTextColumn(field, false);
                        break;
                }
            }
            grid.BindData();
            grid.ViewGrid.CellValueChanged += ViewGrid_CellValueChanged;
            LoadLayout();
        }

        protected abstract void AmountOrigChanged(DataRow row);
        protected abstract void AmountChanged(DataRow row);
        protected abstract void CheckAll();
        protected abstract void ClearAll();
        protected abstract void UpdatePayment();

        private void ViewGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                DataRow row = grid.ViewGrid.GetDataRow(e.RowHandle);
                if (row == null)
                {
                    return;
                }
                switch (e.Column.FieldName.ToUpper())
                {
                    case "PAYMENT_AMOUNT_ORIG":
                        AmountOrigChanged(row);
                        break;
                    case "PAYMENT_AMOUNT":
                        AmountChanged(row);
                        break;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                grid.ViewGrid.CloseEditor();
                UpdatePayment();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            CheckAll();
            grid.Refresh();
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            ClearAll();
            grid.Refresh();
        }

        private void InitializeComponent()
        {
            this.grid = new GARRERIADataGrid();
            this.btnOk = new GARRERIAButton();
            this.btnCancel = new GARRERIAButton();
            this.btnCheckAll = new GARRERIAButton();
            this.btnClearAll = new GARRERIAButton();
            this.SuspendLayout();
            this.grid.Location = new System.Drawing.Point(5, 5);
            this.grid.Size = new System.Drawing.Size(780, 380);
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Name = "grid";
            this.btnCheckAll.Location = new System.Drawing.Point(5, 392);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCheckAll.Click += new EventHandler(this.btnCheckAll_Click);
            this.btnClearAll.Location = new System.Drawing.Point(90, 392);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClearAll.Click += new EventHandler(this.btnClearAll_Click);
            this.btnOk.Location = new System.Drawing.Point(620, 392);
            this.btnOk.Name = "btnOk";
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(705, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new System.Drawing.Size(790, 420);
            this.ResumeLayout(false);
        }
    }
}
