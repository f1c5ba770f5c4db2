/*
 * Loads material rows for a table whose name the base class resolves, keyed by item code and
 * warehouse, as decimal fields into a DataTable held in the shared DataSet. The constructor
 * defines the fields first and then loads data unless an empty instance is requested. LoadData and
 * LoadEmptyData both leave DataTable with the same two-column primary key, so rows can be found by
 * item and warehouse.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Material_Update : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Empty by default, and the constructor never sets it, so the constructor's load is
        /// unfiltered; to filter, set this and call LoadData again.
        /// </summary>
        public string WareHouse_Id = string.Empty;

        public Mes_Material_Update(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, StringTable.Get(3570324), NoDanhMuc)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Each entry is typed Decimal, and its flag is true when the matching IntTable value
            // is nonzero.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7285), DbType.Decimal, IntTable.Get(323936) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(3540343), DbType.Decimal, IntTable.Get(323944) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(3567793), DbType.Decimal, IntTable.Get(323952) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1730405), DbType.Decimal, IntTable.Get(323960) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(3570238), DbType.Decimal, IntTable.Get(323968) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(84668), DbType.Decimal, IntTable.Get(323976) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(156569), DbType.Decimal, IntTable.Get(323984) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(11982), DbType.Decimal, IntTable.Get(323992) != 0));
        }
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
            // The key is set after the base builds the table, so the key columns exist by then.
            DataTable.PrimaryKey = new[] { DataTable.Columns["ITEM_CODE"], DataTable.Columns["WAREHOUSE_ID"] };
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // DataSet.Tables.IndexOf returns -1 when no table has that name; the lookup loads
                // only when the index is below the IntTable bound.
                if (DataSet.Tables.IndexOf(StringTable.Get(3567818)) < IntTable.Get(324008))
                {
                    DataTable NvBagType = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(3567818), StringTable.Get(3567843), StringTable.Get(31517));
                }
            }
        }
        public override void LoadData()
        {
            string strsql = string.Concat(StringTable.Get(37217), TableName, StringTable.Get(1225819));
            if (WareHouse_Id != string.Empty)
            {
                // The extra clause is appended only for a nonempty warehouse, though the parameter
                // below is added either way.
                strsql += StringTable.Get(3570257);
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(3567793), DbType.Decimal, WareHouse_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = (DataSet.Tables[TableName]);
            // The key is set again because the freshly filled table does not carry it, and it must
            // be unique per item and warehouse pair.
            DataTable.PrimaryKey = new[] { DataTable.Columns["ITEM_CODE"], DataTable.Columns["WAREHOUSE_ID"] };
        }
        public void ProcessData(DataTable Mes_Material_Update, DataTable Mes_Material_Trans_Detail, string Type_Data)
        {

        }
    }



}
