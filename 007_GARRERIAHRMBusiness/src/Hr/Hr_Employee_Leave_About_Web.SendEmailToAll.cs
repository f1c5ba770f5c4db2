/*
 * Looks up leave reason names and employee email addresses, emails a templated leave notice to the
 * employees that an organization mail setting resolves to, and loads leave records for one
 * employee, reason and date range into the object's DataSet. The two lookups answer from a named
 * table already in DataSet when that table has the needed column, and otherwise query the
 * database. SendEmailToAll is static and gets its context from the GARRERIAMain argument. It
 * builds the recipient list, renders the title and body, sends, and logs any failure instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        public string Get_ReasonName(string reason_id)
        {
            // If the cached table exists and has the Category_Name column, the answer comes only
            // from its rows, and a missing id returns empty without a query. If the table lacks
            // that column, the code falls through to the database query.
            if (DataSet.Tables.IndexOf("HrmCategoryData") >= 0)
            {
                if (DataSet.Tables["HrmCategoryData"].Columns.Contains("Category_Name"))
                {
                    foreach (DataRow row in DataSet.Tables["HrmCategoryData"].Rows)
                    {
                        if (reason_id == row["Category_Id"].ToString())
                        {
                            return row["Category_Name"].ToString();
                        }
                    }
                    return string.Empty;
                }
            }
            // Single quotes in the id are doubled before it is formatted into the SQL text. A null
            // id formats as an empty value.
            var d = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand(string.Format(HrmSqlString.Common.Get_Category_Name, reason_id?.Replace("'", "''"))), "HrmCategoryData"
                );
            if (d.Rows.Count > 0)
            {
                // Only the first returned row is used when the query matches several.
                return d.Rows[0]["Category_Name"].ToString();
            }
            return string.Empty;
        }

        public string Get_MailEmployee(string Employee_Id)
        {
            string ret = string.Empty;
            // Works the same way as Get_ReasonName: the Pr_Hr_Mail_Employee table is used only if
            // it has an Employee_Email column.
            if (DataSet.Tables.IndexOf("Pr_Hr_Mail_Employee") >= 0)
            {
                if (DataSet.Tables["Pr_Hr_Mail_Employee"].Columns.Contains("Employee_Email"))
                {
                    foreach (DataRow row in DataSet.Tables["Pr_Hr_Mail_Employee"].Rows)
                    {
                        if (Employee_Id == row["Employee_Id"].ToString())
                        {
                            return row["Employee_Email"].ToString();
                        }
                    }
                    return ret;
                }
            }
            var spCmd = string.Format(HrmSqlString.Employee.Select_Best_Mail_By_Employee_Id, Employee_Id?.Replace("'", "''"));
            var d = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand(spCmd), "Pr_Hr_Mail_Employee"
                );
            if (d.Rows.Count > 0)
            {
                return d.Rows[0]["Employee_Email"].ToString();
            }
            return ret;
        }
        public static void SendEmailToAll(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId)
        {
            string toList = string.Empty, ccList = string.Empty, title = string.Empty, content = string.Empty;
            string strOrganization = "";
            try
            {

                // The filter is the fixed organization condition plus the setting chosen by the
                // job's Job_Tran_Type and the row's Job_Tran_Action.
                DataRow[] arrRow = GarreriaMain.TablePr_Hr_Organization.Select(HrmSqlString.Organization.Get_PrOrganizationAll + Functions.PopulateString(Job_Tran_Config.GetPrOrganizationMailAll(GarreriaMain, RowJob["Job_Tran_Type"].ToString(), Row["Job_Tran_Action"].ToString())));

                if (arrRow != null && arrRow.Length > 0)
                {
                    foreach (DataRow dr in arrRow)
                    {
                        if (dr["Employee_Empty"] != null)
                        {
                            if (!string.IsNullOrEmpty(dr["Employee_Empty"].ToString()))
                            {
                                // Every non-empty value is added with a leading comma, so for
                                // values A and B the string becomes ",A,B".
                                strOrganization += ',' + dr["Employee_Empty"].ToString();
                            }
                        }
                    }
                    if (strOrganization.Length > 0)
                    {
                        // Removes that first comma, so ",A,B" becomes "A,B". If no rows match, the
                        // string stays empty.
                        strOrganization = strOrganization.Remove(0, 1);
                    }
                }

                string strSql = string.Format(HrmSqlString.Employee.Get_BestMailAllEmployee, strOrganization);

                DataTable dtEmployeeTo = GarreriaMain.DbMain.LoadDataTable(
                                        GarreriaMain.DbMain.GetSqlStringCommand(strSql),
                                        SystemTables.DataTable_Partner_Type_Detail);

                // Duplicate addresses are removed first, and then null and empty ones, so the list
                // is comma-separated unique addresses.
                toList = string.Join(",", dtEmployeeTo.AsEnumerable().Select(x => x.Field<string>("Employee_Email")).Distinct().ToArray().Where(x => !string.IsNullOrEmpty(x)));

                var tpl = new Rpt_Email_Employee_Leave(GarreriaMain, Row["Employee_Id"].ToString());
                // Runs before the bind calls, which read tpl.mDataSet, mtitle and mContent.
                tpl.GetHtml(null, TemplateId);
                title = tpl.bindTitle(tpl.mDataSet, tpl.mtitle);
                content = tpl.bindSource(tpl.mDataSet, tpl.mContent);
                // The cc list is never filled here, so mail goes only to the to list.
                var rv = new Sys_SendMail(GarreriaMain, toList, title, content)
                {
                    list_to = toList,
                    list_cc = ccList
                }.Send_Mail();

                // A false result from Send_Mail is logged with the recipients and title, and
                // nothing is thrown.
                if (!rv)
                {
                    Error_Log.Logging(GarreriaMain, "Hr_Employee_Leave_About_Web.SendEmailToAll", Row["Job_Tran_Type"].ToString(), string.Concat(new string[] { "to: ", toList, " cc: ", ccList, " title: ", title, " Send Mail Error !" }));
                }
            }
            catch (Exception ex)
            {
                // Any exception is caught and logged with the values built so far. The caller gets
                // no error.
                Error_Log.Logging(GarreriaMain, "Hr_Employee_Leave_About_Web.SendEmailToAll", Row["Job_Tran_Type"].ToString(), string.Concat(new string[] { "to: ", toList, " cc: ", ccList, " title: ", title, " ex: ", ex.Message }));
            }

        }
        public void LoadLeave(DateTime start_date, DateTime end_date, string employee_id, string leave_reason_id)
        {
            // The two ids go in as named parameters, while the dates are formatted straight into
            // the SQL through Functions.ParseDate.
            string strSql = string.Format(
                HrmSqlString.Employee.Select_Leave_Project,
                BuildFilter(string.Empty),
                GARRERIAMain.BuildParameterName("Employee_Id"),
                GARRERIAMain.BuildParameterName("Category_Id"),
                Functions.ParseDate(start_date),
                Functions.ParseDate(end_date)
            );
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "Employee_Id", DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "Category_Id", DbType.String, leave_reason_id);
            // The results go into the DataSet table Hr_Employee_Leave.
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "Hr_Employee_Leave");
        }
    }
}
