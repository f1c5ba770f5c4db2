/*
 * Handles the add command of the salary evaluation grid by copying existing rows instead of
 * creating blank ones, and also saves the layout and disposes the form. The click handler stops
 * when the business object is locked. Otherwise it copies every selected row or, if nothing was
 * copied that way, the focused row, and clears both ID columns on each copy. It compares the
 * binding row count before and after copying so it can move to the last row and reselect the new
 * ones. Saving the layout stores the base layout first, then one entry for each qualifying context
 * menu item.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareUI;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using System.Text;
using GARRERIA.HRMReport.PR;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva_NS : FrmDataEditList
    {
        private void AddRecordClick(object sender, EventArgs e)
        {
            try
            {
                // The lock check comes first, so a locked state returns with a message before the
                // security check or EndEdit runs.
                if (salaryEvaBusiness.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("Message_InfoCannotCopyRecord"));
                    return;
                }
                CheckSecurityBussiess(DataAction.AddAction);
                EndEdit();
                BindingManagerBase BindingManagerBase;


                BindingManagerBase = this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember];

                // The count taken here marks where the copies start, because the selection step
                // later treats every index from this count upward as a new row.
                int BeforCountRow = BindingManagerBase.Count;
                bool copiedSelection = false;
                if (this.grid.ViewGrid.GetSelectedRows() != null)
                {

                    if (this.grid.ViewGrid.GetSelectedRows().Count() > 0)
                    {
                        List<DataRow> listRow = new List<DataRow>();
                        int[] rows = grid.ViewGrid.GetSelectedRows();
                        for (int j = 0; j <= rows.Count() - 1; j += 1)
                        {
                            int rowHandle = rows[j];
                            DataRow dr = this.grid.ViewGrid.GetDataRow(rowHandle);
                            // Both IDs are cleared on the copy only, so the source row keeps its IDs.
                            listRow.Add(dr);
                        }
                        foreach (DataRow dr in listRow)
                        {
                            // Each copy has its IDs cleared and then EndEdit is called on the
                            // clone, so the cleared values are committed before the next row is
                            // copied.
                            DataRow cloneRow = DataObject.CopyRecord(dr);
                            cloneRow["Employee_Salary_ID"] = string.Empty;
                            cloneRow["Employee_ID"] = string.Empty;
                            cloneRow.EndEdit();
                        }
                        copiedSelection = true;
                    }

                }
                // The focused row is used only when no selection was copied. A negative handle,
                // which the grid gives to group and other non-data rows, skips copying entirely.
                if (!copiedSelection && this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    int rowHandle = grid.ViewGrid.FocusedRowHandle;
                    DataRow dr = this.grid.ViewGrid.GetDataRow(rowHandle);
                    DataRow cloneRow = DataObject.CopyRecord(dr);
                    cloneRow["Employee_Salary_ID"] = string.Empty;
                    cloneRow["Employee_ID"] = string.Empty;
                    cloneRow.EndEdit();
                }
                BindingManagerBase = this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember];
                // For example, 5 rows before and 2 copies give a count of 7, so AfterCountRow is
                // 6, the position moves to 6, and indices 5 and 6 are selected. With no copy,
                // AfterCountRow is one less than BeforCountRow and the loop below selects nothing.
                int AfterCountRow = BindingManagerBase.Count - 1;
                this.grid.ViewGrid.ClearSelection();
                // On an empty grid the position is left unchanged.
                if (BindingManagerBase.Count > 0)
                {
                    if (AfterCountRow < BindingManagerBase.Count)
                    {
                        BindingManagerBase.Position = AfterCountRow;

                    }
                }
                for (int i = BeforCountRow; i <= AfterCountRow; i++)
                {
                    // The loop works on list indices, so each one is converted to a grid row
                    // handle before it is selected.
                    this.grid.ViewGrid.SelectRow(this.grid.ViewGrid.GetRowHandle(i));
                }
                this.grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                UpdateInfo();

            }
            catch (Exception ex)
            {
                // Any failure is shown as an error message. Copies made before the failure stay in
                // the data.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Copy
        /// </summary>
        public override void CopyRecord()
        {
            base.CopyRecord();
        }

        /// <summary>
        /// Xóa 
        /// </summary>
        public override void DeleteRecord()
        {
            base.DeleteRecord();

        }
        /// <summary>
        /// Save Layout
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            // Only items whose matching entry in the grid's context menu has a null Tag are saved.
            // Each is stored under the form name with the key "contextMenu", together with its
            // name, visibility, width and image index.
            if (this.gridContextMenu != null)
            {
                //Save ctx menu
                ToolStripItem aTStripItem = null;
                for (int i = 0; i < this.gridContextMenu.Items.Count; i++)
                {
                    if (this.grid.ContextMenuStrip.Items[i].Tag == null)
                    {
                        aTStripItem = this.gridContextMenu.Items[i];
                        base.GARRERIAMain.GridManager.SaveGridLayout(base.Name, "contextMenu", aTStripItem.Name, aTStripItem.Tag != "HideInToolbar",
                            aTStripItem.Available, aTStripItem.Width, aTStripItem.ImageIndex, true, false, true,
                            true, "", "");
                    }

                }
            }
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true, then always passes the
        /// call on to the base class.
        /// </summary>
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
    }

}
