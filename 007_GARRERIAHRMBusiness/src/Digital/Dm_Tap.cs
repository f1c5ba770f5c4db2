/*
 * Describes the DM_TAP table, whose nine columns tie each tap to a pump, a tank, a petrol type and
 * a line. Unless NoDanhmuc is set, LoadOtherDm fills the shared DataSet with the DM_PETROL_TYPE
 * lookup from TableManager and a DM_TAP_STATUS table built by DG_Tap_Status. The one-argument
 * constructor always loads rows; the other loads them only when isEmpty is false.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dm_Tap : ObjectBase
    {
        public Dm_Tap(GARRERIAMain ftsmain) : base(ftsmain, "DM_TAP")
        {
            LoadFields();
            LoadData();
        }
        public Dm_Tap(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "DM_TAP", NoDanhmuc)
        {
            // In this constructor, rows load before the field list is built.
            if (!isEmpty) LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAP_ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAP_NAME", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ACTIVE", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUMP_ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TANK_ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BARCODE", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PETROL_TYPE_ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PILOT_LINE_ID", DbType.Int32, true));
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DM_PETROL_TYPE") < 0)
                {
                    System.Data.DataTable dm = GARRERIAMain.TableManager.LoadTable(DataSet, new string[] { "DM_PETROL_TYPE" }, new string[] { "PETROL_TYPE_ID" }, null);
                }
                // The status table is not read through TableManager. The DataTable returned by
                // DG_Tap_Status.DM_TAP_STATUS is added as it is, and only when no table of that
                // name exists, because DataSet.Tables.Add throws on a duplicate name.
                if (DataSet.Tables.IndexOf("DM_TAP_STATUS")<0)
                {
                    DataSet.Tables.Add(DG_Tap_Status.DM_TAP_STATUS(GARRERIAMain));
                }
            }
        }
    }
}
