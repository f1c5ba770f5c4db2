/*
 * Sets up the list grid of this salary form: it builds the grid over the data set and table held
 * by salaryBusiness, declares how each field is shown, binds the rows, and then hooks a
 * double-click handler. Every column is found by field name through salaryBusiness.GetFieldInfo,
 * so each name here must match a field that salaryBusiness reports for its table. The column
 * declarations sit between CreateGrid and BindData. The shift lookup relies on the
 * Pr_Setup_Shift_List table already being in the same data set before this runs. Numeric columns
 * take their precision from salaryBusiness, driven by the UsFormatTimeSheet configuration setting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_12_Month : FrmDataEditList
    {
        #region Function
        /// <summary>
        /// Takes no arguments and returns nothing. Its inputs come from the salaryBusiness field
        /// and the static Config and DataBase members, and its effects land on the grid field. The
        /// body runs in three phases in a fixed order: create the grid from the business object's
        /// data, declare each column's type and editability, then bind the data and attach the
        /// event handler.
        /// </summary>
        public void BindGrid()
        {
            // Passes the whole data set as well as the table and its name. The shift combo below
            // reads its lookup table from this same data set, so both must come from
            // salaryBusiness. All later Set calls configure the grid created here, so this call
            // has to stay first.
            grid.CreateGrid(salaryBusiness.DataSet, salaryBusiness.DataTable, salaryBusiness.TableName);
            //Establish column
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("EMPLOYEE_CODE"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            // Text columns are declared with the pair ColumnUseAllow.Use and
            // ColumnOnlyRead.ReadOnly. Every plain text column in this method uses that same pair,
            // so all of them are set up as read-only.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("EMPLOYEE_NAME"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);            
            // The organisation columns come as code and name pairs for department, group, team and
            // section, and each pair gets the same read-only text setup. Adding another level
            // follows the same two-line pattern.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("DEPARTMENT_CODE"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("DEPARTMENT_NAME"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("GROUP_CODE"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("GROUP_NAME"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("TEAM_CODE"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("TEAM_NAME"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("SECTION_CODE"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("SECTION_NAME"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);            
            // Shift code is the one lookup column. Its rows come from the Pr_Setup_Shift_List
            // table, with CODE passed before NAME. DataSet.Tables and DataColumnCollection return
            // null for a missing name, so if that table or either column is absent, the ColumnName
            // access throws NullReferenceException before the grid is bound. Whether the column
            // can be used depends on DataBase.IsGridAllowModifyAll: true gives ColumnUseAllow.Use
            // and false gives NoUse.
            grid.SetComboMultiColumn(salaryBusiness.GetFieldInfo("SHIFT_CODE"), salaryBusiness.DataSet.Tables["Pr_Setup_Shift_List"], salaryBusiness.DataSet.Tables["Pr_Setup_Shift_List"].Columns["CODE"].ColumnName, salaryBusiness.DataSet.Tables["Pr_Setup_Shift_List"].Columns["NAME"].ColumnName, CommonConst.ComboComType.DataCombo, DataBase.IsGridAllowModifyAll ? CommonConst.ColumnUseAllow.Use : CommonConst.ColumnUseAllow.NoUse);
            // Work time code and name stay read-only text, even though the shift code next to them
            // can be switched by the DataBase flag.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("WORK_TIME_CODE"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("WORK_TIME_NAME"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            // Both format arguments are the same month-and-year pattern, so the day part of the
            // value is not shown. For example, a date in March shows as 03, a slash and the
            // four-digit year.
            grid.SetDateColumn(salaryBusiness.GetFieldInfo("START_DATE"), "MM/yyyy", "MM/yyyy");
            grid.SetDateColumn(salaryBusiness.GetFieldInfo("END_DATE"), "MM/yyyy", "MM/yyyy");
            // The two payroll check dates use the same month-and-year pattern as the start and end
            // dates above.
            grid.SetDateColumn(salaryBusiness.GetFieldInfo("PAYROLL_CHECK_DATE_1"), "MM/yyyy", "MM/yyyy");
            grid.SetDateColumn(salaryBusiness.GetFieldInfo("PAYROLL_CHECK_DATE_2"), "MM/yyyy", "MM/yyyy");

            // Each numeric column asks salaryBusiness.GetDecimalPlaces for its precision, passing
            // its own column name and the UsFormatTimeSheet setting converted to a bool. The
            // setting is fetched and converted anew on every line. Every column therefore sees the
            // same flag only as long as the configuration does not change during the call.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK"), salaryBusiness.GetDecimalPlaces("TIME_WORK", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("HOUR_NUMBER"), salaryBusiness.GetDecimalPlaces("HOUR_NUMBER", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("HOURS_LATE"), salaryBusiness.GetDecimalPlaces("HOURS_LATE", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("HOURS_LEFT_EARLY"), salaryBusiness.GetDecimalPlaces("HOURS_LEFT_EARLY", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TOTAL_ABSENCE_HOUR"), salaryBusiness.GetDecimalPlaces("TOTAL_ABSENCE_HOUR", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            // Each late-time column passes its own name to GetDecimalPlaces, so salaryBusiness can
            // return a different precision for each one while they share the same flag.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_LATE_MINUTE_15_30"), salaryBusiness.GetDecimalPlaces("TIME_LATE_MINUTE_15_30", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_LATE_MINUTE_30_60"), salaryBusiness.GetDecimalPlaces("TIME_LATE_MINUTE_30_60", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_LATE_MINUTE_1_3_HOUR"), salaryBusiness.GetDecimalPlaces("TIME_LATE_MINUTE_1_3_HOUR", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_LATE_MINUTE_3_5_HOUR"), salaryBusiness.GetDecimalPlaces("TIME_LATE_MINUTE_3_5_HOUR", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_LATE_MINUTE_30_60_TIME"), salaryBusiness.GetDecimalPlaces("TIME_LATE_MINUTE_30_60_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));            
            // The leave totals cross five prefixes (NORMAL, BHXH, OTHER1, OTHER2, OTHER3) with
            // three suffixes (TOTAL_TIME, TOTAL_NON_PAY, TOTAL_DISCIPLINE_SUSPENSION), giving
            // fifteen columns. The prefixes keep the same order in each group of five.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_NORMAL_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("LV_NORMAL_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_BHXH_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("LV_BHXH_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_OTHER1_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("LV_OTHER1_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_OTHER2_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("LV_OTHER2_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_OTHER3_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("LV_OTHER3_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));            
            // This is the second group of five, in the same prefix order as the TOTAL_TIME group.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_NORMAL_TOTAL_NON_PAY"), salaryBusiness.GetDecimalPlaces("LV_NORMAL_TOTAL_NON_PAY", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_BHXH_TOTAL_NON_PAY"), salaryBusiness.GetDecimalPlaces("LV_BHXH_TOTAL_NON_PAY", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_OTHER1_TOTAL_NON_PAY"), salaryBusiness.GetDecimalPlaces("LV_OTHER1_TOTAL_NON_PAY", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_OTHER2_TOTAL_NON_PAY"), salaryBusiness.GetDecimalPlaces("LV_OTHER2_TOTAL_NON_PAY", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_OTHER3_TOTAL_NON_PAY"), salaryBusiness.GetDecimalPlaces("LV_OTHER3_TOTAL_NON_PAY", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            // This is the third group of five, which completes the fifteen leave columns.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_NORMAL_TOTAL_DISCIPLINE_SUSPENSION"), salaryBusiness.GetDecimalPlaces("LV_NORMAL_TOTAL_DISCIPLINE_SUSPENSION", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_BHXH_TOTAL_DISCIPLINE_SUSPENSION"), salaryBusiness.GetDecimalPlaces("LV_BHXH_TOTAL_DISCIPLINE_SUSPENSION", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_OTHER1_TOTAL_DISCIPLINE_SUSPENSION"), salaryBusiness.GetDecimalPlaces("LV_OTHER1_TOTAL_DISCIPLINE_SUSPENSION", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_OTHER2_TOTAL_DISCIPLINE_SUSPENSION"), salaryBusiness.GetDecimalPlaces("LV_OTHER2_TOTAL_DISCIPLINE_SUSPENSION", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("LV_OTHER3_TOTAL_DISCIPLINE_SUSPENSION"), salaryBusiness.GetDecimalPlaces("LV_OTHER3_TOTAL_DISCIPLINE_SUSPENSION", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            // These two work totals go through the same per-name precision lookup as the leave
            // columns.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_STANDARD_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_STANDARD_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            // There are seven weekday columns, Monday through Sunday, each declared the same way
            // with its own name passed for precision.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_MONDAY_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_MONDAY_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_TUESDAY_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_TUESDAY_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_WEDNESDAY_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_WEDNESDAY_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_THURSDAY_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_THURSDAY_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_FRIDAY_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_FRIDAY_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_SATURDAY_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_SATURDAY_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_SUNDAY_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_SUNDAY_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            // The DAY suffix runs from 10 to 32 with no gap, which makes twenty-three more columns
            // declared one per line in the same form as the weekday ones.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY10_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY10_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY11_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY11_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY12_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY12_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY13_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY13_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY14_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY14_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY15_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY15_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY16_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY16_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY17_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY17_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY18_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY18_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY19_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY19_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY20_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY20_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY21_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY21_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY22_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY22_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY23_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY23_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY24_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY24_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY25_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY25_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY26_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY26_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY27_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY27_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY28_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY28_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY29_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY29_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY30_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY30_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY31_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY31_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("TIME_WORK_PAID_DAY32_TOTAL_TIME"), salaryBusiness.GetDecimalPlaces("TIME_WORK_PAID_DAY32_TOTAL_TIME", Config.GetValue("UsFormatTimeSheet").ToBoolean()));

            // IS_ROW_BOLD is bound as a check box column. Unlike the text columns, it is declared
            // without use or read-only arguments, so SetCheckColumn's own defaults apply to it.
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo("IS_ROW_BOLD"));

            // The status name is read-only text, like the identity columns.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("ERP_STATUS_NAME"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            // UPDATE_DATE goes through SetDateTimeColumn with a single month-and-year pattern,
            // unlike the date columns above, which pass the pattern twice.
            grid.SetDateTimeColumn(salaryBusiness.GetFieldInfo("UPDATE_DATE"), "MM/yyyy");
            // The user who last updated the row is shown as read-only text.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo("UPDATE_USER"), CommonConst.ColumnUseAllow.Use, CommonConst.ColumnOnlyRead.ReadOnly);
            // ROW_ID uses the SetNumberColumn overload without a decimal-place argument, so it
            // bypasses GetDecimalPlaces and the UsFormatTimeSheet setting.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo("ROW_ID"));
            // Binding comes last, after every column above has been declared on the grid.
            grid.BindData();
            // The += adds one more subscription to OnEmptyEvent1 on every call of BindGrid. A
            // double-click runs the handler once for each subscription made so far.
            this.grid.DoubleClick += new System.EventHandler(this.OnEmptyEvent1);
        }
        #endregion
    }
}
