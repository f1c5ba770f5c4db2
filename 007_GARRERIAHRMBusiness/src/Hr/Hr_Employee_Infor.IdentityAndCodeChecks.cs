/*
 * Looks up employee rows in HR_EMPLOYEE_INFOR to detect duplicate or existing identity numbers,
 * employee codes, employee ids and candidate ids, and to build employee display names. Most
 * methods build a query with parameter names from BuildParameterName, run it through the DbMain
 * helper with ExecuteScalar or LoadDataTable, and reduce the first result to a bool, a row or a
 * string. The static identity check is driven by system variables and, when the caller supplies a
 * non-empty DataTable and a DataSet, filters a table named "xxx" held in that DataSet in memory
 * instead of querying per call.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.Common;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Infor : ObjectBase
    {
        /// <summary>
        /// Returns true with the first clashing row in dr when another record holds identityNo;
        /// otherwise false with dr null. The dataTable argument is only tested for null and row
        /// count to choose the in-memory path; its rows are never read. The dataSet holds the
        /// loaded "xxx" table between calls.
        /// </summary>
        public static bool CheckIdentityNoDuplycate(GARRERIAMain garreriaMain, string employee_id, string identityNo, DataSet dataSet, DataTable dataTable, out DataRow dr)
        {
            dr = null;
            // Only the empty string stops the check here; a null identityNo goes on to the lookup.
            if (identityNo == string.Empty) return false;
            // With CF_IDENTITY_NO_PER_SCHOOL_UNIT off, no duplicate check is done and the method
            // reports no clash.
            if (!Convert.ToBoolean(garreriaMain.SystemVars["CF_IDENTITY_NO_PER_SCHOOL_UNIT"]))
            {
                return false;
            }
            else
            {
                // Both values are read once and used by the in-memory filter and by the database
                // query below, so both paths apply the same facility rule.
                bool isCheckFlag_IdentityPerFacility = Convert.ToBoolean(garreriaMain.SystemVars["CF_IDENTITY_NO_PER_FACILITY"]);
                string strFacility_Id = garreriaMain.SystemVars["FACILITY_ID"].ToString();

                string query;
                // The in-memory path runs only when both objects are given and dataTable has rows;
                // an empty or null dataTable falls through to the database query further down.
                if (dataTable != null && dataSet != null)
                {
                    if (dataTable.Rows.Count > 0)
                    {
                        // The "xxx" table is loaded only the first time for a given DataSet, so
                        // later calls filter that snapshot and do not see rows saved after it was
                        // loaded.
                        if (dataSet.Tables["xxx"] == null)
                        {
                            query = @"select EMPLOYEE_ID,FACILITY_ID,LAST_NAME,FIRST_NAME,IDENTITY_NO 
                                                from HR_EMPLOYEE_INFOR 
                                               where COMPANY_CODE=@pCOMPANY_CODE";
                            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
                            garreriaMain.DbMain.LoadDataSet(cmd, dataSet, "xxx");
                        }

                        string identityNoA = identityNo;
                        // Excluding employee_id keeps a record from matching itself while it is
                        // being edited. Values are escaped for the DataTable.Select expression
                        // syntax, e.g. identity O'1 becomes 'O''1' inside the filter.
                        string defaultFilter = "EMPLOYEE_ID<>'" + EscapeFilterValue(employee_id) + "' and IDENTITY_NO='" + EscapeFilterValue(identityNoA) + "'";

                        if (isCheckFlag_IdentityPerFacility)
                        {
                            // With the per-facility flag on, a clash counts only inside the
                            // current FACILITY_ID, so the same identity number in another facility
                            // is allowed.
                            defaultFilter = "EMPLOYEE_ID<>'" + EscapeFilterValue(employee_id) + "' and IDENTITY_NO='" + EscapeFilterValue(identityNoA) + "' and FACILITY_ID='" + EscapeFilterValue(strFacility_Id) + "'";
                        }

                        // Select returns every matching row; only the first is handed back, even
                        // when several records share the number.
                        DataRow[] drs = dataSet.Tables["xxx"].Select(defaultFilter);

                        if (drs.Length >= 1)
                        {
                            dr = drs[0];
                            return true;
                        }
                        else
                        {
                            dr = null;
                            return false;
                        }
                    }
                }

                // Unlike the in-memory filter, this query has no EMPLOYEE_ID exclusion, so an
                // already saved employee's own row is returned as a match.
                query = string.Format(@"SELECT EMPLOYEE_ID,FACILITY_ID,LAST_NAME,FIRST_NAME,IDENTITY_NO 
                                FROM HR_EMPLOYEE_INFOR
                               WHERE COMPANY_CODE=@pCOMPANY_CODE
                                 AND IDENTITY_NO = {0}", garreriaMain.BuildParameterName("pIDENTITY_NO"));
                if (isCheckFlag_IdentityPerFacility)
                {
                    query = string.Format(@"SELECT EMPLOYEE_ID,FACILITY_ID,LAST_NAME,FIRST_NAME,IDENTITY_NO 
                                FROM HR_EMPLOYEE_INFOR
                               WHERE COMPANY_CODE=@pCOMPANY_CODE
                                 AND IDENTITY_NO = {0}
                                 AND FACILITY_ID = {1}", garreriaMain.BuildParameterName("pIDENTITY_NO"), garreriaMain.BuildParameterName("pFACILITY_ID"));
                }

                DbCommand cmd2 = garreriaMain.DbMain.GetSqlStringCommand(query);
                garreriaMain.DbMain.AddInParameter(cmd2, "pIDENTITY_NO", DbType.String, identityNo);
                // The facility parameter is added only when the query text contains it, keeping
                // the parameter list in line with the SQL chosen above.
                if (isCheckFlag_IdentityPerFacility)
                {
                    garreriaMain.DbMain.AddInParameter(cmd2, "pFACILITY_ID", DbType.String, strFacility_Id);
                }
                DataTable objDt2 = garreriaMain.DbMain.LoadDataTable(cmd2, "xxx");
                if (objDt2.Rows.Count > 0)
                {
                    dr = objDt2.Rows[0];
                    return true;
                }
                else
                {
                    dr = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// 检查身份证号码是否重复
        /// </summary>
        public bool Check_IDENTITY_NO_Of_Employee(string pIDENTITY_NO, out DataRow dr)
        {
            // Checks the identity number against the instance's TableName with no system-variable
            // switch, no facility limit and no self-exclusion; any row with the number counts as a
            // duplicate, and the first one is returned in dr.
            string query = @"select EMPLOYEE_ID,FACILITY_ID,LAST_NAME,FIRST_NAME,IDENTITY_NO 
                                from " + TableName + @" 
                               where COMPANY_CODE=@pCOMPANY_CODE
                                 and IDENTITY_NO = " + GARRERIAMain.BuildParameterName("pIDENTITY_NO");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pIDENTITY_NO", DbType.String, pIDENTITY_NO);
            DataTable objDt = GARRERIAMain.DbMain.LoadDataTable(cmd, "xxx");
            if (objDt.Rows.Count > 0)
            {
                dr = objDt.Rows[0];
                return true;
            }
            else
            {
                dr = null;
                return false;
            }
        }

        /// <summary>
        /// Turns null into an empty string and doubles single quotes so the value stays one string
        /// literal in a DataTable.Select filter.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Returns true for an empty string, since the loop has nothing to reject. Char.IsDigit
        /// accepts any Unicode decimal digit, not only 0 to 9, and a null argument makes the
        /// foreach throw NullReferenceException.
        /// </summary>
        public static bool IsNumber(string pValue)
        {
            foreach (Char c in pValue)
            {
                if (!Char.IsDigit(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 取得人員名稱
        /// </summary>
        public static string GetListEmployeeName(GARRERIAMain ftsmain, string List_Employee_Id)
        {
            string query = string.Empty;
            String Employee_Name = string.Empty;

            // COALESCE keeps a missing name part from making ENAME null, e.g. LAST_NAME 'Tran'
            // with a null FIRST_NAME gives 'Tran ' rather than null.
            query = string.Format(@"SELECT COALESCE(LAST_NAME,'') + ' ' + COALESCE(FIRST_NAME,'') AS ENAME FROM HR_EMPLOYEE_INFOR
WHERE (EMPLOYEE_ID IN ({0}))", Functions.PopulateString(List_Employee_Id));

            DataTable objDt = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(query), "HR_EMPLOYEE_INFOR");

            // Names are joined with a leading separator, e.g. rows "A B" and "C D" build ";A B;C
            // D".
            foreach (DataRow dr in objDt.Rows)
            {
                if (dr["ENAME"] != null)
                {
                    if (!dr["ENAME"].ToString().Equals(""))
                    {
                        Employee_Name += ";" + dr["ENAME"].ToString();
                    }
                }
            }

            // Drops the first ';', so the example becomes "A B;C D"; with no rows the result stays
            // an empty string.
            if (Employee_Name.Length > 0)
                Employee_Name = Employee_Name.Remove(0, 1);

            return Employee_Name;
        }

        public static string GetEmployeeNameOther(GARRERIAMain garreriaMain, string employeeId)
        {
            String query = @"SELECT COALESCE(LAST_NAME,'') + ' ' + COALESCE(FIRST_NAME,'') AS ENAME FROM HR_EMPLOYEE_INFOR
WHERE EMPLOYEE_ID=@pEMPLOYEE_ID";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "pEMPLOYEE_ID", DbType.String, employeeId);

            // ExecuteScalar gives the first column of the first row, or null when no employee
            // matches, which becomes an empty string.
            object employeeName = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (employeeName != null)
                return employeeName.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Check this employee_id is or not exist in database
        /// </summary>
        public static Boolean Check_Employee_ID(GARRERIAMain ftsmain, String pEmployee_ID)
        {
            // True only when a row with this EMPLOYEE_ID exists; no row (null) or a DBNull value
            // both return false.
            String query = string.Format(@"SELECT EMPLOYEE_ID FROM HR_EMPLOYEE_INFOR
WHERE EMPLOYEE_ID = {0}", ftsmain.BuildParameterName("pEMPLOYEE_ID"));

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "pEMPLOYEE_ID", DbType.String, pEmployee_ID);
            object existingEmployeeId = ftsmain.DbMain.ExecuteScalar(cmd);
            if (existingEmployeeId != null)
            {
                if (existingEmployeeId != DBNull.Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Check the Employee_Code is or not exist
        /// </summary>
        public static Boolean Check_Employee_Code(GARRERIAMain ftsmain, String employeeCode, string employee_id = "")
        {
            // A non-empty employee_id leaves that employee out, so saving an existing record does
            // not clash with its own code; the default empty string checks every row.
            String query = string.Format(@"SELECT EMPLOYEE_ID FROM HR_EMPLOYEE_INFOR WHERE EMPLOYEE_CODE = {0}", ftsmain.BuildParameterName("pEMPLOYEE_CODE"));
            if (employee_id != string.Empty)
            {
                query = query + " AND EMPLOYEE_ID<>" + ftsmain.BuildParameterName("pEMPLOYEE_ID");
            }
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "pEMPLOYEE_CODE", DbType.String, employeeCode);
            // The id parameter is added under the same condition that appended its placeholder, so
            // the SQL and the parameter list always match.
            if (employee_id != string.Empty)
            {
                ftsmain.DbMain.AddInParameter(cmd, "pEMPLOYEE_ID", DbType.String, employee_id);
            }
            object existingEmployeeId = ftsmain.DbMain.ExecuteScalar(cmd);
            if (existingEmployeeId != null)
            {
                if (existingEmployeeId != DBNull.Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Check the Employee_Code_1 is or not exist
        /// </summary>
        public static Boolean Check_Employee_Code_1(GARRERIAMain ftsmain, String employeeCode_1, string employee_id = "")
        {
            // Same check as Check_Employee_Code, applied to the EMPLOYEE_CODE_1 column, with the
            // same optional self-exclusion.
            String query = string.Format(@"SELECT EMPLOYEE_ID FROM HR_EMPLOYEE_INFOR WHERE EMPLOYEE_CODE_1 = {0}", ftsmain.BuildParameterName("pEMPLOYEE_CODE_1"));
            if (employee_id != string.Empty)
            {
                query = query + " AND EMPLOYEE_ID<>" + ftsmain.BuildParameterName("pEMPLOYEE_ID");
            }
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "pEMPLOYEE_CODE_1", DbType.String, employeeCode_1);
            if (employee_id != string.Empty)
            {
                ftsmain.DbMain.AddInParameter(cmd, "pEMPLOYEE_ID", DbType.String, employee_id);
            }
            object existingEmployeeId = ftsmain.DbMain.ExecuteScalar(cmd);
            if (existingEmployeeId != null)
            {
                if (existingEmployeeId != DBNull.Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Check the Employee_Code_2 is or not exist
        /// </summary>
        public static Boolean Check_Employee_Code_2(GARRERIAMain ftsmain, String employeeCode_2, string employee_id = "")
        {
            // Same check as Check_Employee_Code, applied to the EMPLOYEE_CODE_2 column, with the
            // same optional self-exclusion.
            String query = string.Format(@"SELECT EMPLOYEE_ID FROM HR_EMPLOYEE_INFOR WHERE EMPLOYEE_CODE_2 = {0}", ftsmain.BuildParameterName("pEMPLOYEE_CODE_2"));
            if (employee_id != string.Empty)
            {
                query = query + " AND EMPLOYEE_ID<>" + ftsmain.BuildParameterName("pEMPLOYEE_ID");
            }
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "pEMPLOYEE_CODE_2", DbType.String, employeeCode_2);
            if (employee_id != string.Empty)
            {
                ftsmain.DbMain.AddInParameter(cmd, "pEMPLOYEE_ID", DbType.String, employee_id);
            }
            object existingEmployeeId = ftsmain.DbMain.ExecuteScalar(cmd);
            if (existingEmployeeId != null)
            {
                if (existingEmployeeId != DBNull.Value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 檢查身份證號碼是否重複
        /// </summary>
        public static bool Check_IDENTITY_NO_Of_Employee(GARRERIAMain ftsmain, string pIDENTITY_NO, out DataRow dr)
        {
            // Static form of the instance identity check against HR_EMPLOYEE_INFOR: no
            // system-variable switch, no facility limit and no self-exclusion, so any row with the
            // number is reported.
            String query = string.Format(@"SELECT EMPLOYEE_ID,FACILITY_ID,LAST_NAME,FIRST_NAME,IDENTITY_NO 
                                FROM HR_EMPLOYEE_INFOR
                               WHERE COMPANY_CODE=@pCOMPANY_CODE
                                 AND IDENTITY_NO = {0}", ftsmain.BuildParameterName("pIDENTITY_NO"));

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "pIDENTITY_NO", DbType.String, pIDENTITY_NO);
            DataTable objDt = ftsmain.DbMain.LoadDataTable(cmd, "xxx");
            if (objDt.Rows.Count > 0)
            {
                dr = objDt.Rows[0];
                return true;
            }
            else
            {
                dr = null;
                return false;
            }
        }

        /// <summary>
        /// 應徵者轉換時，確認應徵者ID是否已經存在
        /// </summary>
        public static string CheckCandidatesId_Exist(GARRERIAMain garreriaMain, string candidates_id)
        {
            // Returns the stored CANDIDATES_ID when an employee record already carries it, or an
            // empty string when none does, so callers test the result for emptiness rather than a
            // bool.
            String query = string.Format(@"SELECT CANDIDATES_ID FROM HR_EMPLOYEE_INFOR
WHERE CANDIDATES_ID = {0}", garreriaMain.BuildParameterName("pCANDIDATES_ID"));

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "pCANDIDATES_ID", DbType.String, candidates_id);
            object existingCandidateId = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (existingCandidateId != null)
            {
                if (existingCandidateId != DBNull.Value)
                    return existingCandidateId.ToString();
            }
            return string.Empty;
        }
    }
}
