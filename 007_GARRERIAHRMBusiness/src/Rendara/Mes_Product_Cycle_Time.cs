/*
 * Holds cycle time rows for each product (cycle, time, sequence, station) in a table named after
 * the class, loaded into the shared DataSet by product_id. Constructors load data and then
 * register the six column definitions. LoadEmptyData gives an empty table for new entry and also
 * pulls in the Hrm_Product lookup table. AddNew and AddNewWithParams fill new rows with a fresh
 * GUID id, a time of 0, sequence 1 and station 1. UpdateCycleTimeRow copies an imported row onto
 * an existing one, using the same defaults for blank cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data;

namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_Product_Cycle_Time :GARRERIA.Base.Classes.ObjectBase
    {
        public string product_id = string.Empty;


        /// <summary>
        /// When this constructor runs LoadData, product_id still holds its initial empty string, so
        /// a product's rows are loaded only after the caller sets product_id and calls LoadData
        /// again.
        /// </summary>
        public Mes_Product_Cycle_Time(GARRERIAMain ftsmain) : base(ftsmain, "Mes_Product_Cycle_Time")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs at all, and LoadEmptyData is not called here, so loading
        /// the table and the Hrm_Product lookup is left to a later call.
        /// </summary>
        public Mes_Product_Cycle_Time(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Mes_Product_Cycle_Time")
        {
            IsCheckId = false;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void  LoadFields()
        {
            FieldCollection = new List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRODUCT_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CYCLE_ID", DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CYCLE_TIME", DbType.Decimal,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEQUENCE", DbType.Int32,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATION_NO", DbType.Int32,false));
            ExcludedFieldList = ",CREATED_BY,CREATED_DATE,LAST_UPDATED,LAST_UPDATED_BY";
        }

        public override void LoadOtherDm()
        {
            // This check keeps a second call from loading Hrm_Product into the DataSet again.
            if (DataSet.Tables.IndexOf("Hrm_Product") < 0)
            {
                DataTable dt_Product = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hrm_Product", "PRODUCT_ID", "PRODUCT_ID");
            }

        }

        public override void LoadData()
        {
            // The product id is passed as a parameter, and only the table name is concatenated
            // into the SQL.
            string sqlCommand = "select * from " + TableName + " Where product_id = @product_id";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "product_id", DbType.String, product_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // 0=1 matches no row, so this returns the table's columns with no data.
            string sqlCommand = "select * from " + TableName + " Where 0=1";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();

            newRow["ID"] = System.Guid.NewGuid().ToString();
            newRow["CYCLE_TIME"] = 0;
            newRow["SEQUENCE"] = 1;
            newRow["STATION_NO"] = 1;

            return newRow;
        }

        public DataRow AddNewWithParams(string proID,string cycID)
        {
            DataRow newRow = base.AddNew();

            newRow["ID"] = System.Guid.NewGuid().ToString();
            newRow["PRODUCT_ID"] = proID;
            newRow["CYCLE_ID"] = cycID;
            newRow["CYCLE_TIME"] = 0;
            newRow["SEQUENCE"] = 1;
            newRow["STATION_NO"] = 1;

            return newRow;
        }


        public DataRow UpdateCycleTimeRow(DataRow row, DataRow import)
        {
            // The target row always gets a new GUID, whatever id it held before.
            row["ID"] = System.Guid.NewGuid().ToString();
            row["PRODUCT_ID"] = import["PRODUCT_ID"].ToString();
            row["CYCLE_ID"] = import["CYCLE_ID"].ToString();
            // A blank cell becomes the default, and so does DBNull, whose ToString is empty. So ""
            // gives 0 while "12.5" gives 12.5, and text that is not a number makes Convert throw.
            row["CYCLE_TIME"] = string.Equals(import["CYCLE_TIME"].ToString(), "") ? 0 : Convert.ToDecimal(import["CYCLE_TIME"]);
            row["SEQUENCE"] = string.Equals(import["SEQUENCE"].ToString(), "") ? 1: Convert.ToInt32(import["SEQUENCE"]);
            row["STATION_NO"] = string.Equals(import["STATION_NO"].ToString(), "") ? 1 : Convert.ToInt32(import["STATION_NO"]);

            return row;
        }
    }
}
