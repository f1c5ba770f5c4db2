/*
 * Sets up the monthly time-work edit list. A tree list is built over the day-value and paid-leave
 * fields. After the base layout loads, DepartmentRules flags control grid, group-box and
 * context-menu behaviour. Each grid column then gets its saved position, width, caption, pinning
 * and summary, and extend-prefixed columns get overtime captions built from the overtime column
 * configuration table. It also fills the report-period combo and selects the entry that matches a
 * given start and end date, and fills the employee and status filter combos. The rule switches
 * here are integers compared with zero, so any nonzero value turns a feature on.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.PR;
#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_EditList : FrmDataEditList
    {
        #region Override Method          
        /// <summary>
        /// Bind Tree list.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_Time_Work_V3_Month.ItemName], Hr_Time_Work_V3_Month.DAY_VALUE, Hr_Time_Work_V3_Month.PAID_LEAVE);

            // Each text column is set from its own tip rule, and a nonzero rule passes true. All
            // three are configured before BindData runs on the next step.
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_V3_Month.DAY_VALUE), DepartmentRules.TIP_DAY_VALUE != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_V3_Month.PAID_LEAVE), DepartmentRules.TIP_PAID_LEAVE != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_V3_Month.HR_TIP_HOUR), DepartmentRules.TIP_HOUR != 0);

            treeList.BindData();
        }
        /// <summary>
        /// Load Layout.
        /// </summary>
        /// <param name="ftsmain">Ftsmain.</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is attached before the base layout runs. The rule flags below are
            // assigned after it, so they override any value the base layout set for the same
            // properties.
            this.grid.ContextMenuStrip = gridContextMenu;
            base.LoadLayout(ftsmain);
            this.grid.ViewGrid.ColumnPanelRowHeight = 25;

            this.grid.ViewGrid.OptionsView.ShowGroupPanel = DepartmentRules.HR_TIME_WORK_V3__SHOW_GROUP_PANEL != 0;
            this.groupTop.Visible = DepartmentRules.HR_TIME_WORK_V3_MONTH__SHOW_GROUP_TOP != 0;
            this.groupTop.Enabled = DepartmentRules.HR_TIME_WORK_V3_MONTH__ENABLE_GROUP_TOP != 0;
            this.ShowContextMenu = DepartmentRules.HR_TIME_WORK_V3_MONTH__ENABLE_COMTEXTMENU != 0;
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = DepartmentRules.HR_TIME_WORK_V3_MONTH__LOAD_ROW_FILTER_IN_GRID != 0;
            // Columns are looked up by field name. LayoutGrid also sets AllowEdit on every column
            // from a general rule, so the effective value for these two columns depends on which
            // of the two runs last.
            this.grid.ViewGrid.Columns[Hr_Time_Work_V3_Month.NOTE].OptionsColumn.AllowEdit = DepartmentRules.HR_TIME_WORK_V3_MONTH__COLUMN_NOTE_ALLOW_EDIT != 0;
            this.grid.ViewGrid.Columns[Hr_Time_Work_V3_Month.D71_TXL_ID31].OptionsColumn.AllowEdit = DepartmentRules.HR_TIME_WORK_V3_MONTH__COLUMN_D71_TXL_ID31_ALLOW_EDIT != 0;
        }

        /// <summary>
        /// Override grid layout
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // The first pass asks the grid manager for each column's index, passing the column's
            // current absolute index as an argument. The second loop then assigns VisibleIndex
            // again from the loaded column info.
            foreach (GridColumn gridcolumn in grid.ViewGrid.Columns)
            {
                gridcolumn.VisibleIndex = GARRERIAMain.GridManager.GetColumnAbsoluteIndex(this.Name, DataObject.ItemName, gridcolumn.FieldName, gridcolumn.AbsoluteIndex);
            }
            foreach (GridColumn gridcolumn in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo of = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, DataObject.ItemName, gridcolumn.FieldName);
                gridcolumn.VisibleIndex = of.VisibleIndex;
                gridcolumn.Width = of.Width;
                gridcolumn.OptionsColumn.AllowEdit = DepartmentRules.HR_TIME_WORK_V3_MONTH__COLUMN_ALLOW_EDIT != 0;
                gridcolumn.OptionsFilter.AllowFilter = DepartmentRules.HR_TIME_WORK_V3_MONTH__COLUMN_ALLOW_FILTER != 0;
                bool isOvertimeColumn = false;
                // A column is treated as overtime only if it has the extend prefix and is neither
                // EXT_FLOAT nor NumberLineMachine. Those two keep their saved display name.
                if (gridcolumn.FieldName.StartsWith(Hr_Employee_Month_Extend.PREFIX_NAME))
                {
                    if (!gridcolumn.FieldName.Equals(Hr_Employee_Month_Extend.EXT_FLOAT))
                    {
                        if (!gridcolumn.FieldName.Equals(Hr_Employee_Month_Extend.NumberLineMachine))
                        {
                            // For INT or TEXT columns, the suffix is removed before the configured
                            // overtime name is looked up, and a matching label is appended.
                            // Replace removes every occurrence of the suffix text, not only the
                            // trailing one. Any other overtime column is looked up by its full
                            // field name. In every case the raw field name becomes the tooltip.
                            if (gridcolumn.FieldName.EndsWith(Hr_Employee_Month_Extend.INT))
                            {
                                gridcolumn.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(mHr_Time_Work.DataSet.Tables[Pr_OverTime_Column_Config.TABLE_NAME], gridcolumn.FieldName.Replace(Hr_Employee_Month_Extend.INT, ""))
                                    + Hr_Employee_Month_Extend.NameColumn.DATA_INT;
                                gridcolumn.ToolTip = gridcolumn.FieldName;
                            }
                            else if (gridcolumn.FieldName.EndsWith(Hr_Employee_Month_Extend.TEXT))
                            {
                                gridcolumn.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(mHr_Time_Work.DataSet.Tables[Pr_OverTime_Column_Config.TABLE_NAME], gridcolumn.FieldName.Replace(Hr_Employee_Month_Extend.TEXT, ""))
                                    + Hr_Employee_Month_Extend.NameColumn.DATE_TEXT;
                                gridcolumn.ToolTip = gridcolumn.FieldName;
                            }
                            else
                            {
                                gridcolumn.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(mHr_Time_Work.DataSet.Tables[Pr_OverTime_Column_Config.TABLE_NAME], gridcolumn.FieldName);
                                gridcolumn.ToolTip = gridcolumn.FieldName;
                            }
                            grid.SetSummary(gridcolumn, SummaryItemType.Count.ToString());
                            isOvertimeColumn = true;
                        }
                    }
                }
                // The saved display name is applied only to non-overtime columns, so the caption
                // built above is not overwritten.
                if (!isOvertimeColumn)
                    gridcolumn.Caption = of.DisplayName;
                // A column is pinned to the left when its saved info marks it as fixed, and is
                // unpinned otherwise.
                gridcolumn.Fixed = of.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (of.IsSum) grid.SetSummary(gridcolumn, of.SumType);

                //set require column by color
                IRequire c = gridcolumn as IRequire;
                // Only columns that implement IRequire receive the saved Require flag. Required
                // columns are given the Info system colour on their cell appearance.
                if (c != null)
                {
                    c.Require = of.Require;
                    if (c.Require)
                    {
                        gridcolumn.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        gridcolumn.AppearanceCell.Options.UseBackColor = false;
                    }
                }
            }
            // The font is replaced only for Japanese and Lao. Language holds one value, so at most
            // one of the two checks applies, and every other language keeps the default grid font.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("MS Mincho");
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont("Phetsarath Lao");
            }
        }

        /// <summary>
        /// Get frm dic list
        /// </summary>
        /// <returns>The frm dic list.</returns>
        /// <param name="tablename">Tablename.</param>
        public override Type GetFrmDicList(string tablename)
        {
            // The dictionary form type for a table is resolved by a shared lookup keyed on the
            // table name.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }        
        #endregion

        #region Event control                  

        /// <summary>
        /// The rule-defined index is selected as the default first. The loop then replaces it with
        /// the first period whose start and end both equal the given dates. If nothing matches, the
        /// default stays selected. DateTime equality compares the time of day too, so dates
        /// carrying a time part will not match a period that starts at midnight.
        /// </summary>
        private void SelectReportPeriod(DateTime D71_FITFR, DateTime D71_FITTO)
        {
            ArrayList alReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, DepartmentRules.HR_TIME_WORK_V3_MONTH__REPORT_PERIOD__SET_YEAR_IS_ENABLE != 0);
            periodCombo.Set(alReportPeriod);
            periodCombo.ComboBox.SelectedIndex = DepartmentRules.HR_TIME_WORK_V3_MONTH__REPORT_PERIOD__THEN_SELECT_ITEM;
            for (int i = 0; i < periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = (ReportPeriod)periodCombo.ComboBox.Properties.Items[i];
                if (rp.DayStart == D71_FITFR)
                {
                    if (rp.DayEnd == D71_FITTO)
                    {
                        periodCombo.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void InitializeFilters()
        {
            employeeCombo.SetTextLength(DataObject.GetFieldInfo(Hr_Employee_Month.DM1_EMPLOYEE_KEY));
            employeeCombo.Set(GARRERIAMain, DataObject.DataSet, DM1_EMPLOYEE.ITEM_NAME, DepartmentRules.HR_TIME_WORK_V3_MONTH__EMPLOYEE_SELECT_FORM, DepartmentRules.HR_TIME_WORK_V3_MONTH__EMPLOYEE_ALLOW_ADD_NEW != 0);
            // The employee ID is prefilled only when its length is greater than the day-form
            // length rule. UpdateInfo then refreshes the combo's display in either case.
            if (employeeId.Length > DepartmentRules.HR_TIME_WORK_V3_DAY__CHAR_LENGTH_1)
                employeeCombo.txtID.EditValue = employeeId;
            employeeCombo.UpdateInfo();

            // The status list holds eleven items. The first two are the no-machine and machine
            // constants. The other nine are day values from "1.0" to "5.0" in steps of 0.5, stored
            // as strings. Each caption is localized, and only the machine item uses MachineToken.
            List<ItemCombobox> list = new List<ItemCombobox>();

            list.Add(new ItemCombobox(Const.NO_MACHINE, GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.UserToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_NoMachine)));
            list.Add(new ItemCombobox(Const.MACHINE, GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.MachineToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_HaveMachine)));
            list.Add(new ItemCombobox("1.0", GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.UserToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_One)));
            list.Add(new ItemCombobox("1.5", GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.UserToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_OneHalf)));
            list.Add(new ItemCombobox("2.0", GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.UserToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_Two)));
            list.Add(new ItemCombobox("2.5", GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.UserToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_TwoHaft)));
            list.Add(new ItemCombobox("3.0", GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.UserToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_Three)));
            list.Add(new ItemCombobox("3.5", GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.UserToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_ThreeHaft)));
            list.Add(new ItemCombobox("4.0", GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.UserToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_Four)));
            list.Add(new ItemCombobox("4.5", GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.UserToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_FourHaft)));
            list.Add(new ItemCombobox("5.0", GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Work_V3_Day_Column_Header.UserToken, Hr_Time_Work_V3_Day_Column_Header.CmbText_Five)));

            // The status combo is bound to the day-level DAY_VALUE field constant of
            // Hr_Time_Work_V3. Its display and value member names come from rules, so they must
            // name properties that exist on ItemCombobox.
            cboStatus.Set(list, Hr_Time_Work_V3.DAY_VALUE, DepartmentRules.HR_TIME_WORK_V3_MONTH__COMBOBOX_TYPE__DISPLAY_MEMBER, DepartmentRules.HR_TIME_WORK_V3_MONTH__COMBOBOX_TYPE__VALUE_MEMBER);
        }
        #endregion
    }
}
