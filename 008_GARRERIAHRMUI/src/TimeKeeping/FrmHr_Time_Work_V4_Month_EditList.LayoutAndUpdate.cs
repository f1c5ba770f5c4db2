/*
 * Sets up and drives the monthly work-time edit list form. LoadLayout attaches the context menu,
 * hides the new, save-new, copy, delete and config toolbar buttons, turns off the auto-filter row
 * and group panel, sorts rows by owner, and gives the action buttons localized tooltips.
 * SetControls fills the month filter combo and lets both date pickers accept an empty value.
 * SaveLayout stores the base layout, the work-time configuration and the state of each context
 * menu item. UpdateRecord runs a time-calculation check and a security check, then hands the
 * monthly update to the business object and reports its outcome.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region LoadLayout
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            ShowContextMenu = true;
            IsUpdateSummaryGrid = false;
            // SaveLayout reads items through both grid.ContextMenuStrip and gridContextMenu with
            // the same index, so the grid must keep this menu.
            grid.ContextMenuStrip = gridContextMenu;
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            ClearFilter = true;

            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;

            dateRangeLabel.Text = string.Empty;

            // The two sorts combine: rows are ordered by owner code ascending, and rows with the
            // same code by owner name descending.
            grid.ViewGrid.Columns[GARRERIAColName.Owner + GARRERIAColName.Code].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            grid.ViewGrid.Columns[GARRERIAColName.Owner + GARRERIAColName.Name].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

            actionButtonThree.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("Lang_DataEditList_Button_Cancel.ToolTipTitle", "Lang_DataEditList_Button_Cancel.ToolTipText");
            actionButtonFour.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("Lang_DataEditList_Button_LoadData.ToolTipTitle", "Lang_DataEditList_Button_LoadData.ToolTipText");
            actionButtonFive.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("Lang_DataEditList_Button_SelectNone.ToolTipTitle", "Lang_DataEditList_Button_SelectNone.ToolTipText");
            actionButtonTwo.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("Lang_DataEditList_Button_SelectAll.ToolTipTitle", "Lang_DataEditList_Button_SelectAll.ToolTipText");
            actionButtonOne.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("Lang_DataEditList_Button_FrmHr_Time_Work_V4_Month_EditList_Update.ToolTipTitle", "Lang_DataEditList_Button_FrmHr_Time_Work_V4_Month_EditList_Update.ToolTipText");
        }
        #endregion

        #region SaveLayout
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            // The work-time configuration is written back after the base layout, so closing the
            // form persists both.
            timeWorkBusiness.mHr_Time_Work_Config.UpdateData();

            if (gridContextMenu != null)
            {
                ToolStripItem item = new ToolStripMenuItem();
                for (int i = 0; i < gridContextMenu.Items.Count; i++)
                {
                    // Separators are skipped, so only real menu items have their availability,
                    // width and image index stored under the form's name in the Menu column group.
                    if (grid.ContextMenuStrip.Items[i] as ToolStripSeparator == null)
                    {
                        item = gridContextMenu.Items[i];
                        GARRERIAMain.GridManager.SetParamColsReportItemMenu(this.Name, GARRERIAColName.System, item.Name, false,
                                                                   item.Available, item.Width, item.ImageIndex, 0,
                                                                   false, false, false, GARRERIAColName.Menu, "");
                    }
                }
            }
        }
        #endregion

        #region SetControls
        public override void SetControls()
        {
            // Each entry pairs a key such as "Day1" with the localized month label, and the combo
            // shows entries in the order they are added.
            List<ItemCombobox> listItemCombobox = new List<ItemCombobox>();
            listItemCombobox.Add(new ItemCombobox("Day1", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_01", "Lang_Month_01_Title")));
            listItemCombobox.Add(new ItemCombobox("Day2", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_02", "Lang_Month_02_Title")));
            listItemCombobox.Add(new ItemCombobox("Day3", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_03", "Lang_Month_03_Title")));
            listItemCombobox.Add(new ItemCombobox("Day4", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_04", "Lang_Month_04_Title")));
            listItemCombobox.Add(new ItemCombobox("Day5", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_05", "Lang_Month_05_Title")));
            listItemCombobox.Add(new ItemCombobox("Day6", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_06", "Lang_Month_06_Title")));
            listItemCombobox.Add(new ItemCombobox("Day8", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_08", "Lang_Month_08_Title")));
            listItemCombobox.Add(new ItemCombobox("Day9", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_09", "Lang_Month_09_Title")));
            listItemCombobox.Add(new ItemCombobox("Day10", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_10", "Lang_Month_10_Title")));
            listItemCombobox.Add(new ItemCombobox("Day11", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_11", "Lang_Month_11_Title")));
            listItemCombobox.Add(new ItemCombobox("Day12", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Month_12", "Lang_Month_12_Title")));
            filterCombo.Set(listItemCombobox, "GARRERIAMonth", 0, 0);

            ((RepositoryItemTextEdit)StartDatePicker.DateTime.Properties).AllowNullInput = DefaultBoolean.True;
            ((RepositoryItemTextEdit)EndDatePicker.DateTime.Properties).AllowNullInput = DefaultBoolean.True;
        }
        #endregion

        #region UpdateRecord
        public override void UpdateRecord()
        {
            string msg = string.Empty;
            // The check fills msg by reference with the reason for failure; when it fails, the
            // error is shown and no security check, edit or update happens.
            if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref msg))
            {
                GARRERIAMessageBox.ShowErrorMessage(msg);
                return;
            }

            // The edit-security check runs only after the time-calculation check has passed.
            if (!CheckEditSecurity()) return;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Ending the edit first commits any cell still being edited, so the required-field
                // check and the update see the value the user typed.
                EndEdit();
                this.CheckGridRequire(grid);
                msg = string.Empty;
                string logSession = string.Empty;

                WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText("Lang_Message_Handling", "Lang_Message_Handling_Title"));
                // msg and logSession are both filled by reference. On success a non-empty msg is
                // shown as extra information. On failure logSession and msg are joined with a
                // newline into one error.
                bool updated = timeWorkBusiness.UpdateDataMonth(ref msg, ref logSession);
                WaitDialogHide();

                if (updated)
                {
                    // The success notice goes to the toolbar message area instead of a dialog.
                    ShowToolBarMSG(GARRERIAMain.MsgManager.Localize("0001"));
                    if (msg != string.Empty)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(msg);
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(logSession + Environment.NewLine + msg);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset here as well, because an exception skips the reset in the
                // try block. The full exception text, including its stack trace, is shown to the
                // user.
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
        #endregion
    }
}
