/*
 * Builds and sends job-offer notification emails for one job offer. Detail rows in the CHECKED,
 * CHECK or CANCEL status are read from the given table and matched against that offer's order
 * steps. The matches become recipient rows in an in-memory table, each tagged with the checked or
 * the canceled template. Those rows are then grouped by recipient employee code, so each recipient
 * gets at most one mail per template, and a successful send marks every entry in it as mailed. The
 * template service, the step info and the send and mark helpers all come from elsewhere in this
 * partial class and share the same table name.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config : ObjectBase
    {
        /// <summary>
        /// TableName is used as the name of the in-memory table, as the FROM source of the first
        /// query, and as the key for the template service and mail helpers. job_tran_id selects the
        /// job offer whose order steps are compared.
        /// </summary>
        public static void GetOrderTypesOrg(GARRERIAMain ftsmain, string TableName, string job_tran_temp_mail, string job_tran_id)
        {
            try
            {
                // Fetched before any query because its checked and canceled templates are written
                // into recipient rows and also passed to each send call.
                var TemplateService = GetTemplateService(ftsmain, TableName);
                // Holds one row per recipient and job-offer entry. TEMPLATE is a string column, so
                // the later grouping compares templates by their string form.
                DataTable TemaDataTable = new DataTable($"{TableName}");
                DataColumn TemaDataColumn = TemaDataTable.Columns.Add("EmployeeCode", typeof(string));
                DataColumn TemaDataColumn1 = TemaDataTable.Columns.Add("HRM_EMPLOYEEPROFILE_ID", typeof(string));
                DataColumn TemaDataColumn2 = TemaDataTable.Columns.Add("TRAN_STATUS", typeof(string));
                DataColumn TemaDataColumn3 = TemaDataTable.Columns.Add("HRM_JOBOFFER_ORDER_ID", typeof(int));
                DataColumn TemaDataColumn4 = TemaDataTable.Columns.Add("EmployeeName", typeof(string));
                DataColumn TemaDataColumn5 = TemaDataTable.Columns.Add("TEMPLATE", typeof(string));
                DbCommand dbCommand = null;
                string strSql = string.Empty;
                string[] strSqls;
                // The first query is assembled from nine pieces. TableName sits between FROM and
                // the alias TB, and pieces 3 to 7 form an IN list of the three status constants.
                strSqls = new string[9];
                strSqls[0] = "SELECT HRM_JOBOFFER_ORDER_DTL.HRM_JOBOFFER_ORDER_DTL_ID\r\n";
                strSqls[0] += " ,HRM_JOBOFFER_ORDER_DTL.TRAN_STATUS\r\n";
                strSqls[0] += " ,HRM_JOBOFFER_ORDER_DTL.HRM_JOBOFFER_ORDER_ID\r\n";
                strSqls[0] += " ,HRM_JOBOFFER_ORDER_DTL.ALIAS\r\n";
                strSqls[0] += " ,ADM_EMPLOYEE.EmployeeCode\r\n";
                strSqls[0] += " ,HRMHiringEmployee.HRM_EMPLOYEEPROFILE_ID\r\n";
                strSqls[0] += " FROM ";
                strSqls[1] = TableName;
                strSqls[2] = " TB\r\n LEFT JOIN HRM_JOBOFFER_ORDER_DTL ON HRM_JOBOFFER_ORDER_DTL.HRM_JOBOFFER_ORDER_ID = TB.HRM_JOBOFFER_ORDER_ID";
                strSqls[2] += "\r\n LEFT JOIN HRM_JOBOFFER_ORDER ON HRM_JOBOFFER_ORDER.HRM_JOBOFFER_ORDER_ID = HRM_JOBOFFER_ORDER_DTL.HRM_JOBOFFER_ORDER_ID";
                strSqls[2] += "\r\n LEFT JOIN ADM_EMPLOYEE ON ADM_EMPLOYEE.ADM_EMPLOYEE_ID = HRM_JOBOFFER_ORDER.ADM_EMPLOYEE_ID";
                strSqls[2] += "\r\n LEFT JOIN HRMHiringEmployee ON HRMHiringEmployee.HRMHiringEmployee_ID = HRM_JOBOFFER_ORDER.HRMHIRINGEMPLOYEE_ID";
                strSqls[2] += "\r\nWHERE HRM_JOBOFFER_ORDER_DTL.TRAN_STATUS IN ('";
                strSqls[3] = Job_Tran_Status.CHECKED;
                strSqls[4] = "','";
                strSqls[5] = Job_Tran_Status.CHECK;
                strSqls[6] = "','";
                strSqls[7] = Job_Tran_Status.CANCEL;
                strSqls[8] = "')";
                strSql = string.Concat(strSqls);
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSql);
                var getListEmployee = ftsmain.DbMain.LoadDataTable(dbCommand, "getListEmployeeOrgs");
                // With no detail row in a matching status there is nothing to notify, so the
                // method returns without sending or marking anything.
                if (getListEmployee.Rows.Count == 0) return;
                // The second query loads every order step of the offer given by job_tran_id, bound
                // as parameter ID. Steps with no linked employee are excluded, so every returned
                // row carries an EmployeeCode.
                strSql = string.Concat(@"SELECT HRM_JOBOFFER_ORDER.HRM_JOBOFFER_ORDER_ID,ADM_EMPLOYEE.EmployeeCode,ADM_EMPLOYEE.EmployeeName,HRM_JOBOFFER_ORDER_DTL.HRM_JOBOFFER_ORDER_DTL_ID,HRM_JOBOFFER_ORDER_DTL.TRAN_STATUS,HRM_JOBOFFER_ORDER_DTL.ALIAS,HRMHiringEmployee.HRM_EMPLOYEEPROFILE_ID FROM HRM_JOBOFFER_ORDER 
                                                        LEFT JOIN ADM_EMPLOYEE ON ADM_EMPLOYEE.ADM_EMPLOYEE_ID = HRM_JOBOFFER_ORDER.ADM_EMPLOYEE_ID
                                                        LEFT JOIN HRM_JOBOFFER_ORDER_DTL ON HRM_JOBOFFER_ORDER_DTL.HRM_JOBOFFER_ORDER_ID = HRM_JOBOFFER_ORDER.HRM_JOBOFFER_ORDER_ID
                                                        LEFT JOIN HRMHiringEmployee ON HRMHiringEmployee.HRMHiringEmployee_ID = HRM_JOBOFFER_ORDER.HRMHIRINGEMPLOYEE_ID
                                                        WHERE HRM_JOBOFFER_ORDER.HRM_JOBOFFER_ID = ", ftsmain.BuildParameterName("ID"), " AND ADM_EMPLOYEE.ADM_EMPLOYEE_ID IS NOT NULL");
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSql);
                ftsmain.DbMain.AddInParameter(dbCommand, "ID", DbType.String, job_tran_id);
                var getListEmployee2 = ftsmain.DbMain.LoadDataTable(dbCommand, "getListEmployee");
                // Computed once and passed unchanged to every SendEmail_Service call below.
                var getListEmployeeModified = GetStepEmployeeInfo(ftsmain, getListEmployee2, getListEmployee);
                foreach (DataRow dr in getListEmployee.Rows)
                {
                    // Steps are matched in three tiers, stopping at the first that finds rows. The
                    // first tier matches the same order id. The second matches the same employee
                    // profile plus the same detail id, with a null detail id compared as an empty
                    // string. The last matches the profile alone.
                    var rows = getListEmployee2.Select($"HRM_JOBOFFER_ORDER_ID = '{dr["HRM_JOBOFFER_ORDER_ID"]}'");
                    if (rows.Length == 0)
                    {
                        rows = getListEmployee2.Select($"HRM_EMPLOYEEPROFILE_ID = '{dr["HRM_EMPLOYEEPROFILE_ID"]}' AND ISNULL(HRM_JOBOFFER_ORDER_DTL_ID,'') = '{dr["HRM_JOBOFFER_ORDER_DTL_ID"]}'");
                        if (rows.Length == 0)
                            rows = getListEmployee2.Select($"HRM_EMPLOYEEPROFILE_ID = '{dr["HRM_EMPLOYEEPROFILE_ID"]}'");
                    }

                    // A detail row with no matching step adds no recipient at all.
                    if (rows.Length != 0)
                    {
                        var rows1 = rows.CopyToDataTable();
                        // A canceled entry produces exactly one row, addressed to the EmployeeCode
                        // from the first query, with the alias as the displayed name and the
                        // canceled template.
                        if (dr["TRAN_STATUS"].ToString() == Job_Tran_Status.CANCEL)
                        {
                            var TemaDataRow = TemaDataTable.NewRow();
                            TemaDataRow["EmployeeCode"] = dr["EmployeeCode"];
                            TemaDataRow["HRM_JOBOFFER_ORDER_ID"] = dr["HRM_JOBOFFER_ORDER_ID"];
                            TemaDataRow["HRM_EMPLOYEEPROFILE_ID"] = dr["HRM_EMPLOYEEPROFILE_ID"];
                            TemaDataRow["TRAN_STATUS"] = dr["TRAN_STATUS"];
                            TemaDataRow["EmployeeName"] = dr["ALIAS"];
                            TemaDataRow["TEMPLATE"] = TemplateService.template_canceled;

                            // If one of the matched steps carries this same detail id, its order
                            // id replaces the one copied from the detail row.
                            var rowStep = rows1.Select($"HRM_JOBOFFER_ORDER_DTL_ID = '{dr["HRM_JOBOFFER_ORDER_DTL_ID"]}'");
                            if (rowStep.Length != 0)
                                TemaDataRow["HRM_JOBOFFER_ORDER_ID"] = Convert.ToInt32(rowStep[0]["HRM_JOBOFFER_ORDER_ID"]);
                            TemaDataRow.EndEdit();
                            TemaDataTable.Rows.Add(TemaDataRow);
                        }
                        else
                        {
                            // Order ids act as step positions here, and they are compared
                            // numerically against the ids of the matched steps.
                            var maxstep = Convert.ToInt32(dr["HRM_JOBOFFER_ORDER_ID"]);
                            var maxStepValue = 0;
                            var getAllEmployeeApproved = new List<string>();
                            var checkedOrApproved = rows1.Select($"TRAN_STATUS = '{Job_Tran_Status.CHECKED}'");
                            var AllEmployeeApproved = rows1.Select($"TRAN_STATUS = '{Job_Tran_Status.APPROVED}'");
                            // If the matched steps include neither CHECKED nor APPROVED rows, no
                            // recipient row is added.
                            if (checkedOrApproved.Length != 0 || AllEmployeeApproved.Length != 0)
                            {
                                if (checkedOrApproved.Length != 0)
                                {
                                    // maxStepValue stays 0 when no step is CHECKED. So with only
                                    // APPROVED steps, the else branch runs unless the current
                                    // order id is 0, and with no CHECKED rows it yields no
                                    // recipients.
                                    maxStepValue = checkedOrApproved.AsEnumerable().Select(t => Convert.ToInt32(t["HRM_JOBOFFER_ORDER_ID"])).Max();
                                }

                                // Example: the current id is 5 and the CHECKED steps have ids 3
                                // and 5, so the maximum is 5 and the employees of the APPROVED
                                // steps are notified. If the CHECKED ids were 3 and 4, the maximum
                                // would be 4 and the else branch would run.
                                if (maxstep == maxStepValue)
                                {
                                    getAllEmployeeApproved = AllEmployeeApproved.AsEnumerable().Select(t => t["EmployeeCode"].ToString()).Distinct().ToList();
                                }
                                else
                                {
                                    // In that case, the employees of every CHECKED step with an id
                                    // below the current one are notified. For ids 3 and 4 against
                                    // 5, that means both steps' employees.
                                    getAllEmployeeApproved = checkedOrApproved.AsEnumerable().Where(t => Convert.ToInt32(t["HRM_JOBOFFER_ORDER_ID"]) < maxstep).Select(t => t["EmployeeCode"].ToString()).Distinct().ToList();
                                }

                                // Each distinct employee code gets its own row, and all of them
                                // carry the checked template.
                                foreach (var item in getAllEmployeeApproved)
                                {
                                    var TemaDataRow = TemaDataTable.NewRow();
                                    TemaDataRow["EmployeeCode"] = item;
                                    TemaDataRow["HRM_JOBOFFER_ORDER_ID"] = dr["HRM_JOBOFFER_ORDER_ID"];
                                    TemaDataRow["HRM_EMPLOYEEPROFILE_ID"] = dr["HRM_EMPLOYEEPROFILE_ID"];
                                    TemaDataRow["TRAN_STATUS"] = dr["TRAN_STATUS"];
                                    TemaDataRow["EmployeeName"] = dr["ALIAS"];
                                    TemaDataRow["TEMPLATE"] = TemplateService.template_checked;
                                    TemaDataRow.EndEdit();
                                    TemaDataTable.Rows.Add(TemaDataRow);
                                }
                            }
                        }
                    }
                }

                if (TemaDataTable.Rows.Count > 0)
                {
                    // The rows are grouped by recipient, so one recipient gets at most one checked
                    // mail and one canceled mail, each listing its profile ids joined by commas.
                    foreach (var item0 in TemaDataTable.AsEnumerable().Select(t => t["EmployeeCode"].ToString()).Distinct().ToList())
                    {
                        var getListEmployeeChecked = TemaDataTable.AsEnumerable().Where(t => t["EmployeeCode"].ToString() == item0 && t["TEMPLATE"].ToString() == Convert.ToString(TemplateService.template_checked)).Select(t => t["HRM_EMPLOYEEPROFILE_ID"].ToString()).ToList();
                        if (getListEmployeeChecked.Count > 0)
                        {
                            // Rows are marked as mailed only when SendEmail_Service returns true.
                            // On false, nothing in this group is marked.
                            if (SendEmail_Service(ftsmain, TableName, string.Join(",", getListEmployeeChecked), item0, getListEmployeeModified, job_tran_temp_mail, job_tran_id, TemplateService.template_checked))
                            {
                                foreach (var itemEmail in getListEmployeeChecked)
                                {
                                    // The order id is taken from the first row in the whole table
                                    // with this profile id, whatever its employee code or
                                    // template. Because the id list came from this table, that
                                    // lookup always finds at least one row.
                                    var countid = Convert.ToInt32(TemaDataTable.Select("HRM_EMPLOYEEPROFILE_ID = '" + itemEmail + "'")[0]["HRM_JOBOFFER_ORDER_ID"]);
                                    SetIsSendMail_Service(ftsmain, TableName, "ALIAS", itemEmail, countid);
                                }
                            }
                        }

                        var getListEmployeeCancel = TemaDataTable.AsEnumerable().Where(t => t["EmployeeCode"].ToString() == item0 && t["TEMPLATE"].ToString() == Convert.ToString(TemplateService.template_canceled)).Select(t => t["HRM_EMPLOYEEPROFILE_ID"].ToString()).ToList();
                        if (getListEmployeeCancel.Count > 0)
                        {
                            // This branch repeats the checked branch for canceled rows, using the
                            // canceled template for both the send and the filtering.
                            if (SendEmail_Service(ftsmain, TableName, string.Join(",", getListEmployeeCancel), item0, getListEmployeeModified, job_tran_temp_mail, job_tran_id, TemplateService.template_canceled))
                            {
                                foreach (var itemEmail in getListEmployeeCancel)
                                {
                                    var countid = Convert.ToInt32(TemaDataTable.Select("HRM_EMPLOYEEPROFILE_ID = '" + itemEmail + "'")[0]["HRM_JOBOFFER_ORDER_ID"]);
                                    SetIsSendMail_Service(ftsmain, TableName, "ALIAS", itemEmail, countid);
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only the message is carried into the new exception. The original stack trace and
                // inner exception are not attached.
                throw new GARRERIAException(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a conversion error or a database error, is likewise
                // rethrown as a plain Exception with only its message kept.
                throw new Exception(ex.Message);
            }
        }
    }
}
