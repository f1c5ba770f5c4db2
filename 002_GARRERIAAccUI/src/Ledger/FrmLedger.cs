using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Ledger
{
    /// <summary>
    /// The ledger (LEDGER rows) that a voucher has posted, shown read-only over the voucher's grid
    /// when F4 is pressed on FrmSale, FrmPurchase or FrmPos_Sale. Closing it tells the voucher form
    /// (ReleaseFormLedger).
    /// </summary>
    public class FrmLedger : GARRERIAForm
    {
        private GARRERIADataGrid grid;
        private FrmBase2 mOwner;
        private DataTable mTable;

        public FrmLedger()
        {
            InitializeComponent();
        }

        public FrmLedger(GARRERIAMain ftsmain, string tran_id, object pr_key, FrmBase2 owner)
            : base(ftsmain)
        {
            mOwner = owner;
            InitializeComponent();

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM LEDGER WHERE TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID")
                + " AND PR_KEY_LEDGER=" + GARRERIAMain.BuildParameterName("PR_KEY_LEDGER"));
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_LEDGER", DbType.Guid, pr_key);
            mTable = GARRERIAMain.DbMain.LoadDataTable(cmd, "LEDGER");

            grid.CreateGrid(mTable);
            AccGrid.AddColumns(GARRERIAMain, grid, AccGrid.FieldsOf(mTable), mTable);
            grid.BindDataTable();
            grid.ViewGrid.OptionsBehavior.Editable = false;
            LoadLayout();
        }

        public void FocusGrid()
        {
            grid.Focus();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (mOwner != null)
            {
                mOwner.ReleaseFormLedger();
            }
        }

        private void InitializeComponent()
        {
            this.grid = new GARRERIADataGrid();
            this.SuspendLayout();
            this.grid.Dock = DockStyle.Fill;
            this.grid.Name = "grid";
            this.Controls.Add(this.grid);
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Name = "FrmLedger";
            this.ResumeLayout(false);
        }
    }
}
