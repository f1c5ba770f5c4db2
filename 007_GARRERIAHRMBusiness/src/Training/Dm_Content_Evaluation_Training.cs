/*
 * Data object for the Dm_Content_Evaluation_Training table, built on ObjectBase. The constructors
 * choose whether to query the database or to use a DataSet passed in, and every one of them
 * registers the table's column metadata through LoadFields. LoadData fills the DataSet with all
 * rows, most recently updated first, while LoadEmptyData brings back only the schema. Both point
 * DataTable at the table filled inside the DataSet. SetRole ties the object to the CRUD permission
 * for this table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.Training
{
    public class Dm_Content_Evaluation_Training : ObjectBase
    {
        public Dm_Content_Evaluation_Training(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Content_Evaluation_Training")
        {
            // Data is loaded before the fields are registered, and this constructor always runs
            // the full query.
            LoadData(); LoadFields();
        }
        public Dm_Content_Evaluation_Training(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Content_Evaluation_Training")
        {
            // When isempty is true no query runs here, so the caller must call LoadData or
            // LoadEmptyData before working with rows.
            if (!isempty)
            { LoadData(); }
            LoadFields();
        }
        /// <summary>
        /// Uses the caller's DataSet and runs no query; only the field metadata is set up.
        /// </summary>
        public Dm_Content_Evaluation_Training(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Content_Evaluation_Training")
        {
            LoadFields();
        }

        /// <summary>
        /// Like the DataSet constructor, but it also passes tablename to the base; no query runs.
        /// </summary>
        public Dm_Content_Evaluation_Training(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Content_Evaluation_Training")
        {
            LoadFields();
        }


        public override void LoadFields()
        {
            // The list is rebuilt on each call, so a second call does not duplicate entries. The
            // two date columns are registered as DateTime and all other columns as String.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContentEva_Training_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Content_Training_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Content", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PrOrganizationID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedDate", DbType.DateTime, true));

        }

        public override void LoadData()
        {
            // There is no filter, so every row is loaded regardless of organization. DESC puts the
            // latest UpdatedDate first.
            String sqlStatement = "SELECT * FROM dbo.Dm_Content_Evaluation_Training ORDER BY UpdatedDate DESC";
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStatement);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];


        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 matches no row, so only the column schema reaches the DataSet, giving an
            // empty table ready for new rows.
            String sqlStatement = "SELECT * from Dm_Content_Evaluation_Training WHERE 1=0 ORDER BY UpdatedDate ";

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStatement);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_CONTENT_EVALUATION_TRAINING;
        }
    }
}
