/*
 * Loads three history tables into the object's DataSet for a date range: late/early leave records,
 * holiday records and outside-work transactions, each joined to vw_Form_Data_Checker. Every query
 * is built by concatenating fixed SQL text, an optional source table name and the caller's Where
 * predicate, then runs with date and reason parameters through GARRERIAMain.DbMain. When TableName
 * is given, the queries read from that table instead of the default leave/transaction tables and
 * sort by Emp_ID first. The leave-reason table must already be in DataSet before the call, because
 * two reason IDs are looked up from it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Returns true whenever it finishes, including when locked; any failure is rethrown, so
        /// callers never see false. Where is placed after a trailing "AND" in all three queries, so
        /// it must be a complete SQL predicate.
        /// </summary>
        private Boolean LoadDataSet(string Where, DateTime dtFrom, DateTime dtTo, string TableName)
        {
            try
            {
                // While locked, nothing is queried and the tables keep whatever rows they already
                // hold.
                if (Is_lock)
                {
                    return true;
                }
                // An empty Where would leave the SQL ending in "AND ORDER BY", so a default
                // predicate is put in its place.
                if (Where == string.Empty)
                {
                    Where = "TT=1";
                }

                // Any TableName longer than 24 characters, the length of
                // "vw_Form_Quality_Criteria", rewrites every reference to that view in Where to
                // its _V2 form, e.g. "vw_Form_Quality_Criteria.Emp_ID = 5" becomes
                // "vw_Form_Quality_Criteria_V2.Emp_ID = 5".
                if (TableName.Length > "vw_Form_Quality_Criteria".Length)
                {
                    Where = Where.Replace("vw_Form_Quality_Criteria", "vw_Form_Quality_Criteria_V2");
                }
                string mSQL = string.Empty;

                // A single command variable is reused for all three queries; each assignment
                // replaces the previous command before its parameters are added.
                DbCommand dbCom = null;

                // Only the late/early query uses this value; it keeps rows whose Emp_Seq is
                // strictly greater than the system variable.
                int Emp = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("EMP_SEQ"));

                //===========================================Lịch sử đi trễ về sớm
                #region Build câu lệnh SQL
                if (TableName == string.Empty)
                {
                    // The "'' = @param" terms make each reason filter optional: if either reason
                    // ID is an empty string the whole OR group is true and rows of any reason
                    // pass. Without a source table, leave rows are limited by HR_Leave.Leave_Date.
                    string[] arrSQL = {"SELECT vw_Form_Data_Checker.*, HR_Leave_Detail.*, HR_Leave.* FROM vw_Form_data_Checker INNER JOIN HR_Leave ON (vw_Form_Data_Checker.No = HR_Leave.Leave_ID) INNER JOIN HR_Leave_Detail ON (HR_Leave.Leave_ID = HR_Leave_Detail.Leave_ID) WHERE (vw_Form_Data_Checker.Emp_Seq > ",
                                       GARRERIAMain.BuildParameterName("Emp_Seq"),
                                       ") AND (HR_Leave_Detail.Reason_ID = ",
                                       GARRERIAMain.BuildParameterName("Forget_Reason_ID"),
                                       " OR '' = ",
                                       GARRERIAMain.BuildParameterName("Forget_Reason_ID"),
                                       " OR HR_Leave_Detail.Reason_ID = ",
                                       GARRERIAMain.BuildParameterName("Reason_ID"),
                                       " OR '' = ",
                                       GARRERIAMain.BuildParameterName("Reason_ID"),
                                       ") AND (HR_Leave.Leave_Date BETWEEN ",
                                       GARRERIAMain.DbMain.BuildParameterName("From_Date"),
                                       " AND ",
                                       GARRERIAMain.DbMain.BuildParameterName("To_Date"),
                                       ") AND "};

                    mSQL = string.Concat(arrSQL);
                    mSQL = string.Concat(mSQL, Where, " ORDER BY vw_Form_Data_Checker.No");
                }
                else
                {
                    // With a source table, leave rows are limited by whether their form No appears
                    // in that table with a Tran_Date in range, not by Leave_Date; DISTINCT removes
                    // repeats produced by the joins. The table must have No and Tran_Date columns.
                    string[] arrSQL = {"SELECT DISTINCT vw_Form_Data_Checker.*, HR_Leave_Detail.*, HR_Leave.* FROM vw_Form_data_Checker INNER JOIN HR_Leave ON (vw_Form_Data_Checker.No = HR_Leave.Leave_ID) INNER JOIN HR_Leave_Detail ON (HR_Leave.Leave_ID = HR_Leave_Detail.Leave_ID) WHERE (vw_Form_Data_Checker.Emp_Seq > ",
                                       GARRERIAMain.BuildParameterName("Emp_Seq"),
                                       ") AND (HR_Leave_Detail.Reason_ID = ",
                                       GARRERIAMain.BuildParameterName("Forget_Reason_ID"),
                                       " OR '' = ",
                                       GARRERIAMain.BuildParameterName("Forget_Reason_ID"),
                                       " OR HR_Leave_Detail.Reason_ID = ",
                                       GARRERIAMain.BuildParameterName("Reason_ID"),
                                       " OR '' = ",
                                       GARRERIAMain.BuildParameterName("Reason_ID"),
                                       ") AND vw_Form_Data_Checker.No IN (SELECT T.No FROM ",
                                       TableName,
                                       " T WHERE T.Tran_Date BETWEEN ",
                                       GARRERIAMain.DbMain.BuildParameterName("From_Date"),
                                       " AND ",
                                       GARRERIAMain.DbMain.BuildParameterName("To_Date"),
                                       ") AND "};

                    mSQL = string.Concat(arrSQL);
                    mSQL = string.Concat(mSQL, Where, " ORDER BY vw_Form_Data_Checker.Emp_ID, vw_Form_Data_Checker.No");
                }

                #endregion

                // Parameter names passed to AddInParameter must match the names built into the SQL
                // text above, or the command will have unbound placeholders.
                dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(mSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCom, "From_Date", DbType.DateTime, dtFrom);
                GARRERIAMain.DbMain.AddInParameter(dbCom, "To_Date", DbType.DateTime, dtTo);
                GARRERIAMain.DbMain.AddInParameter(dbCom, "Emp_Seq", DbType.Int32, Emp);

                // Both reason IDs come from the leave-reason table already held in DataSet, one
                // for the unknown reason type and one for the forget type.
                GARRERIAMain.DbMain.AddInParameter(dbCom, "Reason_ID",
                                                    DbType.String,
                                                    GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason.GetReason_ID(DataSet.Tables[GARRERIA.ShareBusiness.HR.Dm_Hr_Leave_Reason.ObjectName], GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Unknow));

                GARRERIAMain.DbMain.AddInParameter(dbCom, "Forget_Reason_ID",
                                                    DbType.String,
                                                    GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason.GetReason_ID(DataSet.Tables[GARRERIA.ShareBusiness.HR.Dm_Hr_Leave_Reason.ObjectName], GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Forget));

                // The null check covers the first call, when the table does not exist yet; later
                // calls empty it so rows from an earlier range are not kept alongside the new
                // ones.
                if (DataSet.Tables["tblLate_Early_History"] != null)
                {
                    DataSet.Tables["tblLate_Early_History"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, "tblLate_Early_History");

                // Keying on No lets callers find a leave row by form number; setting the key
                // throws if the loaded rows contain the same No twice.
                DataSet.Tables["tblLate_Early_History"].PrimaryKey =
                    new[] { DataSet.Tables["tblLate_Early_History"].Columns["No"] };

                //===========================================Lịch sử nghỉ việc
                if (TableName == string.Empty)
                {
                    // The LEFT OUTER JOIN keeps forms with no matching hr_reason row; such rows
                    // can still qualify through the view's own Reason_Type equal to the holiday
                    // type.
                    string[] arrSQL = {"SELECT vw_Form_data_Checker.*, hr_reason.Is_Std FROM vw_Form_data_Checker LEFT OUTER JOIN hr_reason ON (vw_Form_data_Checker.Reason_Id = hr_reason.Reason_Id) WHERE (vw_Form_data_Checker.Tran_Date BETWEEN ",
                                       GARRERIAMain.DbMain.BuildParameterName("From_Date"),
                                       " AND ",
                                       GARRERIAMain.DbMain.BuildParameterName("To_Date"),
                                       ") AND (hr_reason.Reason_Type = ",
                                       GARRERIAMain.DbMain.BuildParameterName("Holiday_Type"),
                                       " OR vw_Form_data_Checker.Reason_Type = ",
                                       GARRERIAMain.DbMain.BuildParameterName("Holiday_Type"),
                                       ") AND "};

                    mSQL = string.Concat(arrSQL);
                    mSQL = string.Concat(mSQL, Where, " ORDER BY vw_Form_Data_Checker.No");
                }
                else
                {
                    // TableName is not read by the holiday query; giving it only adds the Half_Day
                    // column and sorts by Emp_ID before No.
                    string[] arrSQL = {"SELECT vw_Form_data_Checker.*, hr_reason.Half_Day, hr_reason.Is_Std FROM vw_Form_data_Checker LEFT OUTER JOIN hr_reason ON (vw_Form_data_Checker.Reason_Id = hr_reason.Reason_Id) WHERE (vw_Form_data_Checker.Tran_Date BETWEEN ",
                                       GARRERIAMain.DbMain.BuildParameterName("From_Date"),
                                       " AND ",
                                       GARRERIAMain.DbMain.BuildParameterName("To_Date"),
                                       ") AND (hr_reason.Reason_Type = ",
                                       GARRERIAMain.DbMain.BuildParameterName("Holiday_Type"),
                                       " OR vw_Form_data_Checker.Reason_Type = ",
                                       GARRERIAMain.DbMain.BuildParameterName("Holiday_Type"),
                                       ") AND "};

                    mSQL = string.Concat(arrSQL);
                    mSQL = string.Concat(mSQL, Where, " ORDER BY vw_Form_Data_Checker.Emp_ID, vw_Form_Data_Checker.No");
                }

                dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(mSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCom, "From_Date", DbType.DateTime, dtFrom);
                GARRERIAMain.DbMain.AddInParameter(dbCom, "To_Date", DbType.DateTime, dtTo);
                // The holiday query has no Emp_Seq or reason ID parameters, only the date range
                // and the holiday type.
                GARRERIAMain.DbMain.AddInParameter(dbCom, "Holiday_Type", DbType.String, ShareBusiness.HR.Hr_Reason_Type.Is_Holiday);


                // Same clear-then-load order as the late/early table, so only this range's holiday
                // rows remain.
                if (DataSet.Tables["tblHoliday_History"] != null)
                {
                    DataSet.Tables["tblHoliday_History"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, "tblHoliday_History");

                // As with the late/early table, a repeated No among holiday rows makes this
                // assignment throw.
                DataSet.Tables["tblHoliday_History"].PrimaryKey =
                    new[] { DataSet.Tables["tblHoliday_History"].Columns["No"] };

                //===========================================Lịch sử công ngoài
                if (TableName == string.Empty)
                {
                    // Without a source table, outside-work rows come from hr_transaction matched
                    // to the form by Ref_No, with one row per transaction detail reason.
                    string[] arrSQL = {"SELECT vw_Form_data_Checker.*, HR_Transaction.*, hr_reason.Is_Std FROM vw_Form_data_Checker INNER JOIN hr_transaction ON (vw_Form_data_Checker.No = hr_transaction.Ref_No) INNER JOIN HR_Transaction_Detail ON (Hr_transaction.Trans_Id = HR_Transaction_Detail.Trans_ID) INNER JOIN hr_reason ON (hr_transaction_detail.Reason_ID = hr_reason.Reason_ID) WHERE (hr_transaction.Tran_Date BETWEEN ",
                                       GARRERIAMain.BuildParameterName("From_Date"),
                                       " AND ",
                                       GARRERIAMain.BuildParameterName("To_Date"),
                                       ") AND "};

                    mSQL = string.Concat(arrSQL);
                    mSQL = string.Concat(mSQL, Where, " ORDER BY vw_Form_data_Checker.No, HR_Transaction_Detail.Reason_ID");
                }
                else
                {
                    // With a source table, it stands in for hr_transaction under alias C and must
                    // provide Ref_No, Trans_ID and Tran_Date; its columns are selected before the
                    // view's.
                    string[] arrSQL = {"SELECT C.*, vw_Form_data_Checker.*, hr_reason.Is_Std FROM vw_Form_data_Checker INNER JOIN ",
                                       TableName,
                                       " C ON (vw_Form_data_Checker.No = C.Ref_No) INNER JOIN HR_Transaction_detail D ON (C.Trans_ID = D.Trans_ID) INNER JOIN hr_reason ON (D.Reason_Id = hr_reason.Reason_Id) WHERE (C.Tran_Date BETWEEN ",
                                       GARRERIAMain.BuildParameterName("From_Date"),
                                       " AND ",
                                       GARRERIAMain.BuildParameterName("To_Date"),
                                       ") AND "};

                    mSQL = string.Concat(arrSQL);
                    // Sorting by No then Reason_ID groups all reasons of one form together.
                    mSQL = string.Concat(mSQL, Where, " ORDER BY vw_Form_data_Checker.No, D.Reason_ID");
                }

                dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(mSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCom, "From_Date", DbType.DateTime, dtFrom);
                GARRERIAMain.DbMain.AddInParameter(dbCom, "To_Date", DbType.DateTime, dtTo);

                // Clearing here gives this table the same reload order as the two tables above.
                if (DataSet.Tables["tblOutside_History"] != null)
                {
                    DataSet.Tables["tblOutside_History"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCom, DataSet, "tblOutside_History");

                // One form can yield several outside rows, so the key combines No, Reason_Id and
                // Real_In; a row is found only by all three, and the assignment throws if two rows
                // share the same three values.
                DataSet.Tables["tblOutside_History"].PrimaryKey
                    = new[]{DataSet.Tables["tblOutside_History"].Columns["No"],
                            DataSet.Tables["tblOutside_History"].Columns["Reason_Id"],
                            DataSet.Tables["tblOutside_History"].Columns["Real_In"]};

                return true;
            }
            catch(Exception ex)
            {
                // Rethrowing passes any database or key error to the caller; no table is rolled
                // back, so tables loaded before the failure keep their new rows.
                throw ex;
            }
        }
    }
}
