/*
 * Handles department changes, row deletion and disposal for the recruitment request editor. A
 * department change reloads the step configuration and stores the selected value in the first
 * header row. Deletion checks delete permission, commits pending edits, then removes the selected
 * grid rows, or else the focused row, through RequestDetail.
 */
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Recruitment;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public partial class FrmHr_Recruitment_Request_New_V2_EditDetail
    {
        private void StepComboChanged(object sender, EventArgs e)
        {
            // An empty combo value is skipped, so clearing the selection leaves the header row and
            // step setup unchanged.
            if (!string.IsNullOrEmpty(Convert.ToString(departmentCombo.ComboBox.EditValue)))
            {
                SetConfigStep(DataObject.DataTable.Rows[0][NameColumn.Hr_Plan_New_id_name].ToString(), departmentCombo.ComboBox.EditValue.ToString());
                DataObject.DataTable.Rows[0][NameColumn.Hr_Plan_New_Recruitment_Type_id] = departmentCombo.ComboBox.EditValue.ToString();
            }
        }

        private void DeleteSelectedRows(object sender, EventArgs e)
        {
            CheckSecurityBussiess(DataAction.DeleteAction);
            // Committing the active edit first means an in-progress cell change is written before
            // rows are removed.
            this.EndEdit();

            if (detailGrid.ViewGrid.GetSelectedRows() != null)
            {
                // All handles are turned into DataRow objects before any deletion, so removing one
                // row cannot change which row a later handle points to.
                List<DataRow> lstRowRemove = new List<DataRow>();
                int[] selection = detailGrid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < selection.Length; i = i + 1)
                {
                    int nRowHandle = selection[i];
                    DataRow dt = detailGrid.ViewGrid.GetDataRow(nRowHandle);
                    lstRowRemove.Add(dt);
                }
                foreach (DataRow dt in lstRowRemove)
                {
                    RequestDetail.DeleteRow(dt);
                }
            }
            else if (detailGrid.ViewGrid.FocusedRowHandle >= 0)
            {
                DataRow dt = detailGrid.ViewGrid.GetDataRow(detailGrid.ViewGrid.FocusedRowHandle);
                RequestDetail.DeleteRow(dt);
            }
            // The indicator column is resized for the row count left after deletion.
            detailGrid.SetIndicatorWidth(detailGrid.ViewGrid.RowCount);

        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, while the base disposal runs in
            // both cases.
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
