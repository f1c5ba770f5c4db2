/*
 * Sets up the timekeeping edit list's grid. It reads one numeric setting from the main form's
 * system variables and builds the grid from the mHr_Time_Work data set and table. It then declares
 * an editor for each field, using field info from DataObject.GetFieldInfo. Text columns take two
 * boolean flags, combo columns take a lookup table with key and display field names, and date,
 * time, number and check columns take their own format arguments. Field names are literals or come
 * from StringTable, and flags and settings come from IntConstants. After every column is declared
 * the grid binds its data, and only then are a cell-style handler and a row-selection handler
 * attached.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using Resources;
using System;
using System.Data;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
    {
        /// <summary>
        /// Bind data vào list đồng thơi set các thuộc tinh của các cột trong grid
        /// </summary>
        public override void BindGrid()
        {
            // The "UserR" value is read once as text and parsed with Convert.ToInt32, so "2"
            // yields 2. A non-integer string throws FormatException, and a missing (null) entry
            // fails at ToString before parsing. The result is kept in retryCount and passed as the
            // second argument of most SetNumberColumn calls below, so this one setting changes all
            // of those columns together.
            this.retryCount = Convert.ToInt32(this.GARRERIAMain.SystemVars[(object)"UserR"].ToString());
            // Grid creation comes first because the column setup that follows and the BindData
            // call at the end both work on the grid built here from mHr_Time_Work's data set,
            // table and table name.
            this.grid.CreateGrid(this.mHr_Time_Work.DataSet, this.mHr_Time_Work.DataTable, this.mHr_Time_Work.TableName);
            // Each SetTextColumn takes the field's info from DataObject and two flags. Each flag
            // is an IntConstants entry turned into a bool by comparing it with zero, so any
            // nonzero value gives true and 0 gives false. Flag keys run four apart in column
            // order, e.g. 275524 and 275528 here, then 275532 and 275536 for FirstName.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HREmployee_ID"), IntConstants.Get(275524) != 0, IntConstants.Get(275528) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("FirstName"), IntConstants.Get(275532) != 0, IntConstants.Get(275536) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("LastName"), IntConstants.Get(275540) != 0, IntConstants.Get(275544) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DepartmentName"), IntConstants.Get(275548) != 0, IntConstants.Get(275552) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HREmployeeCodeOld"), IntConstants.Get(275556) != 0, IntConstants.Get(275560) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PositionName"), IntConstants.Get(275564) != 0, IntConstants.Get(275568) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("FuncName"), IntConstants.Get(275572) != 0, IntConstants.Get(275576) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EmploymentTypeName"), IntConstants.Get(275580) != 0, IntConstants.Get(275584) != 0);
            // The staff type column is a multi-column combo over the Hr_Staff_Type_Combo table,
            // keyed on HRStaffType_ID and showing StaffTypeName. The combo type is an IntConstants
            // value cast to ComboComType. If no table by that name is in the data set,
            // DataTableCollection's name indexer returns null, and null is what gets passed.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("StaffTypeName"), this.DataObject.DataSet.Tables["Hr_Staff_Type_Combo"], "HRStaffType_ID", "StaffTypeName", (ComboComType)IntConstants.Get(275588), IntConstants.Get(275592) != 0);
            // InTime and OutTime are date columns, each given two empty strings as format
            // arguments.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("InTime"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("OutTime"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("WorkDayType"), IntConstants.Get(275596) != 0, IntConstants.Get(275600) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("WorkDayTypeName"), IntConstants.Get(275604) != 0, IntConstants.Get(275608) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HRSalaryHoliday_ID"), IntConstants.Get(275612) != 0, IntConstants.Get(275616) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("SalaryHolidayName"), IntConstants.Get(275620) != 0, IntConstants.Get(275624) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("WorkHour"), IntConstants.Get(275628) != 0, IntConstants.Get(275632) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("WorkMinute"), IntConstants.Get(275636) != 0, IntConstants.Get(275640) != 0);
            // This StringTable entry names this text column and also serves as the display field
            // of the KeepWorkdayType combo just below, so both follow the same string.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(81609)), IntConstants.Get(275644) != 0, IntConstants.Get(275648) != 0);
            // KeepWorkdayType lists rows of Hr_WorkdayType_Combo keyed on HRWorkDay_ID, with its
            // own ComboComType and flag constants.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("KeepWorkdayType"), this.DataObject.DataSet.Tables["Hr_WorkdayType_Combo"], "HRWorkDay_ID", StringTable.Get(81609), (ComboComType)IntConstants.Get(275652), IntConstants.Get(275656) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("WorkdayDate"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Para2"), IntConstants.Get(275660) != 0, IntConstants.Get(275664) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("WorkTimeScheduleName"), IntConstants.Get(275668) != 0, IntConstants.Get(275672) != 0);
            // The schedule, table and check-event columns all read the same
            // Hr_Worktime_Schedule_Combo table with the same HRWorkTimeSchedule_ID key and
            // WorkTimeScheduleName display field. They differ only in their ComboComType and flag
            // constants, so any change to that table's rows changes the lists of all three.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("HRWorkTimeSchedule_ID"), this.DataObject.DataSet.Tables["Hr_Worktime_Schedule_Combo"], "HRWorkTimeSchedule_ID", "WorkTimeScheduleName", (ComboComType)IntConstants.Get(275676), IntConstants.Get(275680) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("HRWorkTimeTable_ID"), this.DataObject.DataSet.Tables["Hr_Worktime_Schedule_Combo"], "HRWorkTimeSchedule_ID", "WorkTimeScheduleName", (ComboComType)IntConstants.Get(275684), IntConstants.Get(275688) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("HRWorkTimeTableCheckEvent_ID"), this.DataObject.DataSet.Tables["Hr_Worktime_Schedule_Combo"], "HRWorkTimeSchedule_ID", "WorkTimeScheduleName", (ComboComType)IntConstants.Get(275692), IntConstants.Get(275696) != 0);
            // The four split-time columns use SetDateTimeColumn with the "HH:mm" mask, which shows
            // 24-hour hours and minutes, e.g. 13:05.
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo("SplitTime1"), "HH:mm");
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo("SplitTime2"), "HH:mm");
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo("SplitTime3"), "HH:mm");
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo("SplitTime4"), "HH:mm");
            // The four work coefficient columns take retryCount as their numeric setting, so they
            // follow the "UserR" system variable.
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkCoeff"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkCoeffShift"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkCoeffCal"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkCoeffYTD"), retryCount);
            // KeepCoeffType is a check-list combo over Hr_WorkCoeff_Combo, given FieldName and
            // FieldValue as its two field names, plus a ComboComType constant and a zero-test
            // flag.
            this.grid.SetComboCheckList(DataObject.GetFieldInfo("KeepCoeffType"), DataObject.DataSet.Tables["Hr_WorkCoeff_Combo"], "FieldName", "FieldValue", (ComboComType)IntConstants.Get(275700), IntConstants.Get(275704) != 0);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(677604)), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(665491)), retryCount);
            // WorkHour1Day through WorkHour20Days are twenty numeric columns, and every one of
            // them uses retryCount.
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour1Day"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour2Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour3Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour4Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour5Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour6Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour7Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour8Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour9Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour10Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour11Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour12Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour13Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour14Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour15Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour16Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour17Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour18Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour19Days"), retryCount);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("WorkHour20Days"), retryCount);
            // These 44 numeric columns, from here through entry 712176, take their field names
            // from StringTable. Like the literal-named ones above, they all use retryCount.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711315)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711342)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711369)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711400)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711431)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711462)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711493)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711524)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711555)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711586)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711617)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711648)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711681)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711714)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711747)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711780)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711813)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711846)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711879)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711912)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711945)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(711978)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657404)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657115)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657431)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657462)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657493)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657524)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657555)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657586)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657617)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657648)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657679)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657710)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657743)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657776)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657809)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657842)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712011)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712044)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712077)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712110)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712143)), this.retryCount);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712176)), this.retryCount);
            // From here on, each numeric column gets its setting from its own IntConstants entry
            // instead of retryCount. These columns do not follow the "UserR" variable and must be
            // changed one by one.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712209)), IntConstants.Get(275708));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712240)), IntConstants.Get(275712));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(701826)), IntConstants.Get(275716));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(701851)), IntConstants.Get(275720));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(657360)), IntConstants.Get(275724));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(701878)), IntConstants.Get(275728));
            // Two check columns are named through StringTable and take no arguments beyond their
            // field info.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(701907)));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(701928)));
            // Three more numeric columns use their own IntConstants settings, continuing the
            // four-apart key sequence.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712285)), IntConstants.Get(275732));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712308)), IntConstants.Get(275736));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(712335)), IntConstants.Get(275740));
            // WorkDayNumber_From uses the two-argument combo overload. Its data source is the
            // result of Hr_Workday_Type.GetResultWordayType for the main form, not a table from
            // DataObject's data set, so its list is whatever that call returns on each run of
            // BindGrid.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("WorkDayNumber_From"), Hr_Workday_Type.GetResultWordayType(this.GARRERIAMain));
            // ConfirmList and IsBasePayGross are plain check columns named by literals.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ConfirmList"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("IsBasePayGross"));
            // The last four text columns take their names from StringTable. Their flags continue
            // the key sequence up to 275772.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(275744) != 0, IntConstants.Get(275748) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3606)), IntConstants.Get(275752) != 0, IntConstants.Get(275756) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(275760) != 0, IntConstants.Get(275764) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(275768) != 0, IntConstants.Get(275772) != 0);
            // BindData runs only after every column has been declared. Both handlers are attached
            // after it, so no events raised during binding reach them.
            this.grid.BindData();
            // DevExpress raises RowCellStyle for each cell it paints, which lets
            // ApplyRowCellColors set an appearance per row and per cell.
            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ApplyRowCellColors);
            // Subscription uses += and no handler is removed here, so each run of BindGrid adds
            // one more subscription to each event.
            this.grid.ChooseRow += new SelectRowEventHandler(this.HandleRowSelected);
        }
    }
}
