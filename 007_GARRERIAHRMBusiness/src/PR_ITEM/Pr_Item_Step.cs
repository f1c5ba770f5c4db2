/*
 * Loads, edits and validates the steps of one item held in the Pr_Item_Step table. The Item_ID
 * property filters the query in LoadData, and AddNew and CopyData stamp new rows with it.
 * LoadFields registers column metadata, and LoadOtherDm and RefreshDm pull the CD_USER, Cat_Status
 * and Dm_Item_Cum lookup tables into the shared DataSet. CheckBusinessRules checks both key
 * columns before saving. Set Item_ID before calling LoadData, because the loading constructors run
 * while it is still empty and so read every row.
 */
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using System;
    using System.Data;
    using System.Data.Common;

    public class Pr_Item_Step : ObjectBase
    {
        /// <summary>
        /// An empty value means no filter. LoadData reads its Length, so it must not be null when
        /// LoadData runs.
        /// </summary>
        private string _Item_ID = string.Empty;

        /// <summary>
        /// Loads before a caller can set Item_ID, so the query here is the unfiltered one.
        /// </summary>
        public Pr_Item_Step(GARRERIAMain ftsmain) : base(ftsmain, "Pr_Item_Step")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Pr_Item_Step(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Pr_Item_Step")
        {
            // Passing true skips the database query, but the field list is still registered.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Pr_Item_Step(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, "Pr_Item_Step")
        {
            this.LoadFields();
        }

        public string Item_ID
        {
            get
            {
                return this._Item_ID;
            }
            set
            {
                this._Item_ID = value;
            }
        }

        public override void LoadFields()
        {
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Item_Step_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Item_Step_Desc", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Item_Step_Desc_Eng", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Item_Step_Short_Desc", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hour_Complete", DbType.Decimal, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Item_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Time_Start", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Time_End", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "User_ID", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Status_ID", DbType.String, true));
            base.ExcludedFieldList = "Pr_Item_ID";
        }

        public override void SetRole()
        {
            // The IsCheckSecurityNew flag chooses which of the two permission schemes supplies
            // this object's function code.
            if (base.GARRERIAMain.IsCheckSecurityNew)
            {
                base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_STEP;
            }
            else
            {
                base.GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_STEP;
            }
        }

        /// <summary>
        /// Each lookup table is added only when the DataSet lacks it, so repeated calls do not add
        /// duplicates.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf("CD_USER") < 0)
            {
                DataTable table = base.GARRERIAMain.TableManager.AddTable(base.DataSet, "CD_USER", false);
            }
            if (base.DataSet.Tables.IndexOf("Cat_Status") < 0)
            {
                DataTable table2 = base.GARRERIAMain.TableManager.AddTable(base.DataSet, "Cat_Status", false);
            }
            if (base.DataSet.Tables.IndexOf("Dm_Item_Cum") < 0)
            {
                DataTable table3 = base.GARRERIAMain.TableManager.AddTable(base.DataSet, "Dm_Item_Cum", false);
            }
            // This runs only when the AddTable call above left no table named Dm_Item_Cum, and it
            // builds the table with Dm_Item_Cum.getCum instead.
            if (base.DataSet.Tables.IndexOf("Dm_Item_Cum") < 0)
            {
                base.DataSet.Tables.Add(Dm_Item_Cum.getCum(base.GARRERIAMain));
            }
        }

        public override void LoadData()
        {
            string commandtext = string.Empty;
            DbCommand sqlStringCommand = null;
            // When Item_ID is set to "A1", the query gets a WHERE condition from AddCondition plus
            // ORDER BY Item_Step_ID, and "A1" is bound below as the Item_ID parameter.
            if (this._Item_ID.Length > 0)
            {
                commandtext = StringExtension.FormatWith("SELECT * FROM Pr_Item_Step WHERE {0} ORDER BY {1}", base.GARRERIAMain.AddCondition("Item_ID"), "Item_Step_ID");
            }
            else
            {
                commandtext = "SELECT * FROM Pr_Item_Step";
            }
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
            if (this._Item_ID.Length > 0)
            {
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Item_ID", DbType.String, this._Item_ID);
            }
            // Existing rows are cleared so that a reload replaces the table's contents rather than
            // merging with them.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            // The composite key makes each pair of Item_ID and Item_Step_ID unique within the
            // table, and a lookup by key needs both values.
            base.DataTable.PrimaryKey = new DataColumn[] { base.DataTable.Columns["Item_ID"], base.DataTable.Columns["Item_Step_ID"] };
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Only rows that are not deleted are counted. For rows [valid, deleted, blank
            // Item_ID], the error reports row 2.
            int row = 1;
            foreach (DataRow row2 in base.DataTable.Rows)
            {
                if (row2.RowState != DataRowState.Deleted)
                {
                    if (row2["Item_ID"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "CommonRow", base.TableName, "Item_ID", row);
                    }
                    if (row2["Item_Step_ID"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "CommonRow", base.TableName, "Item_Step_ID", row);
                    }
                    row++;
                }
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this calls AddTable for all three tables without checking
            // whether they are already present.
            DataTable table = base.GARRERIAMain.TableManager.AddTable(base.DataSet, "CD_USER", false);
            DataTable table2 = base.GARRERIAMain.TableManager.AddTable(base.DataSet, "Cat_Status", false);
            DataTable table3 = base.GARRERIAMain.TableManager.AddTable(base.DataSet, "Dm_Item_Cum", false);
        }

        public override DataRow AddNew()
        {
            // The base row is stamped with the current Item_ID. CopyData also relies on
            // base.AddNew filling Item_Step_ID with a Guid.
            DataRow row = base.AddNew();
            row["Item_ID"] = this._Item_ID;
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Copies every step of item_id into the current item. It returns false when the source has
        /// no steps or when any exception occurs.
        /// </summary>
        public bool CopyData(string item_id)
        {
            try
            {
                if (base.DataTable != null)
                {
                    base.DataTable.Clear();
                }
                string commandtext = string.Concat("SELECT i.* FROM   [dbo].", base.TableName, "  i WHERE ", base.GARRERIAMain.AddCondition("Item_ID"), " ORDER BY Item_Step_ID");
                DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Item_ID", DbType.String, item_id);
                if (base.DataTable != null)
                {
                    base.DataTable.Clear();
                }
                // Source rows are loaded into a separate table, so they never enter this object's
                // DataSet.
                DataTable table = base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, "Dm_Pr_Item_Step");
                if (table.Rows.Count <= 0)
                {
                    return false;
                }
                foreach (DataRow row in table.Rows)
                {
                    DataRow o = this.AddNew();
                    // The new row's key is saved before ItemArray overwrites every column, and
                    // then it is restored. Item_ID and User_ID are also replaced, so only the step
                    // data comes from the source.
                    Guid guid = (Guid)o["Item_Step_ID"];
                    // Values are copied by position, so this relies on the source table having the
                    // same column order as this table.
                    o.ItemArray = (object[])row.ItemArray.Clone();
                    o["Item_Step_ID"] = guid;
                    o["Item_ID"] = this._Item_ID;
                    o["User_ID"] = base.GARRERIAMain.UserInfo.UserID;
                    o.EndEdit();
                }
                return true;
            }
            catch
            {
                // Rows added before a failure stay in the DataTable, even though the method
                // reports false.
                return false;
            }
        }
    }
}
