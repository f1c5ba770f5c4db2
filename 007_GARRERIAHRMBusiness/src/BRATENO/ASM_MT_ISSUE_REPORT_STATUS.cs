/*
 * Loads report status rows from VNHR_BC_REPORT_TYPE into the shared DataSet, under the table name
 * given by Enterprise.VNHR_BC_REPORT_TYPE_LEVEL1. Constructors read IsCheckId, and LoadFields
 * lists five string columns. LoadData runs a fixed query with no parameters. LoadEmptyData builds
 * a table with the same columns but no rows, then calls LoadOtherDm, which adds the issue report
 * and employee tables unless NoDanhmuc is set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using Enterprise = GARRERIA.HRMBusiness.BRATENO.FileInfoMessage;


namespace GARRERIA.HRMBusiness.BRATENO
{
    /// <summary>
    /// GARRERIA Business for the issue report status list
    /// </summary>
    public class Asm_Mt_Issue_Report_Status : ObjectBase
    {
        /// <summary>
        /// Default Init
        /// </summary>
        /// <param name="ftsmain">Main access GARRERIA Library</param>
        public Asm_Mt_Issue_Report_Status(GARRERIAMain ftsmain)
            : base(ftsmain, Enterprise.VNHR_BC_REPORT_TYPE_LEVEL1)
        {
            // True only when the config value is exactly "1"; it is set before LoadFields because
            // that method passes the flag to every field lookup.
            IsCheckId = ftsmain.GetConfigValue("IsCheckId") == "1";
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Init With Empty Value
        /// </summary>
        /// <param name="ftsmain">Main access GARRERIA Library</param>
        /// <param name="isEmpty">Is empty?</param>
        public Asm_Mt_Issue_Report_Status(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, Enterprise.VNHR_BC_REPORT_TYPE_LEVEL1)
        {
            IsCheckId = ftsmain.GetConfigValue("IsCheckId") == "1";
            // With isEmpty true no rows are read; the field list is built either way, after any
            // data load.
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
        public Asm_Mt_Issue_Report_Status(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, Enterprise.VNHR_BC_REPORT_TYPE_LEVEL1, NoDanhmuc)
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
            // All five columns are registered as strings with the IsCheckId flag, and no excluded
            // field list is set here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPORT_STATUS", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPORT_STATUS_DESC", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CTUYEN_ONO", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEN_TIENG_ANH", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NOTE", DbType.String, IsCheckId));
        }
        #endregion
        #region Load Other DM
        /// <summary>
        /// Other DM for service objects
        /// </summary>
        public override void LoadOtherDm()
        {
            // With NoDanhmuc true nothing is added; otherwise each lookup table is loaded only
            // when the DataSet lacks a table of that name, so one already present is not loaded
            // again.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("ASM_MT_ISSUE_REPORT") < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "ASM_MT_ISSUE_REPORT");
                }
                if (DataSet.Tables.IndexOf("HRM_EMPLOYEE") < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "HRM_EMPLOYEE");
                }
            }
        }
        #endregion
        #region Get Data

        private string GetSqlString()
        {
            // The query reads VNHR_BC_REPORT_TYPE while results are stored under TableName, so the
            // column names come from that table.
            return "SELECT T.* FROM VNHR_BC_REPORT_TYPE T";
        }
        /// <summary>
        /// Load empty data
        /// </summary>
        public override void LoadEmptyData()
        {
            // Adds a NULL column and a _STATUS column whose value is Enterprise.STATUS_EMPTY,
            // inserted as SQL text; WHERE 1=0 keeps every stored row out, leaving only the column
            // layout.
            string strSql = GetSqlString().ReplaceFirst("T.*", "T.*,NULL AS VNHR_BC_REPORT_TYPE_LEVEL1," + Enterprise.STATUS_EMPTY + " AS _STATUS") + " WHERE 1=0";
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // DataTable can be null before the first load; when it is set, its old rows are
            // removed first.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Load orther dm
            LoadOtherDm();
        }
        /// <summary>
        /// load data from database
        /// </summary>
        public override void LoadData()
        {
            // Only rows whose REPORT_TYPE_LEVEL1 is 'B' or 'L' are read, sorted by
            // REPORT_STATUS_DESC; no field of this object affects the query.
            string strSql = GetSqlString() + " WHERE T.REPORT_TYPE_LEVEL1 IN('B','L') ORDER BY REPORT_STATUS_DESC";
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            // Load data
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            // DataTable is pointed at the refreshed table so callers read the new rows through it.
            DataTable = DataSet.Tables[TableName];
        }
        #endregion
    }
}
