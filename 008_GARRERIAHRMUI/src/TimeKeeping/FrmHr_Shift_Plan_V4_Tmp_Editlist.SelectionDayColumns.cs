/*
 * Backs a shift-plan editing grid. Menu and dialog handlers write one value into a column across
 * selected rows, show or hide grid columns, and read the sheet list of a chosen import file.
 * Layout helpers move visible "Shift" day columns to sit after the CMN column. Other helpers pick
 * the matching report period and build two-line day headers. LoadShiftData pushes the current
 * range and shift id into mHr_Shift_Plan_V4_Tmp, rebuilds ObjectInfoList and the controls, then
 * locks or unlocks editing from the plan's Is_lock flag.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareUI.HRM;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ms = GARRERIA.Base.Forms;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V4_Tmp_Editlist : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Attributes



        #endregion

        #region Constructor

        /// <summary>
        /// Menu handler for bulk entry. It acts only when the sender's Name matches the looked-up
        /// text, the focused row has a non-empty "Name" value, and the current column allows
        /// editing. The value chosen in FrmAdd_Value_Column is then written into every selected
        /// data row.
        /// </summary>
        private void ApplySelectedValue(object sender, EventArgs e)
        {
            try
            {
                int aFocusRowHandle = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).FocusedRowHandle;
                int[] aSelectedRows = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetSelectedRows();

                string aColName = "";
                string aColumnName = grid.CurrentColumnName;
                bool aCanEdit = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[aColumnName].OptionsColumn.AllowEdit;

                // A negative focused handle leaves aColName empty, so the handler returns without
                // doing anything.
                if (((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
                    aColName = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("Name").ToString();
                if (aColName == string.Empty)
                    return;
                if (((ToolStripMenuItem)sender).Name == Helpers2.TextLookup.Get(658457))
                {
                    if (aCanEdit)
                    {
                        // With no rows selected the dialog is never shown.
                        if (aSelectedRows.Length != 0)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn aGridColumn = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[aColumnName];
                            FrmAdd_Value_Column aFrmAdd_Value_Column = new FrmAdd_Value_Column(GARRERIAMain, aGridColumn);
                            DialogResult aDialogResult = aFrmAdd_Value_Column.ShowDialog();
                            // The result is read back from the form's DialogResult property, and
                            // only OK leads to any writes.
                            if (aFrmAdd_Value_Column.DialogResult == DialogResult.OK)
                            {
                                // The DataRows are gathered before any write. An edit can re-sort
                                // or re-filter the view and shift row handles, which would send
                                // later writes to the wrong rows.
                                System.Collections.ArrayList aSelectedObjects = new System.Collections.ArrayList();
                                for (int i = 0; i < ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).SelectedRowsCount; i++)
                                {
                                    // Negative handles, such as DevExpress group rows, have no
                                    // DataRow behind them and are skipped.
                                    if (aSelectedRows[i] >= 0)
                                        aSelectedObjects.Add(((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetDataRow(aSelectedRows[i]));
                                }

                                // BeginUpdate batches the repaint for all writes. EndUpdate sits
                                // in finally so the view is unlocked even if a row assignment
                                // throws.
                                try
                                {
                                    ((DevExpress.XtraGrid.Views.Base.BaseView)grid.ViewGrid).BeginUpdate();
                                    for (int i = 0; i < aSelectedObjects.Count; i++)
                                    {
                                        ((DataRow)aSelectedObjects[i])[aColumnName] = aFrmAdd_Value_Column.value;
                                    }
                                }
                                finally
                                {
                                    ((DevExpress.XtraGrid.Views.Base.BaseView)grid.ViewGrid).EndUpdate();
                                }
                            }
                        }
                    }
                    else
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("dbCot_Khong_Duoc_Phep_Sua","Cột không được phép sửa."));
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught and logged here. Other exceptions leave the
                // handler.
                ExceptionManager.SaveLogError("HR&RP", ex);
            }
        }

        /// <summary>
        /// Makes each grid column listed in the Column table visible when DataRowCollection.Find
        /// locates its Column_name in that same table, and hidden otherwise. Find needs a primary
        /// key on the table, or it throws MissingPrimaryKeyException.
        /// </summary>
        private void ApplyColumnVisibility()
        {
            // The enumerator is handled by hand, so the finally block below does the disposal that
            // foreach would otherwise do.
            IEnumerator aenumerator = mHr_Shift_Plan_V4_Tmp.DataSet.Tables[BlankManager.Column].Rows.GetEnumerator();
            try
            {
                while (aenumerator.MoveNext())
                {
                    DataRow aRow = (DataRow)aenumerator.Current;
                    if (mHr_Shift_Plan_V4_Tmp.DataSet.Tables[BlankManager.Column].Rows.Find(aRow["Column_name"]) != null)
                        ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[aRow["Column_name"].ToString()].Visible = true;
                    else
                        ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[aRow["Column_name"].ToString()].Visible = false;
                }
            }
            finally
            {
                IDisposable aDisposable = aenumerator as IDisposable;
                if (aDisposable != null) aDisposable.Dispose();
            }
        }

        /// <summary>
        /// Runs when the open-file dialog confirms a choice. A path that does not exist on disk
        /// shows an error and changes nothing. An existing path is stored in mPathFile and its
        /// sheet names are loaded into sheetCombo.
        /// </summary>
        private void ValidateSelectedFile(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!System.IO.File.Exists(openFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize(openFileDialog.FileName));
                    return;
                }
                else
                {
                    mPathFile = openFileDialog.FileName;
                    int i = openFileDialog.FileName.LastIndexOf(@"\");
                    // fileExtension gets the text from the last backslash to the end of the path,
                    // the backslash included.
                    fileExtension = openFileDialog.FileName.Substring(i, openFileDialog.FileName.Length - i);
                    DataTable dt = new DataTable();
                    sheetCombo.Set(ImportBase.GetNewSheetExcel(mPathFile));
                    // The first sheet is selected, and sheetindex is reset to 0 so it matches the
                    // combo.
                    sheetCombo.ComboBox.ItemIndex = 0;
                    sheetindex = 0;
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Places each visible "ShiftN" column at CMN's visible index plus N. For example, with CMN
        /// at index 3, Shift5 moves to index 8. Hidden Shift columns and all other columns are left
        /// alone.
        /// </summary>
        private void ReorderDayColumns()
        {
            try
            {
                // If no CMN column exists, the base stays 0 and ShiftN lands at index N.
                int aCmnVisibleIndex = 0;

                foreach (DevExpress.XtraGrid.Columns.GridColumn aGridColumn in ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns)
                {
                    if (aGridColumn.FieldName == "CMN")
                    {
                        aCmnVisibleIndex = aGridColumn.VisibleIndex;
                        break;
                    }
                }
                int aShiftIndex = 0;
                foreach (DevExpress.XtraGrid.Columns.GridColumn aGridColumn in ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns)
                {
                    if (aGridColumn.FieldName != "CMN")
                    {
                        if (aGridColumn.FieldName.StartsWith("Shift"))
                        {
                            if (aGridColumn.Visible)
                            {
                                // When the suffix is not a number, TryParse sets aShiftIndex to 0,
                                // which puts the column at CMN's own index.
                                bool chk = Int32.TryParse(aGridColumn.FieldName.Replace("Shift", "").ToString(), out aShiftIndex);
                                aGridColumn.VisibleIndex = aCmnVisibleIndex + aShiftIndex;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error here is shown to the user as the full exception text instead of being
                // logged.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Fills periodCombo with the monthly report periods and selects the first period. It then
        /// looks for a period whose DayStart and DayEnd both equal the given dates and selects it
        /// instead. The match is exact DateTime equality, so a differing time part does not match,
        /// and the first entry stays selected.
        /// </summary>
        private void SelectReportPeriod(DateTime aDateTimeStart, DateTime aDateTimeEnd)
        {
            System.Collections.ArrayList aryPeriods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            periodCombo.Set(aryPeriods);
            periodCombo.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                GARRERIA.Base.Systems.ReportPeriod aItem = (GARRERIA.Base.Systems.ReportPeriod)periodCombo.ComboBox.Properties.Items[i];
                if (aItem.DayStart == aDateTimeStart)
                {
                    if (aItem.DayEnd == aDateTimeEnd)
                    {
                        periodCombo.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
            return;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Builds a two-line column header made of the day number and the weekday name.
        /// </summary>
        private string GetDayLabel(string SDay_Short, DateTime dtDate)
        {
            // DayOfWeek.ToString() returns the English enum name whatever the culture, so the
            // switch below can compare against fixed upper-case names.
            string aDay = dtDate.DayOfWeek.ToString();

            // Only the vi-VN language gets a translated name. The resource key is SDay_Short, the
            // looked-up separator and the English day name joined together, and the Vietnamese
            // name is passed as the second argument. Other languages keep the English name.
            if (GARRERIAMain.Language == "vi-VN")
            {
                switch (aDay.ToUpper())
                {
                    case "SATURDAY":
                        aDay = GARRERIAMain.ResourceManager.GetLocalizedText(SDay_Short + Helpers2.TextLookup.Get(6469) + aDay, "Thứ Bảy");
                        break;
                    case "SUNDAY":
                        aDay = GARRERIAMain.ResourceManager.GetLocalizedText(SDay_Short + Helpers2.TextLookup.Get(6469) + aDay, "Chủ Nhật");
                        break;
                    case "MONDAY":
                        aDay = GARRERIAMain.ResourceManager.GetLocalizedText(SDay_Short + Helpers2.TextLookup.Get(6469) + aDay, "Thứ Hai");
                        break;
                    case "TUESDAY":
                        aDay = GARRERIAMain.ResourceManager.GetLocalizedText(SDay_Short + Helpers2.TextLookup.Get(6469) + aDay, "Thứ Ba");
                        break;
                    case "WEDNESDAY":
                        aDay = GARRERIAMain.ResourceManager.GetLocalizedText(SDay_Short + Helpers2.TextLookup.Get(6469) + aDay, "Thứ Tư");
                        break;
                    case "THURSDAY":
                        aDay = GARRERIAMain.ResourceManager.GetLocalizedText(SDay_Short + Helpers2.TextLookup.Get(6469) + aDay, "Thứ Năm");
                        break;
                    case "FRIDAY":
                        aDay = GARRERIAMain.ResourceManager.GetLocalizedText(SDay_Short + Helpers2.TextLookup.Get(6469) + aDay, "Thứ Sáu");
                        break;
                }
            }
            // For example, under vi-VN the 7th falling on a Sunday gives "7\r\nChủ Nhật" when the
            // resource returns that text.
            return dtDate.Day.ToString() + "\r\n" + aDay;
        }

        /// <summary>
        /// Reloads the grid for the current dayStart, dayEnd and shiftId.
        /// </summary>
        private void LoadShiftData()
        {
            try
            {
                // The business object receives the range and shift id first, before the day list
                // and controls are rebuilt.
                mHr_Shift_Plan_V4_Tmp.Day_Start = dayStart;
                mHr_Shift_Plan_V4_Tmp.Day_End = dayEnd;
                mHr_Shift_Plan_V4_Tmp.Shift_Id = shiftId;

                ObjectInfoList = BuildMonthDays(dayStart);

                SetControls();
                // Editability is set last, so the plan's lock state decides whether the grid can
                // be edited once the controls are set up.
                if (mHr_Shift_Plan_V4_Tmp.Is_lock)
                    ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)grid.ViewGrid.OptionsBehavior).Editable = false;
                else
                    ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)grid.ViewGrid.OptionsBehavior).Editable = true;
            }
            catch (Exception ex)
            {
                // Failures go to the background exception handler instead of stopping the load
                // with a dialog.
                base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        #endregion


    }
}
