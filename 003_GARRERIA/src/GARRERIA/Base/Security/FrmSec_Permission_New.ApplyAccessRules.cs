/*
 * Refreshes the permission editor's two grids and its panel for the current UserCode, FunctionType
 * and selectedTabId. ApplyAccessRules clears any existing filters and builds a criteria string for
 * FunctionGrid from those three fields. It gives DetailGrid a fixed criteria string, then regroups
 * FunctionGrid and shows or pins its action columns according to the tab and function type. Last,
 * it enables or disables both grids and ShadowPanel depending on whether the main user is an admin
 * and whether UserCode appears in a restricted or admin list. It only reads form state, so it has
 * to be called again whenever any of those fields change.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using System;
using System.Windows.Forms;


namespace GARRERIA.Base.Security
{
    public partial class FrmSec_Permission_New : FrmDataEditDetail
    {
        /// <summary>
        /// Column properties that a branch below does not set keep whatever an earlier call gave
        /// them. For example, content stays pinned left after a TYPE_VIEWEXECU pass if the next
        /// pass takes a final else branch, which pins only four other columns.
        /// </summary>
        private void ApplyAccessRules()
        {
            string FilterString = string.Empty;

            // Both the column filters and the active filter are cleared, so the strings assigned
            // below replace any filter picked from the column headers instead of combining with
            // it.
            this.FunctionGrid.ViewGrid.ClearColumnsFilter();
            this.DetailGrid.ViewGrid.ClearColumnsFilter();

            this.FunctionGrid.ViewGrid.ActiveFilter.Clear();
            this.DetailGrid.ViewGrid.ActiveFilter.Clear();

            // Example: with UserCode "U1", FunctionType "V" and selectedTabId "L2", the finished
            // string is func_parentid = 'U1' and func_type = 'V' and func_limitid = 'L2'.
            FilterString = string.Concat(nameof(GARRERIASec_myRoleModel.func_parentid), @" = '", UserCode, "'");

            // A null FunctionType is not equal to string.Empty, and string.Concat treats null as
            // empty, so null adds the clause func_type = ''.
            if (FunctionType != string.Empty)
            {
                FilterString = string.Concat(FilterString, @" and ", nameof(GARRERIASec_myRoleModel.func_type), @" = '", FunctionType, "'");
            }

            // The Have and Restricted tabs, and an empty tab id, leave func_limitid unfiltered.
            // Any other tab id is used directly as the limit value.
            if (selectedTabId != @"Have")
            {
                if (selectedTabId != "Restricted")
                {
                    if (selectedTabId != string.Empty)
                    {
                        FilterString = string.Concat(FilterString, @" and ", nameof(GARRERIASec_myRoleModel.func_limitid), @" = '", selectedTabId, "'");
                    }
                }
            }

            //Filter Functions
            this.FunctionGrid.ViewGrid.ActiveFilterString = FilterString;

            // This string does not depend on the tab or the function type. Read with and binding
            // before Or, a row passes if it matches the parent and type test on UserCode, or if
            // its func_type sorts below the character '1'.
            string fixedString = string.Concat(
                 nameof(GARRERIASec_myRoleModel.func_parentid), @" = '", UserCode, "' and ",
                 nameof(GARRERIASec_myRoleModel.func_type), @" = '", UserCode, "'",
                 @" Or ", nameof(GARRERIASec_myRoleModel.func_type), @" < '", '1', "'");

            // Filter Group 
            this.DetailGrid.ViewGrid.ActiveFilterString = fixedString;

            //Update view
            this.FunctionGrid.ViewGrid.UpdateSummary();
            // Summaries are recalculated after the new filters are set, so that totals count only
            // the rows that are now visible.
            this.DetailGrid.ViewGrid.UpdateSummary();

            // func_id2 stays pinned to the left in every branch below.
            this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.func_id2)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;

            //Group by Type
            if (selectedTabId == "Have" || selectedTabId == "Restricted")
            {
                // On the Have and Restricted tabs the grid is grouped by func_typeid instead of by
                // category. The other branch does the reverse, so exactly one of the two columns
                // is grouped after each call.
                this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.func_Parent_CategoryId)].UnGroup();
                this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.func_typeid)].Group();

                // Groups open automatically so that regrouping does not hide rows inside collapsed
                // groups.
                this.FunctionGrid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = true;

                // For TYPE_EXECU on these tabs, only Checked and content are shown, and content is
                // unpinned so it scrolls with the other columns.
                if (FunctionType == MIRORIAFunctionType.TYPE_EXECU)
                {
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnEditrow)].Visible = false;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnNewrow)].Visible = false;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.Checked)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnDeleterow)].Visible = false;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.content)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.content)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
                }
                else if (FunctionType == MIRORIAFunctionType.TYPE_VIEWEXECU)
                {
                    // TYPE_VIEWEXECU shows all five columns but pins only the edit button and
                    // content to the left.
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnEditrow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnNewrow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.Checked)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnDeleterow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.content)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnEditrow)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.content)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                }
                else
                {
                    // Any other function type shows all five columns and pins the four button and
                    // check columns. The pinning of content is left as it was.
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnEditrow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnNewrow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.Checked)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnDeleterow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.content)].Visible = true;

                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnEditrow)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnNewrow)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.Checked)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnDeleterow)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                }
            }
            else
            {
                //Except
                this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.func_Parent_CategoryId)].Group();
                // On every other tab the rows are grouped by category.
                this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.func_typeid)].UnGroup();

                this.FunctionGrid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = true;

                if (FunctionType == MIRORIAFunctionType.TYPE_EXECU)
                {
                    // Unlike the Have and Restricted tabs, TYPE_EXECU here also shows the edit
                    // button, while new and delete stay hidden.
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnEditrow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnNewrow)].Visible = false;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.Checked)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnDeleterow)].Visible = false;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.content)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.content)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
                }
                else if (FunctionType == MIRORIAFunctionType.TYPE_VIEWEXECU)
                {
                    // TYPE_VIEWEXECU hides new and delete on these tabs, which differs from the
                    // same type on the Have and Restricted tabs.
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnEditrow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnNewrow)].Visible = false;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.Checked)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnDeleterow)].Visible = false;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.content)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnEditrow)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.content)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                }
                else
                {
                    // This matches the final else of the Have and Restricted block, so for other
                    // function types the tab changes only the grouping.
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnEditrow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnNewrow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.Checked)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnDeleterow)].Visible = true;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.content)].Visible = true;

                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnEditrow)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnNewrow)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.Checked)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    this.FunctionGrid.ViewGrid.Columns[nameof(GARRERIASec_myRoleModel.btnDeleterow)].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                }
            }

            // The IsAdmin check on GARRERIAMain decides before any list lookup. A non-admin
            // session cannot change permissions for a UserCode that is in RestrictedUserList or
            // matches TYPE_Admin.
            if (!Functions.IsAdmin(GARRERIAMain))
            {
                // Check for Role Admin
                if (Functions.InListAbsolute(UserCode, RestrictedUserList))
                {
                    // Both grids and ShadowPanel are disabled together, so no part of the editor
                    // stays usable for a restricted UserCode.
                    this.FunctionGrid.Enabled = false;
                    this.DetailGrid.Enabled = false;
                    this.ShadowPanel.Enabled = false;
                }
                else if (Functions.InListAbsolute(UserCode, MIRORIAFunctionType.TYPE_Admin))
                {
                    // This does the same as the restricted case, but for a UserCode that matches
                    // the admin type.
                    this.FunctionGrid.Enabled = false;
                    this.DetailGrid.Enabled = false;
                    this.ShadowPanel.Enabled = false;
                }
                else
                {
                    // The controls are set back to enabled explicitly, because an earlier call may
                    // have disabled them.
                    this.FunctionGrid.Enabled = true;
                    this.DetailGrid.Enabled = true;
                    this.ShadowPanel.Enabled = true;
                }
            }
            else
            {
                // When IsAdmin returns true, everything is enabled, even for restricted or admin
                // user codes.
                this.FunctionGrid.Enabled = true;
                this.DetailGrid.Enabled = true;
                this.ShadowPanel.Enabled = true;
            }
        }
    }
}
