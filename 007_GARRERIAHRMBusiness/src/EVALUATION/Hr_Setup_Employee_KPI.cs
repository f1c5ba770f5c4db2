/*
 * Loads and prepares per-employee KPI assignment rows (key, KPI id, date range, expire value,
 * target, weight and text fields) on top of the shared ObjectBase data layer. Queries are
 * assembled as strings from shared query fragments plus the category performance select. The
 * employee key list and KPI id list are bound as parameters, and the date bounds are appended as
 * text. Callers must set list_Str_FrKey, list_Kpi_Id, Start_Date, End_Date and isGetTableDistinct
 * before calling LoadData or LoadDataByFrkey, because those loaders read the fields when they run.
 * LoadDataByFrkey can also add a deduplicated companion table, which the static helpers build and
 * serialize to JSON.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Setup_Employee_Kpi : ObjectBase
    {
        /// <summary>
        /// Bound as the FR_KEY parameter by LoadData. When it is empty, the employee-key IN-list
        /// condition is left out of the query.
        /// </summary>
        public String list_Str_FrKey = string.Empty;

        /// <summary>
        /// Bound as the KPI_ID parameter by both loaders. When it is empty, the KPI IN-list
        /// condition is not appended.
        /// </summary>
        public string list_Kpi_Id = string.Empty;

        /// <summary>
        /// When true, LoadDataByFrkey also places a distinct copy of the loaded rows into the
        /// DataSet.
        /// </summary>
        public bool isGetTableDistinct = false;

        /// <summary>
        /// A year of 1970 means no start bound: LoadDataByFrkey then skips the start-date filter.
        /// </summary>
        public DateTime Start_Date;

        /// <summary>
        /// A year of 1970 means no end bound: both loaders then skip their end-date filter.
        /// </summary>
        public DateTime End_Date;

        /// <summary>
        /// Queries at once with the current filter fields. These are all still at their defaults at
        /// this point, so no IN-list conditions are added.
        /// </summary>
        public Hr_Setup_Employee_Kpi(GARRERIAMain ftsmain) : base(ftsmain, GlobalConst.TABLE_HR_SETUP_EMPLOYEE_KPI)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the database load and only sets up the field list.
        /// </summary>
        public Hr_Setup_Employee_Kpi(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, GlobalConst.TABLE_HR_SETUP_EMPLOYEE_KPI)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps rows already held in the given DataSet instead of querying.
        /// </summary>
        public Hr_Setup_Employee_Kpi(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, GlobalConst.TABLE_HR_SETUP_EMPLOYEE_KPI)
        {
            LoadFields();
        }

        public Hr_Setup_Employee_Kpi(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, GlobalConst.TABLE_HR_SETUP_EMPLOYEE_KPI)
        {
            LoadFields();
        }

        /// <summary>
        /// Field metadata is rebuilt on every call. The true/false argument matches which columns
        /// are nullable: REASON, COMMENT and UNIT are true, all others are false.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.ID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.FR_KEY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.KPI_ID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.START_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.END_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.EXPIRE, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.REASON, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.COMMENT, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.UNIT, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.TARGET, DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.WEIGHT, DbType.Double, false));
            // ID is the only entry in the excluded-field list.
            ExcludedFieldList = FieldNames.ID;
        }

        public override void LoadOtherDm()
        {
            // The guard loads the localized category table only once per DataSet, so repeated
            // loads do not add it again.
            if (DataSet.Tables.IndexOf(CategoryPerformanceName.CATEGORY_PERFORMANCE) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, CategoryPerformanceName.CATEGORY_PERFORMANCE, GlobalConst.TABLE_HR_CATEGORY_PERFORMANCE, FieldNames.KPI_ID);
            }
        }

        public override DataRow AddNew()
        {
            // With the default type, GetExpire gives 1 January 1970, so each new row starts with
            // that expire value. EndEdit then commits the edit on the row.
            DataRow dr = base.AddNew();
            dr[FieldNames.EXPIRE] = GetExpire(End_Date);
            dr.EndEdit();
            return dr;
        }
        private string GetCatetoryQuery()
        {
            // CONCAT turns NULL into an empty string, so the comparison also works when an id is
            // missing. For example, LEVEL1_ID 'A' with LEVEL1_IDS 'A' selects the single
            // LEVEL1_NAME. A LEVEL1_IDS holding more ids selects LEVEL1_NAMES.
            return string.Format("SELECT kpi.ID,kpi.KPI_NAME,kpi.SUBJECT_AREA,kpi.LEVEL1_ID,kpi.LEVEL1_IDS,kpi.LEVEL1_NAMES,kpi.LEVEL2_ID,kpi.LEVEL2_IDS,kpi.LEVEL2_NAMES,kpi.COMMENT, CASE WHEN CONCAT(kpi.LEVEL1_ID, '', '')  = CONCAT(kpi.LEVEL1_IDS, '', '')  THEN kpi.LEVEL1_NAME ELSE kpi.LEVEL1_NAMES END  Level1_Multi, CASE WHEN CONCAT(kpi.LEVEL2_ID, '', '') = CONCAT(kpi.LEVEL2_IDS, '', '') THEN kpi.LEVEL2_NAME  ELSE  kpi.LEVEL2_NAMES END Level2_Multi,kpi.ORDERS,kpi.IS_ACTIVE FROM dbo.HR_CATEGORY_PERFORMANCE kpi");
        }

        /// <summary>
        /// Appends the ORDER BY to the given SQL. If spname is empty, it falls back to the category
        /// select.
        /// </summary>
        private string GetCategoryWhereClause(string spname = "")
        {
            if (string.IsNullOrEmpty(spname))
            {
                spname = GetCatetoryQuery();
            }
            return string.Format("{0} ORDER BY ORDERS ASC, SUBJECT_AREA DESC", spname);
        }

        public override void LoadEmptyData()
        {
            // Fills the empty-data template with the ordered category select and the category
            // table name.
            String strSQL = string.Format(SQLQueryMessage.EmptyDataQuery, GetCategoryWhereClause(), GlobalConst.TABLE_HR_CATEGORY_PERFORMANCE);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, this.TableName);

            DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(Object idvalue)
        {
            // The template is formatted twice. The first pass inserts the select and table name,
            // and the second inserts IdField. The id value itself is bound as a parameter, not
            // placed in the text.
            String strSQL = string.Format(ProductTypeQueryMessage.QueryselectDataById, GetCatetoryQuery(), GlobalConst.TABLE_HR_CATEGORY_PERFORMANCE);

            // Xu ly filter

            strSQL = string.Format(strSQL, IdField);
            strSQL = GARRERIAMain.ConvertColumnToAlias(IdField, strSQL);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            String strSQL = string.Format(Hr_Setup_EmployeeQueryMessage.QuerySelectActiveEmployee, GetCategoryWhereClause());

            if (!string.IsNullOrEmpty(list_Kpi_Id))
            {
                strSQL = string.Concat(strSQL, Hr_Setup_Employee_KpiQueryMessage.AndKpiIdInList);
            }

            strSQL = string.Concat(strSQL, Hr_Setup_Employee_KpiQueryMessage.AndFrKeyCondition);

            // Dates go into the SQL text through Functions.ParseDate, each followed by the
            // separator fragment. The keys and KPI ids travel as parameters.
            if (Start_Date.Year != 1970)
            {
                strSQL = string.Concat(strSQL, Hr_Setup_Employee_KpiQueryMessage.AndStartDateFrom, Functions.ParseDate(Start_Date), Hr_Setup_Employee_KpiQueryMessage.QuerySeparator);
            }

            if (End_Date.Year != 1970)
            {
                strSQL = string.Concat(strSQL, Hr_Setup_Employee_KpiQueryMessage.AndEndDateTo, Functions.ParseDate(End_Date), Hr_Setup_Employee_KpiQueryMessage.QuerySeparator);
            }

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, FieldNames.FR_KEY, DbType.String, fr_key);
            // Both parameters are bound even when list_Kpi_Id is empty and its condition was not
            // appended.
            GARRERIAMain.DbMain.AddInParameter(cmd, FieldNames.KPI_ID, DbType.String, list_Kpi_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();

            // A distinct table of that name is removed before the new one is added, which avoids a
            // duplicate-name exception from Tables.Add.
            if (isGetTableDistinct)
            {
                DataTable tb = GetTableDistinct(DataTable);

                if (DataSet.Tables.IndexOf(tb.TableName) != -1)
                {
                    DataSet.Tables.Remove(tb.TableName);
                }
                DataSet.Tables.Add(tb);
            }
        }

        public override void LoadData()
        {
            // Starts from the ordered category select wrapped in separators. The optional
            // conditions are appended after it.
            String strSQL = string.Concat(Hr_Setup_Employee_KpiQueryMessage.QuerySeparator, this.GetCategoryWhereClause(), Hr_Setup_Employee_KpiQueryMessage.QuerySeparator);

            if (!string.IsNullOrEmpty(list_Str_FrKey))
            {
                strSQL = string.Concat(strSQL, Hr_Setup_Employee_KpiQueryMessage.AndFrKeyInList);
            }
            if (!string.IsNullOrEmpty(list_Kpi_Id))
            {
                strSQL = string.Concat(strSQL, Hr_Setup_Employee_KpiQueryMessage.AndKpiIdInList);
            }

            if (End_Date.Year != 1970)
            {
                strSQL = string.Concat(strSQL, Hr_Setup_Employee_KpiQueryMessage.AndEndDateCondition, Functions.ParseDate(End_Date), Hr_Setup_Employee_KpiQueryMessage.QuerySeparator);
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, FieldNames.FR_KEY, DbType.String, list_Str_FrKey);
            GARRERIAMain.DbMain.AddInParameter(cmd, FieldNames.KPI_ID, DbType.String, list_Kpi_Id);
            
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // Marks the freshly loaded rows as unchanged, so they are not treated as pending
            // changes. Unlike the other loaders, this one does not call LoadOtherDm.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Returns one row per distinct combination of KPI id, comment, start date, unit and
        /// reason, numbered in an ORDER column starting at 1. Sorting the source view by Fr_Key
        /// sets which order these rows come out in. For example, three source rows where two share
        /// all five values give two rows, numbered 1 and 2. An empty input gives a table with no
        /// columns.
        /// </summary>
        public static DataTable GetTableDistinct(DataTable dt)
        {
            DataTable dtDistinct = new DataTable(GlobalConst.TABLE_HR_DISTINCT);
            if (dt.Rows.Count > 0)
            {
                // This changes the sort of the caller's DefaultView as well.
                dt.DefaultView.Sort = "Fr_Key";

                dtDistinct = dt.DefaultView.ToTable(true, new string[] {
                    FieldNames.KPI_ID,
                    FieldNames.COMMENT,
                    FieldNames.START_DATE,
                    FieldNames.UNIT,
                    FieldNames.REASON
                });

                int odr = 1;
                DataColumn dcz = dtDistinct.Columns.Add(GlobalConst.ORDER, Type.GetType(GlobalConst.STRING_SYSTEM_INT32));
                foreach (DataRow dataRow in dtDistinct.Rows)
                {
                    dataRow[GlobalConst.ORDER] = odr++;
                }
            }

            dtDistinct.TableName = GlobalConst.TABLE_HR_DISTINCT;
            
            return dtDistinct;
        }

        /// <summary>
        /// Serializes the distinct table with Json.NET, which writes a DataTable as an array of row
        /// objects.
        /// </summary>
        public static string GetStringDistinct(DataTable dt)
        {
            return JsonConvert.SerializeObject(GetTableDistinct(dt));
        }

        /// <summary>
        /// Type 0 returns EndDate. Type 1, the default, returns 1 January 1970. Any other type
        /// returns today's date.
        /// </summary>
        public static DateTime GetExpire(DateTime EndDate, int type = 1)
        {
            DateTime dateExpire = DateTime.Today;
            if (type == 0)
            {
                dateExpire = EndDate;
            }
            else if (type == 1)
            {
                dateExpire = new DateTime(1970, 1, 1);
            }

            return dateExpire;
        }

        public override void SetRole()
        {
            // Ties this object to the CRUD function code for employee KPI setup.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_SETUP_EMPLOYEE_KPI;
        }
    }
}
