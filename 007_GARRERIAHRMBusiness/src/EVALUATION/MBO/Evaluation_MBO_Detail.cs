/*
 * Reads and writes rows of the EVALUATION_MBO_DETAIL table through the ObjectBase framework,
 * sharing one DataSet, the DataTable and TableName with the base class. The constructor loads rows
 * unless isEmpty is set, then declares the column list. LoadData filters either by a '~'-separated
 * FR_KEY list written into the SQL text or by a comma-separated employee list bound as parameters.
 * It keeps only each FR_KEY's latest START_DATE. LoadEmptyData fetches the schema only and then
 * adds lookup tables through LoadOtherDm.
 */
namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
    public class Evaluation_MBO_Detail : GARRERIA.Base.Classes.ObjectBase
    {
        #region Fields
        /// <summary>
        /// When Fr_Key.IsAssigned() holds, LoadData filters on these keys and ignores Employee_Id;
        /// several keys are separated by '~'.
        /// </summary>
        public string Fr_Key = string.Empty;
        /// <summary>
        /// Comma-separated employee ids; an item may be wrapped in single quotes with inner quotes
        /// doubled, which UnquoteListItem strips.
        /// </summary>
        public string Employee_Id = string.Empty;
        public System.DateTime Day_Start;
        public System.DateTime Day_End;
        #endregion
        #region Constructors
        public Evaluation_MBO_Detail(GARRERIA.Base.Systems.GARRERIAMain garreriaMain,
            bool isEmpty, bool NoDanhMuc) : 
            base(garreriaMain, "EVALUATION_MBO_DETAIL", NoDanhMuc)
        {
            // With isEmpty true no rows are queried here, but LoadFields still runs, so the column
            // list is set up in both cases.
            if (!isEmpty) LoadData();

            LoadFields();
        }
        #endregion
        #region Methods 
        public override void LoadFields()
        {
            // Each call replaces the whole collection, so the column list is the same however
            // often LoadFields runs.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_DATE", System.Data.DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_DATE", System.Data.DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OBSERVED_SELF", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERFORMANCE_SELF", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RANK", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCUTE_DATE", System.Data.DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ATTACHMENT_ID", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WEGHT_OBSERVED", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WEGHT_PERFORMANCE", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_OBSERVED_L_1", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_OBSERVED_L_2", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_OBSERVED_L_3", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_OBSERVED_L_4", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_OBSERVED_L_5", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_OBSERVED", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_OBSERVED_W", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_PERFORMANCE_L_0", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_PERFORMANCE_L_1", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_PERFORMANCE_L_2", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_PERFORMANCE_L_3", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_PERFORMANCE_L_4", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_PERFORMANCE_L_5", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_PERFORMANCE", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_PERFORMANCE_W", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_TOTAL", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_W_ROLE", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT_W_ROLE_OUT", System.Data.DbType.Decimal),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_SIGN_N", System.Data.DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_PERSON", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAIT_SIGN", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPRAISAL_COUNCIL", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVED_SOURCE", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENT_CEO", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CRITERIA_POINT", System.Data.DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_CODE", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESOURCE_ID", System.Data.DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPLAIN", System.Data.DbType.String),
            };
            // All the excluded column names sit in one comma-separated string with no spaces
            // between the names.
            this.ExcludedFieldList = "MODIFY_BY,MODIFY_DATE,SIGN_RANK,SIGN_PERSON_MANAGER,SIGN_RANK_MANAGER,SIGN_COMMENT_MANAGER,ROLES,CREDENTIALS,UNTRAINED_PICS,PARTCIPATION,REWARD,DISCIPLINE,RANK_COMMETS,EVALUATION_TEAM_COMMENT,ROLE4,ORGANIZATION_CODE2,RANKING_EMP,RANK_FINAN,RANK_FINAN_COMMENT,UPDATE_NUMBER";
        }
        public override void LoadOtherDm()
        {
            // Lookup tables are loaded only when NoDanhmuc is false; the constructor's NoDanhMuc
            // argument goes to the base constructor.
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 for a missing table, so each lookup table is loaded once per
                // DataSet even if this method runs again on the same DataSet.
                if (this.DataSet.Tables.IndexOf("HU_EMPLOYEE") < 0)
                {
                    var query = @"select EMPLOYEE_ID, EMPLOYEE_CODE, EMPLOYEE_NAME, USERNAME from HU_EMPLOYEE";
                    // Only these four columns of HU_EMPLOYEE are loaded, with no row filter.
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(query), this.DataSet, "HU_EMPLOYEE");
                }
                if (this.DataSet.Tables.IndexOf("HU_ORGANIZATION") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HU_ORGANIZATION", "ORGANIZATION_CODE", "ORGANIZATION_NAME");
                if (this.DataSet.Tables.IndexOf("HU_JOB") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HU_JOB", "ORGANIZATION_CODE", "ORGANIZATION_NAME");
                if (this.DataSet.Tables.IndexOf("HU_JOB_TITLE") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HU_JOB_TITLE", "ORGANIZATION_CODE", "ORGANIZATION_NAME");

                // DataTableCollection.Add throws on a duplicate name, so this check stops a second
                // add only if GetLevel_MBO returns a table named HU_LEVEL_MBO.
                if (this.DataSet.Tables.IndexOf("HU_LEVEL_MBO") < 0)
                    this.DataSet.Tables.Add(GARRERIA.HRMBusiness.EVALUATION.MBO.GetDm_MBO.GetLevel_MBO(GARRERIAMain));
            }
        }
        public override void LoadEmptyData()
        {
            // The always-false 1=0 returns no rows but still brings back the column schema, so the
            // DataTable can take new rows with the right columns.
            var query = "select * from EVALUATION_MBO_DETAIL where 1=0";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are added only on this empty path; LoadData does not call LoadOtherDm.
            this.LoadOtherDm();
        }
        public override void LoadData()
        {
            // The always-true 1 = 1 gives a WHERE clause that the later conditions are appended
            // to.
            string query = @"SELECT A.*
            FROM predev.EVALUATION_MBO_DETAIL A
            WHERE 1 = 1 ";
            // Stays null on the FR_KEY branch, which is how the parameter step below knows whether
            // to bind employee ids.
            string[] employeeIds = null;
            if (Fr_Key.IsAssigned())
            {
                // Quotes are doubled before '~' becomes "','", so the inserted delimiters are not
                // escaped; for example, K1~O'B becomes A.FR_KEY IN ('K1','O''B').
                query = query.ExtSqlAppendWhere(@"A.FR_KEY IN ('" + Fr_Key.Replace("'", "''").Replace("~", @"','") + "')");
            }
            else {
                // A null Employee_Id is treated as empty, and splitting an empty string gives one
                // empty item, so the IN list then has one parameter bound to "".
                employeeIds = (Employee_Id ?? string.Empty).Split(',');
                var parameterNames = new string[employeeIds.Length];
                for (int i = 0; i < employeeIds.Length; i++)
                {
                    employeeIds[i] = UnquoteListItem(employeeIds[i]);
                    // The placeholders are EMPLOYEE_ID0, EMPLOYEE_ID1 and so on, passed through
                    // BuildParameterName for the SQL text. AddInParameter below gets the bare
                    // names with the same index.
                    parameterNames[i] = this.GARRERIAMain.DbMain.BuildParameterName("EMPLOYEE_ID" + i);
                }
                // For example, three ids give an IN list with three placeholders, one per array
                // slot.
                query = query.ExtSqlAppendWhere(@"A.EMPLOYEE_ID IN (" + string.Join(",", parameterNames) + ")");
            }
            // Keeps only rows whose START_DATE equals the latest START_DATE for the same FR_KEY.
            // If two rows share that latest date, both are returned.
            query = query.ExtSqlAppendWhere(@"A.START_DATE IN (SELECT MAX(START_DATE) FROM PREDEV.EVALUATION_MBO_DETAIL B WHERE B.FR_KEY = A.FR_KEY)");

            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Values are bound in the same index order as the placeholders, so placeholder i
            // always carries employeeIds[i].
            if (employeeIds != null)
            {
                for (int i = 0; i < employeeIds.Length; i++)
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID" + i, System.Data.DbType.String, employeeIds[i]);
            }

            // The result fills the DataSet table named TableName, and DataTable is pointed at that
            // table afterwards.
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Trims the item and removes one pair of surrounding single quotes, undoubling inner
        /// quotes only in that case. For example, " 'O''B' " gives O'B. A'B stays A'B, and a lone '
        /// is left as it is because the length check needs at least two characters.
        /// </summary>
        private static string UnquoteListItem(string item)
        {
            var value = item.Trim();
            if (value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\'')
                value = value.Substring(1, value.Length - 2).Replace("''", "'");
            return value;
        }
        #endregion
    }
}
