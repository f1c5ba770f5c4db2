/*
 * Describes the dm_so table to the shared object framework. The constructors load rows, start
 * empty, or adopt a caller's DataSet, and all of them then build the field list. LoadFields
 * registers eleven columns through the field manager. For the DM_ORGANIZATION lookup, LoadOtherDm
 * adds it only when the DataSet lacks it, while RefreshDm always reloads it.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Dm_SO : ObjectBase
    {
        /// <summary>
        /// Loads rows, then registers fields, in that order.
        /// </summary>
        public Dm_SO(GARRERIAMain ftsmain) : base(ftsmain, "dm_so")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true the load is skipped, yet the field list is still built.
        /// </summary>
        public Dm_SO(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "dm_so")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Uses the DataSet handed in; nothing is loaded here.
        /// </summary>
        public Dm_SO(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "dm_so")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list each call avoids duplicates on reload. Only SO_ID is passed true in the
            // last argument; SO_TRAN_DATE is the Date column, and the rest are strings.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SO_ID", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SO_TRAN_NO", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SO_TRAN_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SO_TRAN_DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMMENTS", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STATUS", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PAYMENT_TERM_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PAYMENT_METHOD_ID", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Loads the organization lookup only when the DataSet has no table by that name, so a
            // DataSet that already holds it is not fetched into again.
            if (base.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
        }

        public override void RefreshDm()
        {
            // Always reloads, even if the table exists; the 1=1 filter keeps every organization
            // row.
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }
    }
}
