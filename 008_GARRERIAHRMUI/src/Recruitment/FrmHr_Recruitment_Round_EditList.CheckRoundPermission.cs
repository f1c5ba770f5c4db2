/*
 * Decides for one action code whether the form allows editing, and turns on the edit menu item
 * when the grid selection holds a round with status "1". The permission check stores the looked-up
 * row in the shared permissionRow field and toggles editing in one call.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareUI;
using GARRERIA.Tools;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_Round_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        private bool CheckRoundPermission(string actionCode)
        {
            // permissionRow is overwritten on every call, so later readers see the row for the
            // last action checked.
            permissionRow = Hr_Recruitment_Round_Sec_User.CheckPermissionRecruitmentRound(GARRERIAMain, actionCode);
            if (permissionRow != null)
            {
                // Editing is enabled and true returned only when a row exists and its IsRightAll
                // converts to false; every other case disables editing.
                if (!Convert.ToBoolean(permissionRow["IsRightAll"]))
                {
                    SetEditingEnabled(true);
                    return true;
                }
                else
                {
                    SetEditingEnabled(false);
                    return false;
                }
            }
            else
            {
                SetEditingEnabled(false);
                return false;
            }
        }

        private void GridSelectionChanged(object sender, EventArgs e)
        {
            int[] rowNumbers = grid.ViewGrid.GetSelectedRows();
            // Negative row handles are skipped. The loop stops at the first qualifying row. This
            // handler never disables the menu item.
            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
            {
                if (rowNumbers[i] >= 0 && grid.ViewGrid.GetDataRow(rowNumbers[i])["Recruitment_Round_Status"].ToString() == "1")
                {
                    if (grid.CurrentColumnName != "Recruitment_Round_Name")
                    {
                        editMenuItem.Enabled = true;
                        return;
                    }
                }
            }
        }
    }
}
