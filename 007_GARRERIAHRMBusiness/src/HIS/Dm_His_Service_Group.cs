/*
 * Keeps service group rows in a DataSet table and describes their columns, with the same load
 * steps as the service class. Constructors load all rows, skip loading when isempty is true, or
 * work on a supplied DataSet, and each then builds the field list. LoadEmptyData keys the table on
 * ID, which is registered as Int64.
 */
namespace GARRERIA.HRMBusiness.HIS
{
    using System;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using System.Collections.Generic;
    using GARRERIA.Base.Security;
    using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
    public partial class Dm_His_Service_Group : ObjectBase
    {
        #region Section Constructor
        public Dm_His_Service_Group(GARRERIAMain ftsmain)
            : base(ftsmain, B.ClassName)

        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_His_Service_Group(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, B.ClassName)

        {
            // With isempty true nothing is queried; LoadEmptyData or LoadData can be called
            // afterwards.
            if (!isempty) this.LoadData();
            this.LoadFields();
        }
        public Dm_His_Service_Group(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, B.ClassName)

        {
            this.LoadFields();
        }
        #endregion

        #region Section Init Field
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // ID is the only column passed false as the last argument. It is Int64 here, whereas
            // the service class registers its ID as String.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_Group_Name, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_ID, DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_Create_Uid, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_Create_Date, DbType.DateTime, true));

        }
        #endregion

        #region Section Check Business Rules
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        public override void SetRole()
        {
            // Uses the same function value as the service class.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HIS_TRANSACTION;
        }
        #endregion

        #region Section Load Data
        public override void LoadEmptyData()
        {
            string SQL_GET = string.Empty;
            SQL_GET = SHARE_PKG.GET_EMPTY_DATA(TableName, AppBO.GetTableAlias(B.MaTableName));
            DbCommand commannd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL_GET);

            if (this.DataTable != null)
            {
                // Clearing before the fill keeps a reload from adding the fetched rows onto those
                // already held.
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(commannd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            // Keying rows by ID makes Rows.Find work by ID, and a duplicate ID throws a
            // ConstraintException. Unlike the service class, no lookup tables are loaded here.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[B.Fields_ID] };
        }
        public override void LoadData()
        {
            string SQL_GET = string.Empty;
            // This path sets no primary key itself, so Rows.Find by ID needs LoadEmptyData or a
            // key set elsewhere.
            SQL_GET = SHARE_PKG.GET_DATA(TableName, B.MaTableName,null,null,false);
            DbCommand commannd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL_GET);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(commannd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
        }
        #endregion
    }	
}
