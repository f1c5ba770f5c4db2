/*
 * Works out the plain-text password for an employee's pay slip, and maps between timekeeping IDs,
 * report IDs and organisation IDs. The password methods read settings from ftsmain.SystemVars and
 * choose a query based on those settings, the security mode and the current user's group. They run
 * that query through ftsmain.DbMain with EmployeeID as its only parameter and pass any stored
 * value to Functions.Decrypt. A missing or null result becomes the configured default password or
 * an empty string. The two lookup methods load report-detail rows and return de-duplicated ID
 * lists through out parameters, with a bool that says whether any row matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.Xpo;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Holds no state of its own. Each method builds fresh commands from the ftsmain it is given,
    /// so the methods can be called in any order.
    /// </summary>
    public static class Pr_Salary_Functions
    {
        

        /// <summary>
        /// Returns an empty string when AutoCreateUserOnGenPaySlip is off. Otherwise
        /// UserPaySLipChangePasswordType picks one of three modes: date of birth, the tail of the
        /// identity number, or the stored login password. Any lookup that finds nothing usable
        /// falls back to SettingUserPassDefault.
        /// </summary>
        public static string GetPasswordUserPaySlip(GARRERIAMain ftsmain,string EmployeeID)
        {
            // Read once before branching so that every fallback below returns the same value. If
            // the setting is null, ToString throws before any mode is checked.
            var defaultPass = ftsmain.SystemVars[Sys_Params.SettingUserPassDefault].ToString();
            // Convert.ToBoolean works on the raw setting, so a value that cannot be converted
            // throws here. GetPasswordTypeUserPassword, by contrast, guards its boolean setting
            // with try/catch.
            if (Convert.ToBoolean(ftsmain.SystemVars[Sys_Params.AutoCreateUserOnGenPaySlip]))
            {
                // The mode string is compared with ordinal, case-sensitive Equals. A value that
                // matches none of the three modes falls to the last else and yields the default
                // password.
                if (ftsmain.SystemVars[Sys_Params.UserPaySLipChangePasswordType].ToString().Equals(Format_Pasword_Payslip.Format_DOB))
                {
                    string TableName = Format_SQL.Tablename_PR_Salary;
                    DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(TableName);
                    ftsmain.DbMain.AddInParameter(cmd, Fix_Sql.ParInput, DbType.AnsiString, EmployeeID);
                    // ExecuteScalar returns the first column of the first row. It gives null when
                    // there is no row and DBNull.Value when that column is null, and both cases
                    // are handled below.
                    object dateOfBirth = ftsmain.DbMain.ExecuteScalar(cmd);
                    if (dateOfBirth != null)
                    {
                        if (!dateOfBirth.Equals(DBNull.Value))
                        {
                            // Convert.ToDateTime accepts a DateTime value or a parsable string.
                            // Any other value throws instead of falling back to the default.
                            DateTime dateField = Convert.ToDateTime(dateOfBirth);

                            return dateField.ToString(Fix_Format.FormatDateInputPasswordPayslip);
                        }
                        else
                        {
                            return defaultPass;
                        }
                    }
                    else
                    {
                        return defaultPass;
                    }
                }
                else if (ftsmain.SystemVars[Sys_Params.UserPaySLipChangePasswordType].ToString().Equals(Format_Pasword_Payslip.Format_Indentify))
                {
                    string TableName = Format_SQL.Tablename_PR_EmployeeInformation;
                    DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(TableName);
                    ftsmain.DbMain.AddInParameter(cmd, Fix_Sql.ParInput, DbType.AnsiString, EmployeeID);
                    object identityNumber = ftsmain.DbMain.ExecuteScalar(cmd);
                    if (identityNumber != null)
                    {
                        if (!identityNumber.Equals(DBNull.Value))
                        {
                            // Keeps only the last five characters of the trimmed value. For
                            // example, "123456789" has length 9, so Remove(0, 4) leaves "56789". A
                            // value of exactly five characters or fewer returns the default
                            // password instead.
                            if (identityNumber.ToString().Trim().Length > 5)
                            {
                                return identityNumber.ToString().Trim().Remove(0, identityNumber.ToString().Trim().Length - 5);
                            }
                            else
                            {
                                return defaultPass;
                            }
                        }
                        else
                        {
                            return defaultPass;
                        }
                    }
                    else
                    {
                        return defaultPass;
                    }
                }
                else if (ftsmain.SystemVars[Sys_Params.UserPaySLipChangePasswordType].ToString().Equals(Format_Pasword_Payslip.Format_LoginPassword))
                {

                    // In this mode the user's group is not consulted. The password always comes
                    // from the first row of the employee-information query.
                    if (ftsmain.IsCheckSecurityNew)
                    {
                        string TableName = Format_SQL.Tablename_PR_EmployeeInformation;
                        DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(TableName);
                        ftsmain.DbMain.AddInParameter(cmd, Fix_Sql.ParInput, DbType.AnsiString, EmployeeID);
                        // The whole result is loaded into a table, but only the Name_PRPassword
                        // column of row 0 is used. Any further rows are ignored.
                        DataTable tab = ftsmain.DbMain.LoadDataTable(cmd, Fix_Sql.Alltable_Name);
                        if (tab.Rows.Count > 0)
                        {
                            // A DBNull in that column turns into an empty string through ToString,
                            // and that empty string is then handed to Decrypt.
                            return GARRERIA.Base.Utilities.Functions.Decrypt(tab.Rows[0][Col_Name.Name_PRPassword].ToString());
                        }
                        else
                            return defaultPass;
                    }
                    else
                    {
                        // The group ID is trimmed before an ordinal comparison, so padded values
                        // still match. Admin-group users read their password from the Sys_User
                        // command, and everyone else from employee information.
                        if (ftsmain.UserInfo.UserGroupID.Trim().Equals(UserGroup.GroupAdmin))
                        {
                            string TableName = Format_SQL.Tablename_Sys_User;
                            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(TableName);
                            ftsmain.DbMain.AddInParameter(cmd, Fix_Sql.ParInput, DbType.AnsiString, EmployeeID);
                            object encryptedPassword = ftsmain.DbMain.ExecuteScalar(cmd);

                            if (encryptedPassword != null)
                            {
                                if (!encryptedPassword.Equals(DBNull.Value))
                                {
                                    return GARRERIA.Base.Utilities.Functions.Decrypt(encryptedPassword.ToString());
                                }
                                else
                                {
                                    return defaultPass;
                                }
                            }
                            else
                            {
                                return defaultPass;
                            }
                        }
                        else
                        {
                            string TableName = Format_SQL.Tablename_PR_EmployeeInformation;
                            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(TableName);
                            ftsmain.DbMain.AddInParameter(cmd, Fix_Sql.ParInput, DbType.AnsiString, EmployeeID);
                            DataTable tab = ftsmain.DbMain.LoadDataTable(cmd, Fix_Sql.Alltable_Name);
                            if (tab.Rows.Count > 0)
                            {
                                return GARRERIA.Base.Utilities.Functions.Decrypt(tab.Rows[0][Col_Name.Name_PRPassword].ToString());
                            }
                            else
                                return defaultPass;
                        }
                    }
                    
                }
                else
                {
                    return defaultPass;
                }
            }
            // Reached only when automatic user creation is turned off.
            return string.Empty;
        }

        /// <summary>
        /// Uses the same source selection as the login-password mode above, but every failed lookup
        /// returns an empty string rather than the configured default.
        /// </summary>
        public static string GetPasswordTypeUserPassword(GARRERIAMain ftsmain, string EmployeeID, string defaultPass = "")
        {
            bool IsChangePassword = false;
            // A missing or unconvertible UserPaySLipChangePasswordTypeOnByDefaultPass setting is
            // swallowed. IsChangePassword then stays false, and the employee-information query is
            // used instead of an exception being thrown.
            try
            {
                IsChangePassword = Convert.ToBoolean(ftsmain.SystemVars[Sys_Params.UserPaySLipChangePasswordTypeOnByDefaultPass].ToString());
            }
            catch
            {
            }

            if (ftsmain.IsCheckSecurityNew)
            {
                string TableName = string.Empty;
                DbCommand cmd = null;
                // Only in new-security mode does this setting choose between the scalar lookup on
                // the salary command and the table lookup on employee information. The old mode
                // ignores it and branches on the user's group.
                if (IsChangePassword)
                {
                    TableName = Format_SQL.Tablename_PR_Salary;
                    cmd = ftsmain.DbMain.GetSqlStringCommand(TableName);
                    ftsmain.DbMain.AddInParameter(cmd, Fix_Sql.ParInput, DbType.AnsiString, EmployeeID);
                    object encryptedPassword = ftsmain.DbMain.ExecuteScalar(cmd);
                    if (encryptedPassword != null)
                    {
                        if (!encryptedPassword.Equals(DBNull.Value))
                        {
                            return GARRERIA.Base.Utilities.Functions.Decrypt(encryptedPassword.ToString());
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    TableName = Format_SQL.Tablename_PR_EmployeeInformation;
                    cmd = ftsmain.DbMain.GetSqlStringCommand(TableName);
                    ftsmain.DbMain.AddInParameter(cmd, Fix_Sql.ParInput, DbType.AnsiString, EmployeeID);
                    DataTable tab = ftsmain.DbMain.LoadDataTable(cmd, Fix_Sql.Alltable_Name);
                    if (tab.Rows.Count > 0)
                    {
                        return GARRERIA.Base.Utilities.Functions.Decrypt(tab.Rows[0][Col_Name.Name_PRPassword].ToString());
                    }
                    else
                        return string.Empty;
                }
            }
            else
            {
                // Same admin/non-admin split as in GetPasswordUserPaySlip. The only difference is
                // that failures return an empty string.
                if (ftsmain.UserInfo.UserGroupID.Trim().Equals(UserGroup.GroupAdmin))
                {
                    string TableName = Format_SQL.Tablename_Sys_User;
                    DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(TableName);
                    ftsmain.DbMain.AddInParameter(cmd, Fix_Sql.ParInput, DbType.AnsiString, EmployeeID);
                    object encryptedPassword = ftsmain.DbMain.ExecuteScalar(cmd);

                    if (encryptedPassword != null)
                    {
                        if (!encryptedPassword.Equals(DBNull.Value))
                        {
                            return GARRERIA.Base.Utilities.Functions.Decrypt(encryptedPassword.ToString());
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    string TableName = Format_SQL.Tablename_PR_EmployeeInformation;
                    DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(TableName);
                    ftsmain.DbMain.AddInParameter(cmd, Fix_Sql.ParInput, DbType.AnsiString, EmployeeID);
                    DataTable tab = ftsmain.DbMain.LoadDataTable(cmd, Fix_Sql.Alltable_Name);
                    if (tab.Rows.Count > 0)
                    {
                        return GARRERIA.Base.Utilities.Functions.Decrypt(tab.Rows[0][Col_Name.Name_PRPassword].ToString());
                    }
                    else
                        return string.Empty;
                }

            }
        }

        /// <summary>
        /// Always reads from the Sys_User command, whatever the security mode or user group. A
        /// missing row or a null value gives an empty string.
        /// </summary>
        public static string GetPasswordTypeUserPasswordWeb(GARRERIAMain ftsmain, string EmployeeID, string defaultPass = "")
        {
            string TableName =Format_SQL.Tablename_Sys_User;
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(TableName);
            ftsmain.DbMain.AddInParameter(cmd, Fix_Sql.ParInput, DbType.AnsiString, EmployeeID);
            object encryptedPassword = ftsmain.DbMain.ExecuteScalar(cmd);

            if (encryptedPassword != null)
            {
                if (!encryptedPassword.Equals(DBNull.Value))
                {
                    return GARRERIA.Base.Utilities.Functions.Decrypt(encryptedPassword.ToString());
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Looks up the report detail for one timekeeping ID. It collects that report's
        /// organisation IDs, then expands each ID with the entries of its menu path, excluding any
        /// that appear in the authorized list.
        /// </summary>
        public static bool GetPrOrgID_And_ReportID_By_TimekeepingID(GARRERIAMain ftsmain, string TimeKeepingID, out List<string> ListPr_Org_ID, out string ReportID)
        {
            ListPr_Org_ID = new List<string>();
            ReportID = string.Empty;

            string SqlSelect = Format_SQL.mysqlSalaryreportdetail_selectinto;
            DbCommand cmdSelect = ftsmain.DbMain.GetSqlStringCommand(SqlSelect);

            ftsmain.DbMain.AddInParameter(cmdSelect, Col_Name.NameTimeKeepingID, DbType.AnsiString, TimeKeepingID);
            // Only the first returned row is used, both for ReportID and for both ID lists. Any
            // further rows are ignored.
            DataTable dtReport = ftsmain.DbMain.LoadDataTable(cmdSelect, Fix_Sql.Alltable_Name);
            if (dtReport.Rows.Count > 0)
            {
                ReportID = dtReport.Rows[0][Col_Name.NameReportID].ToString().Trim();

                SqlSelect = Format_SQL.XrReport_SelectInto;
                cmdSelect = ftsmain.DbMain.GetSqlStringCommand(SqlSelect);
                // This command gets no parameters, so the whole path table is loaded on every
                // call.
                DataTable dtPath = ftsmain.DbMain.LoadDataTable(cmdSelect, Fix_Sql.Alltable_Name);
                // DataRowCollection.Find throws MissingPrimaryKeyException unless a primary key is
                // set. Making Report_MenuOrder the key means each organisation ID is matched
                // against that column's values.
                dtPath.PrimaryKey = new DataColumn[] { dtPath.Columns[Col_Name.Report_MenuOrder] };
                string strPr_Org_ID = dtReport.Rows[0][Col_Name.NamePrOrgId].ToString().Trim();
                string PrOrgIDAuthorized = dtReport.Rows[0][Col_Name.Name_PrOrgIDAuthozired].ToString().Trim();
                foreach (string item in strPr_Org_ID.Split(Fix_Sql.CharSplitWord))
                {
                    // ListPr_Org_ID keeps IDs in first-seen order without duplicates. Because of
                    // that, an ID that appears both directly and in a path is listed once.
                    if (!ListPr_Org_ID.Contains(item))
                    {
                        ListPr_Org_ID.Add(item);
                    }

                    DataRow row = dtPath.Rows.Find(item);
                    if (row != null)
                    {
                        // Every occurrence of Fix_Sql.xxxStr is removed before the path is split
                        // on CharSplitItem. Blank segments are then skipped by the Where filter.
                        string[] ListPath = row[Col_Name.Report_MenuPath].ToString().Trim().Replace(Fix_Sql.xxxStr, "").Split(Fix_Sql.CharSplitItem);


                        foreach (string itemPath in ListPath.Where(x => !x.Trim().Equals(string.Empty)))
                        {
                            if (!ListPr_Org_ID.Contains(itemPath))
                            {
                                // The authorized filter applies only to IDs that come from a path.
                                // For example, with PrOrgId "A", a path for A of "B" and "C", and
                                // "C" authorized, the result is A, B. An ID listed directly in
                                // PrOrgId is kept even if it is also authorized.
                                if (!PrOrgIDAuthorized.Split(Fix_Sql.CharSplitWord).Contains(itemPath))
                                {
                                    ListPr_Org_ID.Add(itemPath);
                                }
                            }
                        }
                    }
                }
                // Returns true whenever a report row was found, whether or not any path rows
                // matched.
                return true;
            }

            // On false, ListPr_Org_ID is still an empty list and ReportID an empty string, so
            // callers never receive null.
            return false;
        }

        /// <summary>
        /// Collects every timekeeping ID and report ID linked to one organisation ID. Values are
        /// trimmed and de-duplicated, and first-seen order is kept.
        /// </summary>
        public static bool GetReportID_And_TimekeepingID_By_PrOrgID(GARRERIAMain ftsmain, string Pr_Org_ID, out List<string> ReportID, out List<string> TimekeepingID)
        {
            ReportID = new List<string>();
            TimekeepingID = new List<string>();

            string SqlSelect = Format_SQL.SalaryReportDetail_selectInto;
            DbCommand cmdSelect = ftsmain.DbMain.GetSqlStringCommand(SqlSelect);

            ftsmain.DbMain.AddInParameter(cmdSelect, Col_Name.Name_PrOrgIDvarachar, DbType.AnsiString, Pr_Org_ID);
            DataTable dtReport = ftsmain.DbMain.LoadDataTable(cmdSelect, Fix_Sql.Alltable_Name);
            // The two lists are de-duplicated independently. For example, two rows that share a
            // timekeeping ID but have different report IDs add one timekeeping entry and two
            // report entries.
            foreach (DataRow item in dtReport.Rows)
            {
                if (!TimekeepingID.Contains(item[Col_Name.NameTimeKeepingID].ToString().Trim()))
                {
                    TimekeepingID.Add(item[Col_Name.NameTimeKeepingID].ToString().Trim());
                }

                if (!ReportID.Contains(item[Col_Name.NameReportID].ToString().Trim()))
                {
                    ReportID.Add(item[Col_Name.NameReportID].ToString().Trim());
                }
            }

            // True when the query returned at least one row. Otherwise both out lists are empty
            // rather than null.
            return dtReport.Rows.Count > 0;
        }
    }
}
