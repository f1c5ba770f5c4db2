/*
 * Builds the approval and email steps for an overtime-plan row, sends the related notification
 * email, and flags newly added overtime rows that clash with existing records. GetFullEmailStep
 * gets the employee's manager and staff tables from Job_Tran_Config.GetManager. It picks a
 * semicolon-joined list of step keys from the row's position, loads the matching step rows and
 * marks each one with an IsSend value. EmailService either returns at once, hands off to
 * SendTaskService, or runs an order-type routine, and returns any caught exception's message.
 * CheckOverlapTime loads existing records for every employee in the table over one date window,
 * then checks each added row against them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base.Web;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using System.Linq;
using Newtonsoft.Json;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Plan_OverTime_New : GARRERIA.Base.Classes.ObjectBase
    {
        public DataTable GetFullEmailStep(DataRow Row)
        {
            string p_ID_Dept = Row["ID_Dept"].ToString();
            // An empty ID_Position is treated as position 0.
            int p_ID_Position_Check = string.IsNullOrEmpty(Row["ID_Position"].ToString()) ? 0 : Convert.ToInt32(Row["ID_Position"]);

            string p_Step = string.Empty;
            DataSet dsStep = Job_Tran_Config.GetManager(this.GARRERIAMain, Row["ID_Employee"].ToString(), p_ID_Dept);
            List<string> lstDept = new List<string>();
            List<string> lstCompany = new List<string>();
            DataTable dtManager = dsStep.Tables["Manager"];
            DataTable dtStaff = dsStep.Tables["staff"];
            // With no manager rows maxPosition is 0, so a position-0 row falls through to the
            // else-if branch and uses staff companies instead of its own department.
            var maxPosition = dtManager.Rows.Count > 0 ? dtManager.AsEnumerable().Select(x => x.Field<int>("ID_Position")).Max() : 0;
            // Example: managers hold positions 1, 2 and 3. Row position 2 selects the departments
            // of position-2 managers, and position 3 selects staff companies. Position 5 matches
            // neither branch and leaves p_Step empty.
            if (p_ID_Position_Check < maxPosition && p_ID_Position_Check >= 0)
            {
                // Position 0 uses the row's own department, or its company when the department is
                // empty.
                if (p_ID_Position_Check == 0)
                {
                    if (!string.IsNullOrEmpty(Row["ID_Dept"].ToString()))
                    {
                        p_Step = Row["ID_Dept"].ToString();
                        lstDept.Add(Row["ID_Dept"].ToString());
                    }
                    else
                    {
                        p_Step = Row["ID_Company"].ToString();
                        lstDept.Add(Row["ID_Company"].ToString());
                    }
                    

                }
                else
                {
                 
                        // Gets the departments of the managers whose position equals the row's
                        // position exactly.
                        lstDept = dtManager.AsEnumerable().Where(p => p.Field<int>("ID_Position") == p_ID_Position_Check).Select(x => x.Field<string>("ID_Dept")).ToList();
                        p_Step = string.Join(";", lstDept);
                 
                }
                
            }
            else if (p_ID_Position_Check == maxPosition)
            {                      
                        lstCompany = dtStaff.AsEnumerable().Select(x => x.Field<string>("ID_Company")).ToList();
                        p_Step = string.Join(";", lstCompany);
            }

          

            // The row's own department is always appended. For department D10, "D1;D2" becomes
            // "D1;D2;D10", and an empty step list becomes just "D10".
            if (!string.IsNullOrEmpty(p_Step))
            {
                p_Step = string.Concat(p_Step, ";", p_ID_Dept);
            }
            else
            {
                p_Step = p_ID_Dept;
            }
            
            // The step list goes through Functions.PopulateString and is placed between two SQL
            // fragments rather than passed as a command parameter.
            var query = string.Concat(Job_Tran_Config.SQLGetTranStep, Functions.PopulateString(p_Step), Job_Tran_Config.SQLGetTranStep2);
            DataTable dtGetTranStep = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), SQLString.GetEmailStep);
            foreach (DataRow r in dtGetTranStep.Rows)
            {
                // This is a substring test on ID_Employee. A match gets full authorization ahead
                // of the other marks.
                if (r["ID_Employee"].ToString().Contains(p_ID_Dept))
                {
                    r[SQLString.IsSend] = CMConstant.FullAuthoriztion;
                }
                else if (lstDept.Count > 0)
                {
                    r[SQLString.IsSend] = GARRERIA.Share.Localizations.ShareResource.Hr_Plan_OverTime_NewReference0;
                }
                else if (lstCompany.Count > 0)
                {
                    r[SQLString.IsSend] = CMConstant.SecoundLevel;
                }
            }
            return dtGetTranStep;
        }

        public string EmailService(bool isByPosition = false)
        {
            // If reading or converting the variable throws, the default true stays in place and
            // the method returns an empty string.
            bool hasConfigJobEmail = true;
            try
            {
                hasConfigJobEmail = Convert.ToBoolean(this.GARRERIAMain.SystemVars["HasConfigJobEmail"]);
            }
            catch (Exception)
            {

            }
            if (hasConfigJobEmail)
            {
                return "";
            }
            // This read is outside any try block, so a failure here reaches the caller.
            if (Convert.ToBoolean(this.GARRERIAMain.SystemVars["HasSchedulerService"]))
            {
                return SendTaskService();
            }
            // Errors from the order-type calls are caught and returned as their message. An empty
            // string means no exception occurred.
            Exception ex1 = null;

            try
            {
                var P_ID_Manager = SQLString.IDEmployee;
                var P_ID_Title_Title = string.Empty;
                // The non-position path passes an empty title argument. The position path passes
                // the position column name.
                if (!isByPosition)
                {
                    Job_Tran_Config.GetOrderTypes(this.GARRERIAMain, this.TableName, P_ID_Manager, P_ID_Title_Title);

                }
                else
                {
                    P_ID_Manager = SQLString.IDEmployee;
                    P_ID_Title_Title = SQLString.ID_POSITION;
                    Job_Tran_Config.GetOrderTypesByPosition(this.GARRERIAMain, this.TableName, P_ID_Manager, P_ID_Title_Title);
                }

            }
            catch (GARRERIAException ex)
            {
                ex1 = ex;

            }
            catch (Exception ex)
            {
                ex1 = ex;
            }
            if (ex1 == null)
            {
                return string.Empty;
            }
            return ex1.Message;
        }
        /// <summary>
        /// Follows the same convention as EmailService: an empty string means success, and
        /// otherwise the method returns the caught exception's message.
        /// </summary>
        public string SendTaskService()
        {
            Exception ex1 = null;
            try
            {
                Job_Tran_Config.SendEmail_TaskService(this.GARRERIAMain, this.TableName);
            }
            catch (GARRERIAException ex)
            {
                ex1 = ex;

            }
            catch (Exception ex)
            {
                ex1 = ex;
            }
            if (ex1 == null)
            {
                return string.Empty;
            }
            return ex1.Message;
        }
        /// <summary>
        /// When column is empty, the first overlapping added row throws. Otherwise each overlapping
        /// row gets error codes written as JSON into that column, and no exception is thrown.
        /// </summary>
        public void CheckOverlapTime(DataTable dt, string column = "")
        {
            // index counts every row in dt.Rows, including unchanged and deleted ones, so it
            // reports the row's position in the table.
            int index = 0;

            // Both selects skip rows whose StartDate is not after 1900. rows is sorted by
            // StartDate ascending, so its first row gives the earliest start.
            DataRow[] rows = dt.Select(SQLString.StartDate + " > '1/1/1900'", SQLString.StartDateASC);
            DataRow[] bottomRows = dt.Select(SQLString.StartDate + " > '1/1/1900'", SQLString.OUT1DESC);
            if (rows.Length > 0)
            {
                if (bottomRows.Length > 0)
                {
                    DateTime startDate = Convert.ToDateTime(rows.First()[SQLString.StartDate]);
                    // The query window runs from the earliest start to the end taken from the
                    // OUT1-descending order's first row, which is the largest OUT1.
                    DateTime endDate = Convert.ToDateTime(bottomRows.First()[SQLString.OUT1]);
                    // Employee IDs come from non-deleted rows, with duplicates and empty IDs
                    // removed. They are joined with ';' into a single string parameter.
                    var employeeID = dt.AsEnumerable().Where(x => x.RowState != DataRowState.Deleted).Select(x => x.Field<string>(SQLString.IDEmployee)).Distinct().Where(x => !string.IsNullOrEmpty(x)).ToArray();
                    string joinEmployee = string.Join(";", employeeID);
                    var queryForEmployee = Job_Tran_Config2.SQLGetAllExcute;
                    DbCommand cmdQueryForEmployee = this.GARRERIAMain.DbMain.GetSqlStringCommand(queryForEmployee);
                    this.GARRERIAMain.DbMain.AddInParameter(cmdQueryForEmployee, SQLString.Employees, DbType.String, joinEmployee);
                    this.GARRERIAMain.DbMain.AddInParameter(cmdQueryForEmployee, SQLString.StartDate, DbType.DateTime, startDate);
                    this.GARRERIAMain.DbMain.AddInParameter(cmdQueryForEmployee, SQLString.OUT1, DbType.DateTime, endDate);
                    // Existing records are loaded once for the whole window, then filtered in
                    // memory for each row.
                    DataTable otherdt = this.GARRERIAMain.DbMain.LoadDataTable(cmdQueryForEmployee, GARRERIA.Share.Localizations.ShareResource.Hr_OverTime_NewReference1);
                    foreach (DataRow row in dt.Rows)
                    {

                        // Only newly added rows are checked, so modified rows are never tested for
                        // overlap.
                        if (row.RowState == DataRowState.Added)
                        {

                            var dict = string.Empty;
                            if (row.Table.Columns.Contains(column))
                            {
                                if (row[column] != DBNull.Value)
                                    dict = row[column].ToString();
                            }
                            // Any errors already in the column are kept. When the column is
                            // missing, null or empty, the null check below supplies a fresh
                            // dictionary.
                            var lstDict = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(dict);
                            if (lstDict == null)
                            {
                                lstDict = new Dictionary<string, List<string>>();
                            }
                            // Both times use the same format, because they are inserted into the
                            // text filter expression below.
                            string sStartDate = Convert.ToDateTime(row[SQLString.StartDate]).ToString(CMConstant.DateTimeFormatAppLoad3);
                            string sEndDate = Convert.ToDateTime(row[SQLString.OUT1]).ToString(CMConstant.DateTimeFormatAppLoad3);
                            // The filter format receives, in order, the employee, the
                            // Preprocessing value, the end, the start and the cancel status.
                            var filterData = otherdt.Select(string.Format(ConstantAllowance.ValidIO_OverTime_GetCamera, row[SQLString.IDEmployee].ToString(), row[SQLString.Preprocessing], sEndDate, sStartDate, Job_Tran_Status.CANCEL));
                            if (filterData != null && filterData.Any())
                            {
                                // The exception is built here even though it is only thrown when
                                // no column is given.
                                GARRERIAException exception = new GARRERIAException(null, ConstantAllowance.ValidIO_OverTime,
                                    TableNameOrig, SQLString.Preprocessing, index);
                                exception.Data[ConstantAllowance.ValidIO_OverTime_ErrorArg] =
                                    string.Concat(new string[]
                                    {
                                        row[SQLString.Preprocessing].ToString(),
                                        ConstantAllowance.Dates,
                                        row[Hr_Plan_OverTimeConstant.Work_Date].ToString(),
                                        "sStartDate",
                                        sStartDate,
                                        "sEndDate",
                                        sEndDate
                                    });
                                if (!string.IsNullOrEmpty(column))
                                {
                                    // TryAdd here returns the list for the key, so the error code
                                    // is appended whether the key was new or already present.
                                    lstDict.TryAdd(SQLString.StartDate, new List<string>())
                                           .Add(ConstantAllowance.ValidIO_OverTime);
                                    lstDict.TryAdd(SQLString.OUT1, new List<string>())
                                            .Add(ConstantAllowance.ValidIO_OverTime);

                                }
                                else
                                {
                                    // Throwing stops the loop, so rows after the first overlap are
                                    // not checked.
                                    throw exception;
                                }
                            }

                            if (!string.IsNullOrEmpty(column))
                            {
                                if (row.Table.Columns.Contains(column))
                                {
                                    // The column is only rewritten when there are errors, so rows
                                    // without errors keep their existing value.
                                    if (lstDict.Count > 0)
                                    {
                                        row[column] = JsonConvert.SerializeObject(lstDict);
                                    }
                                }
                            }


                        }

                        index += 1;
                    }


                }
            }

        }
    }
}
