/*
 * Holds bridge ticket price rows (bridge, price, valid date and volume range) through the shared
 * ObjectBase machinery, with DM_BRIDGE loaded as the bridge lookup. Constructors do one of three
 * things: load data and then field definitions, skip the data load when isempty is true, or take
 * over a caller's DataSet. LoadData then discards any price row whose BRIDGE_ID has no match in
 * DM_BRIDGE.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;


namespace GARRERIA.TransportBusiness.Cost
{
    public class Tp_Bridge_Ticket_Price : GARRERIA.Base.Classes.ObjectBase
    {
        public Tp_Bridge_Ticket_Price(GARRERIAMain ftsmain)
            : base(ftsmain, "Tp_Bridge_Ticket_Price")
        {
            // Data is loaded before field definitions in every constructor that loads at all.
            LoadData();
            LoadFields();
        }
        public Tp_Bridge_Ticket_Price(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Tp_Bridge_Ticket_Price")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Tp_Bridge_Ticket_Price(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Tp_Bridge_Ticket_Price")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so calling it twice does not
            // duplicate entries. The boolean argument is true only for PR_KEY.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRIDGE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TICKET_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_MAX", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_MIN", DbType.Currency, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.TP_BRIDGE_TICKET_PRICE;
        }

        public override void LoadOtherDm()
        {
            // Loads the bridge list only when the DataSet lacks it, so a DataSet shared with other
            // objects keeps its existing copy. RefreshDm below reloads it unconditionally.
            if (DataSet.Tables.IndexOf("DM_BRIDGE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BRIDGE", "BRIDGE_NAME,BRIDGE_ID", "1=1");
            }
        }

        public override void RefreshDm()
        {            
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BRIDGE", "BRIDGE_NAME,BRIDGE_ID", "1=1");
        }

        public override void LoadData()
        {
            base.LoadData();
            List<DataRow> deleteRows = new List<DataRow>();
            foreach (DataRow dr in DataTable.Rows)
            {
                // Rows.Find searches by the primary key of DM_BRIDGE, so that table must be in the
                // DataSet with a key set once base.LoadData returns. A BRIDGE_ID with no matching
                // bridge row marks the price row for removal.
                if (DataSet.Tables["DM_BRIDGE"].Rows.Find(dr["BRIDGE_ID"]) == null)
                {
                    deleteRows.Add(dr);
                }
            }

            // Deletion happens in a second pass so the Rows collection is not changed while the
            // first loop enumerates it.
            foreach (DataRow deleteRow in deleteRows)
            {
                deleteRow.Delete();
            }

            // AcceptChanges drops the rows marked deleted and sets every remaining row to
            // Unchanged, so the filtered rows do not appear as pending deletions.
            DataTable.AcceptChanges();
        }
    }
}
