/*
 * Maps the DM_QUESTION table onto the ObjectBase data layer. The constructors load rows (unless an
 * empty instance is requested) and then register the column metadata. LoadOtherDm adds the
 * question class and question type lookup tables to the shared DataSet, and the loaders refill
 * DataTable from SQL. QUESTION_CLASS_ID and IS_FULL shape only LoadData's query, and the
 * constructors call LoadData before either can be set, so they affect only later LoadData calls.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Question
{
    public partial class Dm_Question : ObjectBase
    {
        public string QUESTION_CLASS_ID;
        /// <summary>
        /// When true, LoadData appends ORDER BY QUESTION_CLASS_ID to the query.
        /// </summary>
        public bool IS_FULL;
        public Dm_Question(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_QUESTION")
        {
            IsCheckId = true;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty true skips LoadData, leaving field metadata registered but no rows
        /// loaded; IsCheckId is false here, unlike the loading constructor.
        /// </summary>
        public Dm_Question(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_QUESTION")
        {
            IsCheckId = false;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field in this list passed true as the fourth argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUESTION_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUESTION_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTENT_QUESTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HASH_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CLASS_MARK", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SCORE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_INTRODUCTION", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_SIZE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));

            // NOTE is still registered in FieldCollection but is also named in ExcludedFieldList.
            ExcludedFieldList = "NOTE";
        }

        public override void SetRole()
        {

        }

        public override void LoadOtherDm()
        {
            // Each lookup table is added only when the DataSet has no table of that name, so
            // repeated calls add no duplicates.
            if (DataSet.Tables.IndexOf("DM_QUESTION_CLASS") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_QUESTION_CLASS", "QUESTION_CLASS_ID", "QUESTION_CLASS_ID,QUESTION_CLASS_NAME,NOTE");

            if (DataSet.Tables.IndexOf("DM_QUESTION_TYPE") < 0)
                DataSet.Tables.Add(Dm_Question_Type.DM_QUESTION_TYPE(GARRERIAMain));
        }

        /// <summary>
        /// Returns the first non-deleted row whose PR_KEY matches, or null if there is none; the
        /// row comes from a separate DataTable, so this object's DataTable is untouched.
        /// </summary>
        public DataRow LoadDataRowByPR_KEY(string PR_KEY)
        {
            DataRow dr = null;
            string sSqlCommand = GARRERIAMain.SqlManager.Get("DM_QUESTION.1.Sql.sql", TableName, " WHERE PR_KEY=@PR_KEY AND IS_DELETED = '0' ");
            DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(DbCommand, "PR_KEY", DbType.String, PR_KEY);
            DataTable Dt = GARRERIAMain.DbMain.LoadDataTable(DbCommand, TableName);
            if (Dt.Rows.Count > 0)
            {
                dr = Dt.Rows[0];
            }
            return dr;
        }

        public override void LoadData()
        {
            string sSqlCommand = GARRERIAMain.SqlManager.Get("DM_QUESTION.1.Sql.sql", TableName, "WHERE IS_DELETED = '0'");
            // The filter goes in through string.Format, which needs a {0} placeholder in the
            // loaded template to take effect.
            if(!string.IsNullOrEmpty(QUESTION_CLASS_ID))
            {
                sSqlCommand = string.Format(sSqlCommand, " AND QUESTION_CLASS_ID = @QUESTION_CLASS_ID");
            }
            if (IS_FULL)
            {
                sSqlCommand += " ORDER BY QUESTION_CLASS_ID ";
            }

            DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);

            // The parameter is bound under the same condition that added @QUESTION_CLASS_ID to the
            // SQL text.
            if (!string.IsNullOrEmpty(QUESTION_CLASS_ID))
            {
                GARRERIAMain.DbMain.AddInParameter(DbCommand, "QUESTION_CLASS_ID", DbType.String, QUESTION_CLASS_ID);
            }

            // Existing rows are cleared first; the DataSet's table of this name is then refilled
            // and re-read into DataTable.
            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadDataPR_KEY(string PR_KEY)
        {
            string sSqlCommand = TableManager.QUESTION_LIST_SQL;
            DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(DbCommand, "PR_KEY", DbType.String, PR_KEY);

            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
