/*
 * Binds the dg_tank_barem table to ObjectBase; its rows carry a tank id with barem, convert and
 * capacity amounts and a note. Constructors register fields and optionally load data, and LoadData
 * builds its query text from the TANK_ID field. RemoveBaremByTank loads one tank's rows by exact
 * tank_id, and LoadOtherDm adds the DG_DM_TANK lookup to the same DataSet once.
 */
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Danh mục barem bồn
    /// </summary>
    public class Dg_Tank_Barem : GARRERIA.Base.Classes.ObjectBase
    {
        #region "Constructor"
        /// <summary>
        /// Read by LoadData, which appends a tank_id condition to its query text when this is not
        /// empty; constructors that load call LoadData before a caller can set it.
        /// </summary>
        public string TANK_ID = string.Empty;
        public Dg_Tank_Barem(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "dg_tank_barem")
        {           
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// nodanhmuc goes to the base constructor, and LoadOtherDm skips the lookup when NoDanhmuc
        /// is true; as in the two-argument overload, data loads before fields.
        /// </summary>
        public Dg_Tank_Barem(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty)
            : base(ftsmain, "dg_tank_barem", nodanhmuc)
        {
            if (!isEmpty)
                this.LoadData();
            LoadFields();
        }
        public Dg_Tank_Barem(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "dg_tank_barem")
        {
            if (!isEmpty)
                this.LoadData();
            LoadFields();
        }
        #endregion
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tank_id", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tank_barem", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tank_convert", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tank_capacity", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", System.Data.DbType.AnsiString, false));
        }
    /// <summary>
    /// Selects rows whose tank_id equals Tank_Id exactly and loads them into the DataSet table
    /// named TableName. No rows are deleted here, and the same query runs a second time into a
    /// local DataTable.
    /// </summary>
    public void RemoveBaremByTank(string Tank_Id)
        {
            string sql = string.Format(@"Select * From {0} where tank_id = @TANK_ID ORDER BY tank_barem, tank_convert desc", TableName, @"--");
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TANK_ID", System.Data.DbType.AnsiString, Tank_Id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);

            System.Data.Common.DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "TANK_ID", System.Data.DbType.AnsiString, Tank_Id);
            System.Data.DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbcommand, TableName);
        }
        public override void LoadData()
        {
            string strGetData = string.Format(@"Select * From {0} where 1=1{1} ORDER BY tank_barem, tank_convert desc", TableName, @"--");
            if (!GARRERIA.Base.Utilities.Functions.IsNullObj(TANK_ID, string.Empty))
            {
                strGetData = GARRERIA.Base.Utilities.Functions.ConcatString(strGetData, @" and tank_id = @TANK_ID");
            }
            else
                strGetData = GARRERIA.Base.Utilities.Functions.ConcatString(strGetData, @"");
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strGetData);
            // Existing rows are cleared first so repeated loads do not stack old and new results.
            this.DataTable.Clear();
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TANK_ID", System.Data.DbType.AnsiString, TANK_ID);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            // Marks every loaded row Unchanged, so row-state based saving does not treat them as
            // new inserts.
            this.DataTable.AcceptChanges();
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The IndexOf check adds DG_DM_TANK, built from tank_id and tank_name, only once
                // per DataSet however often this runs.
                if (this.DataSet.Tables.IndexOf("DG_DM_TANK") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DG_DM_TANK", "tank_id", "tank_name");
                }
            }
        }
    }
}
