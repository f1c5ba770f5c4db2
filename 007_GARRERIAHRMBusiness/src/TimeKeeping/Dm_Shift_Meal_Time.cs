/*
 * Represents the shift meal time table dm_shift_meal_time as an ObjectBase, with columns for the
 * transaction, organization, a from and a to shift, and audit users and dates. The constructors
 * differ in where the table lives and whether rows are fetched: the one-argument form always
 * loads, the bool form loads unless isempty is true, and the DataSet forms attach to a caller's
 * DataSet and load nothing. LoadData reads every row into the DataSet, points DataTable at it and
 * then makes sure the dm_shift_config lookup table is present through LoadOtherDm.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Dm_Shift_Meal_Time : ObjectBase
    {
        public Dm_Shift_Meal_Time(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_shift_meal_time")
        {
            // Data is loaded before LoadFields here, so the field list is not yet built while
            // LoadData runs.
            LoadData();
            LoadFields();
        }

        public Dm_Shift_Meal_Time(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_shift_meal_time")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The ds argument is passed to the base constructor here.
        /// </summary>
        public Dm_Shift_Meal_Time(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_shift_meal_time", "dm_shift_meal_time")
        {
            LoadFields();
        }

        /// <summary>
        /// The caller's tablename takes the place of the first name argument, while the second
        /// stays dm_shift_meal_time.
        /// </summary>
        public Dm_Shift_Meal_Time(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "dm_shift_meal_time")
        {
            LoadFields();
        }

        #region Methods

        public override void LoadFields()
        {
            // Only tran_id passes false as the last argument; every other column passes true.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tran_id", System.Data.DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id", System.Data.DbType.Int64, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tran_no", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tran_date", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_shift_id", System.Data.DbType.Int64, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "to_shift_id", System.Data.DbType.Int64, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cre_user", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cre_date", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "upd_user", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "upd_date", System.Data.DbType.DateTime, true));

        }

        public override void LoadData()
        {
            string sql = string.Empty;

            // With no where clause, every row of the table is selected; GetFieldName formats the
            // column list.
            sql = "select " + this.GARRERIAMain.GetFieldName("dm_shift_meal_time.*") + " " +
                  "from " + this.TableName + " ";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Existing rows are cleared first so a reload replaces them instead of adding to them;
            // the null check skips clearing when no table has been bound yet.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // DataTable is read back from the DataSet after the fill, so it points at the table
            // that LoadDataSet filled.
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }


        public override void LoadOtherDm()
        {
            // The lookup table is fetched only when it is absent, so repeated LoadData calls reuse
            // the copy already loaded.
            if (this.DataSet.Tables.IndexOf("dm_shift_config") < 0)
            {
                DataTable ddl_shift_config = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_shift_config", "shift_config_id", "dm_shift_config");
            }
        }

        #endregion


    }
}
