/*
 * Runs the stored procedure Usp_CalculateHrTimeWorkV4 for one date and the chosen organizations,
 * employees and time-work type. It loads the procedure's result sets into named tables of a
 * DataSet the caller supplies. Each table is emptied before the load and given a primary key after
 * it, so callers can look rows up with Rows.Find. The DataSet is the only state shared with the
 * caller, and its tables keep their rows until the next call clears them. The method returns true
 * on success; otherwise it returns false and msg carries the procedure's return text or the
 * exception message.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {

        #region Calculate
        /// <summary>
        /// Hiển thị chấm công giờ hành chánh
        /// </summary>
        /// <param name="startDate">tháng tính dữ liệu chấm công</param>      
        /// <param name="timeWorkTypeId">loại chấm công</param>               
        /// <param name="listEmployee">Danh sách nhân viên</param>
        public static bool GetUsp_CalculateHrTimeWorkV4(GARRERIAMain garreriaMain, DataSet dataSet, DateTime startDate, string timeWorkTypeId, ref string msg, string listEmployee = "", string listOrganizationID = "", string listPrOrganizationID = "")
        {
            // Every step, including the database call and each table and column lookup, runs
            // inside this try. Any exception is therefore turned into msg plus a false result
            // instead of reaching the caller.
            try
            {
                // Only an empty string triggers the fallback. A null argument is not replaced here
                // and is passed to the procedure as it is.
                if (listOrganizationID == string.Empty)
                {
                    // The user's organization list wins when present. The single OrganizationID is
                    // used only when that list is null.
                    if (garreriaMain.UserInfo.ListOrganizationID == null)
                    {
                        listOrganizationID = garreriaMain.UserInfo.OrganizationID;
                    }
                    else
                    {
                        listOrganizationID = garreriaMain.UserInfo.ListOrganizationID;
                    }
                }
                //Chi nhánh cha
                if (listPrOrganizationID == string.Empty)
                {
                    // When the user has no parent-organization list, the parameter stays the empty
                    // string it defaulted to.
                    if (garreriaMain.UserInfo.ListPrOrganizationID != null)
                    {
                        listPrOrganizationID = garreriaMain.UserInfo.ListPrOrganizationID;
                    }
                }
                // Later code finds every table through this array by the index constants, so the
                // clearing, loading and keying steps all depend on the array holding the same
                // names in the same slots. The whole array is also handed to LoadDataSet.
                string[] tableNames = Lib.SplitComma(Constant.ES_TIMEWORK_TABLENAME);
                // These overwrites must come before the clear and load steps, so that those steps
                // use the overriding names at these slots rather than the names split from the
                // comma list.
                tableNames[Constant.ES_TIMEWORK_FLAG_FIND] = Constant.ES_TIMEWORK_FLAG_FIND_TABLENAME;

                // Each policy area below gets a pair of slots: a detail table and a matching
                // flag-find table.
                tableNames[Constant.ES_TIMEWORK_TABLE_LATE_STRING] = Constant.ES_TIMEWORK_TABLE_LATE;
                tableNames[Constant.ES_TIMEWORK_TABLE_LATE_FLAG_FIND_STRING] = Constant.ES_TIMEWORK_TABLE_LATE_FLAG_FIND;

                tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_STRING] = Constant.ES_TIMEWORK_TABLE_HOLIDAY;
                tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_FLAG_FIND_STRING] = Constant.ES_TIMEWORK_TABLE_HOLIDAY_FLAG_FIND;

                tableNames[Constant.ES_TIMEWORK_TABLE_OVER_STRING] = Constant.ES_TIMEWORK_TABLE_OVER;
                tableNames[Constant.ES_TIMEWORK_TABLE_OVER_FLAG_FIND_STRING] = Constant.ES_TIMEWORK_TABLE_OVER_FLAG_FIND;

                tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_STRING] = Constant.ES_TIMEWORK_TABLE_ABSENT;
                tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_FLAG_FIND_STRING] = Constant.ES_TIMEWORK_TABLE_ABSENT_FLAG_FIND;

                tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_STRING] = Constant.ES_TIMEWORK_TABLE_INSURANCE;
                tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_FLAG_FIND_STRING] = Constant.ES_TIMEWORK_TABLE_INSURANCE_FLAG_FIND;

                tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_STRING] = Constant.ES_TIMEWORK_TABLE_EXCEP;
                tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_STRING] = Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND;
                // The exception area has a third slot, a per-employee detail table keyed further
                // down by five columns.
                tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING] = Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV;

                // Clear removes rows but keeps the table, its columns and any key set by an
                // earlier call. Without it, rows from a previous date or employee list would be
                // mixed with the new load. A table missing from the DataSet returns null from the
                // indexer and is skipped.
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_STRING]] != null)         dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_STRING]].Clear();
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_FILTER_STRING]] != null)   dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_FILTER_STRING]].Clear();

                // gio cho tre ve som bien dong
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_STRING]] != null)         dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_STRING]].Clear();
                // The same null-check-then-clear pattern repeats for every table that is keyed
                // after the load.
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_FLAG_FIND_STRING]] != null)   dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_FLAG_FIND_STRING]].Clear();

                // gio ngay le bien dong
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_STRING]] != null)         dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_STRING]].Clear();
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_FLAG_FIND_STRING]] != null)   dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_FLAG_FIND_STRING]].Clear();

                 // gio lam them bien dong
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_STRING]] != null)         dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_STRING]].Clear();
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_FLAG_FIND_STRING]] != null)   dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_FLAG_FIND_STRING]].Clear();

                 // gio vang bien dong
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_STRING]] != null) dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_STRING]].Clear();
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_FLAG_FIND_STRING]] != null)   dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_FLAG_FIND_STRING]].Clear();

                // chinh sach bao hiem bien dong
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_STRING]] != null)   dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_STRING]].Clear();
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_FLAG_FIND_STRING]] != null)   dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_FLAG_FIND_STRING]].Clear();

                // chinh sach ngoai le
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_STRING]] != null) dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_STRING]].Clear();
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_STRING]] != null) dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_STRING]].Clear();
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING]] != null) dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING]].Clear();

                // The command text is the procedure name, and it is executed as a stored procedure
                // because of the CommandType set below.
                string strUSP = "Usp_CalculateHrTimeWorkV4";
                var cmd = garreriaMain.DbMain.GetSqlStringCommand(strUSP);
                // The timeout comes from the shared main object, so all calls made through it use
                // the same limit.
                cmd.CommandTimeout = garreriaMain.SQLCommandTimeout;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(cmd, "@ListOrganizationID", DbType.String, listOrganizationID);
                garreriaMain.DbMain.AddInParameter(cmd, "@ListPrOrganizationID", DbType.String, listPrOrganizationID);
                garreriaMain.DbMain.AddInParameter(cmd, "@ListEmployee", DbType.String, listEmployee);
                garreriaMain.DbMain.AddInParameter(cmd, "@TimeWorkTypeID", DbType.String, timeWorkTypeId);
                // The two reason-type values come from Hr_Reason_Type and are sent as strings, so
                // that the procedure can tell those reason kinds apart.
                garreriaMain.DbMain.AddInParameter(cmd, "@Is_Forget", DbType.String, Hr_Reason_Type.Is_Forget);
                garreriaMain.DbMain.AddInParameter(cmd, "@Is_Unknow", DbType.String, Hr_Reason_Type.Is_Unknow);
                // .Date drops the time of day. For example, a value holding 14:30 is sent as
                // midnight of the same day, so the time of the call does not affect which date is
                // calculated.
                garreriaMain.DbMain.AddInParameter(cmd, "@Date", DbType.Date, startDate.Date);
                // The user ID and network value come from the logged-in user, not from the
                // arguments.
                garreriaMain.DbMain.AddInParameter(cmd, "@UserID", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(cmd, "@Local_network", DbType.String, garreriaMain.UserInfo.Local_network);
                // The output parameter can hold up to 1000 characters of the procedure's return
                // text.
                garreriaMain.DbMain.AddOutParameter(cmd, "@ReturnValue", DbType.String, 1000);
                // Every result set is loaded in this one call into the tables named in tableNames.
                garreriaMain.DbMain.LoadDataSet(cmd, dataSet, tableNames);
                // The output is read only after the load has finished. A DBNull value turns into
                // an empty string through ToString, which counts as success.
                msg = cmd.Parameters["@ReturnValue"].Value.ToString();
                // Any non-empty return text means failure. The rows already loaded stay in the
                // DataSet, but no primary keys are set on this path.
                if (msg != string.Empty)
                    return false;

                // Keys are set after loading, because setting PrimaryKey fails if the column is
                // missing or already holds duplicate or null values. The main table is keyed by
                // DateString alone, so it must have one row per date.
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_STRING]] != null)
                {
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_STRING]].PrimaryKey = new DataColumn[1] { dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_STRING]].Columns["DateString"] };
                }

                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_FILTER_STRING]] != null)
                {
                    // The filter table is keyed by EmployeeID, so it allows one row per employee.
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_FILTER_STRING]].PrimaryKey = new DataColumn[1] { dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_FILTER_STRING]].Columns["EmployeeID"] };
                }

                // bien dong gio cho, về som
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_STRING]] != null)
                {
                    // The late/early table uses a three-part key, so one employee may have several
                    // rows on the same date as long as each has a different register ID. Rows.Find
                    // must be given the values in this order: date string, employee, register ID.
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_STRING]].PrimaryKey = new DataColumn[3]
                    {
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_STRING]].Columns["DateString"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_STRING]].Columns["EmployeeID"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_STRING]].Columns[HRAttendanceDateRegister.ATTENDANCEDATEREGISTERID_FIELD]
                    };
                }

                // Like every flag-find table here, this one is keyed by EmployeeID alone, so it
                // allows one row per employee.
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_FLAG_FIND_STRING]] != null)
                {
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_FLAG_FIND_STRING]].PrimaryKey = new DataColumn[1] { dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_LATE_FLAG_FIND_STRING]].Columns["EmployeeID"] };
                }

                // bien dong nghi ngay le
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_STRING]] != null)
                {
                    // Holiday rows add HolidayName to the key, so two holidays on the same date
                    // for the same employee and register ID can both be stored.
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_STRING]].PrimaryKey = new DataColumn[4]
                    {
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_STRING]].Columns["DateString"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_STRING]].Columns["EmployeeID"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_STRING]].Columns["HolidayName"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_STRING]].Columns[HRAttendanceDateRegister.ATTENDANCEDATEREGISTERID_FIELD]
                    };
                }

                // This holiday flag-find table is keyed by EmployeeID only.
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_FLAG_FIND_STRING]] != null)
                {
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_FLAG_FIND_STRING]].PrimaryKey = new DataColumn[1] { dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_HOLIDAY_FLAG_FIND_STRING]].Columns["EmployeeID"] };
                }

                // bien dong gio tăng ca
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_STRING]] != null)
                {
                    // Overtime rows use a five-part key. Adding RegisterOverTimeID and ProductID
                    // lets one employee hold several overtime rows on one date and register ID. A
                    // Rows.Find call must pass all five values in this order.
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_STRING]].PrimaryKey = new DataColumn[5]
                    {
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_STRING]].Columns["DateString"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_STRING]].Columns["EmployeeID"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_STRING]].Columns["RegisterOverTimeID"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_STRING]].Columns[HRAttendanceDateRegister.ATTENDANCEDATEREGISTERID_FIELD],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_STRING]].Columns["ProductID"]
                    };
                }

                // The overtime flag-find table is keyed by EmployeeID only.
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_FLAG_FIND_STRING]] != null)
                {
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_FLAG_FIND_STRING]].PrimaryKey = new DataColumn[1] { dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_OVER_FLAG_FIND_STRING]].Columns["EmployeeID"] };
                }

                // bien dong gio vang
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_STRING]] != null)
                {
                    // Absence rows use the same three-part key as the late/early table.
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_STRING]].PrimaryKey = new DataColumn[3]
                    {
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_STRING]].Columns["DateString"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_STRING]].Columns["EmployeeID"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_STRING]].Columns[HRAttendanceDateRegister.ATTENDANCEDATEREGISTERID_FIELD]
                    };
                }

                // The absence flag-find table is keyed by EmployeeID only.
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_FLAG_FIND_STRING]] != null)
                {
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_FLAG_FIND_STRING]].PrimaryKey = new DataColumn[1] { dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_ABSENT_FLAG_FIND_STRING]].Columns["EmployeeID"] };
                }

                // bien dong chinh sach bao hiem
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_STRING]] != null)
                {
                    // The insurance table itself is keyed by EmployeeID only, unlike the other
                    // detail tables. Any date-level rows for the same employee would fail here.
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_STRING]].PrimaryKey = new DataColumn[1] { dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_STRING]].Columns["EmployeeID"] };
                }

                // The insurance flag-find table is keyed by EmployeeID only.
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_FLAG_FIND_STRING]] != null)
                {
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_FLAG_FIND_STRING]].PrimaryKey = new DataColumn[1] { dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_INSURANCE_FLAG_FIND_STRING]].Columns["EmployeeID"] };
                }

                // chinh sach ngoai le
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_STRING]] != null)
                {
                    // The exception table is also keyed by EmployeeID alone.
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_STRING]].PrimaryKey = new DataColumn[1] { dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_STRING]].Columns["EmployeeID"] };
                }

                // The exception flag-find table is keyed by EmployeeID only.
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_STRING]] != null)
                {
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_STRING]].PrimaryKey = new DataColumn[1] { dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_STRING]].Columns["EmployeeID"] };
                }

                // Unlike the other keyed tables, the per-employee exception table uses the Date
                // column, not DateString, as part of its key.
                if (dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING]] != null)
                {
                    // The key is made of policy stage, Date, employee, holiday name and register
                    // ID, in that order. Any Rows.Find call must pass its values in that same
                    // order.
                    dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING]].PrimaryKey = new DataColumn[5] 
                    {
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING]].Columns["HRPolicyStageID"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING]].Columns["Date"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING]].Columns["EmployeeID"],
                        dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING]].Columns["HolidayName"],
                         dataSet.Tables[tableNames[Constant.ES_TIMEWORK_TABLE_EXCEP_FLAG_FIND_NV_STRING]].Columns[HRAttendanceDateRegister.ATTENDANCEDATEREGISTERID_FIELD]
                    };
                }
                // On this path msg holds the empty return text read above.
                return true;
            }
            catch (Exception exp)
            {
                // The exception text replaces msg. Tables may already be cleared, loaded or partly
                // keyed, so the caller should not rely on the DataSet's contents after a false
                // result.
                msg = exp.Message;
                return false;
            }
        }

        #endregion
    }
}
