/*
 * Holds product-config rows keyed by an integer Id, with SelRePack and Sequence columns. LoadData
 * reads rows into the shared DataSet with the highest Id first. AddNew gives each new row an Id
 * one past both the database maximum and every Id already held in memory.
 */
namespace GARRERIA.HRMBusiness.Rendara
{
    public class Dm_Mes_Product_Config : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Mes_Product_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, @"Dm_Mes_Product_Config")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no rows are fetched, so the table holds only what AddNew adds.
        /// IsCheckId is set only on this path.
        /// </summary>
        public Dm_Mes_Product_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, @"Dm_Mes_Product_Config")
        {
            IsCheckId = true;

            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Load danh sách field
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Id", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SelRePack", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Sequence", System.Data.DbType.Int32, true));

        }

        /// <summary>
        /// Tạo 1 record mới
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow dr = base.AddNew();
            // Id is taken from the database and from rows already held in the table, so two AddNew
            // calls before saving get different values.
            int newId = GetNewSequence();
            // DataTable is assigned only in LoadData here, and the isempty constructor skips
            // LoadData, so it is null-checked before the scan.
            if (DataTable != null)
            {
                foreach (System.Data.DataRow row in DataTable.Rows)
                {
                    // Deleted rows are skipped before their Id is read, because reading a field of
                    // a deleted DataRow throws. The new row itself and rows with no Id do not
                    // count.
                    if (row == dr || row.RowState == System.Data.DataRowState.Deleted || row[@"Id"] == System.DBNull.Value)
                        continue;
                    int rowId = System.Convert.ToInt32(row[@"Id"], System.Globalization.CultureInfo.InvariantCulture);
                    // Example: the database MAX(Id) is 5, so newId starts at 6. An unsaved row
                    // with Id 6 lifts it to 7, and a later row with Id 9 lifts it to 10.
                    if (rowId >= newId)
                        newId = rowId + 1;
                }
            }
            dr[@"Id"] = newId;

            return dr;
        }

        public override void LoadData()
        {
            // Ordering by Id descending puts the newest rows first in DataTable.
            string strSQL = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SELECT * FROM [{0}] ORDER BY [{1}] DESC", TableName, @"Id");

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        private int GetNewSequence()
        {
            string strSQL = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SELECT MAX([Id]) FROM [{0}]", TableName);

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            object maxId = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);

            // An empty table gives NULL for MAX, so numbering starts at 1. Otherwise MAX(Id) = 41
            // yields 42.
            if (maxId == null || maxId == System.DBNull.Value)
                return 1;

            return System.Convert.ToInt32(maxId) + 1;
        }
    }
}
