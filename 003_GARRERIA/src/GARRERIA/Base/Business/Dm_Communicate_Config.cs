/*
 * Wraps the DM_COMMUNICATE_CONFIG table as a business object on top of ObjectBase. Each
 * constructor first has the base bind the table or a supplied DataSet, then builds the field
 * metadata list, fetching rows only when asked to. SetRole picks the permission entry from one of
 * two function collections, depending on a main-object flag. AddNew extends the base row creation
 * by stamping a creation date.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.Base.Business
{
    public class Dm_Communicate_Config : Classes.ObjectBase
    {
        /// <summary>
        /// Loads the table's rows through LoadData before building the field list with LoadFields.
        /// </summary>
        public Dm_Communicate_Config(GARRERIAMain ftsmain) : base(ftsmain, DM_COMMUNICATE_CONFIG.TABLE_NAME)
        {
            try
            {
                LoadData();
                LoadFields();
            }
            catch (GARRERIAException)
            {
                // Framework exceptions pass through unchanged; any other exception is wrapped so
                // callers only have to catch GARRERIAException.
                throw;
            }
            catch (Exception ex)
            {
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped, so the object gets its field metadata without
        /// calling LoadData.
        /// </summary>
        public Dm_Communicate_Config(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, DM_COMMUNICATE_CONFIG.TABLE_NAME)
        {
            try
            {
                if (!isempty)
                    LoadData();
                LoadFields();
            }
            catch (GARRERIAException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// The caller's DataSet goes to the base constructor, and LoadData is never called, so only
        /// the field metadata is built here.
        /// </summary>
        public Dm_Communicate_Config(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, DM_COMMUNICATE_CONFIG.TABLE_NAME)
        {
            try
            {
                LoadFields();
            }
            catch (GARRERIAException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GARRERIAException(ex);
            }
        }

        public override void LoadFields()
        {
            try
            {
                // A new list is made on every call, so calling this again replaces the field
                // metadata instead of adding duplicate entries.
                FieldCollection = new System.Collections.Generic.List<Systems.FieldInfo>();
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_COMMUNICATE_CODE, DbType.String, true));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_COMMUNICATE_NAME, DbType.String, true));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_AGENT_CODE, DbType.String, true));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_TYPE_ACTION, DbType.String, true));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_TEMPLATE, DbType.String, true));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_MEANING, DbType.String, true));

                // The order column is registered as DbType.String rather than as a numeric type.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_ORDER, DbType.String, true));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_CREATE_DATE, DbType.DateTime, true));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_BUDGET, DbType.String, true));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_CREATE_BY, DbType.String, true));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DM_COMMUNICATE_CONFIG.COLUMN_FLG_ACTIVE, DbType.Boolean, true));

                // The budget column stays in FieldCollection but is also named in
                // ExcludedFieldList. The assignment sets one column name and overwrites any
                // earlier value.
                ExcludedFieldList = DM_COMMUNICATE_CONFIG.COLUMN_BUDGET;
            }
            catch (GARRERIAException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GARRERIAException(ex);
            }
        }

        public override void SetRole()
        {
            // The flag decides which field gets set: mMIRORIAFunction from the new collection or
            // GARRERIAFunction from the older one. The other field is left untouched.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_COMMUNICATE_CONFIG;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.SYS_COMMUNICATE_CONFIG;
            }
        }

        public override DataRow AddNew()
        {
            try
            {
                DataRow dr = base.AddNew();
                // The creation date is local machine time (DateTime.Now), not UTC. It is written
                // after the base creates the row, so it overrides whatever the base put in that
                // column.
                dr[DM_COMMUNICATE_CONFIG.COLUMN_CREATE_DATE] = DateTime.Now;
                // EndEdit commits the pending edit on the row before the row is returned to the
                // caller.
                dr.EndEdit();
                return dr;
            }
            catch (GARRERIAException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GARRERIAException(ex);
            }
        }
    }
}
