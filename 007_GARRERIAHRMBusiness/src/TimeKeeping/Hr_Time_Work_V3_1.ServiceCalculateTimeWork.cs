/*
 * Recalculates work-time records for one start date and an optional employee list, then saves
 * them. ServiceCalculateTimeWork runs the steps in order: it checks the timekeeping lock for the
 * date, creates the timesheet, and loads employee, reason, shift and related tables into a new
 * DataSet through a stored procedure. It then runs a per-employee pass over the work-time table
 * and saves that table. Each step reports failure through a false return and the shared ref msg,
 * and the first failure ends the run. The loader sets primary keys on lookup tables so that
 * Rows.Find, as used by GetHrReasonType, can look rows up by key.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1 : ObjectBase
    {
        #region Method

        /// <summary>
        /// Returns true only when the date is unlocked, timesheet creation and loading succeed, the
        /// work-time table has rows and UpdateData succeeds; otherwise msg holds a localized or
        /// exception text.
        /// </summary>
        public static bool ServiceCalculateTimeWork(GARRERIAMain garreriaMain, DateTime startDate, string listEmployee, ref string msg)
        {
            try
            {
                // A locked date stops the run before anything is created or loaded; the message is
                // built from resource strings with the date formatted day/month/year.
                if (Pr_Sa_Lock.Check_LockTimeKeeping(garreriaMain, startDate, Pr_Sa_Lock_Type.HR_TIME_WORK))
                {
                    msg = string.Format(garreriaMain.ResourceManager.GetString("Pr_Sa_Lock_Approved"),
                        garreriaMain.ResourceManager.GetString("CalculateAgain"), garreriaMain.ResourceManager.GetString("Pr_Sa_Lock"),
                        garreriaMain.ResourceManager.GetString("Date"), startDate.ToString("dd/MM/yyyy"));
                    return false;
                }

                // Timesheet creation runs before the load, and its failure returns false before
                // any data is read.
                if (!GetUsp_CreateTimeSheetHrTimeWorkV3(garreriaMain, startDate, ref msg, listEmployee))
                {
                    return false;
                }

                // A new DataSet is used on each run, so the loader's clearing steps find no tables
                // to empty here.
                DataSet timeWorkData = new DataSet();
                if (!GetUsp_CalculateHrTimeWorkV3(garreriaMain, timeWorkData, startDate, ref msg, listEmployee))
                {
                    return false;
                }

                // LoadVariablesStatic is given the employee table before the per-employee pass
                // runs.
                LoadVariablesStatic(garreriaMain, timeWorkData.Tables[TABLE_HR_EMPLOYEE]);
                DataTable dtLV = timeWorkData.Tables[TABLE_HR_TIME_WORK]; //Bang du lieu ngay CA
                DataView dv = new DataView(timeWorkData.Tables[TABLE_HR_TIME_MALE]);

                if (dtLV.Rows.Count > 0)
                {
                    // dtLV is the same table object that is later passed to Run_SQL_Scripts and
                    // UpdateData, so whatever this pass does to its rows is what gets saved.
                    ForUpdateEmloyee(dtLV, garreriaMain, timeWorkData, dv, startDate, ref msg);

                    // Only the save result is checked: Run_SQL_Scripts is given no config table
                    // here, so it always returns false.
                    bool isScript = Run_SQL_Scripts(garreriaMain, timeWorkData.Tables[TABLE_HR_TIME_WORK], null, startDate, startDate,
                        listEmployee, ref msg);

                    // Only a false result from the save ends the run here; msg is then whatever
                    // UpdateData set.
                    bool isSuccess = UpdateData(garreriaMain, timeWorkData.Tables[TABLE_HR_TIME_WORK], ref msg);
                    if (!isSuccess)
                    {
                        return false;
                    }
                }
                else
                {
                    // An empty work-time table is treated as a failure rather than as a successful
                    // run with nothing to do.
                    msg = GARRERIAMain.InforMsg(msg, "Calculate_TimeWork_Error");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Catches exceptions from any step, including the lock check, and returns false
                // with the exception text passed through InforMsg.
                msg = GARRERIAMain.InforMsg(msg, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lay ly do (xin phep, cham cong lai...) theo ID
        /// </summary>
        public static string GetHrReasonType(string hrReasonType, DataTable tblReason)
        {
            // Rows.Find with a single value needs exactly one key column; with no key or a
            // composite key the lookup is skipped and an empty string is returned.
            if (tblReason.PrimaryKey.Length == 1)
            {
                DataRow dr = tblReason.Rows.Find(hrReasonType);
                if (dr != null)
                {
                    // When the table is keyed on HR_REASON_ID, as the loader sets for the reason
                    // table, a found row returns its own key text. For example, "A" yields "A" and
                    // an unknown key yields "", so the call acts as an existence check.
                    return dr[HR_REASON_ID].ToString();
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// service tính ngày công
        /// </summary>
        public static bool GetUsp_CalculateHrTimeWorkV3(GARRERIAMain garreriaMain, DataSet dataSet, DateTime startDate, ref string msg, string listEmployee = "")
        {
            try
            {
                // The procedure's result sets are mapped to these table names by position, so this
                // order must match the order in which the procedure returns them.
                string[] data = new string[9];
                data[0] = TABLE_HR_EMPLOYEE;
                data[1] = "dtHrReasonType";
                data[2] = "dtHrTimeWorkGroup";
                data[3] = TABLE_HR_TIME_WORK;
                data[4] = TABLE_HR_TIME_MALE;
                data[5] = "dtRoomEmployee";
                data[6] = "dtDepartmentEmployee";
                data[7] = "dtHrSalaryDayMacth";
                data[8] = "dtPositionEmployee";

                // Emptying tables from an earlier load into the same DataSet keeps old rows from
                // mixing with, or clashing on primary keys with, the new rows.
                if (dataSet.Tables[data[0]] != null)
                {
                    dataSet.Tables[data[0]].Clear();
                }

                if (dataSet.Tables[data[1]] != null)
                {
                    dataSet.Tables[data[1]].Clear();
                }

                if (dataSet.Tables[data[2]] != null)
                {
                    dataSet.Tables[data[2]].Clear();
                }

                if (dataSet.Tables[data[3]] != null)
                {
                    dataSet.Tables[data[3]].Clear();
                }

                if (dataSet.Tables[data[4]] != null)
                {
                    dataSet.Tables[data[4]].Clear();
                }

                if (dataSet.Tables[data[5]] != null)
                {
                    dataSet.Tables[data[5]].Clear();
                }

                if (dataSet.Tables[data[6]] != null)
                {
                    dataSet.Tables[data[6]].Clear();
                }

                if (dataSet.Tables[data[7]] != null)
                {
                    dataSet.Tables[data[7]].Clear();
                }

                if (dataSet.Tables[data[8]] != null)
                {
                    dataSet.Tables[data[8]].Clear();
                }

                
                string strProc = "Usp_Calculate_HrTimeWorkV4";
                // The command is created from the procedure name and then switched to
                // StoredProcedure, so the name is not executed as SQL text.
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(strProc);
                dbCommand.CommandType = CommandType.StoredProcedure;

                // The result is limited to the current user's organization lists and to
                // listEmployee, which defaults to an empty string.
                garreriaMain.DbMain.AddInParameter(dbCommand, "v_List_OrganizationID", DbType.String, garreriaMain.UserInfo.ListOrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "v_List_PrOrganizationID", DbType.String, garreriaMain.UserInfo.ListPrOrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "v_ListEmployees", DbType.String, listEmployee);
                garreriaMain.DbMain.AddInParameter(dbCommand, "v_ReasonTypeForget", DbType.String, Hr_Reason_Type.Is_Forget);
                garreriaMain.DbMain.AddInParameter(dbCommand, "v_ReasonTypeUnknown", DbType.String, Hr_Reason_Type.Is_Unknow);
                garreriaMain.DbMain.AddInParameter(dbCommand, "d_StartDate", DbType.DateTime, startDate);
                // The procedure reports errors in this text output, of up to 255 characters,
                // instead of throwing.
                garreriaMain.DbMain.AddOutParameter(dbCommand, "o_Err", DbType.String, 255);

                   
                garreriaMain.DbMain.LoadDataSet(dbCommand, dataSet, data);
                // A DBNull output converts to an empty string, so an unset o_Err counts as
                // success.
                msg = dbCommand.Parameters["o_Err"].Value.ToString();

                if (!string.IsNullOrEmpty(msg))
                {
                    return false;
                }

                // Keys are set after loading so that Rows.Find works on these tables. If an
                // employee-keyed table holds duplicate EMPLOYEE_ID values, setting the key throws,
                // and the catch below returns false.
                if (dataSet.Tables[data[2]] != null)
                {
                    DataTable table = dataSet.Tables[data[2]];
                    DataColumn[] column = new DataColumn[1];
                    column[0] = dataSet.Tables[data[2]].Columns[HR_TIME_WORK_GROUP_ID];
                    table.PrimaryKey = column;
                }

                if (dataSet.Tables[data[1]] != null)
                {
                    DataTable table = dataSet.Tables[data[1]];
                    DataColumn[] column = new DataColumn[1];
                    column[0] = dataSet.Tables[data[1]].Columns[HR_REASON_ID];
                    table.PrimaryKey = column;
                }

                if (dataSet.Tables[data[5]] != null)
                {
                    DataTable table = dataSet.Tables[data[5]];
                    DataColumn[] column = new DataColumn[1];
                    column[0] = dataSet.Tables[data[5]].Columns[EMPLOYEE_ID];
                    table.PrimaryKey = column;
                }

                if (dataSet.Tables[data[6]] != null)
                {
                    DataTable table = dataSet.Tables[data[6]];
                    DataColumn[] column = new DataColumn[1];
                    column[0] = dataSet.Tables[data[6]].Columns[EMPLOYEE_ID];
                    table.PrimaryKey = column;
                }

                if (dataSet.Tables[data[7]] != null)
                {
                    DataTable table = dataSet.Tables[data[7]];
                    // This table has a composite key, so lookups must pass both values, e.g.
                    // Find(new object[] { employeeId, workDate }).
                    DataColumn[] column = new DataColumn[2];
                    column[0] = dataSet.Tables[data[7]].Columns[EMPLOYEE_ID];
                    column[1] = dataSet.Tables[data[7]].Columns["l_WorkDate"];
                    table.PrimaryKey = column;
                }

                if (dataSet.Tables[data[8]] != null)
                {
                    DataTable table = dataSet.Tables[data[8]];
                    DataColumn[] column = new DataColumn[1];
                    column[0] = dataSet.Tables[data[8]].Columns[EMPLOYEE_ID];
                    table.PrimaryKey = column;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Unlike the caller, this step replaces msg with the raw exception text.
                msg = ex.Message;
                return false;
            }
        }

        #endregion
    }
}
