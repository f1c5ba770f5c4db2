/*
 * Loads a table of employees for a KPI list, with each row carrying employee columns and KPI
 * columns. The constructor runs LoadData only when isempty is false, then always builds the field
 * metadata. LoadData assembles its query through DBParameter, adds a WORKING_AREA filter from
 * organizationId, and binds day_start and day_end. LoadEmptyData instead returns active employees
 * with placeholder KPI values. Because the public fields keep their initial values during
 * construction, a load run by the constructor has no area filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_List_Employee_Kpi : ObjectBase
    {
        /// <summary>
        /// When non-null and non-empty, LoadData adds a WORKING_AREA = organizationId condition;
        /// empty means no area filter.
        /// </summary>
        public string organizationId = string.Empty;
        /// <summary>
        /// Bound as the DAY_START parameter in LoadData, as is day_end for DAY_END; both default to
        /// the time the object is created.
        /// </summary>
        public DateTime day_start = DateTime.Now;
        public DateTime day_end = DateTime.Now;

        public Hr_List_Employee_Kpi(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_List_Employee_Kpi")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public override void LoadFields()
        {
            // Rebuilt from scratch on each call, so fields never pile up; the DbType given for
            // each column must match what the queries return.
            FieldCollection = new List<FieldInfo>();
            //hr emp table
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_NAME", DbType.String, true));

            //hr_list_emp_kpi_view table
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_COUNT", DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPECTED_POINT", DbType.Double, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_ID", DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPECTED_PERCENT", DbType.Double, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPECTED_RESULT_PERCENT", DbType.Double, true));
        }

        public override void LoadEmptyData()
        {
            // Each row gets fixed placeholders for the KPI columns (zero scores, DAY_COUNT 1, both
            // dates set to the current time), so a new table has a value in every declared column.
            string query = "SELECT DISTINCT CODE, FIRST_NAME, LAST_NAME, 0.0 AS EXPECTED_POINT, '' AS TYPE_ID, 0.0 AS EXPECTED_PERCENT, 1 AS DAY_COUNT, 0.0 AS EXPECTED_RESULT_PERCENT, NOW() AS DAY_START, NOW() AS DAY_END FROM HR_EMP WHERE FLAG = 0 AND STATUS_WORK = '02' AND STATUS_WORK <> '00' ORDER BY CODE";

            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Runs only after DataTable is assigned, so the extra load sees the filled table.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string[] parseData = DBParameter.GetString(DBParameter.db_ParamInput);
            parseData[DBParameter.dp_SQLFunctionName] = "Hr_List_Employee_Kpi_Load";
            parseData[DBParameter.dp_SQLQuery] = "SELECT CODE, FIRST_NAME, LAST_NAME FROM HR_EMP WHERE STATUS_WORK = @STATUS_WORK";
            parseData[DBParameter.dp_SQLField] = "CODE, FIRST_NAME, LAST_NAME";
            parseData[DBParameter.dp_SQLTableName] = "HR_EMP";
            parseData[DBParameter.dp_SQLWhereClause] = "FLAG = 0";
            parseData[DBParameter.dp_SQLOrderBy] = "CODE";

            // The WORKING_AREA condition is added to this finished query string, not to parseData.
            string sqlString = DBParameter.GetStringQuery(parseData);
            if (organizationId != null)
            {
                if (!StringUtil.IsEmpty(organizationId))
                {
                    sqlString = SQLString.AddWhereClauseValue(sqlString, "WORKING_AREA", organizationId, "=");
                }
            }
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.DateTime, day_end);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            
        }

         public override void SetRole()
        {
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_LIST_EMPLOYEE_KPI_VIEW;
        }
    }
}
