/*
 * Binds an ObjectBase data object to the table named by DataStructureTable.PR_ITEM_CATEGORY. On
 * construction it fills the shared DataSet with the table's empty shape through one stored SQL
 * text, then registers the column definitions with their database types. LoadData later reloads
 * the rows through a second SQL text. Both loaders re-point DataTable at the DataSet table of the
 * same name. New rows are stamped with the current user's ID, rule checking is left to the base
 * class, and SetRole assigns a fixed function code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Pr_Item_Category : ObjectBase
    {
        public Pr_Item_Category(GARRERIAMain ftsmain)
            : base(ftsmain, DataStructureTable.PR_ITEM_CATEGORY)
        {
            // The empty load runs first so DataTable holds the table's columns before any field
            // metadata is registered or rows are added.
            LoadEmptyData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // Rebuilds the list from scratch, so calling this again replaces the definitions
            // instead of appending duplicates. The last argument to each GetFieldInfo call is true
            // only when that column constant equals "ORDERS_CODE".
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.CODE, DbType.String, DataStructureColumn.CODE.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.NAME, DbType.String, DataStructureColumn.NAME.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.PARENT_ID, DbType.Decimal, DataStructureColumn.PARENT_ID.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.TYPE, DbType.Decimal, DataStructureColumn.TYPE.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.ACTIVATED, DbType.Decimal, DataStructureColumn.ACTIVATED.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.ORGANIZATION_ID, DbType.Decimal, DataStructureColumn.ORGANIZATION_ID.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.MAIN_WORKFLOW_ID, DbType.Decimal, DataStructureColumn.MAIN_WORKFLOW_ID.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.DESCRIPTION, DbType.String, DataStructureColumn.DESCRIPTION.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.PATH, DbType.String, DataStructureColumn.PATH.Equals("ORDERS_CODE")));
            // LEVEL is registered as a string even though PARENT_ID and TYPE are registered as
            // decimals.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.LEVEL, DbType.String, DataStructureColumn.LEVEL.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.CREATED_DATE, DbType.DateTime, DataStructureColumn.CREATED_DATE.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.CREATED_BY, DbType.String, DataStructureColumn.CREATED_BY.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.MODIFIED_DATE, DbType.DateTime, DataStructureColumn.MODIFIED_DATE.Equals("ORDERS_CODE")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.MODIFIED_BY, DbType.String, DataStructureColumn.MODIFIED_BY.Equals("ORDERS_CODE")));
            // DEPARTMENT_ID is typed as a string, unlike ORGANIZATION_ID, which is a decimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataStructureColumn.DEPARTMENT_ID, DbType.String, DataStructureColumn.DEPARTMENT_ID.Equals("ORDERS_CODE")));
        }

        /// <summary>
        /// Empty hook that LoadEmptyData calls after its load, so this class loads no extra data
        /// there.
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        public override DataRow AddNew()
        {
            // The base class creates the row. This override fills in only the creator before
            // closing the edit.
            DataRow dr = base.AddNew();
            // CREATED_BY takes the logged-in user's ID at the moment the row is created, not when
            // it is saved.
            dr[DataStructureColumn.CREATED_BY] = GARRERIAMain.UserInfo.UserID;
            dr.EndEdit();
            return dr;
        }

        public override void RefreshDm()
        {

        }

        public override void LoadData()
        {
            try
            {
                // DataTable is null before the first load, so the existing rows are cleared only
                // when a table is already bound.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                string sql = DataStructureTable.PROC_LOAD_PR_ITEM_CATEGORY;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
                // Re-reads the table from the DataSet so DataTable points at the instance
                // LoadDataSet filled under this name.
                DataTable = DataSet.Tables[TableName];
            }
            catch (Exception)
            {
                // Rethrows the same exception with its original stack trace, so callers see the
                // database error unchanged.
                throw;
            }
        }

        public override void LoadEmptyData()
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Uses the "empty" variant of the procedure text, which the constructor relies on to
            // set up the columns.
            string sql = DataStructureTable.PROC_LOAD_PR_ITEM_CATEGORY_EMPTY;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();

        }

        public override void CheckBusinessRules()
        {
            // Adds no rules of its own, so validation is exactly what ObjectBase enforces.
            base.CheckBusinessRules();
        }

        public override void SetRole()
        {
            // Sets the function code from MIRORIAFunctionCollection that this object is tied to.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_CATEGORY;
        }
    }
}
