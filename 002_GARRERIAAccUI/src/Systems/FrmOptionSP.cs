/*
 * Shows the rows of a passed-in DataTable in a grid with a tick column, and keeps numTotal equal
 * to the sum of AMOUNT over the ticked rows. Row ticks from the grid and the chkAll box both write
 * 1 or 0 into the "checked" column. Ok deletes every unticked row from that same table in place,
 * then closes with Ok true. Cancel leaves the table untouched and closes with Ok false.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

using GARRERIA.Base.Controls;

namespace GARRERIA.AccUI.Systems
{
    public partial class FrmOptionSP : FrmBaseFormGrid
    {
        #region Begin - Biến
        /// <summary>
        /// Shared by the grid and every handler; mOk stays false unless btnOk completes.
        /// </summary>
        DataTable mDataTable;
        bool mOk;
        #endregion
        public FrmOptionSP()
        {
            InitializeComponent();
        }
        public FrmOptionSP(GARRERIAMain ftsmain, DataTable datatable)
            : base(ftsmain, true)
        {
            // Must be set before InitializeComponent and BindGrid, because BindGrid reads it.
            this.mDataTable = datatable;
            InitializeComponent();
            BindGrid();
            base.LoadLayout();
            // Sizes the row indicator for the table's row count.
            grid.SetIndicatorWidth(this.mDataTable.Rows.Count);
        }
        #region Bind grid
        private void BindGrid()
        {
            grid.CreateGrid(mDataTable);
            grid.SetTextColumn(this.GARRERIAMain.FieldManager.GetFieldInfo("OPTIONSP", "tran_no", DbType.String, false), false);
            grid.SetNumberColumn(this.GARRERIAMain.FieldManager.GetFieldInfo("OPTIONSP", "amount", DbType.Decimal, false), this.GARRERIAMain.TPSTVND);
            grid.SetCheckColumn(this.GARRERIAMain.FieldManager.GetFieldInfo("OPTIONSP", "checked", DbType.Boolean, false));
            // The is_vat column is optional and is only shown as a tick column when the table has
            // it.
            if (this.mDataTable.Columns.IndexOf("is_vat") >= 0)
            {
                grid.SetCheckColumn(this.GARRERIAMain.FieldManager.GetFieldInfo("OPTIONSP", "is_vat", DbType.Boolean, false));
            }
            grid.BindDataTable();
            grid.CheckBoxChanged += new CheckBoxChangedEventHandler(grid_CheckBoxChanged);
        }
        private void grid_CheckBoxChanged(object sender, GridCheckBoxChangeEventArgs e)
        {
            try
            {
                // e.Row is a grid view row handle, which GetDataRow maps back to the DataRow; if
                // that gives null, only the total is refreshed.
                DataRow row = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetDataRow(e.Row);
                if (row != null)
                {
                    if (e.Checkedit.Checked)
                    {
                        row["checked"] = 1;
                    }
                    else
                    {
                        row["checked"] = 0;
                    }
                    // Commits the edit so that UpdateTotal reads the new value.
                    row.EndEdit();

                }
                UpdateTotal();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Sự kiện của các control
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows are gathered first and deleted afterwards, because deleting an Added row
                // removes it from Rows and would break the running foreach.
                List<DataRow> listRow = new List<DataRow>();
                foreach (DataRow row in mDataTable.Rows)
                {
                    // Deleted rows are skipped because reading their current values throws; the
                    // (short) cast requires "checked" to hold Int16 values.
                    if (row.RowState != DataRowState.Deleted && (short)row["checked"] == 0)
                    {
                        listRow.Add(row);
                    }
                }
                foreach (DataRow row in listRow)
                {
                    row.Delete();
                }
                // Set before Close so that Ok already reads true once the form has closed.
                mOk = true;
                this.Close();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                mOk = false;
                this.Close();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // These direct row writes do not pass through grid_CheckBoxChanged, so the total
                // is refreshed below.
                if (chkAll.CheckBox.Checked)
                {
                    foreach (DataRow row in mDataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            row["checked"] = 1;
                        }
                    }
                }
                else
                {
                    foreach (DataRow row in mDataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            row["checked"] = 0;
                        }
                    }
                }
                UpdateTotal();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Example: amounts 100 (ticked), 50 (unticked) and 30 (ticked) give 130.
        /// </summary>
        private void UpdateTotal()
        {
            decimal itotal = 0;
            foreach (DataRow row in mDataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && (short)row["checked"] == 1)
                {
                    // "AMOUNT" still finds the "amount" column, because DataTable column lookup
                    // falls back to a case-insensitive match; the value must be a decimal.
                    itotal += (decimal)row["AMOUNT"];
                }
            }
            numTotal.NumericTextBox.EditValue = itotal;
        }
        #region Property

        public bool Ok
        {
            get { return mOk; }
        }
        #endregion
    }
}
