using System;
using System.Windows.Forms;
using GARRERIA.AccBusiness.Vat;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Vat
{
    /// <summary>
    /// The VAT lines (VAT_TRANSACTION, tran tranid: VAT purchase or VAT sale) of the voucher held by
    /// a manager (FrmJournal): listed, added and edited in a grid, saved with OK.
    /// </summary>
    public class FrmVat_Transaction : AccDialog
    {
        private GARRERIADataGrid grid;
        private GARRERIAButton cmdNew;
        private Vat_Transaction mVat;

        public FrmVat_Transaction()
        {
        }

        public FrmVat_Transaction(GARRERIAMain ftsmain, ManagerBase mb, string tranid, string debitcredit)
            : base(ftsmain, DialogResult.OK)
        {
            Name = "FrmVat_Transaction";
            ClientSize = new System.Drawing.Size(900, ClientSize.Height);
            mVat = new Vat_Transaction(ftsmain, true);
            mVat.TranId = tranid;
            mVat.Debit_Credit = debitcredit;
            mVat.LoadDataWithParentTran(mb);

            cmdNew = AddRow(new GARRERIAButton(), "cmdNew", 23);
            cmdNew.Width = 75;
            cmdNew.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            cmdNew.Click += new EventHandler(this.cmdNew_Click);
            grid = AddRow(new GARRERIADataGrid(), "grid", 350);
            grid.CreateGrid(mVat.DataSet, mVat.DataTable, mVat.TableName);
            AccGrid.AddColumns(GARRERIAMain, grid, mVat.FieldCollection, mVat.DataTable);
            grid.BindData();
            LoadLayout();
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            try
            {
                mVat.AddNew();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override bool Accept()
        {
            grid.ViewGrid.CloseEditor();
            mVat.CheckBusinessRules();
            mVat.UpdateData();
            return true;
        }
    }
}
