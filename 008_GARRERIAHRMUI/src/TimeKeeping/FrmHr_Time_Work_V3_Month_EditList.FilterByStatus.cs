/*
 * Builds grid filters from a status selection and runs a batch of SQL scripts, for a form that
 * edits time-work rows. FilterByStatus starts from whatever filter is already on a grid column, or
 * from a fallback base expression. It appends a condition for the chosen status, built partly from
 * ID values that mHr_Time_Work supplies, then puts the combined expression on the grid view.
 * RunScripts_Click refuses to run while mHr_Time_Work.Is_lock is true. Otherwise it calls
 * Run_SQL_Scripts behind a wait dialog and reports either the elapsed time or the returned error.
 * Both methods use the shared mHr_Time_Work object and read all their text through Resources
 * lookups.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Tools;
using DevExpress.Data;
using DevExpress.XtraGrid;
using System.Diagnostics;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Systems;
using DevExpress.Printing;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Sets the active filter of grid.ViewGrid from the cboStatus selection. A null or empty
        /// selection, or a value matching none of the known statuses, leaves the grid untouched.
        /// </summary>
        private void FilterByStatus()
        {
            // With no selection there is nothing to filter, so the current grid filter stays as it
            // is.
            if (cboStatus.ComboBox.EditValue == null || Resources.StringComparer.AreEqual(cboStatus.ComboBox.EditValue.ToString(), string.Empty))
            {
                return;
            }
            string status = cboStatus.ComboBox.EditValue.ToString();
            string filter = string.Empty;
            // The base filter comes from the first non-empty column filter, checking
            // ParentRelGridIdField before RelGridIdField, so the status condition narrows the
            // filtering already applied. These strings must be read here, before
            // ClearColumnsFilter below removes them.
            if (Resources.StringComparer2.NotEqual(grid.ViewGrid.Columns[ParentRelGridIdField].FilterInfo.FilterString, string.Empty))
            {
                filter = grid.ViewGrid.Columns[ParentRelGridIdField].FilterInfo.FilterString;
            }
            else if (Resources.StringComparer2.NotEqual(grid.ViewGrid.Columns[RelGridIdField].FilterInfo.FilterString, string.Empty))
            {
                filter = grid.ViewGrid.Columns[RelGridIdField].FilterInfo.FilterString;
            }
            else
            {
                // When neither column is filtered, a tree node is focused if the tree holds more
                // nodes than the looked-up threshold, and a fixed base expression from the string
                // table is used instead.
                if (treeList.Nodes.Count > Resources.IntConstants.Get(281712))
                {
                    treeList.SetFocusedNode(treeList.Nodes[Resources.IntConstants.Get(281716)]);
                }
                filter = Resources.StringTable.Get(376177);
            }

            // Each recognised status adds its own condition. The simple ones join one fixed
            // fragment onto the base with StringJoiner.Concat.
            if (Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(702014)))
            {
                filter = Resources.StringJoiner.Concat(filter, Resources.StringTable.Get(719648));
            }
            else if (Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(702269)))
            {
                // Compound statuses build the expression piece by piece. An array sized by a
                // looked-up count takes the base filter first, then alternates fixed fragments
                // with IDs read from mHr_Time_Work each time the filter is built.
                string[] parts = Resources.StringArrayFactory.CreateStringArray(Resources.IntConstants.Get(281768));
                parts[Resources.IntConstants.Get(281772)] = filter;
                parts[Resources.IntConstants.Get(281776)] = Resources.StringTable.Get(714030);
                parts[Resources.IntConstants.Get(281780)] = mHr_Time_Work.GetID_IS_FORGET();
                parts[Resources.IntConstants.Get(281784)] = Resources.StringTable.Get(704744);
                parts[Resources.IntConstants.Get(281788)] = mHr_Time_Work.GetID_IS_FORGET();
                parts[Resources.IntConstants.Get(281792)] = Resources.StringTable.Get(125083);
                filter = Resources.StringConcatenator.Concatenate(parts);
            }
            else if (Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(702432)))
            {
                // Same pattern with more slots, mixing GETID_ISUNKNOW and GetID_IS_FORGET values
                // between the fragments.
                string[] parts = Resources.StringArrayFactory.CreateStringArray(Resources.IntConstants.Get(281796));
                parts[Resources.IntConstants.Get(281800)] = filter;
                parts[Resources.IntConstants.Get(281804)] = Resources.StringTable.Get(715892);
                parts[Resources.IntConstants.Get(281808)] = mHr_Time_Work.GETID_ISUNKNOW();
                parts[Resources.IntConstants.Get(281812)] = Resources.StringTable.Get(704842);
                parts[Resources.IntConstants.Get(281816)] = mHr_Time_Work.GetID_IS_FORGET();
                parts[Resources.IntConstants.Get(281820)] = Resources.StringTable.Get(704899);
                parts[Resources.IntConstants.Get(281824)] = mHr_Time_Work.GETID_ISUNKNOW();
                parts[Resources.IntConstants.Get(281828)] = Resources.StringTable.Get(704958);
                parts[Resources.IntConstants.Get(281832)] = mHr_Time_Work.GetID_IS_FORGET();
                parts[Resources.IntConstants.Get(281836)] = Resources.StringTable.Get(715949);
                filter = Resources.StringConcatenator.Concatenate(parts);
            }
            else if (Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(702601)))
            {
                filter = Resources.StringJoiner.Concat(filter, Resources.StringTable.Get(715956));
            }
            else if (Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(710009)))
            {
                filter = Resources.StringJoiner.Concat(filter, Resources.StringTable.Get(714164));
            }
            else if (Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(665491)))
            {
                filter = Resources.StringJoiner.Concat(filter, Resources.StringTable.Get(714217));
            }
            else if (Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(709982)))
            {
                filter = Resources.StringJoiner.Concat(filter, Resources.StringTable.Get(714262));
            }
            else if (Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(710040)))
            {
                filter = Resources.StringJoiner.Concat(filter, Resources.StringTable.Get(714365));
            }
            else if (Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(712473)))
            {
                // Another compound case. Array sizes and slot indices all come from IntConstants,
                // so any change to the number of parts must keep the size and the indices in step,
                // or an index error follows.
                string[] parts = Resources.StringArrayFactory.CreateStringArray(Resources.IntConstants.Get(281840));
                parts[Resources.IntConstants.Get(281844)] = filter;
                parts[Resources.IntConstants.Get(281848)] = Resources.StringTable.Get(716039);
                parts[Resources.IntConstants.Get(281852)] = mHr_Time_Work.GETID_ISUNKNOW();
                parts[Resources.IntConstants.Get(281856)] = Resources.StringTable.Get(710164);
                parts[Resources.IntConstants.Get(281860)] = mHr_Time_Work.GetID_IS_FORGET();
                parts[Resources.IntConstants.Get(281864)] = Resources.StringTable.Get(704744);
                parts[Resources.IntConstants.Get(281868)] = mHr_Time_Work.GETID_ISUNKNOW();
                parts[Resources.IntConstants.Get(281872)] = Resources.StringTable.Get(710164);
                parts[Resources.IntConstants.Get(281876)] = mHr_Time_Work.GetID_IS_FORGET();
                parts[Resources.IntConstants.Get(281880)] = Resources.StringTable.Get(716173);
                filter = Resources.StringConcatenator.Concatenate(parts);
            }
            else if (Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(709458)))
            {
                string[] parts = Resources.StringArrayFactory.CreateStringArray(Resources.IntConstants.Get(281884));
                parts[Resources.IntConstants.Get(281888)] = filter;
                parts[Resources.IntConstants.Get(281892)] = Resources.StringTable.Get(714030);
                parts[Resources.IntConstants.Get(281896)] = mHr_Time_Work.GETID_ISUNKNOW();
                parts[Resources.IntConstants.Get(281900)] = Resources.StringTable.Get(710164);
                parts[Resources.IntConstants.Get(281904)] = mHr_Time_Work.GetID_IS_FORGET();
                parts[Resources.IntConstants.Get(281908)] = Resources.StringTable.Get(704744);
                parts[Resources.IntConstants.Get(281912)] = mHr_Time_Work.GETID_ISUNKNOW();
                parts[Resources.IntConstants.Get(281916)] = Resources.StringTable.Get(710164);
                parts[Resources.IntConstants.Get(281920)] = mHr_Time_Work.GetID_IS_FORGET();
                parts[Resources.IntConstants.Get(281924)] = Resources.StringTable.Get(125083);
                filter = Resources.StringConcatenator.Concatenate(parts);
            }
            else if (!Resources.StringComparer.AreEqual(status, Resources.StringTable.Get(134562)))
            {
                // The last compared status falls through with the base filter alone. Any other
                // unmatched status returns here without changing the grid.
                return;
            }

            // Column filters are cleared before the combined expression is set as the view's
            // active filter. The summary is then recalculated so totals follow the newly filtered
            // rows.
            grid.ViewGrid.ClearColumnsFilter();
            grid.ViewGrid.ActiveFilterString = filter;
            grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Runs mHr_Time_Work's SQL scripts behind a wait dialog and reports the outcome in a
        /// message box. Nothing runs while mHr_Time_Work.Is_lock is true.
        /// </summary>
        private void RunScripts_Click(object sender, EventArgs e)
        {
            // waitDialog starts as the shared cached instance, so the catch block still has a
            // dialog to hide if the new one below is never constructed.
            WaitDialogForm waitDialog = Resources.WaitDialogHolder.CachedWaitDialog;
            // While locked, a localized notice is shown and the method stops before any dialog or
            // script work.
            if (mHr_Time_Work.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(654295), Resources.StringTable.Get(703433)));
                return;
            }
            try
            {
                waitDialog = new WaitDialogForm(Resources.StringTable.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(197927), Resources.StringTable.Get(204153)), new Size(Resources.IntConstants.Get(281928), Resources.IntConstants.Get(281932)));
                // The stopwatch is stopped only after the dialog is hidden and disposed, so the
                // reported time includes that cleanup as well as the script run.
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                string message = string.Empty;
                // An empty string is passed as the first argument. On failure Run_SQL_Scripts
                // returns false and fills message, which is shown in the failure text below.
                bool success = mHr_Time_Work.Run_SQL_Scripts(string.Empty, ref message);
                waitDialog.Hide();
                waitDialog.Dispose();
                stopwatch.Stop();
                if (success)
                {
                    // Success text is the localized message, then a separator, then the elapsed
                    // TimeSpan formatted with a looked-up format string.
                    string doneText = GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(289166), Resources.StringTable.Get(289229));
                    string separator = Resources.StringTable.Get(385808);
                    TimeSpan elapsed = stopwatch.Elapsed;
                    GARRERIAMessageBox.ShowInfoMessage(Resources.StringConcatenator2.Concatenate(doneText, separator, elapsed.ToString(Resources.StringTable.Get(385841))));
                }
                else
                {
                    // Failure text is the localized failure message, a separator and the message
                    // returned by the script run.
                    GARRERIAMessageBox.ShowInfoMessage(Resources.StringConcatenator2.Concatenate(GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(289320), Resources.StringTable.Get(289383)), Resources.StringTable.Get(92772), message));
                }
            }
            catch (Exception ex)
            {
                // On an exception the dialog is closed so it does not stay on screen. The user
                // sees the exception message in the same layout as a script failure.
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(Resources.StringConcatenator2.Concatenate(GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(289320), Resources.StringTable.Get(289383)), Resources.StringTable.Get(92772), ex.Message));
                // The exception is then handed to the central ExceptionManager after the user has
                // been told.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
