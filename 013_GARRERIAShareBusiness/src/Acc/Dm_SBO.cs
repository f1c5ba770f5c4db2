/*
 * Describes the dm_sbo table to the shared object framework. Each constructor either loads rows,
 * skips the load, or adopts a DataSet the caller already holds, and then always builds the field
 * list. LoadFields registers eleven columns through the field manager. LoadOtherDm and RefreshDm
 * bring the DM_ORGANIZATION lookup table into the same DataSet: the first only when it is missing,
 * the second every time it runs.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Dm_SBO : ObjectBase
    {
        /// <summary>
        /// Loads rows first and then registers the field list; this overload always does both.
        /// </summary>
        public Dm_SBO(GARRERIAMain ftsmain) : base(ftsmain, "dm_sbo")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are fetched, but the field list is still registered.
        /// </summary>
        public Dm_SBO(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "dm_sbo")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller supplies; no load is issued here, only the field list is
        /// built.
        /// </summary>
        public Dm_SBO(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "dm_sbo")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // Assigning a new list replaces any earlier one, so a second call does not duplicate
            // entries. Only SBO_ID is passed true in the last argument; SBO_TRAN_DATE is the one
            // Date column, and the rest are strings.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SBO_ID", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SBO_TRAN_NO", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SBO_TRAN_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SBO_TRAN_DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMMENTS", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STATUS", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PAYMENT_TERM_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PAYMENT_METHOD_ID", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Skips the load when a DM_ORGANIZATION table is already in the DataSet, for example
            // one adopted through the third constructor, so it is not fetched twice.
            if (base.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads DM_ORGANIZATION even when it is present, so later
            // changes are picked up; the filter 1=1 places no restriction on rows.
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }
    }
}
