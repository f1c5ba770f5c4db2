/*
 * Refreshes the yearly sabbatical timesheet table for the FromDate–ToDate period from an employee
 * entitlement query. It adds rows for employees the query returns and deletes rows for those it no
 * longer returns. The effective date is the earlier of the date from
 * Functions.GetShortDateTimeServer and ToDate, and the expiry check date is 31 December of that
 * year; both go into the SQL text and are also bound as typed parameters. The SQL text depends on
 * whether the effective date was capped and whether the user's organisation role has admin access.
 * Results load into a staging table of the shared DataSet, which is then merged into
 * base.DataTable by ID.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical : ObjectBase
    {
        /// <summary>
        /// Returns true on every path that finishes, including when nothing is done because
        /// DataTable is null or FromDate equals ToDate. Exceptions thrown outside the try block,
        /// such as by the catch block itself, LoadDataSet or the merge loops, propagate to the
        /// caller instead of producing false.
        /// </summary>
        public bool UpdateListEm()
        {
            if (base.DataTable != null)
            {
                // An empty period, where FromDate and ToDate are the same instant, leaves the
                // table untouched.
                if (this.FromDate.CompareTo(this.ToDate) != 0)
                {
                    // maxDate is the date part of minDate, capped at ToDate. For example, a
                    // minDate of 10 May 2024 with a ToDate of 31 Mar 2024 gives a maxDate of 31
                    // Mar 2024.
                    DateTime minDate = Functions.GetShortDateTimeServer(this.GARRERIAMain);
                    DateTime maxDate = minDate.Date;
                    if (maxDate.CompareTo(this.ToDate) > 0)
                    {
                        maxDate = this.ToDate;
                    }
                    // Year end of the effective date's year at midnight: a maxDate of 31 Mar 2024
                    // gives 31 Dec 2024 00:00, which is used as EmployeeCheckExpired.
                    DateTime dTimeToCheckExpired = new DateTime(maxDate.Year, 12, 31);
                    // dbCommand is set by whichever branch runs, or else by the catch block. The
                    // code after the try relies on one of them having built it.
                    DbCommand dbCommand = null;
                    string strSql = string.Empty;
                    try
                    {
                        // Clears rows left from an earlier call so the load and merge below see
                        // only this query's results. On the first call the table is absent, and
                        // LoadDataSet creates it.
                        if (base.DataSet.Tables["dt_Timesheet_Year_EmployeeEntitlementData"] != null)
                        {
                            base.DataSet.Tables["dt_Timesheet_Year_EmployeeEntitlementData"].Clear();
                        }
                        // shortDateNow is minDate's calendar date, so it equals maxDate unless the
                        // cap to ToDate applied.
                        DateTime shortDateNow = new DateTime(minDate.Year, minDate.Month, minDate.Day);
                        
                        // This is true when ToDate is on or after minDate's date, so maxDate keeps
                        // that date. A ToDate earlier than that date makes maxDate equal to ToDate
                        // and takes the else branch.
                        if (maxDate.CompareTo(shortDateNow) == 0)
                        {
                            // The admin check uses the role group of the user's own organisation.
                            // The admin form passes ADMIN_ACCESS_RIGHT "1" and does not apply
                            // GetOrganizationFilter or GetPrOrganizationFilter.
                            if (CurrentUser.UserRoleGroup(GARRERIAMain.UserInfo.OrganizationID).OrganizationRole.GetAdminAccessright())
                            {
                                string[] sqlParams = { "SP_Hr_Get_Data", GroupDataName.ToString(),
                                                       "ORG_ID", this.GARRERIAMain.DBConvert.ParaString(GARRERIAMain.UserInfo.ListOrganizationID),
                                                       "EMPLOYEE_STATUS",this.GARRERIAMain.DBConvert.ParaString(""),
                                                       "ConditionFilter",  this.GARRERIAMain.DBConvert.ParaString("")};
                                strSql = StringUtils.SqlCommandExecuteDataSet(sqlParams);
                                if (!string.IsNullOrEmpty(ConditionFilter))
                                {
                                    strSql = strSql.AddInpara("@ConditionFilter", Hr_Employee_Status.Common.DBConvert.ParaString(""), this.GARRERIAMain.DBConvert.ParaString(ConditionFilter));
                                }

                                // Passes the approved accept status, the default employee status,
                                // admin flag 1 and the year-end date written as "dd/MMM/yyyy
                                // HH:mm:ss", for example "31/Dec/2024 00:00:00" under an English
                                // culture.
                                string[] sqlParams1 = { "SP_Hr_Get_Data", GroupDataName.ToString(),
                                                        "ACCEPT_STATUS", this.GARRERIAMain.DBConvert.ParaString(Hr_Employee_Accept_Status.Approved),
                                                        "EMPLOYEE_STATUS",this.GARRERIAMain.DBConvert.ParaString(GARRERIA.HRMBusiness.BusinessDefaultValue.Hr_Default_Values.EMPLOYEE_STATUS),
                                                        "ADMIN_ACCESS_RIGHT",  this.GARRERIAMain.DBConvert.ParaString("1"),
                                                        "EmployeeCheckExpired",  this.GARRERIAMain.DBConvert.ParaString(dTimeToCheckExpired.ToString("dd/MMM/yyyy HH:mm:ss"))};
                                strSql = StringUtils.SqlCommandExecuteDataSet(sqlParams1);
                                if (!string.IsNullOrEmpty(ConditionFilter))
                                {
                                    strSql = strSql.AddInpara("@ConditionFilter", Hr_Employee_Status.Common.DBConvert.ParaString(""), this.GARRERIAMain.DBConvert.ParaString(ConditionFilter));
                                }
                                // Supplies ",tb_HR_List_OrganizationID" for the
                                // GetPrOrganizationFilter slot in the SQL text.
                                strSql = strSql.AddSqlStringend("GetPrOrganizationFilter", ",tb_HR_List_OrganizationID");
                                // The employee status, effective date and year-end date are bound
                                // as typed parameters as well as written into the text. Their
                                // names have to match the ones the SQL text refers to.
                                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_STATUS", DbType.StringFixedLength, Hr_Default_Values.EMPLOYEE_STATUS);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeEffectFrom", DbType.DateTime, maxDate);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeCheckExpired", DbType.DateTime, dTimeToCheckExpired);
                            }
                            else
                            {
                                string[] sqlParams = { "SP_Hr_Get_Data", GroupDataName.ToString(),
                                                       "ORG_ID", this.GARRERIAMain.DBConvert.ParaString(GARRERIAMain.UserInfo.ListOrganizationID),
                                                       "EMPLOYEE_STATUS",this.GARRERIAMain.DBConvert.ParaString(""),
                                                       "EmployeeCheckExpired",  this.GARRERIAMain.DBConvert.ParaString(dTimeToCheckExpired.ToString("dd/MMM/yyyy HH:mm:ss")),
                                                       "ConditionFilter",  this.GARRERIAMain.DBConvert.ParaString("")};
                                strSql = StringUtils.SqlCommandExecuteDataSet(sqlParams);
                                if (!string.IsNullOrEmpty(ConditionFilter))
                                {
                                    strSql = strSql.AddInpara("@ConditionFilter", Hr_Employee_Status.Common.DBConvert.ParaString(""), this.GARRERIAMain.DBConvert.ParaString(ConditionFilter));
                                }

                                // The non-admin form passes admin flag 0, the effective date and
                                // the current user's ID as UserCreate. Its GetOrgIDFilter and
                                // GetPrOrgIDFilter slots start empty and are filled below.
                                string[] sqlParams1 = { "SP_Hr_Get_Data", GroupDataName.ToString(),
                                                        "ACCEPT_STATUS", this.GARRERIAMain.DBConvert.ParaString(Hr_Employee_Accept_Status.Approved),
                                                        "EMPLOYEE_STATUS",this.GARRERIAMain.DBConvert.ParaString(GARRERIA.HRMBusiness.BusinessDefaultValue.Hr_Default_Values.EMPLOYEE_STATUS),
                                                        "EmployeeEffectFrom", this.GARRERIAMain.DBConvert.ParaString(maxDate.ToString("dd/MMM/yyyy HH:mm:ss")),
                                                        "EmployeeCheckExpired",  this.GARRERIAMain.DBConvert.ParaString(dTimeToCheckExpired.ToString("dd/MMM/yyyy HH:mm:ss")),
                                                        "ADMIN_ACCESS_RIGHT",  this.GARRERIAMain.DBConvert.ParaString("0"),
                                                        "UserCreate", GARRERIAMain.DBConvert.ParaString(GARRERIAMain.UserInfo.UserID),
                                                        "GetOrgIDFilter", this.GARRERIAMain.DBConvert.ParaString(""),
                                                        "GetPrOrgIDFilter", this.GARRERIAMain.DBConvert.ParaString("")};
                                strSql = StringUtils.SqlCommandExecuteDataSet(sqlParams1);

                                // The organisation filters are renamed to the columns this query
                                // uses. TEST_ORG_ID becomes H21.tb_HR_List_OrganizationID, and
                                // UserCreate becomes tb_HR_List_OrganizationID.
                                strSql = strSql.AddSqlStringend("@GetOrgIDFilter", this.GetOrganizationFilter().Replace("TEST_ORG_ID", "H21.tb_HR_List_OrganizationID"));
                                strSql = strSql.AddSqlStringend("@GetPrOrgIDFilter", this.GetPrOrganizationFilter().Replace("UserCreate", "tb_HR_List_OrganizationID"));
                                // AddSqlStringend is called with the ConditionFilter slot alone,
                                // with no replacement text.
                                strSql = strSql.AddSqlStringend("ConditionFilter");
                                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_STATUS", DbType.StringFixedLength, Hr_Default_Values.EMPLOYEE_STATUS);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeEffectFrom", DbType.DateTime, maxDate);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeCheckExpired", DbType.DateTime, dTimeToCheckExpired);
                            }
                        }
                        else
                        {
                            // Reached when ToDate lies before minDate's date, so the query
                            // evaluates employees as of the period's end and that year's 31
                            // December.
                            if (CurrentUser.UserRoleGroup(GARRERIAMain.UserInfo.OrganizationID).OrganizationRole.GetAdminAccessright())
                            {
                                // ORG_ID and ConditionFilter are passed empty here and no
                                // ACCEPT_STATUS is given, unlike the current-date admin form.
                                string[] sqlParams1 = { "SP_Hr_Get_Data", GroupDataName.ToString(),
                                                       "EMPLOYEE_STATUS", this.GARRERIAMain.DBConvert.ParaString(GARRERIA.HRMBusiness.BusinessDefaultValue.Hr_Default_Values.EMPLOYEE_STATUS),
                                                       "EmployeeEffectFrom",  this.GARRERIAMain.DBConvert.ParaString(maxDate.ToString("dd/MMM/yyyy HH:mm:ss")),
                                                       "EmployeeCheckExpired", this.GARRERIAMain.DBConvert.ParaString(dTimeToCheckExpired.ToString("dd/MMM/yyyy HH:mm:ss")),
                                                       "ORG_ID", this.GARRERIAMain.DBConvert.ParaString(""),
                                                       "ConditionFilter",  this.GARRERIAMain.DBConvert.ParaString("")};
                                strSql = StringUtils.SqlCommandExecuteDataSet(sqlParams1);
                                // The ConditionFilter slot is handled here before the
                                // GetPrOrganizationFilter slot gets its column fragment.
                                strSql = strSql.AddSqlStringend("ConditionFilter");
                                strSql = strSql.AddSqlStringend("GetPrOrganizationFilter", ",tb_HR_List_OrganizationID");
                                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_STATUS", DbType.StringFixedLength, Hr_Default_Values.EMPLOYEE_STATUS);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeEffectFrom", DbType.DateTime, maxDate);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeCheckExpired", DbType.DateTime, dTimeToCheckExpired);
                            }
                            else
                            {
                                // Same parameters as the admin form above. The difference is the
                                // two organisation filters appended below, rewritten to this
                                // query's column names.
                                string[] sqlParams1 = { "SP_Hr_Get_Data", GroupDataName.ToString(),
                                                       "EMPLOYEE_STATUS", this.GARRERIAMain.DBConvert.ParaString(GARRERIA.HRMBusiness.BusinessDefaultValue.Hr_Default_Values.EMPLOYEE_STATUS),
                                                       "EmployeeEffectFrom",  this.GARRERIAMain.DBConvert.ParaString(maxDate.ToString("dd/MMM/yyyy HH:mm:ss")),
                                                       "EmployeeCheckExpired", this.GARRERIAMain.DBConvert.ParaString(dTimeToCheckExpired.ToString("dd/MMM/yyyy HH:mm:ss")),
                                                       "ORG_ID", this.GARRERIAMain.DBConvert.ParaString(""),
                                                       "ConditionFilter",  this.GARRERIAMain.DBConvert.ParaString("")};
                                strSql = StringUtils.SqlCommandExecuteDataSet(sqlParams1);
                                strSql = strSql.AddSqlStringend("ConditionFilter");

                                strSql = strSql.AddSqlStringend("@GetOrgIDFilter", this.GetOrganizationFilter().Replace("TEST_ORG_ID", "H21.tb_HR_List_OrganizationID"));
                                strSql = strSql.AddSqlStringend("@GetPrOrgIDFilter", this.GetPrOrganizationFilter().Replace("UserCreate", "tb_HR_List_OrganizationID"));
                                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_STATUS", DbType.StringFixedLength, Hr_Default_Values.EMPLOYEE_STATUS);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeEffectFrom", DbType.DateTime, maxDate);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeCheckExpired", DbType.DateTime, dTimeToCheckExpired);
                            }
                        }
                    }
                    catch
                    {
                        // Any exception while building the command, including one from the role
                        // lookup, falls back to the non-admin current-date form so that a command
                        // still exists. Exceptions thrown inside this block are not caught.
                        string[] sqlParams = { "SP_Hr_Get_Data", GroupDataName.ToString(),
                                               "ORG_ID", this.GARRERIAMain.DBConvert.ParaString(GARRERIAMain.UserInfo.ListOrganizationID),
                                               "EMPLOYEE_STATUS",this.GARRERIAMain.DBConvert.ParaString(""),
                                               "EmployeeCheckExpired",  this.GARRERIAMain.DBConvert.ParaString(dTimeToCheckExpired.ToString("dd/MMM/yyyy HH:mm:ss")),
                                               "ConditionFilter",  this.GARRERIAMain.DBConvert.ParaString("")};
                        strSql = StringUtils.SqlCommandExecuteDataSet(sqlParams);
                        if (!string.IsNullOrEmpty(ConditionFilter))
                        {
                            strSql = strSql.AddInpara("@ConditionFilter", Hr_Employee_Status.Common.DBConvert.ParaString(""), this.GARRERIAMain.DBConvert.ParaString(ConditionFilter));
                        }

                        string[] sqlParams1 = { "SP_Hr_Get_Data", GroupDataName.ToString(),
                                                "ACCEPT_STATUS", this.GARRERIAMain.DBConvert.ParaString(Hr_Employee_Accept_Status.Approved),
                                                "EMPLOYEE_STATUS",this.GARRERIAMain.DBConvert.ParaString(GARRERIA.HRMBusiness.BusinessDefaultValue.Hr_Default_Values.EMPLOYEE_STATUS),
                                                "EmployeeEffectFrom", this.GARRERIAMain.DBConvert.ParaString(maxDate.ToString("dd/MMM/yyyy HH:mm:ss")),
                                                "EmployeeCheckExpired",  this.GARRERIAMain.DBConvert.ParaString(dTimeToCheckExpired.ToString("dd/MMM/yyyy HH:mm:ss")),
                                                "ADMIN_ACCESS_RIGHT",  this.GARRERIAMain.DBConvert.ParaString("0"),
                                                "UserCreate", GARRERIAMain.DBConvert.ParaString(GARRERIAMain.UserInfo.UserID),
                                                "GetOrgIDFilter", this.GARRERIAMain.DBConvert.ParaString(""),
                                                "GetPrOrgIDFilter", this.GARRERIAMain.DBConvert.ParaString("")};
                        strSql = StringUtils.SqlCommandExecuteDataSet(sqlParams1);

                        strSql = strSql.AddSqlStringend("@GetOrgIDFilter", this.GetOrganizationFilter().Replace("TEST_ORG_ID", "H21.tb_HR_List_OrganizationID"));
                        strSql = strSql.AddSqlStringend("@GetPrOrgIDFilter", this.GetPrOrganizationFilter().Replace("UserCreate", "tb_HR_List_OrganizationID"));
                        strSql = strSql.AddSqlStringend("ConditionFilter");
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_STATUS", DbType.StringFixedLength, Hr_Default_Values.EMPLOYEE_STATUS);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeEffectFrom", DbType.DateTime, maxDate);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeCheckExpired", DbType.DateTime, dTimeToCheckExpired);
                    }
                    // ConditionFilter is bound as a parameter only when it is non-empty.
                    if (!string.IsNullOrEmpty(ConditionFilter))
                    {
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "ConditionFilter", DbType.StringFixedLength, ConditionFilter);
                    }
                    // Fills the staging table, which was cleared above when it already existed, so
                    // it holds only this query's rows.
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, "dt_Timesheet_Year_EmployeeEntitlementData");
                    // Keying the staging table on ID lets the deletion pass look rows up by ID. If
                    // the query returns duplicate IDs, this assignment throws.
                    base.DataSet.Tables["dt_Timesheet_Year_EmployeeEntitlementData"].PrimaryKey = new DataColumn[] { base.DataSet.Tables["dt_Timesheet_Year_EmployeeEntitlementData"].Columns["ID"] };
                    foreach (DataRow drData in base.DataSet.Tables["dt_Timesheet_Year_EmployeeEntitlementData"].Rows)
                    {
                        // Find with three values needs base.DataTable's primary key to be ID,
                        // FromDate and ToDate in that order. An employee already present for this
                        // exact period is left as it is, so existing rows keep their values.
                        if (base.DataTable.Rows.Find(new object[] { drData["ID"], this.FromDate, this.ToDate }) == null)
                        {
                            // AddNew supplies the new row. Fields are copied from the staging row,
                            // most of them converted to strings, and EndEdit commits the edit.
                            DataRow dr = AddNew();
                            dr["FromDate"] = this.FromDate;
                            dr["ToDate"] = this.ToDate;
                            dr["ID"] = drData["ID"].ToString();
                            dr["EmID"] = drData["EmID"].ToString();
                            if (drData["EmContractExpirationDate"] != null)
                            {
                                if (drData["EmContractExpirationDate"] != DBNull.Value)
                                {
                                    // Contract expiration dates that are not later than four years
                                    // before FromDate are left unset. With a FromDate of 1 Jan
                                    // 2024 the cutoff is 1 Jan 2020, so 30 Jun 2019 is dropped and
                                    // 15 Mar 2021 is copied.
                                    if (Convert.ToDateTime(drData["EmContractExpirationDate"]).CompareTo(this.FromDate.AddYears(-4)) > 0)
                                    {
                                        dr["EmContractExpirationDate"] = drData["EmContractExpirationDate"];
                                    }
                                }
                            }
                            dr["OAccessRight"] = drData["OAccessRight"].ToString();
                            // These two values keep the staging column's type instead of being
                            // converted to strings.
                            dr["EmAccruedSabbaticalGranted"] = drData["EmAccruedSabbaticalGranted"];
                            dr["EmIsContract"] = drData["EmIsContract"];
                            // The leaving date is copied only when the staging value is not
                            // DBNull, so otherwise the new row keeps whatever value it already
                            // had.
                            if (drData["EmLeavingDate"] != null)
                            {
                                if (drData["EmLeavingDate"] != DBNull.Value)
                                {
                                    dr["EmLeavingDate"] = drData["EmLeavingDate"];
                                }
                            }
                            dr["EmProductiveStatus"] = drData["EmProductiveStatus"].ToString();
                            dr["EmEmployeeCode"] = drData["EmEmployeeCode"].ToString();
                            dr["EmFullName"] = drData["EmFullName"].ToString();
                            dr["EmLevelCode"] = drData["EmLevelCode"].ToString();
                            dr["EmLevelName"] = drData["EmLevelName"].ToString();
                            dr["EmPositionCode"] = drData["EmPositionCode"].ToString();
                            dr["EmPositionTitle"] = drData["EmPositionTitle"].ToString();
                            dr.EndEdit();
                        }
                    }
                    // ToList takes a snapshot of the rows, because Delete on a row in the Added
                    // state removes it from Rows, and that would break enumeration of the live
                    // collection.
                    foreach (DataRow dr in base.DataTable.Rows.Cast<DataRow>().ToList())
                    {
                        // Rows already marked Deleted are skipped because reading dr["ID"] on them
                        // throws. Any other row whose ID the query no longer returns is deleted,
                        // whatever its FromDate and ToDate.
                        if ((dr.RowState != DataRowState.Deleted) && (base.DataSet.Tables["dt_Timesheet_Year_EmployeeEntitlementData"].Rows.Find(dr["ID"]) == null))
                        {
                            dr.Delete();
                        }
                    }
                }
            }
            return true;
        }
    }
}
