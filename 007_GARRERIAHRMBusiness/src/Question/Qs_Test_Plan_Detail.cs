/*
 * Loads rows of QS_TEST_PLAN_DETAIL, keyed by REG_KEY, FR_KEY, QUESTION_CLASS_DETAIL_KEY and
 * QUESTION_TEST_ID, together with two lookup tables. All three select paths start from the stored
 * QS_Q002 text. LoadEmptyData fetches only the schema, LoadData filters by FR_KEY or REG_KEY like
 * the plan class, and LoadDataByFrKeyTest uses the stored QS_Q004 text. Each path clears and
 * refills the same DataSet table and points DataTable at it again, and LoadOtherDm adds the lookup
 * tables to that DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Question
{
    public class Qs_Test_Plan_Detail : ObjectBase
    {
        /// <summary>
        /// Same rule as the plan class: a non-empty value filters LoadData on FR_KEY and Guid.Empty
        /// filters on REG_KEY. The constructor's load runs before this can be set.
        /// </summary>
        public Guid FR_KEY;
        public string QUESTION_CLASS_ID = "";
        #region Construct
        public Qs_Test_Plan_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "QS_TEST_PLAN_DETAIL")
        {
            LoadData();
            LoadFields();
        }
        public Qs_Test_Plan_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "QS_TEST_PLAN_DETAIL")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // Seven columns are registered; QUESTION_LIST is among them but is also named in
            // ExcludedFieldList, which sets it apart from the other six.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QS_TEST_PLAN_DETAIL_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REG_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUESTION_CLASS_DETAIL_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUESTION_LIST", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUESTION_TEST_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUESTION_CLASS_ID", DbType.String, false));
            ExcludedFieldList = "QUESTION_LIST";
        }
        private string Select_Command_Text()
        {
            // This is the shared base select for every load path of this class, read from the
            // HRMQuestion store under QS_Q002.
            return DataProvider.GetAllCommandText("HRMQuestion", TableName, "QS_Q002");
        }

        public override void LoadEmptyData()
        {
            // 1=2 is never true, so the query returns no rows but still gives LoadDataSet the
            // column schema, leaving an empty table ready for new rows.
            string sql = Select_Command_Text() + " where 1=2";
            DbCommand selectcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(selectcmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded here so that an empty detail table still has its point-kind
            // and question-type lists.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // Here the QS_Q002 text, not the table name, is passed as the second argument with
            // QS_Q003 as the key; the returned text then gets the WHERE clause below.
            string sql = DataProvider.GetAllCommandText("HRMQuestion", Select_Command_Text(), "QS_Q003");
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
            if (gg_FRKEY != Guid.Empty)
                GARRERIAMain.DbMain.AddInParameter(selectcmd, "FR_KEY", DbType.Guid, FR_KEY);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(selectcmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadDataByFrKeyTest(string FrKey)
        {
            // No WHERE clause is appended; the stored QS_Q004 text is used as returned, and FR_KEY
            // is bound as a parameter for it.
            string sql = DataProvider.GetAllCommandText("HRMQuestion", Select_Command_Text(), "QS_Q004");
           
            DbCommand selectcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // FrKey is passed as a string with DbType.Guid, and unlike in LoadData it is bound
            // whatever its value.
            GARRERIAMain.DbMain.AddInParameter(selectcmd, "FR_KEY", DbType.Guid, FrKey);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(selectcmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }    

      
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are added.
            if (!NoDanhmuc)
            {
                // Load Danh muc 
                if (DataSet.Tables.IndexOf("DM_POINT_KIND") < 0)
                {
                    // Each lookup table is added only if its name is absent, because a DataSet
                    // rejects two tables with the same name and this method runs on every
                    // LoadEmptyData call. DM_POINT_KIND is loaded with TEST_POINT_KIND_CODE as its
                    // second argument and three listed columns.
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POINT_KIND", "TEST_POINT_KIND_CODE", "TEST_POINT_KIND_ID,TEST_POINT_KIND_NAME,TEST_POINT_KIND_CODE");
                }
                if (DataSet.Tables.IndexOf("DM_QUESTION_TYPE") < 0)
                {
                    // Question types come from Dm_Question_Type rather than from the TableManager
                    // and are added to the same DataSet.
                    DataSet.Tables.Add(Dm_Question_Type.DM_QUESTION_TYPE(this.GARRERIAMain));
                }
            }
        }
        #endregion
    }
}
