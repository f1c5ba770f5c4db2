using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Picks the issue lines (SALE_DETAIL of the transactions in tranidlist, a comma list) of one
    /// customer that a sale invoice gathers (FrmSale_Invoice); the ticked lines come back in
    /// SelectedRows with OK.
    /// </summary>
    public class FrmIssueSelection : AccDialog
    {
        private GARRERIADataGrid grid;
        private DataTable mTable;

        public FrmIssueSelection()
        {
        }

        public FrmIssueSelection(GARRERIAMain ftsmain, string tranidlist, string prdetailid)
            : base(ftsmain, DialogResult.OK)
        {
            Name = "FrmIssueSelection";
            ClientSize = new System.Drawing.Size(800, ClientSize.Height);
            List<string> names = new List<string>();
            string[] ids = tranidlist.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < ids.Length; i++)
            {
                names.Add(GARRERIAMain.BuildParameterName("TRAN_ID" + i));
            }
            string sql = "SELECT SALE_DETAIL.*, SALE.TRAN_ID, SALE.TRAN_DATE, SALE.TRAN_NO FROM SALE INNER JOIN SALE_DETAIL ON SALE_DETAIL.FR_KEY = SALE.PR_KEY"
                + " WHERE SALE.PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID")
                + (names.Count > 0 ? " AND SALE.TRAN_ID IN (" + string.Join(",", names.ToArray()) + ")" : string.Empty)
                + " ORDER BY SALE.TRAN_DATE, SALE.TRAN_NO";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, prdetailid);
            for (int i = 0; i < ids.Length; i++)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID" + i, DbType.String, ids[i].Trim());
            }
            mTable = GARRERIAMain.DbMain.LoadDataTable(cmd, "SALE_DETAIL");
            mTable.Columns.Add("SELECTED", typeof(bool)).DefaultValue = false;
            foreach (DataRow row in mTable.Rows)
            {
                row["SELECTED"] = false;
            }

            grid = AddRow(new GARRERIADataGrid(), "grid", 350);
            grid.CreateGrid(mTable);
            AccGrid.AddColumns(GARRERIAMain, grid, AccGrid.FieldsOf(mTable), mTable);
            grid.BindDataTable();
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in grid.ViewGrid.Columns)
            {
                column.OptionsColumn.AllowEdit = column.FieldName == "SELECTED";
            }
            LoadLayout();
        }

        public IEnumerable<DataRow> SelectedRows
        {
            get
            {
                List<DataRow> rows = new List<DataRow>();
                foreach (DataRow row in mTable.Rows)
                {
                    if (row["SELECTED"] is bool && (bool)row["SELECTED"])
                    {
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }

        protected override bool Accept()
        {
            grid.ViewGrid.CloseEditor();
            return true;
        }
    }
}
