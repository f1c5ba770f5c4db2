/*
 * Loads office rooms from HRM_OFM_ROOM, including the binary IMAGE column, into the base object's
 * DataSet and describes their ten columns. Construction runs LoadData unless isempty is true, then
 * LoadFields. LoadOtherDm adds the HRM_OFM_AREA and HRM_OFM_RESORT tables to the same DataSet
 * through the table manager's localized loader. Those tables then sit beside the room rows, and
 * their names match the AREA and RESORT columns.
 */
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class Dm_Ofm_Room : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Ofm_Room(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : 
                base(ftsmain, "HRM_OFM_ROOM")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Ofm_Room(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : 
                base(ftsmain, "HRM_OFM_ROOM")
        {
            if ((isempty == false))
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OFFICE", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FLOOR", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESORT", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AREA", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMAGE", System.Data.DbType.Binary, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", System.Data.DbType.String, false));
            // IMAGE stays in FieldCollection and in the SELECT, yet it is also named here as the
            // one excluded field, so whatever the base does with this list applies to the image
            // data only.
            this.ExcludedFieldList = "IMAGE";
        }

        public override void LoadOtherDm()
        {
            // Each table is loaded only when the DataSet lacks it, so repeated calls do not query
            // again and a table already placed there is kept as is.
            if ((this.DataSet.Tables.IndexOf("HRM_OFM_AREA") < 0))
            {
                System.Data.DataTable dtarea = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_OFM_AREA", "select * from HRM_OFM_AREA", "HRM_OFM_AREA");
            }
            if ((this.DataSet.Tables.IndexOf("HRM_OFM_RESORT") < 0))
            {
                System.Data.DataTable dtresort = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_OFM_RESORT", "select * from HRM_OFM_RESORT", "HRM_OFM_RESORT");
            }
        }

        public override void LoadData()
        {
            string sql = "SELECT R.OFFICE, R.ROOM, R.NAME, R.TYPE, R.FLOOR, R.RESORT, R.AREA, R.STATUS, R.I" +
                "MAGE, R.NOTE FROM HRM_OFM_ROOM R";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first keeps a reload from leaving old rows beside the new ones; the first
            // call finds no table and lets the fill create it.
            if ((this.DataSet.Tables[this.TableName] != null))
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // DataTable is reassigned after every fill so it refers to the table now held in the
            // DataSet.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
