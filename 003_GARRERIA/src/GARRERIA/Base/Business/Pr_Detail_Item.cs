/*
 * Data object for PR_DETAIL_ITEM rows that tie items to a partner detail ID. The constructors
 * differ only in whether rows are loaded at once, skipped, or taken from an existing DataSet.
 * LoadDataByPrDetailID replaces the loaded rows with those of one ID and then makes sure DM_ITEM
 * is present for lookups. AddNew writes the public pr_detail_id into every new row, so it must be
 * set before rows are added.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Collections.Generic;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;

namespace GARRERIA.Base.Business
{
    public class Pr_Detail_Item : ObjectBase
    {
        public string pr_detail_id = string.Empty;
        #region Constructors
        public Pr_Detail_Item(GARRERIAMain ftsmain) : base(ftsmain, "PR_DETAIL_ITEM")
        {
            // Condittion is cleared only after LoadData here, while the isempty constructor clears
            // it before any load.
            Condittion = string.Empty;
            LoadData();
            LoadFields();
        }

        public Pr_Detail_Item(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_DETAIL_ITEM")
        {
            // With isempty true, no rows are read and only the field list is built.
            if (!isempty)
            {
                LoadData();
            }
            Condittion = string.Empty;
            LoadFields();
        }
        public Pr_Detail_Item(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "PR_DETAIL_ITEM")
        {
            Condittion = string.Empty;
            LoadFields();
        }
        #endregion

        #region LoadFields
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Only PR_KEY is registered with the flag true; ITEM_IMAGE is registered as binary and
            // the other fields as strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_IMAGE", System.Data.DbType.Binary, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String, false));
        }
        #endregion

        #region Load
        public override void LoadData()
        {
            base.LoadData();
        }
        #endregion

        #region SetRole
        public override void SetRole()
        {
        }
        #endregion

        #region LoaOtherDm
        public override void LoadOtherDm()
        {
            // DM_ITEM is read only when the DataSet lacks it, so later reloads reuse the first
            // copy.
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                // The LIST_ITEM_MAIN system variable has its colons turned into commas, for
                // example "A:B" becomes "A,B". The text is then passed through PopulateString, and
                // a non-empty result restricts DM_ITEM to those IDs with IN.
                string itemIdList = GARRERIAMain.SystemVars.GetSystemVar("LIST_ITEM_MAIN").ToString().Replace(":", ",");
                itemIdList = Functions.PopulateString(itemIdList);
                string sql = string.Empty;
                if (itemIdList != string.Empty)
                    sql = "select * from DM_ITEM where ITEM_ID in "+itemIdList;
                else
                    sql = "select * from DM_ITEM";
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "DM_ITEM");
            }
        }
        #endregion

        #region 
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,ITEM_IMAGE");
        }
        #endregion

        #region AddNew
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // Each new row takes the current pr_detail_id, which is empty until the owner assigns
            // it.
            row["PR_DETAIL_ID"] = pr_detail_id;
            row.EndEdit();
            return row;
        }
        #endregion
        
        #region LoadDataByCondition
        public void LoadDataByPrDetailID(object idvalue)
        {
            string sql = "select * from " + TableNameOrig + " where PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + "";
            // The table is cleared first so that rows from a previously loaded ID do not remain
            // next to the new ones.
            if (DataTable != null) DataTable.Clear();

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The ID is bound as a string parameter, not spliced into the SQL text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            
            // Re-read after loading because the table may not have existed before this call, for
            // example when the object was built with isempty true.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        #endregion
    }
}
