/*
 * Loads rows of the HRM_Evaluation_Plan_Org_Detail table into the DataSet inherited from
 * ObjectBase, in either a viewing mode or an owner mode. The public fields are filter inputs that
 * LoadData reads. The constructor runs LoadData at once unless isempty is true, so filters set
 * afterwards take effect only on a later LoadData call. All three load methods project the same
 * columns, padding display columns with blank strings, so DataTable keeps one schema whichever
 * method filled it. LoadOtherDm adds lookup tables beside it, and CheckBusinessRules stamps the
 * plan number onto newly added rows.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Evaluation_Plan_Org_Detail : ObjectBase
    {
        /// <summary>
        /// When true, LoadData filters by plan number or date window, by the current user's
        /// organizations and by plan status. When false, it filters by plan number or ownership.
        /// </summary>
        public bool isView;
        public bool isInitEvaluation;
        public string Plan_No = string.Empty;
        /// <summary>
        /// DateTime.MinValue means no single check date, so view mode falls back to the
        /// Day_Start/Day_End range test.
        /// </summary>
        public DateTime Date_Check = DateTime.MinValue;
        /// <summary>
        /// Day_Start and Day_End both default to the moment of construction, so an unset range in
        /// view mode asks for plans whose window contains that moment, as rendered by
        /// Functions.ParseDate.
        /// </summary>
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        /// <summary>
        /// Besides filtering the Job_Tran_Id column, two literal values of this field choose the
        /// plan status required in view mode.
        /// </summary>
        public string Job_Tran_Id = string.Empty;
        public string Pr_Organization_Id = string.Empty;
        public string List_Pr_Org_Id = string.Empty;
        #region "Constructors"
        /// <summary>
        /// LoadData runs before LoadFields, so the field metadata is built whether or not rows were
        /// fetched. With isempty true nothing is loaded here. NoDanhmuc goes to the base class and
        /// is later read by LoadOtherDm.
        /// </summary>
        public Evaluation_Plan_Org_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, "HRM_Evaluation_Plan_Org_Detail", NoDanhmuc)
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        #endregion
        #region "Overridden methods"
        /// <summary>
        /// Builds a new list on each call, so repeated calls do not duplicate entries. Each column
        /// name is paired with the DbType used for it.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_No", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_List", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Type_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_Date", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_Status", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tag", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Owner", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Updated_By", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Updated_Date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Deleted", DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Deleted_By", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Deleted_Date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RowLevels", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RowPath", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RowOrdinal", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Revision", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Active", DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsActive", DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RecordStatus", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RecordOrder", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RecordNotes", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RecordColor", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddUser", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddDate", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddNotes", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EditUser", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EditDate", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EditNotes", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DeleteUser", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DeleteDate", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DeleteNotes", DbType.String));
            ExcludedFieldList = "CreatedBy|CreatedOn|ModifiedBy|ModifiedOn";
        }
        /// <summary>
        /// Each lookup table is added only when the DataSet has no table of that name, because
        /// DataTableCollection.Add throws on a duplicate name and repeat calls would otherwise
        /// fail. With NoDanhmuc true nothing is added. In this class it is called from
        /// LoadEmptyData but not from LoadData.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HRM_Job_Tran_V") < 0)
                {
                    DataTable dmjob = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_Job_Tran_V", "V", "HRM_Job_Tran_V");
                }
                if (DataSet.Tables.IndexOf("Dm_Evaluation_Type") < 0)
                {
                    // Only rows with Active = 1 are loaded into Dm_Evaluation_Type.
                    string strDm = "Select Id,Code,Name,RowOrdinal,RowLevels,RowPath,Revision,Active,RecordNotes,RecordColor,AddUser,AddDate,AddNotes,EditUser,EditDate,EditNotes,DeleteUser,";
                    strDm = strDm + "DeleteDate,DeleteNotes from [Dm_Evaluation_Type] Where Active = 1";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strDm), DataSet, "Dm_Evaluation_Type");
                }
                if (DataSet.Tables.IndexOf("HRM_Dm_Organization") < 0)
                {
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_Dm_Organization", "V", "HRM_Dm_Organization");
                }
                if (DataSet.Tables.IndexOf("Dm_Status") < 0)
                {
                    this.DataSet.Tables.Add(GetDm_KPI.GetDm_Status(this.GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("HRM_Dm_Position") < 0)
                {
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_Dm_Position", "V", "HRM_Dm_Position");
                }
                if (DataSet.Tables.IndexOf("Dm_Evaluation_Period") < 0)
                {
                    this.DataSet.Tables.Add(Evaluation_Type_Id.Dm_Evaluation_Period(this.GARRERIAMain));
                }
            }
        }
        public override void LoadEmptyData()
        {
            // WHERE 1 = 2 is never true, so the query returns the column layout with no rows,
            // giving an empty table ready for new entries.
            string qry = @"SELECT {0},'' as Hr_Evaluation_Cycle_Name ,{1},{2},'' as Job_Name,'' as Transaction_Status_Name,{3} as Hr_Evaluation_Steps_Name,
                            '' as Hr_Evaluation_Cycle_Code,'' as Job_Code,'' as Transaction_Status_Code,'' as Hr_Evaluation_Steps_Code FROM [{4}] 
                            WHERE 1 = 2";
            // Placeholder {3} becomes an N'' string literal that joins two localized resource
            // texts with a semicolon, returned as the Hr_Evaluation_Steps_Name column.
            qry = string.Format(qry, "Id", "Plan_No", "Employee_Evaluator_Id", "N'" + GARRERIAMain.ResourceManager.GetString(Constants.Evaluator) + ";" + GARRERIAMain.ResourceManager.GetString(Constants.Aspect) + "'", "HRM_Evaluation_Plan_Org_Detail");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            // WHERE 1=1 lets every later filter be appended in the same way, starting with AND.
            string qry = @"SELECT {0},'' as Hr_Evaluation_Cycle_Name ,{1},{2},'' as Job_Name,'' as Transaction_Status_Name,{3} as Hr_Evaluation_Steps_Name,
                            '' as Hr_Evaluation_Cycle_Code,'' as Job_Code,'' as Transaction_Status_Code,'' as Hr_Evaluation_Steps_Code FROM [{4}] 
                            Where 1=1";
            qry = string.Format(qry, "Id", "Plan_No", "Employee_Evaluator_Id", "N'" + GARRERIAMain.ResourceManager.GetString(Constants.Evaluator) + ";" + GARRERIAMain.ResourceManager.GetString(Constants.Aspect) + "'", "HRM_Evaluation_Plan_Org_Detail");
            DbCommand cmd;
            if (isView)
            {
                // Plan_No takes precedence, then Date_Check, then the range. For the range, if
                // Day_Start is the first of a month and Day_End the last, only plans whose
                // Day_Start is on or before the first and whose Day_End is on or after the last
                // match. For Plan_No, the column and the parameter both pass through
                // modifyCharactersThenReturn with the same arguments before being compared.
                if (Plan_No != string.Empty) qry += " AND modifyCharactersThenReturn( Plan_No,' ','') =  modifyCharactersThenReturn(@Plan_No,' ','') ";
                else if (Date_Check != DateTime.MinValue) qry += " AND '" + Functions.ParseDate(Date_Check) + @"' Between Day_Start AND Day_End ";
                else qry += " AND '" + Functions.ParseDate(Day_Start) + @"' >= Day_Start AND Day_End >= '" + Functions.ParseDate(Day_End) + @"'";
                // Applies to every view-mode query: the current user's Pr_Organization_List is
                // split on commas by func.Fnc_Split, and Pr_Organization_Id must be one of the
                // resulting values.
                qry += " And [Pr_Organization_Id] IN (SELECT  [Value] FROM func.Fnc_Split((SELECT [Pr_Organization_List] FROM [Hr_Employee] WHERE [Id]=N'" + GARRERIAMain.UserInfo.EmployeeId + "'),',')) ";
                // The Job_Tran_Id literals are checked first and override Pr_Organization_Id, and
                // every branch requires Blocked = 0. Otherwise an explicit Pr_Organization_Id is
                // used, and when that is empty the current user's own Pr_Organization_Id from
                // Hr_Employee is used.
                if (Job_Tran_Id == "Accounting|GroupManager")
                    qry += " And [Blocked] = 0  and [Plan_Status] = 'HoachDinhHRGiao'  ";
                else if (Job_Tran_Id == "Employee|Staff") qry += " And [Blocked] = 0  and [Plan_Status] = 'Approved'  ";
                else if (Pr_Organization_Id != string.Empty) qry += " And [Blocked] = 0  and [Plan_Status] = 'HoachDinhHRGiao' And [Pr_Organization_Id]=@Pr_Organization_Id";
                else qry += " And [Blocked] = 0  and [Plan_Status] = 'HoachDinhHRGiao' And [Pr_Organization_Id] IN (SELECT [Pr_Organization_Id] FROM [Hr_Employee] WHERE [Id]=N'" + GARRERIAMain.UserInfo.EmployeeId + "') ";
            }
            else
            {
                // In owner mode a plan number matches regardless of owner. Without one, only rows
                // whose Owner equals the current user's employee id are returned.
                if (Plan_No != string.Empty) qry += " AND modifyCharactersThenReturn( Plan_No,' ','') =  modifyCharactersThenReturn(@Plan_No,' ','') ";
                else qry += " AND [Owner]=N'" + GARRERIAMain.UserInfo.EmployeeId + "'";
            }
            // Applies in both modes, so with either literal Job_Tran_Id in view mode the
            // Job_Tran_Id column must also equal that same literal.
            if (Job_Tran_Id != string.Empty) qry += " And [Job_Tran_Id] = @Job_Tran_Id";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
            // All three parameters are added whether or not the query text refers to them.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Plan_No", DbType.String, Plan_No);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Job_Tran_Id", DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Organization_Id", DbType.String, Pr_Organization_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is re-pointed at the loaded table, which LoadDataByID and
            // CheckBusinessRules then work on.
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Expects DataTable to have been set by an earlier load, since it is cleared first.
        /// idvalue must render as a Guid string, or Guid.Parse throws FormatException. Only rows
        /// with that Id are queried.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            DataTable.Clear();
            string qry = @"SELECT {0},'' as Hr_Evaluation_Cycle_Name ,{1},{2},'' as Job_Name,'' as Transaction_Status_Name,{3} as Hr_Evaluation_Steps_Name,
                            '' as Hr_Evaluation_Cycle_Code,'' as Job_Code,'' as Transaction_Status_Code,'' as Hr_Evaluation_Steps_Code FROM [{4}] 
                            WHERE [Id]=@Id";
            qry = string.Format(qry, "Id", "Plan_No", "Employee_Evaluator_Id", "N'" + GARRERIAMain.ResourceManager.GetString(Constants.Evaluator) + ";" + GARRERIAMain.ResourceManager.GetString(Constants.Aspect) + "'", "HRM_Evaluation_Plan_Org_Detail");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Id", DbType.Guid, Guid.Parse(idvalue.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Runs the base checks first, then fills Plan_No on rows in Added state whose Plan_No is
        /// empty. DBNull renders as an empty string through ToString, so a null value is filled
        /// too. Example: a new row with no plan number, while the Plan_No field is "P1", gets "P1".
        /// Modified and unchanged rows are left as they are.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    if (row["Plan_No"].ToString() == string.Empty) row["Plan_No"] = Plan_No;
                }
            }
        }
        #endregion
    }
}
