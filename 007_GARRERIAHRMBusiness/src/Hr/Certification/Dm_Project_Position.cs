/*
 * Loads rows of FST_PROJECT_POSITION, joined to salary, staff group, position and project tables,
 * into the shared DataSet under the table name, and adds those lookup tables when needed. Several
 * loaders start from GetCommonQuery and add a WHERE clause. The public fields PROJECT_ID and
 * CheckPlan should be set before calling LoadData, LoadDataByFrkey or LoadDataByhuman, because
 * they choose the filter. All loaders except LoadDataByhuman fill DataSet through LoadDataSet,
 * while LoadDataByhuman returns its result. GetPosition repoints DataTable at FST_POSITION, so
 * later calls that clear DataTable act on positions until another loader reassigns it.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.HRMBusiness.HR.Certification
{
    public class Dm_Project_Position : ObjectBase
    {
        /// <summary>
        /// Sets the IS_ACTIVE value that LoadDataByFrkey filters on (true gives 1, false gives 0).
        /// It also sets how that method binds the key.
        /// </summary>
        public bool CheckPlan = false;
        /// <summary>
        /// Starts empty, so LoadData returns only the column structure until a project id is set.
        /// LoadDataByhuman also branches on whether this text parses as a number.
        /// </summary>
        public string PROJECT_ID = "";
        #region Contructors

        public Dm_Project_Position(GARRERIAMain ftsmain)
            : base(ftsmain, "FST_PROJECT_POSITION")
        {
            // Field initializers run before this body, so this LoadData call sees PROJECT_ID as
            // empty and loads only the structure.
            LoadFields();
            LoadData();
        }

        public Dm_Project_Position(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "FST_PROJECT_POSITION")
        {

            if (!isEmpty) LoadData();
            LoadFields();
        }

        public Dm_Project_Position(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc)
            : base(ftsmain, "FST_PROJECT_POSITION", nodanhmuc)
        {

            // The third flag goes to the base constructor. LoadOtherDm skips its lookup tables
            // whenever NoDanhmuc is true.
            if (!isEmpty) LoadData();
            LoadFields();
        }

        #endregion

        #region Public Methods

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROJECT_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BASIC_SALARY_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STAFF_GROUP_NAME", DbType.String, true));

            // POSITION_NAME is not among the listed fields; the common query brings it in through
            // the FST_POSITION join.
            ExcludedFieldList = "WHERE,POSITION_NAME";
        }

        public override void LoadOtherDm()
        {
            // Each lookup table loads only if the DataSet lacks it, so repeated loads reuse the
            // copy already present.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("FST_BASIC_SALARY") < 0)
                {

                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "FST_BASIC_SALARY", "BASIC_SALARY_ID", "BASIC_SALARY_NAME");
                }
                //Load Dm_Lv2_STAFF_GROUP
                if (DataSet.Tables.IndexOf("FST_STAFF_GROUP") < 0)
                {

                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "FST_STAFF_GROUP", "STAFF_GROUP", "STAFF_GROUP_NAME");
                }
            }
        }

        /// <summary>
        /// Gọi câu query common để dùng cho các trường hợp load dữ liệu 
        /// </summary>
        private string GetCommonQuery()
        {
            // LEFT JOINs keep every position row even when no salary, staff group, position or
            // project row matches, leaving those names null. The FST_PROJECT join adds no columns
            // but lets callers filter on PJ.IS_ACTIVE. Staff group is matched on STF.STAFF_GROUP =
            // PP.STAFF_GROUP_NAME.
            return string.Format(@"SELECT {0} 
                                    FROM {1} PP
                                    
                                    {2}", "PP.*,BSL.BASIC_SALARY_NAME, STF.STAFF_GROUP_NAME, P.POSITION_NAME", TableName, @"LEFT JOIN FST_BASIC_SALARY BSL ON BSL.BASIC_SALARY_ID = PP.BASIC_SALARY_ID
                                                                                                    LEFT JOIN FST_STAFF_GROUP STF ON STF.STAFF_GROUP = PP.STAFF_GROUP_NAME
                                                                                                    LEFT JOIN FST_POSITION P ON P.POSITION_ID = PP.POSITION_ID
                                                                                                    LEFT JOIN FST_PROJECT PJ ON PJ.PROJECT_ID = PP.PROJECT_ID");
        }


        /// <summary>
        /// load dữ liệu các dạng choose thông thường
        /// </summary>
        public override void LoadEmptyData()
        {
            // WHERE 1 = 2 matches no row, so the load gives the joined query's columns with no
            // data.
            string strSql = string.Format("{0} {1}", GetCommonQuery(), "WHERE 1 = 2");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Existing rows are cleared first so the empty load leaves the table empty instead of
            // keeping earlier rows.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// fr_key must not be null, since its ToString is called in both branches.
        /// </summary>
        public void LoadDataByFrkey(object fr_key)
        {

            // With CheckPlan true the text ends in WHERE PP.FR_KEY = @FR_KEY AND PJ.IS_ACTIVE = 1.
            // With false it ends in IS_ACTIVE = 0.
            string strSql = string.Format("{0} {1}", GetCommonQuery(), "WHERE PP.FR_KEY = @FR_KEY ");
            if (CheckPlan)
            {
                strSql = string.Format(@"{0} AND PJ.IS_ACTIVE = 1", strSql);
            }
            else
            {
                strSql = string.Format(@"{0} AND PJ.IS_ACTIVE = 0", strSql);
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (CheckPlan)
            {
                // An empty key becomes Guid.Empty, and any other text must parse as a Guid or
                // Guid.Parse throws. This parameter is named FR_KEY, as the query text
                // refers to @FR_KEY.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, (string.IsNullOrEmpty(fr_key.ToString()) ? new Guid() : Guid.Parse(fr_key.ToString())));
            }
            else
            {
                // Here the key text is passed as it is under DbType.Guid, without parsing.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, fr_key.ToString());
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadData, this loader also adds the lookup tables.
            LoadOtherDm();
        }

        //Tải lên dữ liệu trong bảng Dm_Project_Position theo PROJECT_ID
        public override void LoadData()
        {
            DbCommand dbCommand = null;
            String strSql = string.Format("{0} {1}", GetCommonQuery(), "WHERE 1 = 2");
            // A non-empty PROJECT_ID is bound as DbType.Guid. The filter ignores CheckPlan and
            // always uses IS_ACTIVE = 0.
            if (!PROJECT_ID.Equals(""))
            {
                // The shared query is filtered on the active flag and on PROJECT_ID.
                strSql = string.Format("{0} {1}", GetCommonQuery(), "WHERE PJ.IS_ACTIVE = 0 AND PP.PROJECT_ID = @PROJECT_ID");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "PROJECT_ID", DbType.Guid, PROJECT_ID); // Đưa vào câu truy vấn
                if (DataTable != null) DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                // Only this branch reassigns DataTable. Neither branch calls LoadOtherDm.
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // The shared query with "WHERE 1 = 2" gives only the table structure.
                strSql = string.Format("{0} {1}", GetCommonQuery(), "WHERE 1 = 2"); // Đưa vào câu truy vấn                
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                if (DataTable != null) DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            }

        }


        public void LoadDataByhuman_resource()
        {
            // Same SELECT and joins as GetCommonQuery, written inline, with WHERE 1 = 2 so only
            // the column structure loads. DataTable is not reassigned afterwards.
            string strSql = string.Format(@"SELECT PP.*,BSL.BASIC_SALARY_NAME, STF.STAFF_GROUP_NAME, P.POSITION_NAME 
                                    FROM {0} PP
                                    {1}
                                    WHERE 1 = 2", TableName, @"LEFT JOIN FST_BASIC_SALARY BSL ON BSL.BASIC_SALARY_ID = PP.BASIC_SALARY_ID
                                                                                                    LEFT JOIN FST_STAFF_GROUP STF ON STF.STAFF_GROUP = PP.STAFF_GROUP_NAME
                                                                                                    LEFT JOIN FST_POSITION P ON P.POSITION_ID = PP.POSITION_ID
                                                                                                    LEFT JOIN FST_PROJECT PJ ON PJ.PROJECT_ID = PP.PROJECT_ID");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }

        public DataTable LoadDataByhuman()
        {
            string strSql = string.Empty;
            DbCommand dbCommand = null;
            double amount = 0;
            // A numeric PROJECT_ID, e.g. "12", selects every FST_BASIC_SALARY row with its staff
            // group name. An empty or hyphenated GUID value fails the parse and selects every row
            // of the table with its salary name.
            if (double.TryParse(PROJECT_ID, out amount))
            {
                strSql = @"SELECT BSL.*, STF.STAFF_GROUP_NAME 
                                    FROM FST_BASIC_SALARY BSL 
                                        LEFT JOIN FST_STAFF_GROUP STF ON STF.STAFF_GROUP = BSL.STAFF_GROUP";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "BASIC_SALARY_ID", DbType.String, PROJECT_ID); // Đưa vào câu truy vấn
            }
            else
            {
                strSql = string.Format(@"SELECT PP.*, BSL.BASIC_SALARY_NAME 
                                    FROM {0} PP {1}", TableName, @"LEFT JOIN FST_BASIC_SALARY BSL ON BSL.BASIC_SALARY_ID = PP.BASIC_SALARY_ID");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "BASIC_SALARY_ID", DbType.Guid, PROJECT_ID); // Đưa vào câu truy vấn
            }
            // The result goes back to the caller, and DataTable is not reassigned.
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
        }
        public void GetPosition()
        {
            string strSql = @"SELECT * FROM FST_POSITION WHERE IS_ACTIVE = 1";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // This clears whatever DataTable pointed to before the positions load, e.g. the
            // project-position rows after LoadData.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "FST_POSITION");
            DataTable = DataSet.Tables["FST_POSITION"];
            // AcceptChanges marks the loaded position rows unchanged, so they do not count as
            // pending edits.
            DataTable.AcceptChanges();
        }

        #endregion
    }
}
