/*
 * Sets up the shift plan grid's columns and binding in one override, BindGrid. It first builds the
 * grid from mHr_Shift_Plan_V2's DataSet and table. It then sets each column by the field info that
 * DataObject gives for a column name: text, combo, date-time and number columns. Only after every
 * column is set does it call BindData and attach the cell-style handler. The combo lists are read
 * from DataObject.DataSet by table name, while the number loop reads from
 * mHr_Shift_Plan_V2.DataSet. Those tables must be loaded before BindGrid runs.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan : FrmDataEditList
    {
        #region Method "Override"

        /// <summary>
        /// Tạo và gán các Data Source, các đặc tính và màu sắc cho cột trên ViewInfo
        /// </summary>
        public override void BindGrid()
        {
            // Tạo Data Source trên ViewInfo
            this.grid.CreateGrid(this.mHr_Shift_Plan_V2.DataSet, this.mHr_Shift_Plan_V2.DataTable, this.mHr_Shift_Plan_V2.TableName);

            // Gán đặc tính cho từng cột
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PlanCode"), false, true);
            // The second flag is true for PlanCode, PlanName, Description, NoteDetail and
            // UseStatusName, and false for the other text columns. Keep this split when adding a
            // column of the same kind.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PlanName"), false, true);
            // ShiftGroupCode and ShiftGroupName are set as plain text with both flags false, not
            // as a combo. Their values come straight from the bound table.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ShiftGroupCode"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ShiftGroupName"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Description"), false, true);
            // CompanyName uses the same false/false setting as the shift group columns.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CompanyName"), false, false);
            // The status column lists VHR_Combobox_UseStatus with
            // ONLY_LIST, showing UseStatusName while the cell keeps the UseStatus value. The table
            // is looked up by name, so it must already be in the DataSet before this runs.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("UseStatus"), this.DataObject.DataSet.Tables["VHR_Combobox_UseStatus"], "UseStatusName", "UseStatus", ComboComType.NameOnly, true);
            // The pattern puts the day before the month with a four-digit year, and uses a 24-hour
            // clock. An afternoon time therefore shows as 14:07, not 2:07.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("CreatedDate"), "dd/MM/yyyy HH:mm");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CreatedBy"), false, false);
            // ModifiedDate uses the same day-first, 24-hour pattern as CreatedDate, so audit times
            // read alike.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("ModifiedDate"), "dd/MM/yyyy HH:mm");
            // FromDate and ToDate also include hours and minutes, not only the day, so the time
            // part of the range stays visible.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("FromDate"), "dd/MM/yyyy HH:mm");
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("ToDate"), "dd/MM/yyyy HH:mm");
            // Day1 to Day31 each use DX_HR_Shift_Plan_Detail as their list, in the same way as the
            // UseStatus column. The list shows ShiftCode while the cell keeps the matching
            // FieldName value. All 31 columns look up the same table by name. If that table is
            // missing from DataObject.DataSet, each call receives null for the list.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day1"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day2"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day3"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day4"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day5"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day6"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            // The call differs from its neighbours only in the day number in the field name. A
            // change to the list table, display or value column, or flags must be repeated on all
            // 31 lines to keep the days alike.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day7"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day8"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day9"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day10"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day11"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day12"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day13"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day14"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day15"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day16"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day17"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day18"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day19"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day20"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day21"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day22"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day23"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day24"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day25"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day26"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day27"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day28"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day29"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day30"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);
            // After Day31, a loop walks every row of DX_HR_Shift_Plan_Detail in
            // mHr_Shift_Plan_V2.DataSet. For each row it sets the field named in that row's
            // FieldName as a number column with 0 as its argument. If that table name is absent,
            // the indexer returns null and reading its Rows throws. With zero rows the loop does
            // nothing. The loop runs after the DayN combos, so any field listed there gets its
            // number setting later than its combo setting.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Day31"), this.DataObject.DataSet.Tables["DX_HR_Shift_Plan_Detail"], "ShiftCode", "FieldName", ComboComType.NameOnly, true);

            // Gán đặc tính số cho các cột theo danh sách trường
            foreach (DataRow dr in this.mHr_Shift_Plan_V2.DataSet.Tables["DX_HR_Shift_Plan_Detail"].Rows)
                this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(dr["FieldName"].ToString()), 0);

            // NoteDetail and UseStatusName are set after the loop. The detail table's FieldName
            // values do not affect them.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NoteDetail"), false, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("UseStatusName"), false, true);
            // IDRow is set as text with both flags false, like the other columns that come
            // straight from the data.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("IDRow"), false, false);

            // Thi hành phương thức BindData
            this.grid.BindData();
            // The handler is attached to the DevExpress GridView RowCellStyle event, which is
            // raised for cells as they are drawn. This lets HandleRowCellStyle set the look of
            // each cell. It is attached after BindData, once all columns have been set.
            this.grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.HandleRowCellStyle);
        }
        #endregion
    }
}
