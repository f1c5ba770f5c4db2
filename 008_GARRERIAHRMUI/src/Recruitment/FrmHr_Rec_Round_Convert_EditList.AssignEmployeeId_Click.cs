/*
 * Assigns a new employee code to the candidate in the grid's focused row, then reloads the
 * round-conversion data for the current date range. The click handler checks permission, checks
 * the focused row, asks for the value in a dialog, saves it by candidate ID and refreshes.
 * Disposal releases the form's component container.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Rec_Round_Convert_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        private void AssignEmployeeId_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // A denied permission arrives as a thrown exception; the inner catch reports
                    // it and returns before any row is read.
                    base.GARRERIAMain.SecurityManager.CheckSecurity(null, GARRERIA.Base.Security.MIRORIAFunctionCollection.EXECU_FRMHR_RECRUITMENT_ROUND_CMDCREATEEMPLOYEEID, GARRERIA.Base.Classes.DataAction.ExecuteAction);
                }
                catch (GARRERIA.Base.Systems.GARRERIAException ex)
                {
                    base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                    return;
                }
                // A negative handle means no data row is focused, such as on an empty grid, so
                // nothing happens and no message appears.
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow dr = this.grid.ViewGrid.GetFocusedDataRow();
                    if (dr == null)
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("Information", "Thong_Bao"));
                        return;
                    }
                    // Only candidates that already have an Employee_ID can get a new code; an
                    // empty or whitespace ID stops here with a message.
                    if (dr["Employee_ID"].ToString().Trim() == "")
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("Candidate_Does_Not_Have Record", "Thong_Bao"));
                        return;
                    }

                    // The dialog is built from the Employee_Code_New column, so the value is
                    // entered against that column.
                    DevExpress.XtraGrid.Columns.GridColumn column = grid.ViewGrid.Columns["Employee_Code_New"];
                    GARRERIA.Base.Forms.FrmAdd_Value_Column_Permission frm =
                        new GARRERIA.Base.Forms.FrmAdd_Value_Column_Permission(base.GARRERIAMain, column);
                    isBusy = true;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        string Employee_Code_New = frm.value.ToString().Trim();
                        string Candidate_ID = dr["Candidate_ID"].ToString().Trim();
                        roundConvert.UpdateCandidates_Employee_ID(Employee_Code_New, Candidate_ID);
                        // The date range is refreshed from the editors before LoadData, so the
                        // reload uses the filter now on screen.
                        roundConvert.DayStart = Convert.ToDateTime(this.dayStartEdit.DateTime.EditValue);
                        roundConvert.DayEnd = Convert.ToDateTime(this.dayEndEdit.DateTime.EditValue);

                        roundConvert.LoadData();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including in the update or the date conversion, is passed to
                // the exception manager.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is disposed in every case, after the components when disposing is
            // true.
            base.Dispose(disposing);
        }
    }
}
