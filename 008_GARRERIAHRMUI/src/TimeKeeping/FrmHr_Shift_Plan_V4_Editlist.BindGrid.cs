/*
 * Sets up the shift-plan edit grid: it builds the grid over the data of mHr_Shift_Plan_V4, gives
 * each known field its editor, and binds the data. Columns are set up in a fixed order: plain
 * text, date and check columns for employee and time-in/time-out data, then combo columns whose
 * lookup lists come from tables in DataObject.DataSet or from Hr_Organization_Type. Numeric
 * columns are added at runtime, one per row of a code-type table. Last, the data is bound and a
 * per-cell colouring handler is attached.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V4_Editlist : FrmDataEditList
    {
        #region Phương thức

        /// <summary>
        /// Overrides the base edit-list form's grid setup. The order matters: CreateGrid comes
        /// first so the column calls have a grid to configure, the Set* calls come next, and
        /// BindData and the style handler come last.
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid from the DataSet, the DataTable and the table name held by
            // mHr_Shift_Plan_V4. Each field name passed to DataObject.GetFieldInfo below is
            // expected to name a field of this data.
            grid.CreateGrid(mHr_Shift_Plan_V4.DataSet, mHr_Shift_Plan_V4.DataTable, mHr_Shift_Plan_V4.TableName);
           
            // Each text column gets its field info by the exact field name string, so renaming a
            // data column means changing the matching string here.
            grid.SetTextColumn(DataObject.GetFieldInfo("CompanyCode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CompanyName"),false,false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeCode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JobName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PositionName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PositionLevelName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DeptCode"), false, false);
            // Date columns do not share one format: JoinDate shows day, month and year, TimeInDate
            // below shows only day and month, and Emp_JoinDate shows only month and year.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("JoinDate"), DateTimeFormat.DayMonthYear);
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeGroupCode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeGroupName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkCode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkCodeName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TimeInWorkStandard"), false, false);
            // Combo over the Work_Time_Type table in DataObject.DataSet, with TimeTypeCode as the
            // value member and TimeInType as the display member; NameOnly shows just the name.
            // DataTableCollection's string indexer returns null when no table has that name, so
            // that table must already be loaded.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TimeInType"), DataObject.DataSet.Tables["Work_Time_Type"], "TimeTypeCode", "TimeInType", ComboComType.NameOnly, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TimeInDate"), DateTimeFormat.DayMonth);
            grid.SetTextColumn(DataObject.GetFieldInfo("TimeInTimeOTNor"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TimeInTimeOTSun"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TimeInTimeOTHol"), false, false);
            // TimeInLast is shown as a check box rather than text.
            grid.SetCheckColumn(DataObject.GetFieldInfo("TimeInLast"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TimeOutCode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TimeOutCodeName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TimeOutStandard"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TimeOutValue"), false, false);
            // Unlike the other combos, this lookup list is not read from the DataSet. It is
            // fetched through Hr_Organization_Type.GetOrganizationTypeList with GARRERIAMain each
            // time BindGrid runs.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Emp_OrganizationLevelCode"), Hr_Organization_Type.GetOrganizationTypeList(GARRERIAMain));


            // Emp_JoinDate is shown as month and year only, while the end-job and re-join dates
            // that follow show the full day, month and year.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Emp_JoinDate"), DateTimeFormat.MonthYear);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Emp_EndJobDate"), DateTimeFormat.DayMonthYear);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Re_Joindate"), DateTimeFormat.DayMonthYear);


            // Thirty-one columns, suffixed S1 through S31, each use the same
            // Share_Gen_Code_Type12InlineDAL table as a combo: Type_Code is stored and TypeName is
            // displayed. Adding a further column means adding one more line with the next suffix.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S1"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S2"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S3"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S4"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S5"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S6"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S7"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S8"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S9"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S10"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S11"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S12"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S13"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S14"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S15"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S16"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S17"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S18"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S19"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S20"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S21"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S22"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S23"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S24"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S25"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S26"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S27"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S28"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S29"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S30"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sh_Gen_Code_Type_Col07_S31"), DataObject.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"], "Type_Code", "TypeName", ComboComType.NameOnly);

            // Adds numeric columns at runtime. Each row of Share_Gen_Code_Type12InlineDAL, read
            // here through mHr_Shift_Plan_V4.DataSet, turns its TypeName value into a field name.
            // For example, a row whose TypeName is "A" makes the field "A" a numeric column. An
            // empty table adds no columns.
            foreach (DataRow row in mHr_Shift_Plan_V4.DataSet.Tables["Share_Gen_Code_Type12InlineDAL"].Rows)
            {
                // The field name comes from the data rather than from the code, so it matches only
                // if the grid's table has a column named exactly after that TypeName value; 8 is
                // passed as is to SetNumberColumn.
                grid.SetNumberColumn(DataObject.GetFieldInfo(row["TypeName"].ToString()), 8);
            }

            // The trailing status fields (total work date, the warning field, the process flag and
            // the error text) are shown as text columns. WarrningDuction is spelled here as the
            // field is named.
            grid.SetTextColumn(DataObject.GetFieldInfo("TotalWorkDate"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WarrningDuction"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IsProcess"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Error"), false, false);
            // WorkDate and ShiftCategoryDate both show the full day, month and year.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("WorkDate"), DateTimeFormat.DayMonthYear);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("ShiftCategoryDate"), DateTimeFormat.DayMonthYear);
            grid.SetTextColumn(DataObject.GetFieldInfo("ShiftCode"), false, false);

            // Binds the data only after every column above has its editor, so the columns keep the
            // editors set here.
            grid.BindData();
            // RowCellStyle is the DevExpress GridView event raised for each cell as it is painted;
            // ApplyRowCellColors uses it to set per-cell appearance. It is attached after binding,
            // so it applies to the bound rows.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ApplyRowCellColors);
        }

        #endregion
    }
}
