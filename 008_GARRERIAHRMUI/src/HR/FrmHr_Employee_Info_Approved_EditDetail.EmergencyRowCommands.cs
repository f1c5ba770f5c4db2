/*
 * Adds and deletes rows of employeeInfoManager's Hr_Emergency table for this form and releases its
 * components. A new row gets a fresh Guid key and links to the current record through IdValue and
 * employeeCode, while deleting acts on the grid's focused row. Errors in either handler are shown
 * in a message box rather than thrown.
 */
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Approved_EditDetail : Base.Forms.FrmDataEditDetail_Layout
    {
        private void AddEmergencyRow(object sender, EventArgs e)
        {
            try
            {
                var rDataRow = employeeInfoManager.Hr_Emergency.DataTable.NewRow();
                rDataRow["Hr_Emergency_Id"] = Guid.NewGuid();
                rDataRow["Hr_Employee_Info_Temp_Web_Id"] = IdValue;
                rDataRow["Hr_Employee_Id"] = employeeCode;
                rDataRow.EndEdit();
                // The row joins the table only here, after its key fields are set.
                employeeInfoManager.Hr_Emergency.DataTable.Rows.Add(rDataRow);
            }
            catch (Exception ex)
            {

                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void DeleteFocusedRow(object sender, EventArgs e)
        {
            try
            {
                // A row still in Added state is removed outright; a stored row is only marked
                // Deleted.
                emergencyGrid.ViewGrid.GetDataRow(emergencyGrid.ViewGrid.FocusedRowHandle).Delete();
            }
            catch (Exception ex)
            {

                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }


        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
