/*
 * Loads and filters work-shift records for the OFM_WORK_INFO business object, and fills approver
 * and email details on single rows. Each constructor optionally runs LoadData, then always runs
 * LoadFields. LoadData and LoadEmptyData fetch one string of the current user's job-transaction
 * ids; LoadEmptyData also adds lookup tables through LoadOtherDm. LoadDataByJobTran, LoadData2 and
 * LoadChart build SQL from the public filter fields, which callers set first, and all three reload
 * the same table, named TableName, in the shared DataSet. SetManager and SendEmailStep work on a
 * DataRow passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Work_Info : ObjectBase
    {
        public string CLIENT_TYPE = string.Empty;
        /// <summary>
        /// Filter for LoadData2 and LoadChart. A value starting with Names.EmployeeList selects the
        /// employee join. Any other non-empty value is treated as a position id.
        /// </summary>
        public string PositionId = string.Empty;
        /// <summary>
        /// Read by LoadDataByJobTran only when Pr_Key is empty. It then replaces the whole query
        /// with a manager-scoped selection over OFM_WORK_SHIFT.
        /// </summary>
        public bool IsManager;
        public string Pr_Key = string.Empty;
        /// <summary>
        /// Start and End bound the date filters. LoadData2 (with All_Year true) and LoadChart treat
        /// default(DateTime) in either field as "not set" and add no range. The manager branch of
        /// LoadDataByJobTran uses them whatever their value.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        public bool All_Year;
        /// <summary>
        /// A null or empty value adds no status filter in LoadDataByJobTran or LoadData2.
        /// </summary>
        public string work_status = string.Empty;
        /// <summary>
        /// When true, LoadData2 keeps only rows whose is_guard is '1'.
        /// </summary>
        public bool isGuard;
        /// <summary>
        /// time_start and time_end add a window to LoadDataByJobTran only when both differ from
        /// DateTime(1,1,1). Setting just one of them filters nothing.
        /// </summary>
        public DateTime time_start;
        public DateTime time_end;
        public string id_entrance = string.Empty;

        /// <summary>
        /// Runs the job-transaction query at once. The lookup tables from LoadOtherDm are not
        /// loaded here.
        /// </summary>
        public Ofm_Work_Info(GARRERIAMain ftsmain) : base(ftsmain, "OFM_WORK_INFO")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the query, so DataTable stays unset until a load method
        /// runs.
        /// </summary>
        public Ofm_Work_Info(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "OFM_WORK_INFO")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, but also forwards NoDanhmuc to the base constructor.
        /// </summary>
        public Ofm_Work_Info(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "OFM_WORK_INFO", NoDanhmuc)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Builds a new FieldCollection on each call, replacing any earlier list. Each entry is
        /// looked up by table name, column name, DbType and the DataField.General.CHECK flag.
        /// </summary>
        override public void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG_ID", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORDER_NUMBER", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_TYPE", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_REASON", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHECK_TIMES", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CAUSE", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "METHODS", System.Data.DbType.Int32, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "methods_select", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STEP_NUMBER", System.Data.DbType.Int32, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISVIOLATION", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISINSPECTOR", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISGUARDED", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_check_time", System.Data.DbType.Date, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISESCORT", System.Data.DbType.Date, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMAGES", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VIDEOS", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUDIORECORDINGS", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Isreceived", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Report", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_check", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "position_id", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SCHEDULE_ID", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "violation_level", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "work_status", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISHANDLE", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LATITUDE", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LONGITUDE", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_SCREEN", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_ID", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "work_time", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id_patrol", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "file_path", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", System.Data.DbType.DateTime, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_by", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Date", System.Data.DbType.DateTime, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_by", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Owner_Id", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Owner_Department_Id", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Owner_Organization_Id", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Owner_Company_Id", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Version", System.Data.DbType.Int64, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", System.Data.DbType.String, DataField.General.CHECK));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LINE_ID", System.Data.DbType.String, DataField.General.CHECK));
            // Set after the list is built, so ENTRANCE_ID sits in the inherited ExcludedFieldList
            // next to the registered fields.
            ExcludedFieldList = "ENTRANCE_ID";
        }

        /// <summary>
        /// Every lookup is guarded by DataSet.Tables.IndexOf. Calling this again keeps tables
        /// already loaded and adds only the missing ones.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("EMPLOYEE_DM") < 0)
            {
                DataTable dr = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "EMPLOYEE_DM", "EMPLOYEE_LIST", "CHECK");
            }

            if (this.DataSet.Tables.IndexOf("DEPARTMENT_DM") < 0)
            {
                DataTable fr = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DEPARTMENT_DM", "DEPARTMENT_LIST", "CHECK");
            }

            if (this.DataSet.Tables.IndexOf("ORG_SRC") < 0)
            {
                DataTable gc = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ORG_SRC", "VW_ORGANIZATION", "CHECK");
            }

            if (this.DataSet.Tables.IndexOf("COMPANY_SRC") < 0)
            {
                DataTable gn = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "COMPANY_SRC", "VW_COMPANY", "CHECK");
            }

            if (this.DataSet.Tables.IndexOf("HR_AFA_SHIFT_SOURCE") < 0)
            {
                DataTable gy = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_AFA_SHIFT_SOURCE", "HR_AFA_SHIFT", "CHECK");
            }

            if (this.DataSet.Tables.IndexOf("DM_TREE_SOURCE") < 0)
            {
                DataTable hj = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_TREE_SOURCE", "DM_TREE", "CHECK");
            }

            if (this.DataSet.Tables.IndexOf("DM_TREE_SOURCE_1") < 0)
            {
                DataTable hu = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_TREE_SOURCE_1", "VW_DM_TREE", "CHECK");
            }

            if (this.DataSet.Tables.IndexOf("ORG_SHORT_NAME_SOURCE") < 0)
            {
                DataTable @if = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ORG_SHORT_NAME_SOURCE", "ORG_SHORT_NAME_SOURCE", "CHECK");
            }

            // This status table is built in code by Ofm_working_Status and added directly, not
            // read through LoadLocalizedTable.
            if (this.DataSet.Tables.IndexOf("Dm_Status_Booking") < 0)
            {
                DataSet.Tables.Add(Ofm_working_Status.Dm_Status_Booking_Ofm(this.GARRERIAMain));
            }

            if (this.DataSet.Tables.IndexOf("SHIFT_SOURCE") < 0)
            {
                DataTable iy = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SHIFT_SOURCE", "VW_HR_AFA_SHIFT", "CHECK");
            }

            // Unlike the other lookups, the fourth argument here is an SQL tail rather than
            // "CHECK". It keeps schedule rows with Valid_From on or after today and groups them by
            // Employee_id.
            if (this.DataSet.Tables.IndexOf("OFF_LINE_TABLET") < 0)
            {
                DataTable jj = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "OFF_LINE_TABLET", "[HR_OFFICES_SHIFT_SCHEDULE_EMPLOYEE]", "Where Valid_From >= cast(getdate() as date) group by Employee_id");
            }

            // Reads email template rows for a fixed set of Code values straight through DbMain
            // into a table named Template.
            if (this.DataSet.Tables.IndexOf("Template") < 0)
            {
                string sql = "select * from[HR_UTIL_EMAIL_TEMPLATE] where Code = '2395' or Code = '2394' or Code = '2472' or Code = '011129' or Code = '2462' or Code = '2465' or Code = '1049' or Code = '2470' or Code = '2491' or Code = '2492' or Code = '2493'";
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "Template");

            }
        }

        /// <summary>
        /// Loads the same single-row job-transaction summary as LoadData, then pulls the lookup
        /// tables into the same DataSet. The inner query keeps each JOB_TRAN_ID once (Group by) for
        /// the user's non-cancelled transactions on the patrol form. FOR XML PATH('') joins them as
        /// "id, " pieces, and LEFT(len-1) trims the tail. For ids 5 and 9 the text is "5, 9, "; SQL
        /// Server's LEN ignores the trailing space and gives 5, so LEFT keeps 4 characters, "5, 9".
        /// With no matching ids the result is still one row, holding NULL.
        /// </summary>
        override public void LoadEmptyData()
        {
            string[] textList = { "SELECT LEFT(A.JOB_TRAN , len(A.JOB_TRAN) -1) AS VW_JOB_TRAN FROM (SELECT (SELECT (CAST(VW.JOB_TRAN_ID AS NVARCHAR(MAX))  +  ', ')  " +
                " FROM (SELECT JOB.JOB_TRAN_ID FROM HR_JOB_TRAN JOB INNER JOIN HR_JOB_TRAN_CONFIG_EMPLOYEE JCE ON JOB.JOB_TRAN_ID = JCE.JOB_TRAN_ID " +
                "WHERE TRAN_STATUS <> '", JobOfferManagement.Job_Tran_Status.CANCEL, "' AND JCE.FORM_ID = '", Names.FormOFM_Patrol,
                "' AND EMPLOYEE_ID= @EMPLOYEE_ID",
                " Group by JOB.JOB_TRAN_ID) VW FOR XML PATH('') ) AS JOB_TRAN) AS A" };

            string sql = string.Concat(textList);
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Only the employee id is a bound parameter. The cancel status and form id are placed
            // into the SQL text as literals.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", System.Data.DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Points DataTable at the table just loaded, so later calls such as LoadDataByJobTran
            // have a table to clear.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Same summary query as LoadEmptyData, without the lookup tables. The loading constructors
        /// call this.
        /// </summary>
        override public void LoadData()
        {
            string[] textList = { "SELECT LEFT(A.JOB_TRAN , len(A.JOB_TRAN) -1) AS VW_JOB_TRAN FROM (SELECT (SELECT (CAST(VW.JOB_TRAN_ID AS NVARCHAR(MAX))  +  ', ')  " +
                "FROM (SELECT JOB.JOB_TRAN_ID" +
                " FROM HR_JOB_TRAN JOB INNER JOIN HR_JOB_TRAN_CONFIG_EMPLOYEE JCE ON JOB.JOB_TRAN_ID = JCE.JOB_TRAN_ID " +
                "WHERE TRAN_STATUS <> '", JobOfferManagement.Job_Tran_Status.CANCEL, "' AND JCE.FORM_ID = '", Names.FormOFM_Patrol,
                "' AND EMPLOYEE_ID= @EMPLOYEE_ID",
                " Group by JOB.JOB_TRAN_ID) VW FOR XML PATH('') ) AS JOB_TRAN) AS A" };

            string sql = string.Concat(textList);
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", System.Data.DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// The row passed as Row must carry a job_tran_id column, which is used to build the email
        /// report. A DBNull value becomes an empty string through ToString.
        /// </summary>
        public void SendEmailStep(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm Rpt = new Rpt_Email_Ofm_Work_Info(GARRERIAMain, Row["job_tran_id"].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, Rpt, TemplateId, null, null, true);
        }
        /// <summary>
        /// Requires DataTable to be set, by a loading constructor or an earlier load, because it is
        /// read before any query runs. Only one of three branches shapes the query, in this order:
        /// Pr_Key, then IsManager, then Condittion. Optional time, status and delete-state filters
        /// are added after that.
        /// </summary>
        public void LoadDataByJobTran()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                // Empties the current rows so the fill below does not add to rows from an earlier
                // load.
                this.DataTable.Clear();
            }
            string sql = "";
            string[] textList = {"SELECT LEFT(A.* , len(A.*) -1) AS VW_JOB_TRAN FROM (SELECT (SELECT (CAST(VW.JOB_TRAN_ID AS NVARCHAR(MAX))  +  ', ')  ",
                "FROM (SELECT JOB.JOB_TRAN_ID FROM HR_JOB_TRAN JOB INNER JOIN HR_JOB_TRAN_CONFIG_EMPLOYEE JCE ON JOB.JOB_TRAN_ID = JCE.JOB_TRAN_ID WHERE TRAN_STATUS <> '",
                JobOfferManagement.Job_Tran_Status.CANCEL,
                "' AND JCE.FORM_ID = '",Names.FormOFM_Patrol,
                "' AND EMPLOYEE_ID= @EMPLOYEE_ID", " Group by JOB.JOB_TRAN_ID) VW FOR XML PATH('') )) AS A)" };

            sql = string.Concat(textList);
            // Pr_Key wins over IsManager and Condittion; the else-if chain stops at the first
            // branch that applies.
            if (!Pr_Key.IsEquals(string.Empty))
            {
                sql = sql.StringWhereAdd("WORK_SHIFT.work_shift_id = @ORG_ID");
            }
            else if (this.IsManager)
            {
                // Replaces, rather than extends, the query built above. The result is a WORK_SHIFT
                // subquery filtered by BuildStatusWhereHaveDelete and by Work_time between Start
                // and End. Rows pass if the org, the employee's department or the employee's org
                // group is in a list that GetArrays reads from PM_EVALUTION_MANAGER for the
                // current user. The DESIRED_ORG_ID list serves both the ORG_ID and the
                // ORG_GROUP_ID tests.
                string[] textList1 = {" (SELECT * FROM OFM_WORK_SHIFT WORK_SHIFT WHERE " +
                    this.GARRERIAMain.BuildStatusWhereHaveDelete("") + " and (Work_time BETWEEN '" + Functions.ParseDateTime(this.Start) + "' and '" + Functions.ParseDateTime(this.End) +
                    "') AND (ORG_ID IN (" + this.GARRERIAMain.GetArrays("SELECT DESIRED_ORG_ID FROM PM_EVALUTION_MANAGER WHERE EMPLOYEE_ID = " + this.GARRERIAMain.UserInfo.EmployeeId) +
                    ") OR EMPLOYEE_ID IN (SELECT EMPLOYEE_ID  FROM HR_EMPLOYEE WHERE DEPARTMENT_ID IN (" + this.GARRERIAMain.GetArrays("SELECT DESIRED_DEPARTMENT_ID FROM PM_EVALUTION_MANAGER WHERE EMPLOYEE_ID = " +
                    this.GARRERIAMain.UserInfo.EmployeeId) + ")) " + " OR EMPLOYEE_ID IN (SELECT EMPLOYEE_ID  FROM HR_EMPLOYEE WHERE ORG_GROUP_ID IN (" +
                    this.GARRERIAMain.GetArrays("SELECT DESIRED_ORG_ID FROM PM_EVALUTION_MANAGER WHERE EMPLOYEE_ID = " + this.GARRERIAMain.UserInfo.EmployeeId) +
                    ")))WORK_SHIFT" };  
                sql = string.Concat(textList1);
            }
            else if (this.Condittion != "" && this.Condittion != null)
            {
                sql = sql.StringWhereAdd(Condittion);
            }

            if (this.time_start != new DateTime(1, 1, 1))
            {
                if (this.time_end != new DateTime(1, 1, 1))
                {
                    // Appended as raw text starting with AND, not through StringWhereAdd. A row
                    // matches if either its Work_time or its end_time falls between the two dates.
                    string[] textList2 = { sql, "AND (WORK_SHIFT.Work_time BETWEEN '", Functions.ParseDate(this.time_start),
                            "' AND '", Functions.ParseDate(this.time_end), "' OR" +
                            " WORK_SHIFT.end_time BETWEEN '", Functions.ParseDate(this.time_start), "' AND '", Functions.ParseDate(this.time_end) , "')" };
                    sql = string.Concat(textList2);
                }
            }

            // Records whether the @work_status clause was added, so the parameter is bound only
            // when the SQL refers to it.
            bool hasWorkStatus = false;
            if (this.work_status != null)
            {
                if (!this.work_status.IsEquals(""))
                {
                    if (!this.work_status.IsEquals(string.Empty))
                    {
                        // Isnull makes a NULL work_status compare as an empty string.
                        sql = sql.StringWhereAdd("Isnull(WORK_SHIFT.work_status,'') = @work_status");
                        hasWorkStatus = true;
                    }
                }
            }
            // Always added, whatever branch ran above, so rows in DeleteState are left out.
            sql = sql.StringWhereAdd("WORK_SHIFT.Status != '" + Base.Utilities.Variables.DataStatus.DeleteState + "') ");

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", System.Data.DbType.String,this.GARRERIAMain.UserInfo.EmployeeId);
            // GROUP_ID joins three user values in a fixed order: ORG_GROUP_ID, DEPARTMENT_ID, then
            // ORG_CODE. For example, "G1", "D2" and "O3" give "G1D2O3".
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "GROUP_ID", System.Data.DbType.String, this.GARRERIAMain.UserInfo.GetValue("ORG_GROUP_ID", "GROUP_ID").ToString()
                + this.GARRERIAMain.UserInfo.GetValue("DEPARTMENT_ID","GROUP_ID").ToString() + this.GARRERIAMain.UserInfo.GetValue("ORG_CODE", "GROUP_ID").ToString());

            // @ORG_ID is always bound: Pr_Key when set, otherwise the current user's employee id.
            if (!this.Pr_Key.IsEquals(""))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORG_ID", System.Data.DbType.String, this.Pr_Key);
            }
            else
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORG_ID", System.Data.DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            }

            if (hasWorkStatus)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "work_status", System.Data.DbType.String, this.work_status);
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Returns every ofm_work_shift column, plus two constant empty-string columns named
        /// ISFORMCHECK_IMAGE and VW_JOB_TRAN. Afterwards the numeric work_status codes are turned
        /// into text labels.
        /// </summary>
        public void LoadData2()
        {
            string sql = "SELECT off.*, '' as ISFORMCHECK_IMAGE , '' as VW_JOB_TRAN FROM ofm_work_shift off ";

            // With All_Year false, a row matches if WORKING_BOOKING_DATE lies in [@TuNgay,
            // @DenNgay]. The second arm matches only when @TuNgay equals WORKING_BOOKING_DATE
            // exactly. With All_Year true, the range applies only when both Start and End are set;
            // otherwise no date filter is added.
            if (this.All_Year == false)
            {
                sql = sql.StringWhereAdd("(WORKING_BOOKING_DATE BETWEEN @TuNgay and @DenNgay OR @TuNgay BETWEEN WORKING_BOOKING_DATE and WORKING_BOOKING_DATE)");
            }
            else if (!Start.Equals(new DateTime(1, 1, 1, 0, 0, 0)) && !End.Equals(new DateTime(1, 1, 1, 0, 0, 0)))
            {
                sql = sql.StringWhereAdd("(WORKING_BOOKING_DATE BETWEEN @TuNgay and @DenNgay)");
            }

            // Both tests compare against the same empty value, so any non-empty PositionId adds a
            // join.
            if (!PositionId.IsEquals(string.Empty) || !PositionId.IsEquals(""))
            {

                // An EmployeeList-prefixed value joins all HR_EMPLOYEE rows on employee id.
                // PositionId and the prefix are passed to StringJoinLeftAdd with the column name.
                if (PositionId.StartsWith(Names.EmployeeList))
                {
                    sql = sql.StringJoinLeftAdd(
                    "INNER JOIN (SELECT Item, EMPLOYEE_ID FROM HR_EMPLOYEE )E on off.Employee_id = E.EMPLOYEE_ID  ", " Employee_Id ", PositionId, Names.EmployeeList);
                }
                else
                {
                    // Swaps Names.Split_Character for Names.Positoin to build the position id,
                    // which goes into the SQL text. Only position assignments whose PERIOD_TO is
                    // NULL are joined.
                    String tempPositionId = PositionId.Replace(Names.Split_Character, Names.Positoin);

                    sql = sql.StringJoinLeftAdd("INNER JOIN " +
                        "(" +
                        "SELECT Item, EMPLOYEE_ID FROM HR_EMPLOYEE INNER JOIN HR_POSITION_EMPLOYEE_LIST ON HR_EMPLOYEE.EMPLOYEE_ID = HR_POSITION_EMPLOYEE_LIST.EMPLOYEE_LIST_ID " +
                        " INNER JOIN HR_POSITION_DM ON HR_POSITION_EMPLOYEE_LIST.POSITION_ID = HR_POSITION_DM.POSITION_ID" +
                        " WHERE PERIOD_TO IS NULL " + " AND HR_POSITION_DM.POSITION_ID ='" + tempPositionId + "')E on off.employee_id=E.EMPLOYEE_ID  "
                        , " employee_id", PositionId, Names.Positoin);
                }
            }

            if (work_status != null)
            {
                if (!this.work_status.IsEquals(""))
                {
                    if (!this.work_status.IsEquals(string.Empty))
                    {
                        // @work_status is bound below on every call, whether or not this clause
                        // was added.
                        sql = sql.StringWhereAdd("work_status = @work_status");
                    }
                }
            }

            if (isGuard)
            {
                sql = sql.StringWhereAdd("off.is_guard = '1'");
            }
            
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All four parameters are bound on every call, even when the matching clause is
            // absent.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TuNgay", System.Data.DbType.DateTime, this.Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DenNgay", System.Data.DbType.DateTime, this.End);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "bookstatus", System.Data.DbType.String, this.id_entrance);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "work_status", System.Data.DbType.String, this.work_status);

            // Tables[name] returns null before the first load, so clearing happens only when the
            // table already exists.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Rewrites codes in place: "0" becomes Create, "1" Checking Begin, "2" Checking End,
            // and anything else, including NULL or empty, becomes Done. Code reading work_status
            // after this sees labels, not codes.
            foreach (DataRow Row in this.DataTable.Rows)
            {
                if (Row["work_status"].ToString().IsEquals("0"))
                {
                    Row["work_status"] = "Create";
                }
                else if (Row["work_status"].ToString().IsEquals("1"))
                {
                    Row["work_status"] = "Checking Begin";
                }
                else if (Row["work_status"].ToString().IsEquals("2"))
                {
                    Row["work_status"] = "Checking End";
                }
                else 
                {
                    Row["work_status"] = "Done";
                }
            }
        }

        /// <summary>
        /// Loads only the booking times and category for a chart. It writes into the same TableName
        /// table as the other loads, so it replaces any work list loaded before.
        /// </summary>
        public void LoadChart()
        {
            string sql = "SELECT Work_time, Booking_end_work_time, Booking_WORKING_start_time, WORKING_booking_category FROM W3.dbo.OFM_WORK_SHIFT Where ";

            // Unlike LoadData2, there is no All_Year switch; the date range applies only when both
            // Start and End are set.
            if (!Start.Equals(new DateTime(1, 1, 1, 0, 0, 0)) && !End.Equals(new DateTime(1, 1, 1, 0, 0, 0)))
            {
                sql = sql.StringWhereAdd("(WORKING_BOOKING_DATE BETWEEN @TuNgay and @DenNgay)");
            }

            if (!PositionId.IsEquals(string.Empty) || !PositionId.IsEquals(""))
            {

                // Same two position joins as LoadData2, joined on the OFM_WORK_SHIFT table name
                // instead of an alias.
                if (PositionId.StartsWith(Names.EmployeeList))
                {
                    sql = sql.StringJoinLeftAdd(
                    "INNER JOIN (SELECT Item, EMPLOYEE_ID FROM HR_EMPLOYEE )E on OFM_WORK_SHIFT.Employee_id = E.EMPLOYEE_ID  ", " Employee_Id ", PositionId, Names.EmployeeList);
                }
                else
                {
                    String tempPositionId = PositionId.Replace(Names.Split_Character, Names.Positoin);

                    sql = sql.StringJoinLeftAdd("INNER JOIN " +
                        "(" +
                        "SELECT Item, EMPLOYEE_ID FROM HR_EMPLOYEE INNER JOIN HR_POSITION_EMPLOYEE_LIST ON HR_EMPLOYEE.EMPLOYEE_ID = HR_POSITION_EMPLOYEE_LIST.EMPLOYEE_LIST_ID " +
                        " INNER JOIN HR_POSITION_DM ON HR_POSITION_EMPLOYEE_LIST.POSITION_ID = HR_POSITION_DM.POSITION_ID" +
                        " WHERE PERIOD_TO IS NULL " + " AND HR_POSITION_DM.POSITION_ID ='" + tempPositionId + "')E on OFM_WORK_SHIFT.employee_id=E.EMPLOYEE_ID  "
                        , " employee_id", PositionId, Names.Positoin);
                }
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
      this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TuNgay", System.Data.DbType.DateTime, this.Start);
      this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DenNgay", System.Data.DbType.DateTime, this.End);

            // Clears existing rows before the fill, as LoadData2 does.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

        }

        /// <summary>
        /// The row must have ORDER_NUMBER, FORM_ID and EMPLOYEE_ID columns, plus the approver
        /// columns written at the end. When check_times exists, it picks ORDER_NUMBER; a non-empty
        /// job_tran_id then overrides that value.
        /// </summary>
        public void SetManager(DataRow row ,string job_tran_id = "", string employee_id = "", string Pr_Org_Contly = "")
        {
            if (row.Table.Columns.Contains("check_times"))
            {
                // DBNull counts as 0. A non-numeric value makes Convert.ToInt32 throw.
                int times = row["check_times"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["check_times"]);

                // 0 maps to "000001", 1 to "000002" and 2 to "000003". Any other count, including
                // negatives and counts above 2, maps to "000004". For example, check_times 2 gives
                // "000003".
                if (times == 0)
                {
                    row["ORDER_NUMBER"] = "000001";
                }
                else if (times == 1)
                {
                    row["ORDER_NUMBER"] = "000002";
                }else if (times == 2)
                {
                    row["ORDER_NUMBER"] = "000003";
                }
                else 
                {
                    row["ORDER_NUMBER"] = "000004";
                }
            }

            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["ORDER_NUMBER"] = job_tran_id;
            }
             
            // This EMPLOYEE_ID is kept only if the manager lookup below finds no row. Otherwise it
            // is overwritten.
            if (!string.IsNullOrEmpty(employee_id))
            {
                row["EMPLOYEE_ID"] = employee_id;
            }

            // Looks up approvers by the final ORDER_NUMBER and the row's FORM_ID in the
            // alternative-step table. The returned DataSet must contain an EMPLOYEE_DM table.
            DataSet dsMan = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["ORDER_NUMBER"].ToString(), row["FORM_ID"].ToString(),
                "", null, JobOfferManagement.Job_Tran_Config_Employee_Step.TableType.JOB_TRAN_CONFIG_EMPLOYEE_STEP_ALTERNATIVE);

            // Only the first approver row is copied. With none, the row keeps the values set
            // above.
            if (dsMan.Tables["EMPLOYEE_DM"].Rows.Count > 0)
            {
                DataRow dr = dsMan.Tables["EMPLOYEE_DM"].Rows[0];

                row["EMPLOYEE_ID"] = dr["EMPLOYEE_ID"];
                row["DEPARTMENT_ID"] = dr["DEPARTMENT_ID"];
                row["DESIRED_ORG_NAME"] = dr["DESIRED_ORG_NAME"];
                row["NATION_SERIAL_NO"] = dr["NATION_SERIAL_NO"];
                row["DESIRED_DEPARTMENT_ID"] = dr["DESIRED_DEPARTMENT_ID"];
                row["DESIRED_DEPARTMENT_NAME"] = dr["DESIRED_DEPARTMENT_NAME"];
                row["DESIRED_ORG_GROUP_ID"] = dr["DESIRED_ORG_GROUP_ID"];
                row["DESIRED_ORG_GROUP_NAME"] = dr["DESIRED_ORG_GROUP_NAME"];
            }
        }
    }
}
