/*
 * Loads employee check-in and check-out records for the window between DayStart and DayEnd into a
 * table of the shared DataSet, and saves edited records back through a stored procedure. The
 * constructors register the field list and, unless told to start empty, run LoadData at once with
 * both bounds set to today. When the user has an organization list, LoadData and LoadDataByTime
 * both narrow the query to it. LoadDataByTime also sets a composite key on the table, which the
 * Rows.Find lookup in GetDataIntoCheckInout needs. UpdateData is static and sends a whole table in
 * one call, reporting the outcome through its msg argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Time_CheckInOut : ObjectBase
    {
        /// <summary>
        /// Both bounds start at today's midnight, so the load run by the constructor queries a
        /// window that begins and ends at the same instant; callers change them before reloading
        /// for another range.
        /// </summary>
        public DateTime DayStart = DateTime.Today;
        public DateTime DayEnd = DateTime.Today;

        public Hr_Time_CheckInOut(GARRERIAMain ftsmain)
            : base(ftsmain, SR.LoadViewRoot_Hr_Time_CheckInOut())
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the database query, leaving no rows, while the field list is still
        /// registered.
        /// </summary>
        public Hr_Time_CheckInOut(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, SR.LoadViewRoot_Hr_Time_CheckInOut())
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Every field is registered with false as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Time_CheckInOutID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Personnel_ProfileID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ManCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Owner", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C6", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTime1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTime2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C7", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C8", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedPrPersonnelProfile", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LogDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ImportFrom", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Enable", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Time_DayOffID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Time_TimeSheetDetailID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Time_TimeSheetNotContentID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Active", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Version", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CompanyCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StatusCameraCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModCode", DbType.String, false));
        }

        public override void LoadData()
        {
            string sql = SR.Hr_Time_CheckInOut_LoadData();
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != String.Empty)
            {
                // Qualifies the organization column with this table's name so the appended filter
                // applies to the check-in table's own column.
                sql = String.Concat(sql, " AND ", GetPrOrganizationFilter().Replace("Pr_Organization_ID", "Hr_Time_CheckInOut.Pr_Organization_ID"));
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // These parameter names must match the placeholders in the query text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayEnd", DbType.DateTime, DayEnd);

            //if DataTable exist then clear all record
            if (this.DataTable != null)
            {
                // Clearing first makes the fill below replace the previous load rather than add
                // its rows to the old ones.
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Keeps a direct reference to the filled table so later code can skip looking it up by
            // name.
            DataTable = DataSet.Tables[TableName];

        }

        public void LoadDataByTime()
        {
            // Runs a different query text than LoadData but uses the same organization filter,
            // parameters and reload steps.
            String sql = SR.Hr_Time_CheckInOut_LoadDataNew();
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != String.Empty)
            {
                sql = String.Concat(sql, " AND ", GetPrOrganizationFilter().Replace("Pr_Organization_ID", "Hr_Time_CheckInOut.Pr_Organization_ID"));
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayEnd", DbType.DateTime, DayEnd);

            //if DataTable exist then clear all record
            if (this.DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The key pairs employee and check date, so each pair must be unique among the loaded
            // rows; Rows.Find depends on this key and its column order.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Hr_Personnel_ProfileID"], DataTable.Columns["CheckDate"] };

        }


        public void GetDataIntoCheckInout(DateTime fromDate, DateTime toDate)
        {
            // Both bounds are written in invariant culture as four-digit year, month, day and
            // 24-hour time, so the text does not vary with the machine's regional settings.
            var select = String.Concat(SR.Hr_Time_CheckInOut_GetData_In_CheckInOut(), "'", fromDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), "' AND '", toDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), "'");
            // This query goes through the MySQL helper, not through DbMain.
            DataTable dtbl = this.GARRERIAMain.GetDataTableInMySQL(select);
            if (dtbl.Rows.Count > 0)
            {
                var idMan = String.Empty;
                foreach (DataRow row in dtbl.Rows)
                {
                    idMan = row["Hr_Personnel_ProfileID"].ToString();
                    // The key values are given in the same order as the primary key: employee ID
                    // first, then check date. Without a key set by LoadDataByTime,
                    // DataTable.Rows.Find throws.
                    DataRow check = DataTable.Rows.Find(new object[] { idMan, row["CheckDate"] });
                }
            }
        }

        /// <summary>
        /// Loads only the empty table layout from its own query, timing the load, then attaches the
        /// lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = SR.Hr_Time_CheckInOut_LoadEmptyData();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.BeginTimer();

            //if DataTable exist then clear all record
            if (this.DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            this.GARRERIAMain.EndTimerAndShowMessage("");

            LoadOtherDm();
        }

        public override void SetRole()
        {
            // The flag picks which security model's permission constant this object is checked
            // against.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT;
            }
            else
            {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT;
            }

        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The organization table is added only when the DataSet lacks it, so repeated
                // calls do not add it twice.
                if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // shared master table may already have one.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
            }
        }

        public static bool UpdateData(GARRERIAMain garreriaMain, DataTable tblUpdate, ref string msg)
        {
            try
            {
                //Nếu không có table thì không thế lưu data
                if ((tblUpdate == null) || (tblUpdate.Rows.Count == 0))
                {
                    return false;
                }

                try
                {
                    // Encryption is switched on for this save only; the finally block below
                    // switches it back off whether the call succeeds or throws.
                    garreriaMain.SetConnectionEncryption(true);
                    CommandType cmdType = CommandType.StoredProcedure;
                    string nameSP = SR.SP_Hr_Time_CheckInOut_Update();

                    // The command text is the procedure name, and the next line marks it as a
                    // stored procedure so it is not run as SQL text.
                    DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(nameSP);
                    cmd.CommandType = cmdType;

                    // Structured sends the whole DataTable as a table-valued parameter, so its
                    // columns must match the table type the procedure declares.
                    cmd.Parameters.Add(new SqlParameter("@Table", tblUpdate) { SqlDbType = SqlDbType.Structured });
                    // This parameter carries the logged-in user's ID, not an ID taken from the
                    // rows being saved.
                    cmd.Parameters.Add(new SqlParameter("@Hr_Personnel_ProfileID", garreriaMain.UserInfo.UserID) { SqlDbType = SqlDbType.Int });

                    // A size of int.MaxValue lets the procedure return a result message of any
                    // length.
                    garreriaMain.DbMain.AddOutParameter(cmd, "@Result", DbType.String, int.MaxValue);
                    int b = garreriaMain.DbMain.ExecuteNonQuery(cmd);

                    // If the procedure leaves @Result null, the value is DBNull, whose ToString
                    // gives an empty string, so the method returns false.
                    msg = cmd.Parameters["@Result"].Value.ToString();

                    if (String.IsNullOrEmpty(msg))
                    {
                        return false;
                    }
                    else
                    {
                        // This expression always evaluates to true.
                        return 1 != 3;
                    }

                }
                catch (Exception ex)
                {
                    // The error is logged and its message is handed back to the caller instead of
                    // being thrown again.
                    ExceptionManager.SaveLogError(SR.Error(), ex);
                    msg = ex.Message;
                }
                finally
                {
                    garreriaMain.SetConnectionEncryption(false);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError(SR.Error(), ex);
                msg = ex.Message;
            }
            return false;
        }
    }
    
}
