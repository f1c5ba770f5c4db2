/*
 * Business object for the TP_Sale_Invoice table that always works inside a DataSet supplied by the
 * caller. Each load query selects all stored columns plus QUANTITY again under the alias
 * QUANTITY_ORIG. As a result, every row keeps the quantity read from the database next to the
 * editable one. The four load methods differ only in their WHERE clause, and each passes its
 * command to LoadDataByCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.TransportBusiness.TP
{
    [Serializable]
    public class TP_Sale_Invoice : ObjectBase
    {
        /// <summary>
        /// Hands the caller's DataSet to the base with true and loads no rows; data comes from the
        /// load methods below.
        /// </summary>
        public TP_Sale_Invoice(GARRERIAMain esoftmain, DataSet ds)
            : base(esoftmain, ds, "TP_Sale_Invoice", true)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            // FR_KEY is the column that LoadDataByFrkey filters on to fetch the rows belonging to
            // one parent key.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_ISSUE", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_ORIG", DbType.Currency, false));
            // Names the alias column that the load queries add, so it is set apart from the other
            // registered fields.
            ExcludedFieldList = "QUANTITY_ORIG";
        }

        public override void LoadData()
        {
            // Without a WHERE clause this loads every row of the table, each with QUANTITY copied
            // into QUANTITY_ORIG.
            string sql = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }

        public override void LoadEmptyData()
        {
            // The condition 1=0 matches no row, so only the column schema, including
            // QUANTITY_ORIG, is loaded.
            string sql = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig + " where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }

        public override void LoadDataByID(object idvalue)
        {
            // The id column name is part of the SQL text, while its value is bound as a parameter
            // named by BuildParameterName and typed by IdFieldType.
            string sql = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig + " where " + this.IdField + "=" + GARRERIAMain.BuildParameterName(this.IdField);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            LoadDataByCommand(cmd);
        }

        public override void LoadDataByFrkey(Object fr_key)
        {
            string sql = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig + " where fr_key=" + GARRERIAMain.BuildParameterName("fr_key");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The value is bound as a Guid, matching the type registered for FR_KEY in LoadFields.
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(cmd);
        }


    }
}
