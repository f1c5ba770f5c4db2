/*
 * Loads rows of the QS_TEST_PLAN table into the inherited DataSet and describes its ten columns
 * for the ObjectBase machinery. The constructors run LoadData and then LoadFields, unless isempty
 * is true, in which case the load is skipped. LoadData chooses its filter from FR_KEY.
 * GetDataByPR_KEY narrows the load to one test under one FR_KEY.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Question
{
    public class Qs_Test_Plan : ObjectBase
    {
        /// <summary>
        /// Selects the filter in LoadData: a non-empty value filters on FR_KEY and Guid.Empty
        /// filters on REG_KEY. It is still Guid.Empty when the constructor calls LoadData, so that
        /// first load always takes the REG_KEY branch; set it and call LoadData again to filter by
        /// FR_KEY.
        /// </summary>
        public Guid FR_KEY;
        public string QUESTION_CLASS_ID = "";
        #region Construct
        public Qs_Test_Plan(GARRERIAMain ftsmain)
            : base(ftsmain, "QS_TEST_PLAN")
        {
            LoadData();
            LoadFields();
        }
        public Qs_Test_Plan(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "QS_TEST_PLAN")
        {

            // With isempty true no query runs and only the field list is built.
            if (!isempty)
                LoadData();

            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so repeated calls do not duplicate
            // entries; each entry is looked up by table and column name with its DbType.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QS_TEST_PLAN_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REG_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POINT_KIND_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEST_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEST_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VERSION", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, false));
        }
        public override void LoadData()
        {
            // The base select text comes from the HRMQuestion command store under QS_Q001, and the
            // WHERE clause is appended to it below.
            string sql = DataProvider.GetAllCommandText("HRMQuestion", TableName, "QS_Q001");
            Guid gFrKey = FR_KEY;
            if (gFrKey != Guid.Empty)
            {
                sql = sql + " where FR_KEY =@FR_KEY ";
            }
            else
            {
                sql = sql + " where REG_KEY =@REG_KEY ";
            }
            DbCommand selectcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            Guid gg_FRKEY = FR_KEY;
            // The FR_KEY parameter is bound only when the FR_KEY filter was chosen above.
            if (gg_FRKEY != Guid.Empty)
                GARRERIAMain.DbMain.AddInParameter(selectcmd, "FR_KEY", DbType.Guid, FR_KEY);
           
            // Clearing first keeps rows from an earlier load out of the refreshed table.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(selectcmd, DataSet, TableName);
            // DataTable is re-read from the DataSet so it points at the table LoadDataSet filled,
            // including on the first load when it was still null.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads the row for test guid under g_FRKEY; for example, a test that appears under two
        /// FR_KEY values returns only the row for g_FRKEY. Unlike LoadData it does not clear
        /// DataTable first, and both Guids are passed as strings for DbType.Guid parameters.
        /// </summary>
        public void GetDataByPR_KEY(Guid guid,Guid g_FRKEY)
        {
            string sql = "select * from QS_TEST_PLAN where TEST_ID =@TEST_ID and FR_KEY=@FR_KEY";
            DbCommand selectcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(selectcmd, "TEST_ID", DbType.Guid, guid.ToString());
            GARRERIAMain.DbMain.AddInParameter(selectcmd, "FR_KEY", DbType.Guid, g_FRKEY.ToString());
            GARRERIAMain.DbMain.LoadDataSet(selectcmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        #endregion
    }
}
