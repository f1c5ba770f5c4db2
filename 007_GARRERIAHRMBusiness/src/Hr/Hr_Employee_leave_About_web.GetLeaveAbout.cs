/*
 * Loads leave records for a set of employees and merges in local rows, and counts Dx-type entries
 * per employee per month. GetLeaveAbout reads the in-memory DataTable to build comma-separated
 * employee and creator code lists. It passes them to a stored command and stores the resulting
 * table in c7ad9d09f4012c907efa8c03549ba330a. It then appends DataTable rows whose IATTENADDWORK
 * is 0. CountDX combines matches in DataTable with a scalar from SP_HR_DX_EMPLOYEE. GetDateIN maps
 * employee codes to DDATEIN dates from SP_HR_GETDATEIN_EMPLOYEE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Global.Utilities;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        /// <summary>
        /// Only rows whose CVALUE is "1" or "2" contribute codes, taken from STR_EMP. If there are
        /// none, the empty dictionary is returned with no database call.
        /// </summary>
        Dictionary<string, DateTime> GetDateIN(DataTable dt)
        {
            Dictionary<string, DateTime> result = new Dictionary<string, DateTime>();
            var inOut = dt.AsEnumerable().Where(row => row.Field<object>("CVALUE").ToString() == "1" || row.Field<object>("CVALUE").ToString() == "2");
            var arrCodeEmp = inOut.Select(row => row.Field<object>("STR_EMP")).Distinct().ToArray();
            if (arrCodeEmp.Length > 0)
            {
                var strCodeEmp = string.Join(",", arrCodeEmp);
                string sqlCommand = "SP_HR_GETDATEIN_EMPLOYEE";
                var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "STR_EMP", DbType.String, strCodeEmp);
                var dt_DateIN = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "dt_datein");
                // Keeps rows whose ISCHILD is 0, keyed by IEMPLOYEECODE. ToDictionary throws if
                // two kept rows share a code.
                result = dt_DateIN.AsEnumerable().Where(row => Convert.ToBoolean(Convert.ToInt32(row["ISCHILD"]) == 0)).ToDictionary(row => row.Field<object>("IEMPLOYEECODE").ToString(), row => row.Field<DateTime>("DDATEIN"));
            }
            return result;
        }

        public void GetLeaveAbout()
        {
            string[] arrCodeEmp = new string[0];
            // Falls back to every distinct IEMPLOYEECODE in DataTable only when the field is
            // empty. A preset code list is used as is.
            if (c6d049716a7af9de74a85402403d18c3c == string.Empty)
            {
                arrCodeEmp = DataTable.AsEnumerable().Select(row => row.Field<object>("IEMPLOYEECODE").ToString()).Distinct().ToArray();
                c6d049716a7af9de74a85402403d18c3c = string.Join(",", arrCodeEmp);
            }
            // The same comma-joined creator codes are bound to both CUSERCODE and CUSER_SEARCH.
            var codeUser = DataTable.AsEnumerable().Select(row => row.Field<object>("CCREATE").ToString()).Distinct().ToArray();
            var strCodeUser = string.Join(",", codeUser);
            string[] objSQLParams =
            {
                "ACTION 0, @CEMPCODE = ",              GARRERIAMain.BuildParameterName("CEMPCODE"),
                ", @CUSERCODE = ",                    GARRERIAMain.BuildParameterName("CUSERCODE"),
                ", @CUSER_SEARCH = ",                 GARRERIAMain.BuildParameterName("CUSER_SEARCH")
            };
            var sql = string.Concat(objSQLParams);
            var leaveCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(leaveCommand, "CEMPCODE", DbType.String, c6d049716a7af9de74a85402403d18c3c);
            GARRERIAMain.DbMain.AddInParameter(leaveCommand, "CUSERCODE", DbType.String, strCodeUser);
            GARRERIAMain.DbMain.AddInParameter(leaveCommand, "CUSER_SEARCH", DbType.String, strCodeUser);
            // Replaces any earlier result table, so rows appended by a previous call are
            // discarded.
            c7ad9d09f4012c907efa8c03549ba330a = GARRERIAMain.DbMain.LoadDataTable(leaveCommand, "Result");

            // Field<int> throws if IATTENADDWORK is null in any row. Rows with 0 exist only
            // locally and are copied across so the result includes them.
            var listAtDxH = DataTable.AsEnumerable().Where(row => row.Field<int>("IATTENADDWORK") == 0);
            if (listAtDxH.Count() > 0)
            {
                foreach (var row in listAtDxH)
                {
                    // The result table must already define these ten columns, or the indexer
                    // assignment throws.
                    DataRow newRowAdd = c7ad9d09f4012c907efa8c03549ba330a.NewRow();
                    newRowAdd["IATTENADDWORK"] = row["IATTENADDWORK"];
                    newRowAdd["IEMPLOYEECODE"] = row["IEMPLOYEECODE"];
                    newRowAdd["DSTART"] = row["DSTART"];
                    newRowAdd["CUSER_NAME"] = row["CUSER_NAME"];
                    newRowAdd["DEND"] = row["DEND"];
                    newRowAdd["CVALUE"] = row["CVALUE"];
                    newRowAdd["QTY"] = row["QTY"];
                    newRowAdd["SLICENSENO"] = row["SLICENSENO"];
                    newRowAdd["CTYPECODE"] = row["CTYPECODE"];
                    newRowAdd["REMARK"] = row["REMARK"];
                    c7ad9d09f4012c907efa8c03549ba330a.Rows.Add(newRowAdd);
                }
                
            }

            // Sorting a DataView orders only the view, not the rows of the table it wraps.
            DataView dvIndex = new DataView(c7ad9d09f4012c907efa8c03549ba330a);
            dvIndex.Sort = "IEMPLOYEECODE";
        }

        public int CountDX(DataRow row)
        {
            int ret = 0;
            // The month bounds come from DSTART. For example, a DSTART of 15 March gives 1 March
            // and the last day of March.
            var dtime = Convert.ToDateTime(row["DSTART"]);
            var dateStart = Functions.DayStartOfMonth(dtime.Month, dtime.Year);
            var dateEnd = Functions.DayEndOfMonth(dtime.Month, dtime.Year);
            List<string> list = new List<string>();
            // The row's own IATTENADDWORK heads the ID list, followed by the IDs of the matching
            // rows found below.
            list.Add(row["IATTENADDWORK"].ToString());
            // Matches rows for the same employee on the same DSTART with CVALUE equal to the Dx
            // leave type. Their count becomes the starting result.
            var dataRow = DataTable.Select(string.Format("IEMPLOYEECODE='{0}' and DSTART='{1}' and CVALUE='{2}' and DSTART >='{3}' and DSTART <='{4}'", row["IEMPLOYEECODE"], Functions.ParseDateSQLSERVER(dtime), Hr_Employee_Leave_Status.Leave_Type.Dx, Functions.ParseDateSQLSERVER(dateStart), Functions.ParseDateSQLSERVER(dateEnd)));
            if (dataRow.Length > 0)
            {
                ret = dataRow.Length;
                foreach (var dr in dataRow)
                {
                    list.Add(dr["IATTENADDWORK"].ToString());
                }
            }
           
            string strListID = string.Join(",", list);
            // The month bounds are embedded as date literals, while the employee, the Dx type and
            // the ID list are bound as parameters.
            string sqlDx = "SP_HR_DX_EMPLOYEE " + GARRERIAMain.BuildParameterName("IEMPLOYEECODE") + ", " + GARRERIAMain.BuildParameterName("CUSER") + ", " + GARRERIAMain.BuildParameterName("LISTID") + ", "+
            " '" + Functions.ParseDateSQLSERVER(dateStart) + "', '" + Functions.ParseDateSQLSERVER(dateEnd) + "', N'Dx'";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlDx);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "IEMPLOYEECODE", DbType.String, row["IEMPLOYEECODE"]);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "CUSER", DbType.String, Hr_Employee_Leave_Status.Leave_Type.Dx);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "LISTID", DbType.String, strListID);
            var dbResult = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            // A null scalar adds nothing, so the result is then just the local match count.
            if (dbResult != null)
            {
                ret += Convert.ToInt32(dbResult);
            }

            return ret;
        }
    }
}
