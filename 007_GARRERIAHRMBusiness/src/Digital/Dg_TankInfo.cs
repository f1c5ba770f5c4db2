/*
 * Binds the dg_tank_info table to ObjectBase. The constructors register the field list and, unless
 * asked for an empty object, load data. AddNew creates rows keyed by a fresh Guid, and
 * LoadDataByType points DataTable at a filtered query result. SetRole gives this object a fixed
 * permission constant rather than a computed one.
 */
namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Thông tin bồn bên vụ
    /// </summary>
    public class Dg_TankInfo : GARRERIA.Base.Classes.ObjectBase
    {
        public System.DateTime mStart_day = System.DateTime.Today;
        public System.DateTime mEnd_day = System.DateTime.Today;
        public string typeLog = string.Empty;
        public Dg_TankInfo(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "dg_tank_info")
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// With isEmpty true no query runs and only the fields are registered; otherwise LoadData
        /// runs before LoadFields, the reverse of the one-argument constructor.
        /// </summary>
        public Dg_TankInfo(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "dg_tank_info")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            // Only id is passed true in the list below; status is the sole Int32 column, and
            // from_day and to_day use Date rather than DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tank_id", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "customer_id", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cont_id", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Billof_lading_id", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "arrive_date", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "informer", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "guid", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "email_cd", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "email_customer", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_signature", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "updated_date", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "updated_signature", System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "from_day", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "to_day", System.Data.DbType.Date, false));
        }
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow drNew = DataTable.NewRow();
            // The key is generated in memory before the row joins the table, while every other
            // column keeps its default value.
            drNew["id"] = System.Guid.NewGuid();
            DataTable.Rows.Add(drNew);
            return drNew;
        }
        public void LoadDataByType(int topCount, string START_TIME, string TANK_ID)
        {
            // topCount and TableName are formatted into the text, while START_TIME and TANK_ID go
            // in as parameters. DateDiff in days equal to 0 keeps rows whose arrive_date falls on
            // the calendar day of START_TIME. An empty TANK_ID matches every tank through
            // ''=@TANK_ID; otherwise it is a substring match, so "T1" also matches "T12". Rows
            // with status 0 are dropped and rows with null status are kept. With topCount 10, only
            // the ten latest arrivals remain.
            string strDelete = string.Format(@"select top {0} * from {1} where 1 = 1 and DateDiff(dd, arrive_date, @START_TIME) = 0 
                                                AND (tank_id LIKE '%'+@TANK_ID+'%' or ''=@TANK_ID)
                                                and(status != 0 or status is null)Order by arrive_date DESC", topCount, TableName);
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strDelete);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "START_TIME", System.Data.DbType.AnsiString, START_TIME);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TANK_ID", System.Data.DbType.AnsiString, TANK_ID);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Results land in the DataSet table named TableName, and DataTable is pointed at it so
            // later work on this object uses the filtered rows.
            this.DataTable = DataSet.Tables[TableName];
        }
        public override void SetRole()
        {
            base.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }
}
