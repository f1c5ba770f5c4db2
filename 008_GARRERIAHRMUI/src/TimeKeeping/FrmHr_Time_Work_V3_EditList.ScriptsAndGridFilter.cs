/*
 * Gives the time-work edit list three actions: opening the overtime template list after a
 * permission check, running the server-side SQL scripts with a wait dialog and timing, and
 * filtering the main grid by the value chosen in the category combo. The script runner and the
 * grid filter both use the shared mHr_Time_Work object. The script runner refuses to run while
 * that object is locked, and the filter takes ID values from it to build its filter text. The grid
 * filter also reads the grid's relation-column filters and the tree list, so the grid and tree
 * must already be populated.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System.Windows.Forms.VisualStyles;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using DevExpress.XtraReports.UI;
    using XReport = DevExpress.XtraReports.UI.XtraReport;
    using GARRERIA.HRMBusiness;
    using DevExpress.XtraGrid;
    using System.Linq.Expressions;
    using System.Linq;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraSplashScreen;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraGrid.Controls;
    using System.Diagnostics;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
    {
        #region chung
        /// <summary>
        /// Opens the overtime template list as a modal dialog. Any exception, including one raised
        /// by the permission check, skips the dialog and shows only the exception message.
        /// </summary>
        private void OpenOvertimeTempList(object sender, EventArgs e)
        {
            try
            {
                // Runs before the form is constructed, so if this call throws, the template form
                // is never created or shown.
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_TEMP,
                                                           MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_TEMP,
                                                           DataAction.ExecuteAction,
                                                           DataAction.ViewAction);

                Form mfrm = new FrmHr_Plan_Overtime_Temp_EditList(this.GARRERIAMain);
                // Passing this form as owner keeps the dialog modal to this window until it
                // closes.
                DialogResult mdlR = mfrm.ShowDialog(this);

            }
            catch (Exception ex)
            {
                // Unlike the script runner, this handler shows the message only and does not hand
                // the exception to the exception manager.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OnPlaceholderClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the time-work SQL scripts once and reports one of three outcomes: success with the
        /// elapsed time, an error with the returned message, or a notice that nothing was
        /// processed.
        /// </summary>
        private void RunSqlScriptsWithTiming(object sender, EventArgs e)
        {

            // The lock flag is checked before any dialog is created, so a locked period returns
            // here with nothing to clean up.
            if (mHr_Time_Work.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("btnAttend_203_Caption", "DỮ LIỆU CHẤM CÔNG ĐÃ ĐÓNG KHÓA !"));
                return;
            }

            try
            {
                // waitDialog is a shared field that is created here and disposed on both the
                // success path and the exception path. It is built before the stopwatch starts, so
                // its creation time is not counted.
                waitDialog = new WaitDialogForm("BẠN VUI LÒNG CHỜ TRONG GIÂY LÁT ...", base.GARRERIAMain.ResourceManager.GetLocalizedText("DataLoading", "ĐANG NẠP DỮ LIỆU"), new System.Drawing.Size(500, 50));

                System.Diagnostics.Stopwatch mStopwatch = new System.Diagnostics.Stopwatch();
                mStopwatch.Start();

                string rsMsg = string.Empty;
                // The empty first argument and the ref message are passed through to the business
                // object. A false result with a non-blank rsMsg is reported as an error, and a
                // false result with a blank rsMsg means nothing was processed.
                bool mBln = mHr_Time_Work.Run_SQL_Scripts(string.Empty, ref rsMsg);

                // The dialog is hidden and disposed before the stopwatch stops, so the reported
                // time includes this teardown.
                waitDialog.Hide(); waitDialog.Dispose();

                mStopwatch.Stop();

                if (mBln)
                {
                    // The elapsed time is formatted as minutes, seconds and milliseconds. For
                    // example, 83.25 seconds is shown as 01:23.250.
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("SuccessfulExecute", "Thực hiện thành công ... ") + "   [ Thời gian thực hiện:  " + mStopwatch.Elapsed.ToString(@"mm\:ss\.fff"));
                }
                else if (rsMsg.Trim().Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("ErrorExecute", "Lỗi khi thực hiện ...") + "ERROR" + rsMsg);
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("NoRecordProcessing", "Không có dữ liệu được xử lý ..."));
                }

            }
            catch (Exception ex)
            {
                // Closes the wait dialog that the try block may have left open when the script
                // call threw.
                waitDialog.Hide(); waitDialog.Dispose();

                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("ErrorExecute", "Lỗi khi thực hiện ...") + "ERROR" + ex.Message);

                // After the user sees the message, the exception is also passed to the central
                // exception manager.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        #endregion // chung

        protected override void Help()
        {
            base.Help();
        }

        /// <summary>
        /// Rebuilds the grid's active filter from a base filter plus a fragment chosen by the
        /// category combo value, then refreshes the summaries.
        /// </summary>
        private void ApplyGridFilter()
        {
            // A null or empty combo value returns at once and leaves the current grid filter
            // unchanged.
            if (categoryCombo.ComboBox.EditValue == null || categoryCombo.ComboBox.EditValue.ToString() == string.Empty) return;
            string mTimeTypeColumn = categoryCombo.ComboBox.EditValue.ToString();
            string rsFilterStringOld = string.Empty;
            // The base filter is taken from the parent relation column if it has one, otherwise
            // from the relation column. These strings are read before any branch calls
            // ClearColumnsFilter, which would otherwise wipe them.
            if (this.grid.ViewGrid.Columns[ParentRelGridIdField].FilterInfo.FilterString != string.Empty)
            {
                rsFilterStringOld = this.grid.ViewGrid.Columns[ParentRelGridIdField].FilterInfo.FilterString;
            }
            else if (this.grid.ViewGrid.Columns[RelGridIdField].FilterInfo.FilterString != string.Empty)
            {
                rsFilterStringOld = this.grid.ViewGrid.Columns[RelGridIdField].FilterInfo.FilterString;
            }
            else
            {
                // With neither column filtered, the first tree node is focused when the tree has
                // nodes, and a looked-up default string becomes the base filter.
                if (treeList.Nodes.Count > 0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }
                rsFilterStringOld = Helpers2.TextLookup.Get(376177);
            }

            // Each branch compares the combo value with a looked-up string. If no branch matches,
            // the grid filter and summaries are left as they were.
            if (mTimeTypeColumn == Helpers2.TextLookup.Get(134562))
            {
                // Column filters are cleared so the single ActiveFilterString below becomes the
                // only filter on the view.
                this.grid.ViewGrid.ClearColumnsFilter();
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                // Recomputes the grid summaries so they reflect only the rows that pass the new
                // filter.
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (mTimeTypeColumn == Helpers2.TextLookup.Get(702014))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // This branch and the other single-fragment branches append one looked-up fragment
                // to the base filter with no separator added here, so any joining text must come
                // from the fragment itself.
                rsFilterStringOld = rsFilterStringOld + Helpers2.TextLookup.Get(713894);
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (mTimeTypeColumn == Helpers2.TextLookup.Get(702269))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // Interleaves looked-up fragments with the forget ID from mHr_Time_Work, using
                // that ID twice in the resulting filter text.
                rsFilterStringOld = string.Concat(rsFilterStringOld,
                                                  Helpers2.TextLookup.Get(714030), mHr_Time_Work.GetID_IS_FORGET(),
                                                  Helpers2.TextLookup.Get(704744), mHr_Time_Work.GetID_IS_FORGET(),
                                                  Helpers2.TextLookup.Get(125083));
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (mTimeTypeColumn == Helpers2.TextLookup.Get(702432))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // Uses both the unknown ID and the forget ID, each twice, in alternating order
                // between five looked-up fragments.
                rsFilterStringOld = string.Concat(rsFilterStringOld,
                                                  Helpers2.TextLookup.Get(715892), mHr_Time_Work.GETID_ISUNKNOW(),
                                                  Helpers2.TextLookup.Get(704842), mHr_Time_Work.GetID_IS_FORGET(),
                                                  Helpers2.TextLookup.Get(704899), mHr_Time_Work.GETID_ISUNKNOW(),
                                                  Helpers2.TextLookup.Get(704958), mHr_Time_Work.GetID_IS_FORGET(),
                                                  Helpers2.TextLookup.Get(715949));
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (mTimeTypeColumn == Helpers2.TextLookup.Get(709458))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // Uses the same outer fragments as the branch that inserts only the forget ID, but
                // places the unknown and forget IDs around a shared middle fragment, twice.
                rsFilterStringOld = string.Concat(rsFilterStringOld,
                                                  Helpers2.TextLookup.Get(714030), mHr_Time_Work.GETID_ISUNKNOW(),
                                                  Helpers2.TextLookup.Get(710164), mHr_Time_Work.GetID_IS_FORGET(),
                                                  Helpers2.TextLookup.Get(704744), mHr_Time_Work.GETID_ISUNKNOW(),
                                                  Helpers2.TextLookup.Get(710164), mHr_Time_Work.GetID_IS_FORGET(),
                                                  Helpers2.TextLookup.Get(125083));
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (mTimeTypeColumn == Helpers2.TextLookup.Get(702601))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                rsFilterStringOld = rsFilterStringOld + Helpers2.TextLookup.Get(715956);
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (mTimeTypeColumn == Helpers2.TextLookup.Get(710009))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                rsFilterStringOld = rsFilterStringOld + Helpers2.TextLookup.Get(714164);
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (mTimeTypeColumn == Helpers2.TextLookup.Get(665491))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                rsFilterStringOld = rsFilterStringOld + Helpers2.TextLookup.Get(714217);
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (mTimeTypeColumn == Helpers2.TextLookup.Get(709982))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                rsFilterStringOld = rsFilterStringOld + Helpers2.TextLookup.Get(714262);
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (mTimeTypeColumn == Helpers2.TextLookup.Get(710040))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                rsFilterStringOld = rsFilterStringOld + Helpers2.TextLookup.Get(714365);
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (mTimeTypeColumn == Helpers2.TextLookup.Get(712473))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // Follows the same ID pattern as the previous multi-ID branch but with different
                // opening and closing fragments. This is the last case, and any other combo value
                // falls through with no change.
                rsFilterStringOld = string.Concat(rsFilterStringOld,
                                                  Helpers2.TextLookup.Get(716039), mHr_Time_Work.GETID_ISUNKNOW(),
                                                  Helpers2.TextLookup.Get(710164), mHr_Time_Work.GetID_IS_FORGET(),
                                                  Helpers2.TextLookup.Get(704744), mHr_Time_Work.GETID_ISUNKNOW(),
                                                  Helpers2.TextLookup.Get(710164), mHr_Time_Work.GetID_IS_FORGET(),
                                                  Helpers2.TextLookup.Get(716173));
                this.grid.ViewGrid.ActiveFilterString = rsFilterStringOld;
                this.grid.ViewGrid.UpdateSummary();
            }
        }
    }
}
