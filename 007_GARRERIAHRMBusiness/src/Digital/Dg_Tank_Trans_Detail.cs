/*
 * Holds the DG_TANK_TRANS_DETAIL rows for one transaction number, with per-tank volume,
 * temperature, density, water and height readings. The constructors set the column list through
 * LoadFields and may call LoadData. TRAN_NO is still empty at that point, so that first load
 * brings the table's columns with no rows. Setting TRAN_NO and calling LoadData again, or calling
 * LoadDataByFrkey, fills the table. LoadOtherDm adds the tank, transaction and transaction type
 * lookup tables to the shared DataSet.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Tank_Trans_Detail : ObjectBase
    {
        public string TRAN_NO = string.Empty;
        public Dg_Tank_Trans_Detail(Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "DG_TANK_TRANS_DETAIL")
        {
            LoadFields();
            LoadData();
        }
        public Dg_Tank_Trans_Detail(Base.Systems.GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "DG_TANK_TRANS_DETAIL")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the isEmpty form, but nodanhmuc is also passed on to the base constructor.
        /// </summary>
        public Dg_Tank_Trans_Detail(Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "DG_TANK_TRANS_DETAIL", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The boolean argument is true for every decimal column and false for the two string
            // columns, TRAN_NO and ISCONFIRM.
            FieldCollection = new List<Base.Systems.FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_KEY", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LINE_NUM", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TANK_KEY", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_BEF", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_TOTAL", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_AFT", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPERATURE", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DENSITY", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WEIGHT", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WATER_LEVEL", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WATER_VOLUME", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_AT_15", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VCF", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TANK_HEIGHT_BEF", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TANK_HEIGHT_AFT", DbType.Decimal, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISCONFIRM", DbType.String, false)
            };
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is added only when the DataSet has no table of that name, so
            // repeated calls don't add a duplicate name, which DataSet.Tables.Add would reject.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DG_TANK") < 0)
                {
                    var dsDgTank = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DG_TANK", "TANK_NO", "TANK_KEY");
                }
                if (DataSet.Tables.IndexOf("DG_TRANSACTION") < 0)
                {
                    var dsDgTank = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DG_TRANSACTION", "TRAN_TYPE", "TRAN_NO");
                }
                if (DataSet.Tables.IndexOf("DM_TRANSACTION_TYP") < 0)
                {
                    // The transaction type table is built in memory from Dg_Trans_Type, not read
                    // from the database.
                    DataSet.Tables.Add(Dg_Trans_Type.Dg_Dm_Trans_Type(GARRERIAMain));
                }
            }
        }

        public override void LoadData()
        {
            string sql = "Select * from DG_TANK_TRANS_DETAIL";
            // Example: an empty TRAN_NO gives "Select * from DG_TANK_TRANS_DETAIL Where 1=0",
            // which matches no row, so the load yields the table's columns and zero rows rather
            // than the whole table.
            if (!string.IsNullOrEmpty(TRAN_NO))
                sql += " Where TRAN_NO = @TRAN_NO";
            else
                sql += " Where 1=0";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (!string.IsNullOrEmpty(TRAN_NO))
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_NO", DbType.String, TRAN_NO);

            // Old rows are cleared first so that a reload does not keep rows from an earlier
            // transaction alongside the new ones.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the freshly loaded rows as unchanged, so change tracking only
            // reflects edits made after this load.
            DataTable.AcceptChanges();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null) DataTable.Clear();
            // Selects by fr_key rather than TRAN_NO; the key is passed as text through ToString,
            // so a null fr_key throws here.
            var sql = GARRERIA.Base.Utilities.Functions.StringFormat("Select * from {0} Where fr_key = @fr_key", TableName);
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.Int32, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
