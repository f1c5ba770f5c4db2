/*
 * Wraps the PR_DETAIL_ITEM table as a business object on top of ObjectBase. Each constructor
 * clears the condition, may load data, and registers the column list. LoadDataByPrDetailID empties
 * the current table and refills it with the rows for one PR_DETAIL_ID through a parameterized
 * query, then makes sure a DM_ITEM lookup table is present in the same DataSet. AddNew stamps each
 * new row with the pr_detail_id field, so that field should be set before rows are added.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class Pr_Detail_Item : ObjectBase
    {
        /// <summary>
        /// Copied into PR_DETAIL_ID of every row created by AddNew; while it is empty, new rows get
        /// an empty detail id.
        /// </summary>
        public string pr_detail_id = string.Empty;

        public Pr_Detail_Item(GARRERIAMain ftsmain) : base(ftsmain, "PR_DETAIL_ITEM")
        {
            base.Condittion = string.Empty;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing isempty true skips LoadData and leaves only the field list registered.
        /// </summary>
        public Pr_Detail_Item(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "PR_DETAIL_ITEM")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            base.Condittion = string.Empty;
            this.LoadFields();
        }

        /// <summary>
        /// Builds on the caller's DataSet and does not run a query.
        /// </summary>
        public Pr_Detail_Item(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "PR_DETAIL_ITEM")
        {
            base.Condittion = string.Empty;
            this.LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            // PR_KEY, a Guid, is the only field registered with true.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_IMAGE", DbType.Binary, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMMENTS", DbType.String, false));
        }

        public override void LoadData()
        {
            base.LoadData();
        }

        public void LoadDataByPrDetailID(object idvalue)
        {
            // The id is sent as a command parameter rather than pasted into the SQL text.
            string query = "select * from " + base.TableNameOrig + " where PR_DETAIL_ID = " + base.GARRERIAMain.BuildParameterName("PR_DETAIL_ID");
            if (base.DataTable != null)
            {
                // Clearing first keeps rows from an earlier detail id out of the table that
                // LoadDataSet fills again.
                base.DataTable.Clear();
            }
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_DETAIL_ID", DbType.String, idvalue);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            this.LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // DM_ITEM is queried only once per DataSet; later calls reuse it even if
            // LIST_ITEM_MAIN has changed.
            if (base.DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                // Colons become commas, so "A:B" becomes "A,B" before PopulateString; an empty
                // result loads every DM_ITEM row.
                string arrayMain = base.GARRERIAMain.SystemVars.GetSystemVar("LIST_ITEM_MAIN").ToString().Replace(":", ",");
                arrayMain = GARRERIA.Base.Utilities.Functions.PopulateString(arrayMain);
                string query = string.Empty;
                if (arrayMain != string.Empty)
                {
                    query = "select * from DM_ITEM where ITEM_ID in " + arrayMain;
                }
                else
                {
                    query = "select * from DM_ITEM";
                }
                base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(query), base.DataSet, "DM_ITEM");
            }
        }

        public override void RefreshDm()
        {
            // Hands the DM_ITEM table and the column list ITEM_ID,ITEM_NAME,ITEM_IMAGE to
            // TableManager.LoadTableByFilter.
            base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,ITEM_IMAGE");
        }

        /// <summary>
        /// Empty override, so this object sets no role restrictions of its own.
        /// </summary>
        public override void SetRole()
        {
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["PR_DETAIL_ID"] = this.pr_detail_id;
            row.EndEdit();
            return row;
        }
    }
}
