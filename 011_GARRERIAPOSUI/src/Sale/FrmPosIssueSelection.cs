using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Picks the lines of issue slips (POS_SALE_DETAIL of the POS_SALE vouchers of the given
    /// transaction ids, comma separated, for one customer) that an invoice takes over; OK answers
    /// DialogResult.OK with the ticked lines in SelectedRows. No file of the first commit holds
    /// this form; it is written from its caller (FrmPos_Sale_Invoice), which reads the columns of
    /// each row.
    /// </summary>
    public class FrmPosIssueSelection : GARRERIAForm
    {
        private const string SelectColumn = "SELECTED";
        private DataTable mTable;
        private DataGridView gridIssue;
        private Button btnOK;
        private Button btnCancel;

        public FrmPosIssueSelection(GARRERIAMain ftsmain, string tranidlist, string prdetailid)
            : base(ftsmain)
        {
            InitializeComponent();
            mTable = LoadIssues(tranidlist, prdetailid);
            gridIssue.DataSource = mTable;
        }

        /// <summary>The lines ticked when OK was pressed.</summary>
        public List<DataRow> SelectedRows
        {
            get
            {
                List<DataRow> rows = new List<DataRow>();
                foreach (DataRow row in mTable.Rows)
                    if (row[SelectColumn] is bool && (bool)row[SelectColumn])
                        rows.Add(row);
                return rows;
            }
        }

        private DataTable LoadIssues(string tranidlist, string prdetailid)
        {
            string[] tranids = tranidlist.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            string sql = "select POS_SALE_DETAIL.*, POS_SALE.TRAN_ID, POS_SALE.TRAN_DATE, POS_SALE.TRAN_NO from POS_SALE_DETAIL"
                + " inner join POS_SALE on POS_SALE_DETAIL.FR_KEY = POS_SALE.PR_KEY"
                + " where POS_SALE.PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID");
            List<string> names = new List<string>();
            for (int i = 0; i < tranids.Length; i++)
                names.Add(GARRERIAMain.BuildParameterName("TRAN_ID" + i));
            if (names.Count > 0)
                sql += " and POS_SALE.TRAN_ID in (" + string.Join(",", names.ToArray()) + ")";
            sql += " order by POS_SALE.TRAN_DATE, POS_SALE.TRAN_NO";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, prdetailid);
            for (int i = 0; i < tranids.Length; i++)
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID" + i, DbType.String, tranids[i].Trim());
            DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, "POS_SALE_DETAIL");
            table.Columns.Add(SelectColumn, typeof(bool)).SetOrdinal(0);
            foreach (DataRow row in table.Rows)
                row[SelectColumn] = false;
            return table;
        }

        private void InitializeComponent()
        {
            this.gridIssue = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.gridIssue.Name = "gridIssue";
            this.gridIssue.Dock = DockStyle.Fill;
            this.gridIssue.AllowUserToAddRows = false;
            this.gridIssue.AllowUserToDeleteRows = false;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Dock = DockStyle.Bottom;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.gridIssue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Name = "FrmPosIssueSelection";
            this.ResumeLayout(false);
        }
    }
}
