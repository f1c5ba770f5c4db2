/*
 * Loads guest card rows from HRM_OFM_GUEST_CARD into the DataSet held by the base object and
 * describes their five columns for the framework. Both constructors pass the table name to the
 * base. They fill rows with LoadData unless isempty is true, and always build the field list
 * afterwards. LoadDataById replaces the loaded rows with those matching one CODE, reusing the same
 * table slot so DataTable keeps pointing at the current rows.
 */
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class Dm_Ofm_Guest_Card : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Ofm_Guest_Card(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : 
                base(ftsmain, "HRM_OFM_GUEST_CARD")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Ofm_Guest_Card(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : 
                base(ftsmain, "HRM_OFM_GUEST_CARD")
        {
            // Passing true skips the full-table query, so this constructor leaves field metadata
            // in place but fetches no rows.
            if ((isempty == false))
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // Every field is created with false as its last argument; keep
            // that value consistent when adding fields.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODE", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERIES", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", System.Data.DbType.Int32, false));
        }

        public override void LoadData()
        {
            string sql = "SELECT R.CODE, R.NAME, R.SERIES, R.NOTE, R.STATUS FROM HRM_OFM_GUEST_C" +
                "ARD R";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing an existing table first means a reload does not keep earlier rows next to
            // the newly fetched ones; on the first load the table is absent and the fill creates
            // it.
            if ((this.DataSet.Tables[this.TableName] != null))
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public void LoadDataById(string id)
        {
            string sql = string.Format("SELECT R.CODE, R.NAME, R.SERIES, R.NOTE, R.STATUS FROM {0} R WHERE R.CODE" +
                    " = @CODE", "HRM_OFM_GUEST_CARD");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The id travels as a bound parameter rather than being written into the SQL text; an
            // id that matches no CODE leaves the table empty after the clear.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@CODE", System.Data.DbType.String, id);
            if ((this.DataSet.Tables[this.TableName] != null))
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
