/*
 * Keeps the service records of one table in a DataSet and describes their columns. Each
 * constructor either queries all rows, skips the query when isempty is true, or works on a
 * supplied DataSet, and then builds the field list. LoadEmptyData fetches an empty result instead,
 * keys the table by service code and adds the service type and group lookup tables to the same
 * DataSet, so all three can be read side by side.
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
    public partial class Dm_His_Service : ObjectBase
    {
        #region Section Constructor
        public Dm_His_Service(GARRERIAMain ftsmain)
            : base(ftsmain, B.ClassName)

        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_His_Service(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, B.ClassName)

        {
            // With isempty true no query runs and the object starts with only its field list;
            // LoadEmptyData or LoadData can be called afterwards.
            if (!isempty) this.LoadData();
            this.LoadFields();
        }
        public Dm_His_Service(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Dm_His_Service_Type.B.ClassName)

        {
            // No query is issued here; only the field list is built over the supplied DataSet.
            this.LoadFields();
        }
        #endregion

        #region Section Init Field
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Service code and name are the only entries passed false as the last argument.
            // Normal_Price is registered as Int64, so prices are held as whole numbers.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields__Service_Code, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields__Service_Name, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields__Normal_Price, DbType.Int64, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_HIErrorCode, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_HIMessage, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_Service_Group_Code, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_Service_Type_Code, DbType.String, true));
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
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HIS_TRANSACTION;
		}

        #endregion

        #region Section Load Data
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the DataSet has no table of that name, so each lookup table
            // is loaded at most once per DataSet, even when LoadEmptyData runs again.
            if (this.DataSet.Tables.IndexOf(Dm_His_Service_Type.B.ClassName) < 0)
            {
                DataTable dt_His_Service_Type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_His_Service_Type.B.ClassName, Dm_His_Service_Type.B.ClassNameGet, Dm_His_Service_Type.B.MaTableName);
            }
            if (this.DataSet.Tables.IndexOf(Dm_His_Service_Group.B.ClassName) < 0)
            {
                DataTable dt_His_Service_Group = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_His_Service_Group.B.ClassName, Dm_His_Service_Group.B.ClassNameGet, Dm_His_Service_Group.B.MaTableName);
            }
        }
        public override void LoadEmptyData()
        {
            string SQL_GET = string.Empty;
            SQL_GET = SHARE_PKG.GET_EMPTY_DATA(TableName,AppBO.GetTableAlias(B.MaTableName));
            DbCommand commannd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL_GET);

            // Clearing first makes a reload replace the held rows rather than have the fill add
            // the fetched rows to them.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(commannd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            // Keying on service code lets Rows.Find look rows up by code, and adding a second row
            // with the same code throws a ConstraintException.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[B.Fields__Service_Code] };
            this.LoadOtherDm();
        }
        public override void LoadData()
        {
            string SQL_GET = string.Empty;
            // Unlike LoadEmptyData, this path sets no primary key and loads no lookup tables, so
            // Rows.Find needs a key set on the table some other way.
            SQL_GET = SHARE_PKG.GET_DATA(TableName,B.MaTableName,null,null,false);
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
