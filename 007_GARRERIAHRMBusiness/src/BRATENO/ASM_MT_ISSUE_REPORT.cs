/*
 * Reads issue report rows from ASM_MT_ISSUE_REPORT into the DataSet held by the ObjectBase parent,
 * filtered by the public REPORT_TYPE_ID_LEVEL1 value. Each constructor reads the IsCheckId setting
 * first, because LoadFields passes that flag into every field lookup. LoadFields describes the
 * columns and their database types, and LoadData runs the filtered query. LoadEmptyData builds a
 * table with the same columns but no rows, then calls LoadOtherDm, which adds the employee, user
 * group and report type lookup tables unless NoDanhmuc is set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using Enterprise = GARRERIA.HRMBusiness.BRATENO.FileInfoMessage;


namespace GARRERIA.HRMBusiness.BRATENO
{
    /// <summary>
    /// GARRERIA Business for ASM_MT_ISSUE_REPORT
    /// </summary>
    public class Asm_Mt_Issue_Report : ObjectBase
    {
        /// <summary>
        /// Filter value for LoadData, bound there as a decimal parameter, so it has to be set
        /// before LoadData runs for rows to be selected by level-one type; when it is exactly the
        /// empty string LoadData also matches on REPORT_TYPE_ID.
        /// </summary>
        public string REPORT_TYPE_ID_LEVEL1;
        /// <summary>
        /// Default Init
        /// </summary>
        /// <param name="ftsmain">Main access GARRERIA Library</param>
        public Asm_Mt_Issue_Report(GARRERIAMain ftsmain)
            : base(ftsmain, Enterprise.ASM_MT_ISSUE_REPORT)
        {
            // The flag is true only when the config value is exactly the string "1"; any other
            // value, including null, leaves it false.
            IsCheckId = ftsmain.GetConfigValue("IsCheckId") == "1";
            // This constructor builds the field list before loading data, while the other two load
            // data first and build the field list afterwards.
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Init With Empty Value
        /// </summary>
        /// <param name="ftsmain">Main access GARRERIA Library</param>
        /// <param name="isEmpty">Is empty?</param>
        public Asm_Mt_Issue_Report(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, Enterprise.ASM_MT_ISSUE_REPORT)
        {
            IsCheckId = ftsmain.GetConfigValue("IsCheckId") == "1";
            // With isEmpty true no query runs and only the field list is built, so the caller
            // decides when rows are loaded.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Init With Empty Value and "NoDM"
        /// </summary>
        /// <param name="ftsmain">Main access GARRERIA Library</param>
        /// <param name="isEmpty">Is empty?</param>
        /// <param name="NoDanhmuc">is No Load Danh muc?</param>
        public Asm_Mt_Issue_Report(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, Enterprise.ASM_MT_ISSUE_REPORT, NoDanhmuc)
        {
            IsCheckId = ftsmain.GetConfigValue("IsCheckId") == "1";
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        #region Load Field Info
        /// <summary>
        /// Load Fields Information
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each entry pairs a column name with its DbType and the IsCheckId flag; the two
            // attachment object columns are declared Binary and the four date columns DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPORT_TYPE_ID", DbType.Decimal, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPORT_TYPE_NAME", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPORT_CONTENT", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPORT_STATUS", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPORT_USER", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPORT_DATE", DbType.DateTime, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VER_USER", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VER_CONTENT", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VER_DATE", DbType.DateTime, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTACH_NAME", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTACH_FILE", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTACH_FILE_OBJ", DbType.Binary, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VER_ATTACH_FILE", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VER_ATTACH_FILE_OBJ", DbType.Binary, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OWNER", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_DATE", DbType.DateTime, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_UPDATE", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VER_REASON", DbType.String, IsCheckId));

            // Comma-separated with no spaces; it names the key column and both binary attachment
            // columns.
            ExcludedFieldList = "REPORT_TYPE_ID,ATTACH_FILE_OBJ,VER_ATTACH_FILE_OBJ";
        }
        #endregion
        #region Load Other DM
        /// <summary>
        /// Other DM for service objects
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true no lookup table is added. Otherwise each table is loaded only
            // if the DataSet holds no table of that name, so repeated calls, or a DataSet that
            // already has one of them, do not load it twice.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HRM_EMPLOYEE") < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "HRM_EMPLOYEE");
                }
                if (DataSet.Tables.IndexOf("VNHR_HU_USER_GROUP") < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "VNHR_HU_USER_GROUP");
                }
                if (DataSet.Tables.IndexOf("VNHR_BC_REPORT_TYPE") < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "VNHR_BC_REPORT_TYPE");
                }
                if (DataSet.Tables.IndexOf("VNHR_BC_REPORT_TYPE_LEVEL1") < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "VNHR_BC_REPORT_TYPE_LEVEL1");
                }
                if (DataSet.Tables.IndexOf("VNHR_BC_REPORT_TYPE_LEVEL2") < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "VNHR_BC_REPORT_TYPE_LEVEL2");
                }
            }
        } 
        #endregion
        #region Get Data

        private string GetSqlString()
        {
            return "SELECT T.* FROM ASM_MT_ISSUE_REPORT T";
        }
        /// <summary>
        /// Load empty data
        /// </summary>
        public override void LoadEmptyData()
        {
            // Keeps every table column and adds a NULL column named after the table plus a _STATUS
            // column holding 10. The WHERE clause is never true, so no stored row is read.
            string strSql = GetSqlString().ReplaceFirst("T.*", "T.*,NULL AS ASM_MT_ISSUE_REPORT," + "10" + " AS _STATUS") + " WHERE 1=0";
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // DataTable can be null before the first load; when it is set, its old rows are
            // cleared before the schema query runs.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            // Points DataTable at the table now in the DataSet, so later code can read its column
            // layout even though it holds no rows.
            DataTable = DataSet.Tables[TableName];

            // Load orther dm
            LoadOtherDm();
        }
        
        /// <summary>
        /// load data from database base on "REPORT_TYPE_ID_LEVEL1"
        /// </summary>
        public override void LoadData()
        {
            // One named parameter fills both placeholders. With REPORT_TYPE_ID_LEVEL1 set to "7"
            // the query returns rows whose REPORT_TYPE_ID_LEVEL1 is 7; with "" the OR condition on
            // REPORT_TYPE_ID is added as well. A null value does not equal string.Empty, so it
            // gets only the first condition.
            string strSql = GetSqlString() + " WHERE T.REPORT_TYPE_ID_LEVEL1 =:REPORT_TYPE_ID";
            if (REPORT_TYPE_ID_LEVEL1 == string.Empty)
            {
                strSql += " OR T.REPORT_TYPE_ID =:REPORT_TYPE_ID";
            }
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The table is looked up by name in the DataSet rather than through DataTable, which
            // this method does not reassign.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            // Set key value
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "REPORT_TYPE_ID", DbType.Decimal, this.REPORT_TYPE_ID_LEVEL1);
            // Load data
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
        } 
        #endregion
    }
}
