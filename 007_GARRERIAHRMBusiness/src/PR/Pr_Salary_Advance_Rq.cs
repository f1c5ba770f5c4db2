/*
 * Holds salary advance requests in a DataTable inside the base object's DataSet and loads them
 * with filters built into SQL text. The constructor loads an empty result to get the table schema
 * before the field list is registered. A caller sets the public filter fields first and then calls
 * LoadDataStep, which combines those fields with the helper fragments into one query.
 * CheckBusinessRules validates added and modified rows, and LoadOtherDm fills lookup tables into
 * the same DataSet when LoadEmptyData runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Quy trình đề nghị tạm ứng lương
    /// </summary>
    public partial class Pr_Salary_Advance_Rq : GARRERIA.Base.Classes.ObjectBase
    {
        #region properties
        /// <summary>
        /// Filter values read only by LoadDataStep; they must be set before that call, and an empty
        /// string or null means the filter is not applied.
        /// </summary>
        public string employee_id;
        public string position_id;
        public string status_transfer;
        /// <summary>
        /// Applied only when PrkeyList is empty.
        /// </summary>
        public string pr_org;
        /// <summary>
        /// Start_Date and End_Date count as unset while they hold default(DateTime), and the period
        /// filter runs only when both are set.
        /// </summary>
        public DateTime Start_Date;
        public DateTime End_Date;
        public string Job_Tran_Id;
        /// <summary>
        /// IsManage hides withdrawn and draft requests, and IsAccountant keeps only approved ones;
        /// both apply only when PrkeyList is empty.
        /// </summary>
        public Boolean IsManage;
        public Boolean IsAccountant;
        public Boolean isGetManager;
        #endregion

        /// <summary>
        /// Comma-separated request ids; when set, LoadDataStep skips the status, organization,
        /// manager, transfer and period filters.
        /// </summary>
        public string PrkeyList;
        public string Status;
        /// <summary>
        /// When set, it adds the approval-step condition from GetApprovePath and is also matched
        /// against the step manager, manager, creator and employee columns.
        /// </summary>
        public string Step_Employee_Id;

        /// <summary>
        /// LoadData runs before LoadFields, so the empty schema query has run before the field list
        /// is registered.
        /// </summary>
        public Pr_Salary_Advance_Rq(GARRERIAMain ftsmain) : base(ftsmain, "Pr_Salary_Advance_Rq")
        {
            LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // The last argument of each GetFieldInfo call is false only for the column equal to
            // ColKey. ExcludedFieldList names the two columns that the queries add as empty-string
            // constants.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", DbType.String, "POSITION_ID" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, "EMPLOYEE_ID" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PKEY", DbType.String, "PKEY" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PARENT_ID", DbType.String, "PARENT_ID" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, "STATUS" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_CODE", DbType.String, "CURRENCY_CODE" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, "EMAIL" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESSS", DbType.String, "ADDRESSS" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, "NOTES" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADV_VALUE", DbType.Double, "ADV_VALUE" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ADV_RQ_ID", DbType.String, "PR_ADV_RQ_ID" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RQ_DTIME", DbType.DateTime, "RQ_DTIME" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REJECT_REASON_ADV", DbType.String, "REJECT_REASON_ADV" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CATEGORY_NAME", DbType.String, "CATEGORY_NAME" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Predict_Pay_Date", DbType.DateTime, "Predict_Pay_Date" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_TIME", DbType.DateTime, "APPROVED_TIME" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_BY", DbType.String, "APPROVED_BY" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Org", DbType.String, "Pr_Org" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String, "Created_By" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Stamp", DbType.DateTime, "Created_Stamp" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Updated_By", DbType.String, "Updated_By" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Updated_Stamp", DbType.DateTime, "Updated_Stamp" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Updated_By_Hr", DbType.String, "Updated_By_Hr" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Updated_Stamp_Hr", DbType.DateTime, "Updated_Stamp_Hr" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By_Hr", DbType.String, "Created_By_Hr" != ColKey));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Stamp_Hr", DbType.DateTime, "Created_Stamp_Hr" != ColKey));
            ExcludedFieldList = "'Cost_Center_Id','Cost_Center_Name'";
        }
        public string GetStringField()
        {
            // Shared column list for every SELECT here; a column added to LoadFields also has to
            // appear here to be fetched.
            return "PR_ADV_RQ_ID, PR_ORG, PKEY, PARENT_ID, RQ_DTIME, STATUS, REJECT_REASON_ADV, APPROVED_TIME, APPROVED_BY, CATEGORY_NAME, ADV_VALUE, NOTES, EMPLOYEE_ID, CURRENCY_CODE, Predict_Pay_Date, Created_By, Created_Stamp, Updated_By, Updated_Stamp, Updated_By_Hr, Updated_Stamp_Hr, Created_By_Hr, Created_Stamp_Hr";
        }
        public string GetStringSql(string fieldlist = "")
        {
            if (String.IsNullOrEmpty(fieldlist))
            {
                fieldlist = GetStringField();
            }
            // The alias Pos is relied on by get_PrkeyList and by the wrapper query in
            // LoadDataStep.
            return "SELECT " + fieldlist + " FROM Pr_SALARY_ADV_RQ Pos";
        }
        #region "class custom"
        /// <summary>
        /// Lấy đường dẫn duyệt đề nghị tạm ứng
        /// </summary>
        private string GetApprovePath(string step_id = "STEP_1")
        {
            if (!String.IsNullOrEmpty(Step_Employee_Id))
            {
                if (String.IsNullOrEmpty(step_id))
                    return " AND Step_Employee_Id = " + GARRERIAMain.BuildParameterName("Step_Employee_Id") + " ";
                else
                    return " AND Step_Id = '" + step_id + "' AND Step_Employee_Id = " + GARRERIAMain.BuildParameterName("Step_Employee_Id") + " ";
            }
            else
                return String.Empty;

        }
        /// <summary>
        /// Lọc theo PrkeyList, nếu lọc theo PrkeyList , thì điều kiện Pr_Org sẽ bỏ trống
        /// </summary>
        /// <returns></returns>
        private string get_PrkeyList()
        {
            // Uses the SQL Server STRING_SPLIT function on one string parameter. Example:
            // PrkeyList "A1,A2" yields rows A1 and A2, so only those two request ids pass.
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                return " AND Pos.PR_ADV_RQ_ID IN (SELECT value FROM STRING_SPLIT(@PrkeyList, ',')) ";
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion "class custom"
        #region "overide base"
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup tables are loaded at all.
            if (!NoDanhmuc)
            {
                // Each lookup is added only if the DataSet lacks a table by that name, so repeated
                // calls do not load it twice.
                if (DataSet.Tables.IndexOf("HRM_COST_CENTER") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_COST_CENTER", "PKEY", "PKEY,NAME");
                }
                if (DataSet.Tables.IndexOf("HRM_EMPLOYEE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_EMPLOYEE", "PKEY", "PKEY,NAME");
                }
                if (DataSet.Tables.IndexOf("PR_HR_ORGANIZATION") < 0)
                {
                    // Copy is needed because a DataTable can belong to only one DataSet, and the
                    // shared table held by GARRERIAMain keeps its own owner.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_ORGANIZATION", "PKEY", "PKEY,NAME");
                }
                if (DataSet.Tables.IndexOf("HRM_POSITION") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_POSITION", "PKEY", "PKEY,NAME");
                }
                if (DataSet.Tables.IndexOf("Object_Tranfer") < 0)
                {
                    // Builds the Object_Tranfer lookup with Id and Name columns from the transfer
                    // status items, one row per item.
                    List<ItemCombobox> list = Sa_Transfer_Status.GetSaTransferStatus(GARRERIAMain);
                    DataTable tb = new DataTable();
                    tb.TableName = "Object_Tranfer";
                    tb.Clear();
                    DataColumn v1 = tb.Columns.Add("Id");
                    DataColumn v2 = tb.Columns.Add("Name");
                    foreach (ItemCombobox item in list)
                    {
                        DataRow row = tb.NewRow();
                        row["Id"] = item.Id;
                        row["Name"] = item.Name;
                        tb.Rows.Add(row);
                    }
                    DataSet.Tables.Add(tb);
                }
            }
        }
        public override void LoadEmptyData()
        {
            // The WHERE 1=2 condition returns no rows, only the schema, including the two empty
            // placeholder columns.
            string strfield = GetStringField() + ", '' AS Cost_Center_Id, '' AS Cost_Center_Name";
            string strsql = " " + GetStringSql(strfield) + " WHERE 1=2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Clearing first keeps rows from an earlier load from staying next to the new result
            // when LoadDataSet fills the same table name.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookups are loaded only on this path; LoadData skips them.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // Same empty schema load as LoadEmptyData but without lookups; the constructor calls
            // this one.
            string field = GetStringField() + ", '' AS Cost_Center_Id, '' AS Cost_Center_Name";
            string strsql = " " + GetStringSql(field) + " WHERE 1=2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        #endregion "overide base"
        public void LoadDataStep()
        {
            DbCommand cmd;
            string field = GetStringField() + ", '' AS Cost_Center_Id, '' AS Cost_Center_Name";
            // The base select is wrapped as derived table Pos so the filters below apply to its
            // columns. Rejected requests and the step-path condition apply even when PrkeyList is
            // set.
            string sql = "SELECT * FROM (" + GetStringSql(field) + ") Pos WHERE 1=1 " + get_PrkeyList() + " AND STATUS <> '" + Job_Tran_Status.REJECT + "' " + GetApprovePath("STEP_1") + " ";

            if (!String.IsNullOrEmpty(employee_id))
                sql = sql + " AND Pos.Employee_Id =@Employee_Id";
            if (String.IsNullOrEmpty(PrkeyList))
            {
                if (IsManage)
                    sql = sql + " AND STATUS NOT IN ('" + Job_Tran_Status.WITHDRAW + "', '" + Job_Tran_Status.DRAFT + "')";

                if (!String.IsNullOrEmpty(Status))
                {
                    sql = sql + " AND STATUS = " + GARRERIAMain.BuildParameterName("STATUS") + " ";
                }

                if (!String.IsNullOrEmpty(Step_Employee_Id))
                {
                    // Matches a request when the employee id occurs anywhere in Step_Manager,
                    // using a LIKE pattern built below, or equals the manager, creator or employee
                    // column. Example: "E5" becomes the pattern "%E5%".
                    sql = sql + " AND (Step_Manager LIKE " + GARRERIAMain.BuildParameterName("Step_Manager_WaitConfirm") + " OR Managed_By = " + GARRERIAMain.BuildParameterName("Step_Employee_Id") + " OR Created_By = " + GARRERIAMain.BuildParameterName("Step_Employee_Id") + " OR Employee_Id = " + GARRERIAMain.BuildParameterName("Step_Employee_Id") + ")";
                }
                if (!String.IsNullOrEmpty(pr_org))
                {
                    sql = sql + " AND Pr_Org = " + GARRERIAMain.BuildParameterName("Pr_Org") + " ";
                }
                if (IsAccountant)
                {
                    sql = sql + " AND STATUS IN ('" + Job_Tran_Status.APPROVED + "')";
                }
                if (!String.IsNullOrEmpty(status_transfer))
                {
                    // The whole status_transfer string is bound as one parameter, so this IN list
                    // matches a single value.
                    sql = sql + " AND Status_Transfer IN (@Status_Transfer)";
                }
                if (Start_Date != new DateTime(1, 1, 1))
                {
                    if (End_Date != new DateTime(1, 1, 1))
                    {

                        // Drops requests that already have an advance whose period overlaps the
                        // requested period. The four BETWEEN tests cover an overlap at either end
                        // and containment in either direction. Example: with an advance running
                        // from day 10 to day 20 and a requested period from day 15 to day 25, the
                        // test @Start_Date BETWEEN START_DATE AND END_DATE matches, so that
                        // request is removed.
                        sql = sql + " AND PR_ADV_RQ_ID NOT IN (select PR_ADV_RQ_ID from PR_SALARY_ADV where @Start_Date BETWEEN START_DATE AND END_DATE or @End_Date BETWEEN START_DATE AND END_DATE or START_DATE BETWEEN @Start_Date AND @End_Date or END_DATE BETWEEN @Start_Date AND @End_Date)";
                    }
                }
            }

            // Applied in every case: any request already linked to an approved advance is left
            // out.
            sql = sql + " AND NOT EXISTS (SELECT 1 FROM PR_SALARY_ADV WHERE PR_SALARY_ADV.APPROVED = 1 AND PR_SALARY_ADV.PR_ADV_RQ_ID = Pos.PR_ADV_RQ_ID)";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Every parameter is added whether or not its condition was appended, so one set of
            // parameters serves every combination of filters.
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PrkeyList", DbType.String, PrkeyList);
            // Wraps the id in % so the LIKE in the manager condition matches it anywhere in
            // Step_Manager.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Step_Manager_WaitConfirm", DbType.String, "%" + Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(cmd, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Status_Transfer", DbType.String, status_transfer);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadDataByIDList(string lisIdKey)
        {

            // The command text is the name followed by the output of PopulateString for the id
            // list. Unlike the other loaders, the table is not cleared first.
            string sql = "Pr_Salary_Adv_Rq_List_By_LisId" + GARRERIA.Base.Utilities.Functions.PopulateString(lisIdKey);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Check cac rang buoc toan ven
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first. iRow is the 1-based position among all rows, including
            // unchanged and deleted ones, so the error points at the visible row. Example: if the
            // third row is newly added with no EMPLOYEE_ID, the exception reports row 3.
            base.CheckBusinessRules();
            DateTime dtServerDate = Functions.GetDateTimeServer(GARRERIAMain);
            Int32 iRow = 1;
            foreach (DataRow row in DataTable.Rows)
            {
                // Bắt buộc nhập employee_id
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    if (String.IsNullOrEmpty(row["EMPLOYEE_ID"].ToString()))
                        throw new GARRERIAException(null, "E_DM_INPUTREQUIRE", TableNameOrig, "EMPLOYEE_ID", iRow);
                }
                iRow += 1;
            }
        }
    }
}
