/*
 * Toolbar handling, grid setup and column-layout saving for the manual work-time form, kept as one
 * part of a partial form class. Toolbar clicks are routed by the clicked control's Name to reload,
 * close, post, unpost or lock handlers. These handlers call into the shared workManual object
 * (ReLoadData, Check_LockData, Cal_Days, UpdateData) while a wait dialog is shown. Posting runs
 * the day calculation first and saves only when that step returns true. Column state of the grid
 * and tree list is written back through GridManager only for an internal system admin in HRM
 * working mode, and only for columns whose stored record differs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMUI.PR;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual : FrmBaseForm
    {

        #region Functions

        /// <summary>
        /// Applies view options read from Helpers2.IntConstants, where a nonzero value turns a
        /// boolean option on and other values are cast straight to the DevExpress enum. It then
        /// sets the even-row color, filter state, focus and indicator width, and applies the column
        /// layout last.
        /// </summary>
        protected void ConfigGrid()
        {
            grid.ViewAdv.OptionsView.ShowGroupPanel = Helpers2.IntConstants.Get(265112) != 0;
            grid.ViewAdv.OptionsView.ShowFooter = Helpers2.IntConstants.Get(265116) != 0;
            grid.ViewAdv.OptionsView.ShowFilterPanelMode = (DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode)Helpers2.IntConstants.Get(265120);
            grid.ViewAdv.OptionsSelection.MultiSelect = Helpers2.IntConstants.Get(265124) != 0;
            grid.ViewAdv.OptionsView.EnableAppearanceEvenRow = Helpers2.IntConstants.Get(265128) != 0;
            grid.ViewAdv.OptionsView.EnableAppearanceOddRow = Helpers2.IntConstants.Get(265132) != 0;
            grid.ViewAdv.Appearance.EvenRow.BackColor = Color.WhiteSmoke;

            // ShowFilterPanelMode is assigned three times in this method; only the value from the
            // final assignment remains in effect.
            grid.ViewAdv.OptionsView.ShowFilterPanelMode = (DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode)Helpers2.IntConstants.Get(265136);
            grid.ViewAdv.OptionsView.ShowAutoFilterRow = Helpers2.IntConstants.Get(265140) != 0;
            grid.ViewAdv.OptionsView.ShowFilterPanelMode = (DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode)Helpers2.IntConstants.Get(265144);

            grid.ViewAdv.OptionsView.AllowHtmlDrawHeaders = Helpers2.IntConstants.Get(265148) != 0;
            // RowCount counts only the rows that pass the active filter, so zero can mean a filter
            // hides every row; clearing the column filters then lets the data show again.
            if (grid.ViewAdv.RowCount == 0)
                grid.ViewAdv.ClearColumnsFilter();

            grid.ViewAdv.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)Helpers2.IntConstants.Get(265152);

            // Focus moves to the first row handle only when a row exists; on an empty view, handle
            // 0 would not point at any row.
            if (grid.ViewAdv.RowCount > 0)
                grid.ViewAdv.FocusedRowHandle = 0;
            // The indicator column width is sized from the row count, so it comes after the
            // filter-clearing step that can change that count.
            grid.SetIndicatorWidth(grid.ViewAdv.RowCount);
            grid.Focus();
            ApplyColumnLayout();
        }


        private void OnSecondaryAction()
        {

        }

        private void OnComboChanged(object sender, ComboChangedEventArgs e)
        {

        }

        /// <summary>
        /// Saves the base form layout first, then the grid column settings; the column step writes
        /// nothing unless the admin and working-mode checks inside it pass.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            SaveGridColumnInfo();
           
        }

        /// <summary>
        /// Compares each grid column with its stored GridManager record, keyed by this form's Name
        /// and TABLE_DEFINED. UpdateRecord is called only when at least one tracked property
        /// differs, so unchanged columns cause no writes.
        /// </summary>
        private void SaveGridColumnInfo()
        {
            if (GARRERIAMain.DbMain.WorkingMode == GARRERIA.Base.Systems.WorkingModes.HRMWorking)
            {
                if (GARRERIAMain.UserInfo.UserGroupID == GARRERIAUser.SYSTEM_INTERNAL_ADMIN)
                {
                    int intWidth = 2;
                    foreach (GridColumn col in grid.ViewAdv.Columns)
                    {

                        bool blIsSystemColumn = col.FieldName == GARRERIAField.SYSTEM_COLUMN;
                        IRequire iCol = col as IRequire;
                        bool blRequire = false;
                        // The require code is 2 for a column that does not implement IRequire;
                        // otherwise it is 1 for required and 0 for not required. blRequire stays
                        // false in the code-2 case.
                        int intRequire = 2;

                        if (iCol != null)
                        {
                            intRequire = iCol.Require ? 1 : 0;
                            blRequire = iCol.Require;
                        }

                        // strSummaryString is never filled here and is always passed empty.
                        // strSumType is set only for Sum footers, so a Count footer, for example,
                        // gives IsSum false and an empty SumType.
                        string strSumType = string.Empty;
                        string strSummaryString = string.Empty;

                        bool blIsSum = col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum;
                        bool blFixColumn = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;

                        if (blIsSum == true)
                        {
                            strSumType = GARRERIAMain.GridManager.GetSummaryItemType(col.SummaryItem.SummaryType);
                        }

                        GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.GetRecord(this.Name, Constants.TABLE_DEFINED, col.FieldName);
                        // The stored Enabled flag is checked against both AllowEdit and
                        // AllowFilter, so a change to either one triggers a rewrite.
                        if (info.VisibleIndex != col.VisibleIndex ||
                            info.Enabled != col.OptionsColumn.AllowEdit ||
                            info.Visible != col.Visible ||
                            info.Width != col.Width ||
                            info.Enabled != col.OptionsFilter.AllowFilter ||
                            info.Require != blRequire ||
                            info.FixColumn != blFixColumn ||
                            info.IsSum != blIsSum ||
                            info.SumType != strSumType)
                        {
                            // Width is capped before saving: a 650-pixel column is stored as 500,
                            // while a 320-pixel column is stored unchanged.
                            intWidth = col.Width;
                            if (intWidth >= 500)
                                intWidth = 500;

                            // Arguments follow UpdateRecord's order: edit flag, visibility, capped
                            // width, position, require code, filter flag, fixed flag, sum flag,
                            // sum type and summary string.
                            GARRERIAMain.GridManager.UpdateRecord(this.Name, Constants.TABLE_DEFINED, col.FieldName,
                                                            col.OptionsColumn.AllowEdit, col.Visible,
                                                            intWidth, col.VisibleIndex, intRequire,
                                                            col.OptionsFilter.AllowFilter, blFixColumn, blIsSum, strSumType, strSummaryString);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Tree-list counterpart of the grid save, keyed by TREE_LIST. Here a column without
        /// IRequire gets require code 0, the width is written uncapped, and the filter flag is
        /// always passed as false.
        /// </summary>
        private void SaveTreeColumnInfo()
        {
            if (GARRERIAMain.DbMain.WorkingMode == WorkingModes.HRMWorking)
            {
                if (GARRERIAMain.UserInfo.UserGroupID == GARRERIAUser.SYSTEM_INTERNAL_ADMIN)
                {
                    foreach (TreeListColumn col in treeList.Columns)
                    {
                        IRequire iCol = col as IRequire;
                        bool blRequire = false;
                        int intRequire = 0;

                        if (iCol != null)
                        {
                            intRequire = iCol.Require ? 1 : 0;
                            blRequire = iCol.Require ? true : false;
                        }

                        string strSumType = string.Empty;
                        string strSummaryString = string.Empty;

                        bool blIsSum = col.SummaryFooter == DevExpress.XtraTreeList.SummaryItemType.Sum;
                        bool blFixColumn = col.Fixed == DevExpress.XtraTreeList.Columns.FixedStyle.Left;

                        if (blIsSum == true)
                        {
                            strSumType = GARRERIAMain.GridManager.GetSummaryItemType(col.SummaryFooter);
                        }

                        GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.GetRecord(this.Name, Constants.TREE_LIST, col.FieldName);
                        if (info.VisibleIndex != col.VisibleIndex ||
                            info.Enabled != col.OptionsColumn.AllowEdit ||
                            info.Visible != col.Visible ||
                            info.Width != col.Width ||
                            info.Enabled == false ||
                            info.Require != blRequire ||
                            info.FixColumn != blFixColumn ||
                            info.IsSum != blIsSum ||
                            info.SumType != strSumType)
                        {
                            GARRERIAMain.GridManager.UpdateRecord(this.Name, Constants.TREE_LIST, col.FieldName, col.OptionsColumn.AllowEdit, col.Visible,
                                                            col.Width, col.VisibleIndex, intRequire, false, blFixColumn, blIsSum, strSumType, strSummaryString);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Runs workManual.UpdateData while a wait dialog is shown and returns true on success. Any
        /// exception is swallowed: the dialog is closed if it was created, and false is returned.
        /// </summary>
        private bool UpdateDataWithWait()
        {
            // Declared outside the try so the catch can close it. It stays null if the dialog
            // constructor itself throws, which is why the catch checks for null.
            WaitDialogForm proccessDialog = null;
            try
            {
                proccessDialog = new WaitDialogForm(Constants.DIALOG_TITLE,
                                    GARRERIAMain.ResourceManager.GetLocalizedText(ResourceFileManager.CURR_RESX_COMMON, "COMMON_WAITING_TO_PROCESS"), new Size(300, 50));

                workManual.UpdateData();
                proccessDialog.Hide();
                proccessDialog.Dispose();
                return true;
            }
            catch (Exception)
            {
                if (proccessDialog != null)
                {
                    proccessDialog.Hide();
                    proccessDialog.Dispose();
                }
                return false;
            }
        }

        /// <summary>
        /// Reloads workManual's data while a wait dialog is shown. On an exception the dialog is
        /// closed and the localized COMMON_ERROR_005 message is shown instead of rethrowing.
        /// </summary>
        private void ReloadData()
        {
            WaitDialogForm proccessDialog = new WaitDialogForm(Constants.DIALOG_TITLE,
                                GARRERIAMain.MsgManager.Localize ("HRMUI_POPUP_WAITING_MSG"), new Size(200, 50));
            try
            {
                if (workManual != null)
                {
                    bool blisLoaded = workManual.ReLoadData();
                    proccessDialog.Hide();
                    proccessDialog.Dispose();
                }
            }
            catch
            {
                proccessDialog.Hide();
                proccessDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("COMMON_ERROR_005"));
            }
        }


        /// <summary>
        /// Returns whether posting may go on. If the period starting at PeriodStart is locked, the
        /// TKLOCK message is shown and true is returned. Otherwise Cal_Days runs behind a wait
        /// dialog: a false result shows TKSHIFT2 but still returns true, and only an exception from
        /// Cal_Days shows TKSHIFT2 and returns false.
        /// </summary>
        private bool TryCalculateDays()
        {
            if (workManual.Check_LockData(PeriodStart))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("TKLOCK"));
                return true;
            }

            WaitDialogForm proccessDialog = new WaitDialogForm(Constants.DIALOG_TITLE,
                                GARRERIAMain.MsgManager.Localize ("HRMUI_POPUP_WAITING_MSG"), new Size(200, 50));
            try
            {
                if (workManual.Cal_Days())
                {
                    proccessDialog.Hide();
                    proccessDialog.Dispose();
                }
                else
                {
                    proccessDialog.Hide();
                    proccessDialog.Dispose();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("TKSHIFT2"));
                }
            }
            catch
            {
                proccessDialog.Hide();
                proccessDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("TKSHIFT2"));
                return false;
            }
            return true;
        }

        #endregion

        #region Events

        /// <summary>
        /// Dispatches on the Name of the sending control, so the sender must be a Control whose
        /// Name matches one of the GARRERIAButton constants; any other name does nothing.
        /// </summary>
        private void OnToolbarItemClick(object sender, EventArgs e)
        {
            String strTest = ((Control)sender).Name;
            if (strTest == GARRERIAButton.BUTTON_REFRESH)
            {
                ReloadData();
            }

            else if (strTest == GARRERIAButton.BUTTON_GOTO)
            {
                this.Close();
            }

            else if (strTest == GARRERIAButton.BUTTON_POST)
            {
                // The save and the TKSHIFT1 message follow only when TryCalculateDays returns
                // true; a false return shows COMMON_ERROR_005 and saves nothing.
                if (TryCalculateDays())
                {
                    UpdateDataWithWait();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize ("TKSHIFT1"));
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize ("COMMON_ERROR_005"));
                }
                
            }

            else if (strTest == GARRERIAButton.BUTTON_UNPOST)
            {
                OnSecondaryAction();
            }

            else if (strTest == GARRERIAButton.BUTTON_LOCK)
            {
                // The lock button only reloads data here; the lock form is opened by the separate
                // ShowLockForm handler.
                ReloadData();
            }
        }

        private void ExportGridToXls(object sender, EventArgs e)
        {
            grid.ExportToXLS();
        }
        

        private void ValidateTexts(object sender, EventArgs e)
        {
            try
            {
                if (filterCode.Length > 2)
                {
                    int j = filterName.Length;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Acts only for an internal system admin who confirms the prompt. Current data is saved
        /// through UpdateData before this form closes, and then the grid-info editor for this
        /// form's Name opens modally.
        /// </summary>
        private void ConfirmAndEditGridInfo(object sender, EventArgs e)
        {
            if (GARRERIAMain.UserInfo.UserGroupID == GARRERIAUser.SYSTEM_INTERNAL_ADMIN)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceFileManager.CURR_RESX_COMMON, "COMMON_SYSADMIN_EDIT")) == DialogResult.Yes)
                {
                    workManual.UpdateData();
                    this.Close();
                    FrmSys_Gridinfo_EditList frmGridInfoEdit = new FrmSys_Gridinfo_EditList(this.GARRERIAMain, this.Name);
                    String strTemp = frmGridInfoEdit.Text;
                    // The editor's title gets this form's Name appended while the dialog is open
                    // and is set back once ShowDialog returns.
                    frmGridInfoEdit.Text = String.Concat(strTemp, Constants.SPACE, this.Name);
                    DialogResult result = frmGridInfoEdit.ShowDialog();
                    frmGridInfoEdit.Text = strTemp;
                }
            }
        }

        /// <summary>
        /// Checks execute rights for the manual work-time function in the HR_TIME_WORK_CLOCK group.
        /// It then opens the lock form modally for PeriodStart to PeriodEnd with the HR_TIME_WORK
        /// lock type.
        /// </summary>
        private void ShowLockForm(object sender, EventArgs e)
        {
            try
            {
                GARRERIAFunction FuncGroup = GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK;

                GARRERIAMain.SecurityManager.CheckSecurity(FuncGroup, MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_MANUAL, DataAction.ExecuteAction, string.Empty);
                FrmPr_Sa_Lock frmPr_Sa_Lock = new FrmPr_Sa_Lock(this.GARRERIAMain, PeriodStart, PeriodEnd, Pr_Sa_Lock_Type.HR_TIME_WORK);
                DialogResult result = frmPr_Sa_Lock.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception from the security check or the lock form shows a localized message
                // and is passed to background exception processing rather than rethrown.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceFileManager.CURR_RESX_COMMON, "Thông tin phòng ban không hợp lệ"));
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }


    }
}
