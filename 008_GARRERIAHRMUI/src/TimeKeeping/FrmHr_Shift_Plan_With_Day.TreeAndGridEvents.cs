/*
 * Partial form logic for a day-based shift plan editor: it fills the side tree from the form's
 * dataset, styles the grid, and lets users edit several grid rows at once. Cell and header styling
 * both read from the shared mHr_Shift_Plan_V2 model, whose V_HR_Shift_Plan table supplies each
 * shift's colour and whose IsHoliday check marks header days. Header dates are built from the
 * dayWork field's year and month. ResetGridView pushes the shared dayWork, employeeId and
 * filterText values into the grid filter and the model, then sets grid editability from the
 * model's lock flag.
 */
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.HRM;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using System.Text;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.Data;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_With_Day : FrmDataEditList
    {
        public override void BindTreeList()
        {
            // Builds the tree from the table named by Name_Object, using the ID and ID_Str
            // columns. The columns are set up below before BindData runs.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Name_Object], "ID", "ID_Str");
            // The flag passed for ID is true for every user except the Administrator constant, so
            // it varies by login. ID_Str's flag depends on the group check, and ID_Company's is
            // always false.
            treeList.SetTextColumn(DataObject.GetFieldInfo("ID"), DBUtil.User != Constants.Administrator);
            treeList.SetTextColumn(DataObject.GetFieldInfo("ID_Str"), Sys_Group.IsDepOrUnit(Group_ID));
            treeList.SetTextColumn(DataObject.GetFieldInfo("ID_Company"), false);
            treeList.BindData();
        }

        /// <summary>
        /// Colours grid cells by shift: the cell value is used as a key into V_HR_Shift_Plan, and
        /// that row's Color string becomes the background.
        /// </summary>
        private void ColorRowCells(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are DevExpress group or new-item rows, which hold no plan
                // value, so only data rows are coloured.
                if(e.RowHandle >= 0)
                {
                    if (e.Column.FieldName.StartsWith("Col"))
                    {
                        // Rows.Find searches by the table's primary key and returns null when no
                        // row matches. In that case the cell keeps its default look.
                        DataRow rwPlan = mHr_Shift_Plan_V2.DataSet.Tables["V_HR_Shift_Plan"].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                        // A Color value of exactly "O" is skipped, so that shift keeps the default
                        // background.
                        if (rwPlan != null)
                            if (!rwPlan["Color"].ToString().Equals("O"))
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)rwPlan["Color"]);
                            }
                    }
                    else if (ConvertUtility.ToString(e.Column.FieldName, "") == "Col_value")
                    {
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString() != "Deleted")
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                        else
                        {
                            DataRow rwPlan = mHr_Shift_Plan_V2.DataSet.Tables["V_HR_Shift_Plan"].Rows.Find(e.CellValue.ToString());
                            if (rwPlan != null)
                                if (!rwPlan["Color"].ToString().Equals("O"))
                                {
                                    e.Appearance.BackColor = Functions.String2Color((string)rwPlan["Color"]);
                                }
                        }
                    }
                    else if (ConvertUtility.ToString(e.Column.FieldName, "") == "AC")
                    {
                        // The AC column is looked up by its displayed cell value and follows the
                        // same Color and "O" rule.
                        DataRow rwPlan = mHr_Shift_Plan_V2.DataSet.Tables["V_HR_Shift_Plan"].Rows.Find(e.CellValue.ToString());
                        if (rwPlan != null)
                            if (!rwPlan["Color"].ToString().Equals("O"))
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)rwPlan["Color"]);
                            }
                    }
                }
                

            }
            catch (Exception ex)
            {
                // Any lookup or conversion failure is passed to the exception manager, and the
                // cell is drawn unstyled.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null) //Check if it's not a group panel
                {
                    // Matches on the column Name with a lower-case "col" prefix. Each day column's
                    // caption is expected to start with the day number, followed by a line break.
                    if (e.Column.Name.StartsWith("col"))
                    {
                        int idx = e.Column.Caption.IndexOf(Environment.NewLine);
                        // For example, a caption of "7" plus a newline and a weekday gives day 7
                        // of dayWork's month. A caption without a newline makes IndexOf return -1,
                        // so Substring throws.
                        int day = Convert.ToInt16(e.Column.Caption.Substring(0, idx));
                        DateTime ngay = new DateTime(dayWork.Year, dayWork.Month, day);
                        // The holiday test runs first, so a Sunday holiday is drawn yellow, not
                        // red.
                        if (mHr_Shift_Plan_V2.IsHoliday(ngay))
                        {
                            e.Appearance.ForeColor = Color.Yellow;
                            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                        }
                        else if (ngay.DayOfWeek == DayOfWeek.Sunday)
                        {
                            e.Appearance.ForeColor = Color.Red;
                            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            // The row indicator width is sized after the base handler has run, so it uses the
            // grid's row count at that point.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }
        /// <summary>
        /// Handles the bulk-edit menu command. It asks for one value and writes it into the current
        /// column of every selected data row.
        /// </summary>
        private void EditSelectedRowsValue(object sender, EventArgs e)
        {
            try
            {
                int row = grid.ViewGrid.FocusedRowHandle;
                int[] row_Selected = grid.ViewGrid.GetSelectedRows();
                string focusedValue = "";
                var col_name = grid.CurrentColumnName;
                bool is_edit_col = grid.ViewGrid.Columns[col_name].OptionsColumn.AllowEdit;
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // The focused row's Col_value must be non-empty. Without a focused data row,
                    // focusedValue stays empty and nothing happens.
                    focusedValue = grid.ViewGrid.GetFocusedRowCellValue("Col_value").ToString();
                }
                if (focusedValue.Equals(string.Empty))
                {
                    return;
                }
                else
                {
                    // Only the menu item with this exact name triggers the edit; any other sender
                    // does nothing here.
                    if (((ToolStripMenuItem)sender).Name == "BarDockCommandEditAddMultiColumn")
                    {
                        if (is_edit_col == true)
                        {
                            if (row_Selected.Length != 0)
                            {
                                GridColumn colAdd = grid.ViewGrid.Columns[col_name];
                                FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, colAdd);
                                DialogResult dialog = frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    ArrayList rows = new ArrayList();
                                    // The DataRow objects are collected before any write. Changing
                                    // a value can re-sort or re-filter the view, which would shift
                                    // row handles partway through the loop.
                                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                    {
                                        // Negative handles, such as group rows, have no DataRow
                                        // behind them and are skipped.
                                        if (row_Selected[i] >= 0)
                                            rows.Add(grid.ViewGrid.GetDataRow(row_Selected[i]));
                                    }
                                    try
                                    {
                                        // BeginUpdate pauses view redraws during the writes.
                                        // EndUpdate sits in finally so the view is released even
                                        // if an assignment throws.
                                        grid.ViewGrid.BeginUpdate();
                                        for (int j = 0; j < rows.Count; j++)
                                        {
                                            ((DataRow)rows[j])[col_name] = frm.value;
                                        }
                                    }
                                    finally
                                    {
                                        grid.ViewGrid.EndUpdate();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Editing is refused for read-only columns. The Vietnamese text is
                            // only the fallback when the resource key is missing.
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_Script11", "Chức năng chỉ dùng cho Cột sửa được!"));
                        }
                    }
                }
            }
            catch (GARRERIAException)
            {

            }
        }
        /// <summary>
        /// Returns the day of the month, a space, and a weekday name, for example "5 Monday" when
        /// no localization applies.
        /// </summary>
        private string GetLocalizedDayLabel(string lang,DateTime time)
        {
            string time_return = time.DayOfWeek.ToString();
            // Translation is applied only when the application language equals Constants.Language.
            // The lang argument only prefixes the resource key.
            if (GARRERIAMain.Language.Equals(Constants.Language))
            {
                // The switch compares the upper-case English weekday name. If no constant matches,
                // the English name is kept.
                switch (time.DayOfWeek.ToString().ToUpper())
                {
                    case Constants.Sunday: time_return = GARRERIAMain.ResourceManager.GetLocalizedText(lang + Constants.Shift + "_" + time_return, "Chủ nhật"); break;
                    case Constants.Monday: time_return = GARRERIAMain.ResourceManager.GetLocalizedText(lang + Constants.Shift + "_" + time_return, "Thứ 2"); break;
                    case Constants.Tuesday: time_return = GARRERIAMain.ResourceManager.GetLocalizedText(lang + Constants.Shift + "_" + time_return, "Thứ 3"); break;
                    case Constants.Wednesday: time_return = GARRERIAMain.ResourceManager.GetLocalizedText(lang + Constants.Shift + "_" + time_return, "Thứ 4"); break;
                    case Constants.Thursday: time_return = GARRERIAMain.ResourceManager.GetLocalizedText(lang + Constants.Shift + "_" + time_return, "Thứ 5"); break;
                    case Constants.Friday: time_return = GARRERIAMain.ResourceManager.GetLocalizedText(lang + Constants.Shift + "_" + time_return, "Thứ 6"); break;
                    case Constants.Saturday: time_return = GARRERIAMain.ResourceManager.GetLocalizedText(lang + Constants.Shift + "_" + time_return, "Thứ 7"); break;

                }                
            }

            int day = time.Day;
            return day.ToString() + " " + time_return; 
        }
        /// <summary>
        /// Maps a table name to its list form type through the shared common lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Edit-detail forms use the HRM-specific lookup instead.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        private void ResetGridView()
        {
            try
            {
                grid.ViewGrid.ClearColumnsFilter();
                // All existing column filters are cleared first, so Col_value ends up filtered to
                // rows equal to employeeId and nothing else.
                grid.ViewGrid.Columns["Col_value"].FilterInfo = new ColumnFilterInfo("[Col_value] = '" + employeeId + "'", employeeId, employeeId, ColumnFilterType.Custom);
                grid.ViewGrid.UpdateSummary();
                // Start and end are both set to dayWork, so the model covers a single day.
                mHr_Shift_Plan_V2.Day_Start = dayWork;
                mHr_Shift_Plan_V2.Day_End = dayWork;
                mHr_Shift_Plan_V2.SHIFT_ID = filterText;

                // When the plan is locked, the whole grid becomes read-only. Otherwise it is made
                // editable again, which undoes any earlier lock.
                if (mHr_Shift_Plan_V2.Is_lock)
                {
                    grid.ViewGrid.OptionsBehavior.Editable = false;
                }
                else
                {
                    grid.ViewGrid.OptionsBehavior.Editable = true;
                }
            }
            catch (Exception ex)
            {
                // Failures go to the background exception handler, so earlier steps such as the
                // filter change stay applied.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        /// <summary>
        /// Blanks the text of 20 day labels. dayEndLabel takes the slot between dayLabel13 and
        /// dayLabel15.
        /// </summary>
        private void ClearInputControls()
        {
            ((Control)dayLabel0).Text = string.Empty; 
            ((Control)dayLabel1).Text = string.Empty;
            ((Control)dayLabel2).Text = string.Empty;
            ((Control)dayLabel3).Text = string.Empty;
            ((Control)dayLabel4).Text = string.Empty;
            ((Control)dayLabel5).Text = string.Empty;
            ((Control)dayLabel6).Text = string.Empty;
            ((Control)dayLabel7).Text = string.Empty;
            ((Control)dayLabel8).Text = string.Empty;
            ((Control)dayLabel9).Text = string.Empty;
            ((Control)dayLabel10).Text = string.Empty;
            ((Control)dayLabel11).Text = string.Empty;
            ((Control)dayLabel12).Text = string.Empty;
            ((Control)dayLabel13).Text = string.Empty;
            ((Control)dayEndLabel).Text = string.Empty;
            ((Control)dayLabel15).Text = string.Empty;
            ((Control)dayLabel16).Text = string.Empty;
            ((Control)dayLabel17).Text = string.Empty;
            ((Control)dayLabel18).Text = string.Empty;
            ((Control)dayLabel19).Text = string.Empty;
        }
        
    }
}
