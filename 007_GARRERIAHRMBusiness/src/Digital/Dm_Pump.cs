/*
 * Describes the DM_PUMP table: its seven columns, including the PETROL_TYPE_ID and PILOT_LINE_ID
 * links, and the DM_PETROL_TYPE and DM_PETRO_LINE lookup tables that LoadOtherDm brings into the
 * object's DataSet. The three constructors differ in whether rows load, in when they load relative
 * to the field list, and in whether a NoDanhmuc value reaches the base class.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dm_Pump : ObjectBase
    {
        public Dm_Pump(GARRERIAMain ftsmain) : base(ftsmain, "DM_PUMP")
        {
            LoadFields();
            LoadData();
        }
        public Dm_Pump(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "DM_PUMP")
        {
            // Here rows load when isEmpty is true, before LoadFields runs.
            if (isEmpty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// NoDanhmuc is passed to the base along with the table name, and LoadOtherDm reads a
        /// NoDanhmuc flag to decide whether to load any lookups.
        /// </summary>
        public Dm_Pump(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base (ftsmain, "DM_PUMP", NoDanhmuc)
        {
            if (isEmpty) LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUMP_ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUMP_NAME", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ACTIVE", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BARCODE", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PETROL_TYPE_ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PILOT_LINE_ID", DbType.Int32, true));
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each lookup loads only when its table is absent from the DataSet, where IndexOf
                // returns -1, so repeated calls add no duplicate tables.
                if (DataSet.Tables.IndexOf("DM_PETROL_TYPE") < 0)
                {
                    System.Data.DataTable dm = GARRERIAMain.TableManager.LoadTable(DataSet, new string[] { "DM_PETROL_TYPE" }, new string[] { "PETROL_TYPE_ID" }, null);
                }
                // DM_PETRO_LINE is keyed on PILOT_LINE_ID.
                if (DataSet.Tables.IndexOf("DM_PETRO_LINE") < 0)
                {
                    System.Data.DataTable pt = GARRERIAMain.TableManager.LoadTable(DataSet, new string[] { "DM_PETRO_LINE" }, new string[] { "PILOT_LINE_ID" }, null);
                }
            }
        }
    }
}
