/*
 * Maps the Asm_IOT_Asset_Device table into the base object's shared DataSet. It registers six
 * integer columns, queries the rows for one assets_id value, and can instead load an empty,
 * schema-only table plus the brand lookup table. Each constructor sets IsCheckId to true and then
 * loads fields, loading data only when isEmpty is false. LoadData and LoadEmptyData both end by
 * pointing DataTable at the DataSet table named TableName.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.BRATENO
{
    public class Asm_IOT_Asset_Device : ObjectBase
    {
        public Asm_IOT_Asset_Device(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_IOT_Asset_Device")
        {
            // The expression always evaluates to true, so id checking is switched on.
            IsCheckId = Convert.ToInt32("1") != 0;
            LoadFields();
            LoadData();
        }
        public Asm_IOT_Asset_Device(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_IOT_Asset_Device")
        {
            IsCheckId = Convert.ToInt32("1") != 0;
            // Passing isEmpty as true skips the query, so the object starts with field definitions
            // only.
            if (!Convert.ToBoolean(isEmpty))
            {
                LoadData();
            }
            LoadFields();
        }
        public Asm_IOT_Asset_Device(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_IOT_Asset_Device", NoDanhmuc)
        {
            IsCheckId = Convert.ToInt32("1") != 0;
            if (!Convert.ToBoolean(isEmpty))
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// LoadData binds this string as an Int32 parameter, so it must hold integer text when that
        /// query runs.
        /// </summary>
        public string assets_id;
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Every column, serial included, is registered as Int32, and each passes the same true
            // flag.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.Int32, Convert.ToInt32("1") != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assets_id", DbType.Int32, Convert.ToInt32("1") != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "brand_id", DbType.Int32, Convert.ToInt32("1") != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type_id", DbType.Int32, Convert.ToInt32("1") != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.Int32, Convert.ToInt32("1") != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "serial", DbType.Int32, Convert.ToInt32("1") != 0));
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when the table is missing, so the brand lookup is loaded only
                // once per DataSet.
                if (DataSet.Tables.IndexOf("S_IOT_Asset_Brand") < Convert.ToInt32("0"))
                {
                    DataTable mdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "S_IOT_Asset_Brand", "IOT_Asset_BrandListing", "Asm_IOT_Asset_Device");
                }
            }
        }
        private string GetDbNames()
        {
            return "IOTCollector";
        }
        public override void LoadEmptyData()
        {
            // TOP 0 returns the column layout with no rows, which gives a blank table for new
            // entries.
            string sqlCommand = StringExtensions.Format(GetDbNames(), @" SELECT TOP 0 * FROM Asm_IOT_Asset_Device ");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Only this empty-load path pulls in the brand lookup; LoadData does not call it.
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string sqlCommand = StringExtensions.Format(GetDbNames(), @" SELECT * FROM Asm_IOT_Asset_Device ");            sqlCommand = StringExtensions.Format(sqlCommand, @" WHERE assets_id = @assets_id ");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The earlier rows are cleared first so that rows from a previous asset do not stay
            // beside the new results.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "assets_id", DbType.Int32, assets_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
