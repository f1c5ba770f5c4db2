/*
 * Maps DM_QUESTION_ANSWER rows onto the ObjectBase data layer. The constructors load data unless
 * an empty instance is requested, then register fields. LoadData builds its query from
 * TableManager.ANSWER_LIST_SQL with an optional QUESTION_ID filter. LoadDataPR_KEY loads the
 * non-deleted answers for one PR_KEY, ordered by HASH_KEY.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Question
{
    public class Dm_Question_Answer : ObjectBase
    {
        /// <summary>
        /// Defaults to empty, which sends LoadData down the WHERE 1=1 branch; set it before calling
        /// LoadData to filter by question.
        /// </summary>
        public string QUESTION_ID = string.Empty;
        public Dm_Question_Answer(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_QUESTION_ANSWER")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Question_Answer(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_QUESTION_ANSWER")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Here HASH_KEY, not PR_KEY, is the field passed true as the fourth argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HASH_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ANSWER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_CORRECT", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));
        }

        public override void LoadData()
        {
            string sSqlCommand = TableManager.ANSWER_LIST_SQL;

            // Both branches produce a WHERE clause, so the IS_DELETED condition can be appended
            // with AND.
            if (!string.IsNullOrEmpty(QUESTION_ID))
            {
                sSqlCommand = string.Format(sSqlCommand, "WHERE QUESTION_ID = @QUESTION_ID");
            } else
            {
                sSqlCommand = string.Format(sSqlCommand, "WHERE 1=1");
            }

            sSqlCommand = string.Format(sSqlCommand, "AND IS_DELETED = '0'");

            DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);

            // QUESTION_ID is bound in both branches, including when it is empty and the text has
            // no @QUESTION_ID.
            GARRERIAMain.DbMain.AddInParameter(DbCommand, "QUESTION_ID", DbType.String, QUESTION_ID);

            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
        }

        /// <summary>
        /// Loads the answers whose PR_KEY matches and IS_DELETED is '0', ordered by HASH_KEY, after
        /// clearing the current rows and then reassigning DataTable.
        /// </summary>
        public void LoadDataPR_KEY(string PR_KEY)
        {
            string sSqlCommand = GARRERIAMain.SqlManager.Get("DM_QUESTION_ANSWER.1.Sql.sql",TableName ," WHERE PR_KEY =@PR_KEY AND IS_DELETED = '0' ORDER BY HASH_KEY " );
            DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(DbCommand, "PR_KEY", DbType.String, PR_KEY);

            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
