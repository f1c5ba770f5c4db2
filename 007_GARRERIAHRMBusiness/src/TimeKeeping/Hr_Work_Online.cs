/*
 * Loads, creates and routes records of the online work registration table through a configured
 * approval chain. Constructors choose whether to load a filtered list with LoadData, to load
 * nothing, or to load rows by key with LoadDataFCM. The public filter fields are read only while
 * SQL is being built, so they must be set before a load method is called. AddNew stamps a draft
 * row with the current user and the tran id, and SetManager then copies routing columns from the
 * manager row returned by Job_Tran_Config_Employee_Step.GetManager. LoadOtherDm adds lookup tables
 * to the same DataSet, each only once, and the two mail methods wrap a row in an
 * Rpt_Hr_Work_Online template for the step mailer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Record object for DataName.TABLE_HR_WORKONLINE, built on ObjectBase, which supplies DataSet,
    /// DataTable, FieldCollection and the overridable load and AddNew hooks.
    /// </summary>
    public class Hr_Work_Online : ObjectBase
    {
        public string Employee_Id_Reg = string.Empty;
        /// <summary>
        /// Copied onto every row made by AddNew, and passed to getStep_Permission when LoadData
        /// runs in manager mode.
        /// </summary>
        public string Job_Tran_Id = string.Empty;

        /// <summary>
        /// Written into COL_FR_REF of each new row by AddNew; can be changed later through
        /// SetTranId.
        /// </summary>
        private string tranId = string.Empty;
        private string type = string.Empty;

        /// <summary>
        /// A DateTime that was never assigned has Year 1. The date range filter is added only when
        /// both Start and End have a year other than 1, so setting just one of them has no effect.
        /// </summary>
        public DateTime Start;
        public DateTime End;

        /// <summary>
        /// When not empty, LoadData keeps only rows whose COL_JOB_TRAN_STATUS_ID equals this value,
        /// bound as a parameter.
        /// </summary>
        public string Job_Tran_Status_Id;

        public string Work_Plan_Id = string.Empty;

        /// <summary>
        /// Separated key list used only by LoadDataByStep. When it is set, the status, manager and
        /// step filters in that method are skipped.
        /// </summary>
        public string listPrKey = string.Empty;

        /// <summary>
        /// Id of the employee whose steps are being listed. In LoadDataByStep it is bound both as
        /// Employee_Process_Id and as a LIKE pattern.
        /// </summary>
        public string Step_Employee_Id = string.Empty;

        /// <summary>
        /// Ds id cần user xử lý
        /// </summary>
        public string Status = string.Empty;

        /// <summary>
        /// Organisation value passed to AddNew. It is written to the row only when not empty, and
        /// it is always forwarded to GetManager, whose result may overwrite it.
        /// </summary>
        public string Pr_Org_Contly = string.Empty;

        /// <summary>
        /// Switches LoadData and LoadDataByStep to the approver view. In that view only permitted
        /// rows are shown and DRAFT and WITHDRAW rows are hidden.
        /// </summary>
        public bool IsManage;

        /// <summary>
        /// Key list for LoadData, expanded with Functions.PopulateString, and for LoadDataFCM,
        /// split on commas in SQL.
        /// </summary>
        public string PrkeyList;

        /// <summary>
        /// Khai báo các hàm cho việc tương tác với database
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tranid"></param>
        /// <param name="type"></param>
        /// <param name="condittion"></param>
        public Hr_Work_Online(GARRERIAMain ftsmain, DataSet ds, string tranid, string type, string condittion)
            : base(ftsmain, ds, DataName.TABLE_HR_WORKONLINE)
        {
            // The condition is stored before LoadData runs, so it is already in place during the
            // first load.
            this.Condittion = condittion;
            this.tranId = tranid;
            this.type = type;
            // Fields are registered before data is loaded in this constructor.
            this.LoadFields();
            // This runs before the caller can set any filter field, so the first load uses only
            // defaults: no date range, not manager mode and no employee filter. Call LoadData
            // again after setting the filters.
            LoadData();
        }
        public Hr_Work_Online(GARRERIAMain ftsmain, string tranid, string type, bool isempty)
            : base(ftsmain, DataName.TABLE_HR_WORKONLINE)
        {

            // tranId is kept even when isempty skips the load, so a later AddNew still stamps it
            // into COL_FR_REF.
            this.tranId = tranid;
            this.type = type;
            this.LoadFields();
            // With isempty true the object holds only its field list until a load method is
            // called.
            if (!isempty)
            {
                LoadData();
            }
        }
        /// <summary>
        /// Here data is loaded before LoadFields, which is the reverse of the other constructors.
        /// NoDanhmuc goes to the base, and LoadOtherDm reads it to skip the lookup tables.
        /// </summary>
        public Hr_Work_Online(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, DataName.TABLE_HR_WORKONLINE, NoDanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// PrkeyList must be assigned before LoadDataFCM, which reads it to restrict rows.
        /// </summary>
        public Hr_Work_Online(GARRERIAMain ftsmain, bool isLoadDataFCM, bool nodanhmuc, string pr_key)
            : base(ftsmain, DataName.TABLE_HR_WORKONLINE, nodanhmuc)
        {
            PrkeyList = pr_key;
            if (isLoadDataFCM)
            {
                LoadDataFCM();
            }
            LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch. Each column is described through
        /// FieldManager.GetFieldInfo with its DbType and the same not-null flag, computed as
        /// DataName.NOT_NULL != 0.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_ID, DbType.Guid, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Config_Step_Cur", DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_REF, DbType.Guid, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_WORK_PLAN_ID, DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_EMPLOYEE_ID, DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Comp_Employee_Dp_Sub_Id", DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Org_Contly", DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_KIND, DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_REF_TYPE, DbType.Guid, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_REF_2, DbType.Guid, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_REF_2_TYPE, DbType.Guid, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_REF_3, DbType.Guid, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_REF_3_TYPE, DbType.Guid, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_NOTE, DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_JOB_TRAN_ID, DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_JOB_TRAN_STATUS_ID, DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_OBJECT_1, DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Update_Last_Id", DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Comp_Employee_Wt_Id_Work_Next", DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_CREATED_DATETIME, DbType.DateTime, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_MODIFIED_DATETIME, DbType.DateTime, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_CREATED_BY, DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_MODIFIED_BY, DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_WORK_TIME_DATE, DbType.DateTime, DataName.NOT_NULL != 0));
            // This column is registered as Int32. SetManager writes 0 or
            // Job_Tran_Config_Employee_Step.NextSTEP into it.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Step_Employee_Id", DbType.Int32, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Process_Id", DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_Comp_Employee_Config_Step_Id", DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Comp_Employee_Wt_Id_Reg", DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Comp_Employee_Wt_Id_Update_Last", DbType.String, DataName.NOT_NULL != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataName.COL_FR_OBJ, DbType.String, DataName.NOT_NULL != 0));
            this.ExcludedFieldList = "FR_ID"; //Rieng cho bang MasterTable (Identity_Column)
        }

        /// <summary>
        /// Affects only rows created by later AddNew calls; rows already in DataTable keep their
        /// COL_FR_REF.
        /// </summary>
        public void SetTranId(string tranid)
        {
            this.tranId = tranid;
        }

        /// <summary>
        /// Builds a new draft row. The base row gets the tran fields and timestamps, the current
        /// user as Employee_Id, and then the manager routing from SetManager.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow rw = base.AddNew();
            rw["Job_Tran_Id"] = Job_Tran_Id;
            // Status starts as DRAFT. SetManager also resets it to DRAFT because no status_id is
            // passed below.
            rw["Job_Tran_Status_Id"] = HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
            // tranId is empty unless it came from a constructor or SetTranId.
            rw[DataName.COL_FR_REF] = this.tranId;
            rw[DataName.COL_FR_CREATED_DATETIME] = DateTime.Now;
            rw[DataName.COL_FR_MODIFIED_DATETIME] = DateTime.Now;

            if (!string.IsNullOrEmpty(Pr_Org_Contly))
            {
                rw["Pr_Org_Contly"] = Pr_Org_Contly;
            }

            // The current user is written first because SetManager reads row["Employee_Id"] to
            // look up the manager, and may then replace it with the manager's Employee_Id.
            rw["Employee_Id"] = this.GARRERIAMain.UserInfo.EmployeeId;

            // The empty strings make SetManager keep the Job_Tran_Id and Employee_Id already on
            // the row. Pr_Org_Contly is passed through even when empty.
            this.SetManager(rw, string.Empty, string.Empty, string.Empty, Pr_Org_Contly);
            // EndEdit closes the row edit only after all routing columns are filled.
            rw.EndEdit();

            return rw;
        }

        /// <summary>
        /// Fills the routing columns of a row from the first manager returned for the
        /// TIMEKEEPING_ONLINE step config. Optional arguments override Job_Tran_Id, Employee_Id and
        /// status before the lookup, and empty arguments leave those columns untouched.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            // Reset first, so a row for which no manager is found ends with step 0.
            row["Step_Employee_Id"] = 0;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["Job_Tran_Id"] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row["Employee_Id"] = employee_id;
            }
            // Status is forced to DRAFT unless status_id is given. Calling this on an existing row
            // without a status therefore turns it back into a draft.
            row["Job_Tran_Status_Id"] = HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row["Job_Tran_Status_Id"] = status_id;
            }

            // The lookup uses the row's values after the overrides above, so passing employee_id
            // changes whose manager is found.
            var ds = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, row["Job_Tran_Id"].ToString(), row["Employee_Id"].ToString(), Pr_Org_Contly, null, Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.TIMEKEEPING_ONLINE);
            // Only the first row of the Manager_User table is used. When that table is empty, the
            // row keeps its own Employee_Id and Pr_Org_Contly and a step of 0.
            if (ds.Tables["Manager_User"].Rows.Count > 0)
            {
                var rwManager = ds.Tables["Manager_User"].Rows[0];
                row["Employee_Id"] = rwManager["Employee_Id"];
                row["Job_Tran_Comp_Employee_Config_Step_Id"] = rwManager["Job_Tran_Comp_Employee_Config_Step_Id"];
                row["Comp_Employee_Dp_Sub_Id"] = rwManager["Comp_Employee_Dp_Sub_Id"];
                row["Pr_Org_Contly"] = rwManager["Pr_Org_Contly"];
                // Obj_Name is copied only if the row's table has that column, so rows from tables
                // without it do not throw.
                if (row.Table.Columns.Contains("Obj_Name"))
                {
                    row["Obj_Name"] = rwManager["Obj_Name"];
                }
                row["Employee_Update_Last_Id"] = rwManager["Employee_Update_Last_Id"];
                row["Comp_Employee_Wt_Id_Reg"] = rwManager["Comp_Employee_Wt_Id_Reg"];
                row["Comp_Employee_Wt_Id_Work_Next"] = rwManager["Comp_Employee_Wt_Id_Work_Next"];
                row["Comp_Employee_Wt_Id_Update_Last"] = rwManager["Comp_Employee_Wt_Id_Update_Last"];
                row["Job_Config_Step_Cur"] = rwManager["Job_Config_Step_Cur"];
                // The step is set to NextSTEP only when a manager was found; this is what tells a
                // routed row from one left at 0.
                row["Step_Employee_Id"] = Job_Tran_Config_Employee_Step.NextSTEP;
            }

        }

        /// <summary>
        /// Hàm kiểm tra có dữ liệu truyền vào không
        /// </summary>
        /// <param name="CapNhatCuoi">STEP_1,STEP_2,...</param>
        /// <returns></returns>
        private string GetFilter_Hr_Work_Online_Step(string CapNhatCuoi = "STEP_1")
        {
            // With no Step_Employee_Id the filter is empty and the query is not restricted by
            // step.
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                // With an empty kind, the row key is compared directly with the
                // Employee_Process_Id parameter. LoadDataByStep binds that parameter to
                // Step_Employee_Id.
                if (string.IsNullOrEmpty(CapNhatCuoi))
                {
                    return " and (" + DataName.COL_FR_PK + " = " + this.GARRERIAMain.BuildParameterName("Employee_Process_Id") + ")";
                }
                else
                {
                    // Otherwise rows are kept whose key appears as fr_ref in a step table row of
                    // the given kind. For example, "STEP_1" keeps work rows that have a STEP_1
                    // step with Comp_Employee_Ws_Id equal to the parameter.
                    return " and " + DataName.COL_FR_PK + " in (select fr_ref from "
                        + "(select * from " + DataName.TABLE_HR_WORK_ONLINE_STEP + " where " + DataName.COL_FR_KIND + " = '" + CapNhatCuoi
                        + "') as " + DataName.TABLE_HR_WORK_ONLINE_STEP + " where " + DataName.TABLE_HR_WORK_ONLINE_STEP + ".Comp_Employee_Ws_Id = " + this.GARRERIAMain.BuildParameterName("Employee_Process_Id")
                        + ")";
                }

            }
            return string.Empty;
        }

        /// <summary>
        /// Hàm kiểm tra có dữ liệu truyền vào không
        /// </summary>
        /// <returns></returns>
        private string GetFilter_Hr_Work_Online_Data()
        {
            // Empty listPrKey leaves the query unrestricted.
            if (!string.IsNullOrEmpty(listPrKey))
            {
                // Keys are split in SQL by GetDataSplit using SqlHelpper.SPLIT_CHARACTER. The
                // @listPrKey parameter must be bound by the caller; LoadDataByStep binds listPrKey
                // under DataName.COL_LIST_PR_KEY.
                return " and Hrm_Work_Online.pr_key in (select a.data from GetDataSplit(@listPrKey," + SqlHelpper.SPLIT_CHARACTER + ") as a)";
            }
            return string.Empty;
        }

        /// <summary>
        /// Loads the data by id
        /// </summary>
        /// <param name="idvalue"></param>
        public override void LoadDataByID(object idvalue)
        {
            // Clearing first stops rows from an earlier load from staying in the table alongside
            // the new result.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // Reads from the view, not the base table, and limits the result to
            // KIND_HRM_WORK_ONLINE rows.
            string sqlStr = "Select * from " + DataName.VIEW_HR_WORKONLINE + " where " + DataName.COL_FR_ID + " = @" + DataName.COL_FR_ID + " and " + DataName.COL_FR_KIND + " = '" + DataName.KIND_HRM_WORK_ONLINE + "'";
            DbCommand obcom = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            // idvalue must have a ToString form that Guid.Parse accepts. A non-Guid value throws
            // FormatException before any query runs.
            this.GARRERIAMain.DbMain.AddInParameter(obcom, DataName.COL_FR_ID, DbType.Guid, Guid.Parse(idvalue.ToString()));
            this.GARRERIAMain.DbMain.LoadDataSet(obcom, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadEmptyData()
        {
            // The 1 = 0 condition returns no rows but gives the DataTable the view's columns, so
            // AddNew can fill them.
            string sqlStr = "Select * from " + DataName.VIEW_HR_WORKONLINE + " where 1 = 0";
            DbCommand obcom = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            this.GARRERIAMain.DbMain.LoadDataSet(obcom, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookups are loaded here too, so an empty form still has its lookup tables.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string listFrkey_Step = string.Empty;
            // In manager mode the current user's step permissions decide which keys are visible.
            if (IsManage)
            {
                //lay danh sach step ma user có quyền xử lý.
                var stepPermission = Job_Tran_Config_Employee_Step.getStep_Permission(this.GARRERIAMain, this.GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Id, DataName.TABLE_HR_PERMISSION_TA);
                // Holds the keys the user may process; it is empty when the user has no permitted
                // step.
                listFrkey_Step = stepPermission.list_frkey_step;
                // The permission table is added to the DataSet only once. Later calls reuse the
                // table already there, even though the key list is computed again.
                if (DataSet.Tables.IndexOf(DataName.TABLE_HR_PERMISSION_TA) < 0)
                {
                    this.DataSet.Tables.Add(stepPermission.step_Permission);
                }
            }
            string sqlStr = "Select * from " + DataName.VIEW_HR_WORKONLINE + " where " + DataName.COL_FR_KIND + " = '" + DataName.KIND_HRM_WORK_ONLINE + "'";

            if (Start.Year != 1)
            {
                if (End.Year != 1)
                {
                    // The dates are written into the SQL text through Functions.ParseDate, not
                    // bound as parameters.
                    sqlStr = sqlStr + " and (" + DataName.COL_WORK_TIME_DATE + " between " + Functions.ParseDate(Start) + " and " + Functions.ParseDate(End) + ")";
                }
            }

            if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
            {
                sqlStr = sqlStr + " and (" + DataName.COL_JOB_TRAN_STATUS_ID + " = " + this.GARRERIAMain.BuildParameterName(DataName.COL_JOB_TRAN_STATUS_ID) + ")";
            }
            if (IsManage)
            {
                // Approvers never see DRAFT or WITHDRAW rows.
                sqlStr = sqlStr + " and " + DataName.COL_JOB_TRAN_STATUS_ID + " not in ('" + Job_Tran_Status.WITHDRAW + "','" + Job_Tran_Status.DRAFT + "')";

                if (!string.IsNullOrEmpty(listFrkey_Step))
                {
                    // Restricts the result to the permitted keys, expanded by
                    // Functions.PopulateString.
                    sqlStr = sqlStr + " and " + DataName.COL_FR_PK + " in " + Functions.PopulateString(listFrkey_Step);
                }
                else
                {
                    // With no permitted keys, the fixed condition DataName.VIEW_COL_IS_RETURN_NULL
                    // is appended instead of a key list.
                    sqlStr = sqlStr + " and " + DataName.VIEW_COL_IS_RETURN_NULL;
                }
            }
            else if (!string.IsNullOrEmpty(Employee_Id_Reg))
            {
                sqlStr = sqlStr + " and (" + DataName.COL_EMPLOYEE_ID + " = " + this.GARRERIAMain.BuildParameterName(DataName.COL_EMPLOYEE_ID) + ")";
            }
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                // PrkeyList restricts by COL_FR_KEY and is applied in both modes.
                sqlStr = sqlStr + " and (" + DataName.COL_FR_KEY + " in " + Functions.PopulateString(PrkeyList) + ")";
            }
            if (!string.IsNullOrEmpty(Work_Plan_Id))
            {
                sqlStr = sqlStr + " and " + DataName.COL_WORK_PLAN_ID + " = @" + DataName.COL_WORK_PLAN_ID;
            }
            // A fixed trailing condition, so the WHERE clause always ends with a complete term.
            sqlStr = sqlStr + " and 1=1";
            DbCommand obcom = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // All three parameters are added whether or not their clause was appended. Unused ones
            // are empty strings or null.
            this.GARRERIAMain.DbMain.AddInParameter(obcom, "Employee_Id", DbType.String, Employee_Id_Reg);
            this.GARRERIAMain.DbMain.AddInParameter(obcom, DataName.COL_JOB_TRAN_STATUS_ID, DbType.String, Job_Tran_Status_Id);
            this.GARRERIAMain.DbMain.AddInParameter(obcom, DataName.COL_WORK_PLAN_ID, DbType.String, Work_Plan_Id);
            this.GARRERIAMain.DbMain.LoadDataSet(obcom, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookups are loaded after the main table, and only when NoDanhmuc is false.
            LoadOtherDm();
        }

        /// <summary>
        /// Lists the rows that involve Step_Employee_Id at STEP_1. Many Job_Tran_Id kinds and all
        /// REJECT rows are left out. Unlike LoadData, it orders by work date descending and does
        /// not load lookups.
        /// </summary>
        public void LoadDataByStep()
        {

            string sqlStr = "Select * from " + DataName.VIEW_HR_WORKONLINE + " where " + DataName.COL_FR_KIND + " = '" + DataName.KIND_HRM_WORK_ONLINE + "'"
                + GetFilter_Hr_Work_Online_Data()
                + " and " + DataName.COL_JOB_TRAN_ID + " not in ('"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.MACHINE_TRANSFER + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.ANALYSIS + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.APPLY_JOB_SHIFT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.CHANGER_HOLDAY + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.CHANGE_LEAVE + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.CHECK_SHIFT_OT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.CHECK_SHIFT_RS + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.CHECK_SHIFT_WF + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.DECISION_PLAN + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.DECISSION_APPROVAL_AFTER_SHIFT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.DECISSION_APPROVAL_BEFORE_SHIFT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.DECISSION_SHIFT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.ED_TIMEKEEPING_GIVE + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.ED_TIMEKEEPING_MACHINE + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.ED_TIMEKEEPING_SHIFT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.ED_TIMEKEEPING_SHIFTCHANGE + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.FIND_SHIFT_MACHINE_OT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.FIND_SHIFT_OT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.FORMULAR_END + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.ADD_HOURS + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.TRANSFER_WORK + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.DAYOFF_RESIGN + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.DIASABLE_EMPLOYEE + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.HR_EMPLOYEE_RESIGN + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.HR_EMPLOYEE_CHANGE_WORK_PLACE + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.HR_EMPLOYEE_DENY + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.HR_EMPLOYEE_ADD_NEW + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.AFTERT_SHIFT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.BEFORE_SHIFT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.BIRTHDAY + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.SALARY_REVIEW + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.TRANSACTION_OJT + "','"
                + Job_Tran_Config_Employee_Step.Sub_ConfigKind_Step.TRANSACTION_OJT_END + "')"
                + " and " + DataName.COL_JOB_TRAN_STATUS_ID + " <> '"
                + Job_Tran_Status.REJECT
                + "'"
                + GetFilter_Hr_Work_Online_Step("STEP_1");

            // Employee_Id_Reg is compared with COL_EMPLOYEE_ID, using a parameter named
            // Employee_Update_Last_Id that is bound below.
            if (!string.IsNullOrEmpty(Employee_Id_Reg))
            {
                sqlStr = sqlStr + " and " + DataName.COL_EMPLOYEE_ID + " = @Employee_Update_Last_Id";
            }
            // An explicit key list overrides the manager, status and step filters, so those rows
            // are returned whatever their status or handler.
            if (string.IsNullOrEmpty(listPrKey))
            {
                if (IsManage)
                {
                    sqlStr = sqlStr + " and " + DataName.COL_JOB_TRAN_STATUS_ID + " not in ('" + Job_Tran_Status.DRAFT + "','" + Job_Tran_Status.WITHDRAW + "')";
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    // Status, not Job_Tran_Status_Id, is bound to this parameter in this method.
                    sqlStr = sqlStr + " and " + DataName.COL_JOB_TRAN_STATUS_ID + " = " + this.GARRERIAMain.BuildParameterName(DataName.COL_JOB_TRAN_STATUS_ID);
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // A row matches when COL_COMP_EMPLOYEE_WS_ID contains the employee id, or when
                    // the id equals one of three single-value columns.
                    sqlStr = sqlStr + " and (" + DataName.COL_COMP_EMPLOYEE_WS_ID + " like " + this.GARRERIAMain.BuildParameterName(DataName.COL_COMP_EMPLOYEE_WS_ID)
                        + " or Comp_Employee_Update_Last = " + this.GARRERIAMain.BuildParameterName("Employee_Process_Id")
                        + " or " + DataName.COL_EMPLOYEE_ID + " = " + this.GARRERIAMain.BuildParameterName("Employee_Process_Id")
                        + " or Employee_Update_Last_Id = " + this.GARRERIAMain.BuildParameterName("Employee_Process_Id")
                        + ")";
                }
            }
            if (!string.IsNullOrEmpty(Work_Plan_Id))
            {
                sqlStr = sqlStr + " and " + DataName.COL_WORK_PLAN_ID + " = @" + DataName.COL_WORK_PLAN_ID;
            }

            if (Start.Year != 1)
            {
                if (End.Year != 1)
                {
                    sqlStr = sqlStr + " and (" + DataName.COL_WORK_TIME_DATE + " between " + Functions.ParseDate(Start) + " and " + Functions.ParseDate(End) + ")";
                }
            }

            // The fixed 1=1 term comes before the ORDER BY suffix supplied by
            // DataName.ORDERBY_WORK_TIME_DATE_DESC.
            sqlStr = sqlStr + " and 1=1" + DataName.ORDERBY_WORK_TIME_DATE_DESC;
            DbCommand obcom = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.AddInParameter(obcom, "Employee_Update_Last_Id", DbType.String, Employee_Id_Reg);
            this.GARRERIAMain.DbMain.AddInParameter(obcom, DataName.COL_LIST_PR_KEY, DbType.String, listPrKey);
            // The id is wrapped with Functions.CHAR_PERCENT on both sides so the LIKE above
            // matches it anywhere inside the column.
            this.GARRERIAMain.DbMain.AddInParameter(obcom, DataName.COL_COMP_EMPLOYEE_WS_ID, DbType.String, Functions.CHAR_PERCENT + Step_Employee_Id + Functions.CHAR_PERCENT);
            this.GARRERIAMain.DbMain.AddInParameter(obcom, "Employee_Process_Id", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(obcom, DataName.COL_WORK_PLAN_ID, DbType.String, Work_Plan_Id);
            this.GARRERIAMain.DbMain.AddInParameter(obcom, DataName.COL_JOB_TRAN_STATUS_ID, DbType.String, Status);
            this.GARRERIAMain.DbMain.LoadDataSet(obcom, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Adds lookup tables to the shared DataSet. Each is loaded only if no table with that name
        /// exists yet, so repeated loads do not duplicate them. Nothing is loaded when NoDanhmuc is
        /// true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(DataName.TABLE_HR_EMPLOYEE_ID) < 0)
                {
                    DataTable candd = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DataName.TABLE_HR_EMPLOYEE_ID, DataName.TABLE_HR_EMPLOYEE_ID, Operator.OPERATOR_NOT_EQUAL);
                }

                if (this.DataSet.Tables.IndexOf(DataName.MNU_HR_INFO_JOB) < 0)
                {
                    DataTable Comp_Employee_Ws = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DataName.MNU_HR_INFO_JOB, DataName.COL_COMP_EMPLOYEE_WS_ID, Operator.OPERATOR_NOT_EQUAL);
                }

                if (this.DataSet.Tables.IndexOf(DataName.TABLE_COMP_DEPARTMENTSUB) < 0)
                {
                    DataTable comp_CompanySub = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DataName.TABLE_COMP_DEPARTMENTSUB, DataName.COL_COMP_DEPARTMENTSUB_ID, Operator.OPERATOR_NOT_EQUAL);
                }

                if (this.DataSet.Tables.IndexOf(DataName.MNU_HR_TEMPLATE_ONLINE) < 0)
                {
                    DataTable Comp_Employee_Wt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DataName.MNU_HR_TEMPLATE_ONLINE, DataName.COL_FR_ID, Operator.OPERATOR_NOT_EQUAL);
                }

                if (this.DataSet.Tables.IndexOf(DataName.MNU_COMP_EMPLOYEEWT_CONFIRM_ONLINE) < 0)
                {
                    // Confirmations are limited to the current user. A null id becomes empty, and
                    // single quotes are doubled before the value is placed in the filter text.
                    string employeeFilter = DataName.COL_EMPLOYEE_ID + " = '" + (this.GARRERIAMain.UserInfo.EmployeeId ?? string.Empty).Replace("'", "''") + "'";
                    DataTable Comp_Employee_Wt_Confirm_Online = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, DataName.MNU_COMP_EMPLOYEEWT_CONFIRM_ONLINE, DataName.COL_FR_PK, Operator.OPERATOR_EQUAL, employeeFilter);
                }

                if (this.DataSet.Tables.IndexOf(DataName.TABLE_HR_WORK_ONLINE_STEP) < 0)
                {
                    // The step table is loaded without restriction.
                    string stepFilter = "1=1";
                    DataTable Hr_Work_Online_Step = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, DataName.TABLE_HR_WORK_ONLINE_STEP, DataName.COL_FR_PK, Operator.OPERATOR_EQUAL, stepFilter);
                }
            }
        }

        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // This template gets RowTransfer as well as the row's COL_FR_ID. The mailer is called
            // with a final flag of false.
            TemplateHtm template = new Rpt_Hr_Work_Online(GARRERIAMain, Row[DataName.COL_FR_ID].ToString(), RowTransfer);

            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, template, TemplateId, null, null, false);
        }

        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            // This template is built from the row id only, and the mailer is called with a final
            // flag of true.
            TemplateHtm template = new Rpt_Hr_Work_Online(GARRERIAMain, Row[DataName.COL_FR_ID].ToString());

            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowJob, Row, template, TemplateId, null, null, true);
        }

        public void LoadDataFCM()
        {
            // A new DataSet replaces the old one, so any lookup or permission tables loaded before
            // are dropped.
            this.DataSet = new DataSet();

            // Reads the base table directly, with no kind filter. An empty PrkeyList therefore
            // loads every row.
            string sqlStr = "select * from Hrm_Work_Online where 1=1";
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                sqlStr = sqlStr + " and pr_key in (select PR_Key from [GetDataSplit](@list_value,','))";
            }
            var obcom = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            // The parameter is added only when its clause was appended, so the command never
            // carries an unused parameter.
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                this.GARRERIAMain.DbMain.AddInParameter(obcom, "list_value", DbType.String, PrkeyList);
            }

            this.GARRERIAMain.DbMain.LoadDataSet(obcom, this.DataSet, this.TableName);
            // DataTable is repointed to the table in the new DataSet; no lookups are loaded
            // afterwards.
            this.DataTable = this.DataSet.Tables[this.TableName];

        }
    }
}
