/*
 * Handles the cell-level grid events of the recruitment round edit list. It colours cells from a
 * per-row boolean and the candidate status, and decides whether an edit may start from the focused
 * row's approval value. It keeps two sets of row keys, SelectedRows and CheckedRows, in step with
 * checkbox edits, and uses their counts to enable RejectButton or ApproveButton. Both tracking
 * handlers act only while roundCombo's value equals StatusFilterValue and the edited column is the
 * StringTable 5898 column. Lookup edits find a related row through GetRowValueOrDefault and copy
 * two of its fields into the grid.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_Round_EditList : FrmDataEditList
    {
        /// <summary>
        /// Row-style handler. Rows whose handle is below the IntConstants lower bound keep their
        /// default appearance, so only rows at or above that bound get any colouring.
        /// </summary>
        private void ColorRowCells(object sender, RowCellStyleEventArgs e)
        {
            ColumnView view = (ColumnView)sender;
            if (view.IsValidRowHandle(e.RowHandle))
            {
                if (e.RowHandle >= IntConstants.Get(374040))
                {
                    // The boolean is read for every styled cell of the row, even though only the
                    // 5898 column uses it.
                    bool bIsPass = Convert.ToBoolean(view.GetRowCellValue(e.RowHandle, StringTable.Get(5898)));
                    // The cell's current back colour is kept so that a false flag leaves the cell
                    // as it was, rather than resetting it.
                    Color co = e.Appearance.BackColor;
                    if (e.Column.FieldName == StringTable.Get(5898))
                    {
                        e.Appearance.BackColor = bIsPass ? Color.Red : co;
                    }

                    if (e.Column.FieldName == StringTable.Get(966118))
                    {
                        // Each status is tested in its own if, so a cell whose value matches none
                        // of these statuses keeps its existing colour.
                        if (e.CellValue.ToString() == Hr_Candidates_Rec_Status.Can_Approved || e.CellValue.ToString() == Hr_Candidates_Rec_Status.Is_Employee)
                        {
                            e.Appearance.BackColor = Color.LimeGreen;
                        }
                        if (e.CellValue.ToString() == Hr_Candidates_Rec_Status.Fail_Recruitment)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                        if (e.CellValue.ToString() == Hr_Candidates_Rec_Status.Waiting_browse)
                        {
                            e.Appearance.BackColor = Color.FromArgb(IntConstants.Get(374044), IntConstants.Get(374048), IntConstants.Get(374052));
                        }
                        if (e.CellValue.ToString() == Hr_Candidates_Rec_Status.Not_Join_Recruitment)
                        {
                            e.Appearance.BackColor = Color.Salmon;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both row values come from grid.ViewGrid's focused row, not from the sender, and they are
        /// read before the column is known. The second assignment can overwrite the first for the
        /// 5898 column, so the later rule decides that column.
        /// </summary>
        private void OnGridBeforeEdit(object sender, CancelEventArgs e)
        {
            GridView view = (GridView)sender;
            int iApproved = Convert.ToInt32(grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, StringTable.Get(966892)));
            string strValue = grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, StringTable.Get(910373)).ToString();
            if (iApproved != 0)
            {
                // This applies to any column whenever the approval value is non-zero.
                e.Cancel = IntConstants.Get(374056) != 0;
            }
            if (view.FocusedColumn.FieldName == StringTable.Get(5898))
            {
                if (strValue == StatusFilterValue && iApproved == IntConstants.Get(374060))
                {
                    e.Cancel = IntConstants.Get(374064) != 0;
                }
            }
        }

        /// <summary>
        /// A key is added to SelectedRows only for rows whose status is Can_Approved, whose mail
        /// status is empty and whose approval string equals StringTable 602733. For example, if two
        /// such rows are ticked and one is then unticked, one key remains, and RejectButton follows
        /// that count.
        /// </summary>
        private void OnSelectedCellChanged(object sender, CellValueChangedEventArgs e)
        {
            int iFocusRowHandle = e.RowHandle;
            string strStatus = grid.ViewGrid.GetRowCellValue(iFocusRowHandle, StringTable.Get(966118)).ToString();
            string strMailStatus = grid.ViewGrid.GetRowCellValue(iFocusRowHandle, StringTable.Get(4996)).ToString();
            string strApproved = grid.ViewGrid.GetRowCellValue(iFocusRowHandle, StringTable.Get(966892)).ToString();
            if (roundCombo.ComboBox.EditValue.ToString() == StatusFilterValue)
            {
                if (e.Column.FieldName == StringTable.Get(5898))
                {
                    if (strStatus == Hr_Candidates_Rec_Status.Can_Approved)
                    {
                        if (string.IsNullOrEmpty(strMailStatus))
                        {
                            if (strApproved == StringTable.Get(602733))
                            {
                                // e.Value is cast straight to bool, so this column must hold
                                // boolean values.
                                if ((bool)e.Value)
                                {
                                    // Rows are identified by the text of their 612299 column, and
                                    // the same text is used on removal, so add and remove stay
                                    // paired.
                                    SelectedRows.Add(grid.ViewGrid.GetDataRow(e.RowHandle)[StringTable.Get(612299)].ToString());
                                }
                                else
                                {
                                    SelectedRows.Remove(grid.ViewGrid.GetDataRow(e.RowHandle)[StringTable.Get(612299)].ToString());
                                }
                                // The button state is recomputed from the count after every
                                // qualifying change instead of being toggled.
                                if (SelectedRows.Count > IntConstants.Get(374068))
                                {
                                    RejectButton.Enabled = IntConstants.Get(374072) != 0;
                                }
                                else
                                {
                                    RejectButton.Enabled = IntConstants.Get(374076) != 0;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OnSelectedCellChanged but with fewer conditions: only the Can_Approved
        /// status is required. It maintains CheckedRows and drives ApproveButton.
        /// </summary>
        private void OnCheckedCellChanged(object sender, CellValueChangedEventArgs e)
        {
            int iFocusRowHandle = e.RowHandle;
            string strStatus = grid.ViewGrid.GetRowCellValue(iFocusRowHandle, StringTable.Get(966118)).ToString();
            if (roundCombo.ComboBox.EditValue.ToString() == StatusFilterValue)
            {
                if (e.Column.FieldName == StringTable.Get(5898))
                {
                    if (strStatus == Hr_Candidates_Rec_Status.Can_Approved)
                    {
                        if ((bool)e.Value)
                        {
                            CheckedRows.Add(grid.ViewGrid.GetDataRow(e.RowHandle)[StringTable.Get(612299)].ToString());
                        }
                        else
                        {
                            CheckedRows.Remove(grid.ViewGrid.GetDataRow(e.RowHandle)[StringTable.Get(612299)].ToString());
                        }
                        if (CheckedRows.Count > IntConstants.Get(374080))
                        {
                            ApproveButton.Enabled = IntConstants.Get(374084) != 0;
                        }
                        else
                        {
                            ApproveButton.Enabled = IntConstants.Get(374088) != 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An edit to any other column writes a constant into the 5898 column of the same row. If
        /// that write raises the change event again, the field-name test stops the second pass.
        /// </summary>
        private void OnFlagCellChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName != StringTable.Get(5898))
            {
                grid.ViewGrid.SetRowCellValue(e.RowHandle, StringTable.Get(5898), IntConstants.Get(374092));
            }
        }

        /// <summary>
        /// Field names are upper-cased before being compared with the StringTable entries, so the
        /// match does not depend on the column's casing. Only GARRERIAException is routed to the
        /// exception manager; other exceptions propagate.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow myDataRow = sendgrid.ViewGrid.GetDataRow(nrow);
                string colName = ncol.FieldName.ToUpper();
                if (colName == StringTable.Get(3162))
                {
                    // This column uses the tree form of the lookup. The other column uses the flat
                    // lookup and then fills two dependent columns.
                    this.ProcessLookupColumnTree(sendgrid, textbox, StringTable.Get(3119), StringTable.Get(55744), nrow, ncol, null, null);
                }
                else if (colName == StringTable.Get(966911))
                {
                    this.ProcessLookupColumn(sendgrid, textbox, StringTable.Get(8084), StringTable.Get(8117), nrow, ncol, null, null);
                    // After the lookup, the key in the row's 966911 column is used to fetch the
                    // related row's 1110 and 300911 fields into the two target columns. A missing
                    // row gives null for both.
                    grid.SetValue(nrow, grid.ViewGrid.Columns[StringTable.Get(966940)],
                        GetRowValueOrDefault(myDataRow[StringTable.Get(966911)], StringTable.Get(1110)));
                    grid.SetValue(nrow, grid.ViewGrid.Columns[StringTable.Get(966973)],
                        GetRowValueOrDefault(myDataRow[StringTable.Get(966911)], StringTable.Get(300911)));
                }
            }
            catch (GARRERIAException ftsex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ftsex);
            }
        }

        /// <summary>
        /// Returns null when the key is null, when it casts to an empty string, or when no row in
        /// table 8084 matches the key. Otherwise it returns the named column of the matching row.
        /// </summary>
        private object GetRowValueOrDefault(object memID, string Column_Name)
        {
            DataRow r = null;
            if (memID != null)
            {
                if (StringCaster.Cast(memID) != string.Empty)
                {
                    // Rows.Find searches by the table's primary key, so table 8084 must have one
                    // defined for this lookup to work.
                    r = DataObject.DataSet.Tables[StringTable.Get(8084)].Rows.Find(memID);
                }
            }
            return r != null ? r[Column_Name] : null;
        }
    }
}
