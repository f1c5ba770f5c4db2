/*
 * Maintains warehouse records in dm_warehouse together with the lookups their fields refer to:
 * accounts, rooms, warehouse classes and organizations. Constructors load rows or not and always
 * register twelve fields. LoadOtherDm adds each lookup table to the DataSet only when it is
 * missing, while RefreshDm reloads all four. CheckBusinessRules relies on the DM_ACCOUNT table
 * loaded there to check COST_ACCOUNT_ID on new and changed rows.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Dm_Warehouse : ObjectBase
    {
        public Dm_Warehouse(GARRERIAMain ftsmain) : base(ftsmain, "dm_warehouse")
        {
            // Loads rows, then registers the field list.
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Warehouse(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "dm_warehouse")
        {
            // isempty true leaves the table unloaded; fields are registered regardless.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Dm_Warehouse(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "dm_warehouse")
        {
            // Uses the caller's DataSet; no load is issued.
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // WAREHOUSE_ID alone is passed true in the last argument; ACTIVE and IS_PARENT are the
            // Boolean columns.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WAREHOUSE_ID", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WAREHOUSE_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WAREHOUSE_CLASS_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ROOM_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ACTIVE", DbType.Boolean, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "USER_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COST_ACCOUNT_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DEPARTMENT_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SALE_COST_ACCOUNT_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IS_PARENT", DbType.Boolean, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMMENT", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                // Only accounts with ACTIVE=1, IS_PARENT=0 and IS_OOB=0 are loaded, so a parent or
                // inactive account id later fails the cost account check.
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            }
            if (base.DataSet.Tables.IndexOf("DM_ROOM") < 0)
            {
                // DM_ROOM goes through LoadTableByFilter rather than the localized loader used for
                // the other three lookups.
                base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_ROOM", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_WAREHOUSE_CLASS") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_WAREHOUSE_CLASS", "WAREHOUSE_CLASS_ID,WAREHOUSE_CLASS_NAME", "1=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
        }

        public override void RefreshDm()
        {
            // Reloads every lookup even when it is already present.
            base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_ROOM", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_WAREHOUSE_CLASS", " WAREHOUSE_CLASS_ID, WAREHOUSE_CLASS_NAME", "1=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
        }
        public override void SetRole()
        {
            // Binds the object to the DM_WAREHOUSE function entry.
            base.GARRERIAFunction = GARRERIAFunctionCollection.DM_WAREHOUSE;
        }

        public override void CheckBusinessRules()
        {
            // Base rules run before the cost account check.
            base.CheckBusinessRules();
            // count tracks the position across all rows, unchanged ones included, so the error
            // names the row's index in the table. With rows [Modified valid, Unchanged, Added with
            // unknown account], the error carries 2.
            int count = 0;
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    // An empty or DBNull cost account passes. Rows.Find needs DM_ACCOUNT present
                    // with a primary key, so LoadOtherDm or RefreshDm must have run first.
                    if ((row["COST_ACCOUNT_ID"].ToString() != string.Empty) && (base.DataSet.Tables["DM_ACCOUNT"].Rows.Find(row["COST_ACCOUNT_ID"]) == null))
                    {
                        // The first invalid row aborts the check with this message.
                        throw new GARRERIAException(null, "MSG_INVALID_COST_ACCOUNT_ID", new object[] { base.TableName, "COST_ACCOUNT_ID", count });
                    }
                }
                count++;
            }
        }
    }
}
