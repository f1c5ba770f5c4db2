/*
 * Keeps the per-column settings of this form's three grids (grid, detailGrid, summaryGrid) in the
 * grid manager when the user is an admin, and supplies the same three grids to the layout
 * customization form. Each column's current state is compared with its stored info, and settings
 * are saved only when something differs. The remaining members resolve dictionary form types by
 * table name and turn a weekday into resource text. Button handlers let a grid process its input
 * and then commit the pending edit on the employeeLeave binding. Date-change handlers reject
 * editor values outside a stored year, and a click counter alternates between applying and
 * clearing the main grid's column filter.
 */
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_By_Employee : FrmDataEditList
    {
        /// <summary>
        /// Runs only when Functions.IsAdmin approves the current user, so non-admin layout changes
        /// are never stored. The same compare-and-save steps run once per grid, keyed by the form
        /// Name, the grid's Name and the column FieldName.
        /// </summary>
        protected override void SaveGridLayout()
        {
            //nếu là admin thì lưu
            if (Functions.IsAdmin(GARRERIAMain))
            {
                // Main grid pass; each column's stored info is loaded and checked against the live
                // column before anything is written.
                foreach (GridColumn gc in grid.ViewGrid.Columns)
                {
                    IRequire ctrRequire = gc as IRequire;
                    bool isRequire = false;
                    // Columns that do not implement IRequire keep 99. Required columns get 0 and
                    // optional ones get 1, so a required column saves viewIndex 0 and isRequire
                    // true.
                    int viewIndex = 99;
                    if (ctrRequire != null)
                    {
                        viewIndex = ctrRequire.Require ? 0 : 1;
                        isRequire = ctrRequire.Require;
                    }
                    // summaryTypeText is never assigned here, so the full save below always passes
                    // an empty string in its last argument.
                    string summaryType = string.Empty;
                    string summaryTypeText = string.Empty;
                    // Any summary type other than None counts as a sum column. Its text form comes
                    // from the grid manager only in that case, and stays empty otherwise.
                    bool isSum = gc.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                    // Only left-fixed columns count as fixed; a column fixed to the right is saved
                    // as not fixed.
                    bool fixedC = gc.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (isSum)
                    {
                        summaryType = GARRERIAMain.GridManager.SummaryItemText(gc.SummaryItem.SummaryType);
                    }
                    GARRERIAGridColumnInfo garreriaGridColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, grid.Name, gc.FieldName);
                    // A difference in any of these flags, or in the sum type text, saves the
                    // column's whole live state. That includes width, position and the empty
                    // summaryTypeText.
                    if (garreriaGridColumnInfo.Enabled != gc.OptionsColumn.AllowEdit ||
                garreriaGridColumnInfo.Visible != gc.Visible || garreriaGridColumnInfo.Filtered != gc.OptionsFilter.AllowFilter ||
                garreriaGridColumnInfo.Require != isRequire || garreriaGridColumnInfo.FixColumn != fixedC ||
                garreriaGridColumnInfo.IsSum != isSum || garreriaGridColumnInfo.SumType != summaryType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(
                    Name, grid.Name, gc.FieldName, gc.OptionsColumn.AllowEdit,
                       gc.Visible, gc.Width, gc.VisibleIndex, viewIndex, gc.OptionsFilter.AllowFilter,
                       fixedC, isSum, summaryType, summaryTypeText
                       );
                    }
                    else if (garreriaGridColumnInfo.VisibleIndex != gc.VisibleIndex ||
                        garreriaGridColumnInfo.Width != gc.Width)
                    {

                        // Reached only when every flag matches but the position or width moved.
                        // The stored flags are kept, and only Width and VisibleIndex come from the
                        // live column. The last two arguments are the freshly computed summaryType
                        // and the stored SumType.
                        GARRERIAMain.GridManager.SaveColumnSettings(
                    Name, grid.Name, gc.FieldName, garreriaGridColumnInfo.Enabled,
                        garreriaGridColumnInfo.Visible, gc.Width, gc.VisibleIndex, viewIndex, garreriaGridColumnInfo.Filtered,
                        garreriaGridColumnInfo.FixColumn, garreriaGridColumnInfo.IsSum, summaryType, garreriaGridColumnInfo.SumType);
                    }
                }
                // Same comparison for the detail grid; its settings are stored under
                // detailGrid.Name, so they never overwrite the main grid's entries for equal field
                // names.
                foreach (GridColumn gc in detailGrid.ViewGrid.Columns)
                {
                    IRequire ctrRequire = gc as IRequire;
                    bool isRequire = false;
                    int viewIndex = 99;
                    if (ctrRequire != null)
                    {
                        viewIndex = ctrRequire.Require ? 0 : 1;
                        isRequire = ctrRequire.Require;
                    }
                    string summaryType = string.Empty;
                    string summaryTypeText = string.Empty;
                    bool isSum = gc.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                    bool fixedC = gc.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (isSum)
                    {
                        summaryType = GARRERIAMain.GridManager.SummaryItemText(gc.SummaryItem.SummaryType);
                    }
                    GARRERIAGridColumnInfo garreriaGridColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, detailGrid.Name, gc.FieldName);
                    if (garreriaGridColumnInfo.Enabled != gc.OptionsColumn.AllowEdit ||
                garreriaGridColumnInfo.Visible != gc.Visible || garreriaGridColumnInfo.Filtered != gc.OptionsFilter.AllowFilter ||
                garreriaGridColumnInfo.Require != isRequire || garreriaGridColumnInfo.FixColumn != fixedC ||
                garreriaGridColumnInfo.IsSum != isSum || garreriaGridColumnInfo.SumType != summaryType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(
                    Name, detailGrid.Name, gc.FieldName, gc.OptionsColumn.AllowEdit,
                       gc.Visible, gc.Width, gc.VisibleIndex, viewIndex, gc.OptionsFilter.AllowFilter,
                       fixedC, isSum, summaryType, summaryTypeText
                       );
                    }
                    else if (garreriaGridColumnInfo.VisibleIndex != gc.VisibleIndex ||
                        garreriaGridColumnInfo.Width != gc.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(
                    Name, detailGrid.Name, gc.FieldName, garreriaGridColumnInfo.Enabled,
                        garreriaGridColumnInfo.Visible, gc.Width, gc.VisibleIndex, viewIndex, garreriaGridColumnInfo.Filtered,
                        garreriaGridColumnInfo.FixColumn, garreriaGridColumnInfo.IsSum, summaryType, garreriaGridColumnInfo.SumType);
                    }
                }
                // Same comparison for the summary grid, stored under summaryGrid.Name.
                foreach (GridColumn gc in summaryGrid.ViewGrid.Columns)
                {
                    IRequire ctrRequire = gc as IRequire;
                    bool isRequire = false;
                    int viewIndex = 99;
                    if (ctrRequire != null)
                    {
                        viewIndex = ctrRequire.Require ? 0 : 1;
                        isRequire = ctrRequire.Require;
                    }
                    string summaryType = string.Empty;
                    string summaryTypeText = string.Empty;
                    bool isSum = gc.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                    bool fixedC = gc.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (isSum)
                    {
                        summaryType = GARRERIAMain.GridManager.SummaryItemText(gc.SummaryItem.SummaryType);
                    }
                    GARRERIAGridColumnInfo garreriaGridColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, summaryGrid.Name, gc.FieldName);
                    if (garreriaGridColumnInfo.Enabled != gc.OptionsColumn.AllowEdit ||
                garreriaGridColumnInfo.Visible != gc.Visible || garreriaGridColumnInfo.Filtered != gc.OptionsFilter.AllowFilter ||
                garreriaGridColumnInfo.Require != isRequire || garreriaGridColumnInfo.FixColumn != fixedC ||
                garreriaGridColumnInfo.IsSum != isSum || garreriaGridColumnInfo.SumType != summaryType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(
                    Name, summaryGrid.Name, gc.FieldName, gc.OptionsColumn.AllowEdit,
                       gc.Visible, gc.Width, gc.VisibleIndex, viewIndex, gc.OptionsFilter.AllowFilter,
                       fixedC, isSum, summaryType, summaryTypeText
                       );
                    }
                    else if (garreriaGridColumnInfo.VisibleIndex != gc.VisibleIndex ||
                        garreriaGridColumnInfo.Width != gc.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(
                    Name, summaryGrid.Name, gc.FieldName, garreriaGridColumnInfo.Enabled,
                        garreriaGridColumnInfo.Visible, gc.Width, gc.VisibleIndex, viewIndex, garreriaGridColumnInfo.Filtered,
                        garreriaGridColumnInfo.FixColumn, garreriaGridColumnInfo.IsSum, summaryType, garreriaGridColumnInfo.SumType);
                    }
                }
            }
        }
        /// <summary>
        /// The customization form receives the three grids in main, detail, summary order. The
        /// capacity of 50 only sizes the list and does not limit it.
        /// </summary>
        protected override GARRERIA.Base.Forms.CustomizationForm CreateCustomizationForm(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            List<GARRERIA.Base.Controls.GARRERIADataGrid> lstGrid = new List<GARRERIA.Base.Controls.GARRERIADataGrid>(50);
            lstGrid.Add(grid);
            lstGrid.Add(detailGrid);
            lstGrid.Add(summaryGrid);
            return new GARRERIA.Base.Forms.CustomizationForm(this, lstGrid, ftsmain, false, false);
        }
        /// <summary>
        /// List forms are resolved through the shared GetTypeDic lookup, while edit-detail forms
        /// below use the HRM-specific lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region Private Function
        /// <summary>
        /// Starts from the English DayOfWeek name. Only when the interface language is English is
        /// it replaced by resource text whose key is constWeekday plus a suffix such as "_Tuesday",
        /// with a Vietnamese default. For any other language the raw enum name is returned
        /// unchanged.
        /// </summary>
        private string GetLocalizedDayName(string constWeekday, DateTime workday)
        {
            string rs = workday.DayOfWeek.ToString();
            if (GARRERIAMain.Language == GARRERIA.ShareBusiness.SystemEnum.LanguageEnum.English)
            {
                // Upper-casing makes the match independent of case. DayOfWeek.ToString yields one
                // of the seven names handled here, so every weekday is covered.
                switch (rs.ToUpper())
                {
                    case "MONDAY":
                        rs = GARRERIAMain.ResourceManager.GetLocalizedText(constWeekday + "_Monday", "Thứ Hai");
                        break;
                    case "TUESDAY":
                        rs = GARRERIAMain.ResourceManager.GetLocalizedText(constWeekday + "_Tuesday", "Thứ Ba");
                        break;
                    case "WEDNESDAY":
                        rs = GARRERIAMain.ResourceManager.GetLocalizedText(constWeekday + "_Wednesday", "Thứ Tư");
                        break;
                    case "THURSDAY":
                        rs = GARRERIAMain.ResourceManager.GetLocalizedText(constWeekday + "_Thursday", "Thứ Năm");
                        break;
                    case "FRIDAY":
                        rs = GARRERIAMain.ResourceManager.GetLocalizedText(constWeekday + "_Friday", "Thứ Sáu");
                        break;
                    case "SATURDAY":
                        rs = GARRERIAMain.ResourceManager.GetLocalizedText(constWeekday + "_Saturday", "Thứ Bảy");
                        break;
                    case "SUNDAY":
                        rs = GARRERIAMain.ResourceManager.GetLocalizedText(constWeekday + "_Sunday", "Chủ Nhật");
                        break;

                }
            }
            return rs;
        }
        #region Events
        /// <summary>
        /// The sender is expected to be a GARRERIADataGrid. Any other sender makes the cast null,
        /// and the resulting exception goes to the general catch and on to the exception manager.
        /// </summary>
        private void SaveButtonClick(object sender, EventArgs e)
        {
            try
            {
                (sender as GARRERIADataGrid).ProcessMa();
                if ((sender as GARRERIADataGrid).IsChanged)
                {
                    // Ending the current edit on the employeeLeave currency manager pushes the
                    // value held by the bound control into the DataSet row before the selection is
                    // restored.
                    BindingContext[employeeLeave.DataSet, employeeLeave.TableName].EndCurrentEdit();
                    // Selection is restored only when the grid reports a change; unchanged input
                    // leaves the current selection alone.
                    RestoreSelection();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as the save handler, but after a lookup that changed something it only commits
        /// the edit and keeps the current selection.
        /// </summary>
        private void LookupButtonClick(object sender, EventArgs e)
        {
            try
            {
                (sender as GARRERIADataGrid).ProcessLookup();
                if ((sender as GARRERIADataGrid).IsChanged)
                {
                    BindingContext[employeeLeave.DataSet, employeeLeave.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Validates the value of startDateEdit against the year of startDate. A null value, an
        /// unparsable value or a date in a different year shows E_NOT_TIME_RANGE and resets the
        /// editor to startDate. For example, with startDate in one year and the typed date in the
        /// next, the editor goes back to startDate.
        /// </summary>
        private void ToDateEditChanged(object sender, EventArgs e)
        {
            // The Today value is only a placeholder; TryParse overwrites it, and the result is
            // used solely for the year comparison.
            DateTime fromDate = DateTime.Today;
           
            if (startDateEdit.DateTime.EditValue != null)
            {
               
                // The value is parsed from its ToString text, so the check relies on that text
                // parsing back under the current culture.
                if(DateTime.TryParse(startDateEdit.DateTime.EditValue.ToString(), out fromDate))
                {
                    if(fromDate.Year != startDate.Year)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("E_NOT_TIME_RANGE", "Không thuộc phạm vi thời gian cho phép"));
                        // Returning right after the reset stops any further handling of the
                        // rejected value.
                        startDateEdit.DateTime.EditValue = startDate;
                        return;
                    }    
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("E_NOT_TIME_RANGE", "Không thuộc phạm vi thời gian cho phép"));
                    startDateEdit.DateTime.EditValue = startDate;
                    return;
                }    
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("E_NOT_TIME_RANGE", "Không thuộc phạm vi thời gian cho phép"));
                startDateEdit.DateTime.EditValue = startDate;
                return;
            }    
        }
        /// <summary>
        /// Mirrors the handler above for endDateEdit: only dates in the same year as endDate are
        /// kept, and any other value brings back endDate with the same message.
        /// </summary>
        private void FromDateEditChanged(object sender, EventArgs e)
        {
            DateTime toDate = DateTime.Today;
          
            if (endDateEdit.DateTime.EditValue != null)
            {
                
                if (DateTime.TryParse(endDateEdit.DateTime.EditValue.ToString(), out toDate))
                {
                    if (toDate.Year != endDate.Year)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("E_NOT_TIME_RANGE", "Không thuộc phạm vi thời gian cho phép"));
                        endDateEdit.DateTime.EditValue = endDate;
                        return;
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("E_NOT_TIME_RANGE", "Không thuộc phạm vi thời gian cho phép"));
                    endDateEdit.DateTime.EditValue = endDate;
                    return;
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("E_NOT_TIME_RANGE", "Không thuộc phạm vi thời gian cho phép"));
                endDateEdit.DateTime.EditValue = endDate;
                return;
            }  
        }

        /// <summary>
        /// Refresh does nothing but restore the saved selection; it does not reload or commit data.
        /// </summary>
        private void RefreshButtonClick(object sender, EventArgs e)
        {
            RestoreSelection();
        }
        /// <summary>
        /// The parity of clickCount picks the action. Clicks 1, 3, 5 (count 0, 2, 4) apply
        /// ResetColumnFilter, and clicks 2, 4 clear the filters. Each tooltip names what the next
        /// click will do. Only the main grid's filters are cleared; the detail and summary grids
        /// are untouched.
        /// </summary>
        private void ToggleFilterClick(object sender, EventArgs e)
        {
            if (clickCount % 2 == 0)
            {
                ResetColumnFilter();
                extraButton.ToolTip = "Hiển thị tất cả";
            }
            else
            {
                grid.ViewGrid.ClearColumnsFilter();
                extraButton.ToolTip = "Lọc dữ liệu đặc biệt";
            }    
            // The counter grows on every click, so the action alternates no matter which branch
            // ran.
            clickCount += 1;
        }
        #endregion Events
        #endregion Private Function
        /// <summary>
        /// When called with disposing true, the designer components container is released before
        /// the base form disposes its own resources; with false, only the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
