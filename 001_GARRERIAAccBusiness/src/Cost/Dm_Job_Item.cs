/*
 * Maps a job-to-item ratio table onto the shared ObjectBase data model: it declares the columns,
 * ties the object to a permission function, and loads rows joined with job and item names. The
 * constructors either query rows at once, start without rows, or wrap a DataSet they are given,
 * and each ends by building the field list. Tables of active jobs and items are added to the same
 * DataSet so their names can be looked up.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.AccBusiness.Cost
{
    public class Dm_Job_Item : ObjectBase
    {
        public Dm_Job_Item(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Job_Item")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the query, so only field metadata is built and rows must come later
        /// from LoadData or LoadEmptyData.
        /// </summary>
        public Dm_Job_Item(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Job_Item")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The DataSet passed in is used as given, and no query runs here.
        /// </summary>
        public Dm_Job_Item(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Job_Item")
        {
            LoadFields();
        }

        #region Method

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY, a Guid, is the only field flagged true in the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATIO", DbType.Currency, false));
            // JOB_NAME and ITEM_NAME come from the joins in the SELECT statements, not from
            // DM_JOB_ITEM itself.
            ExcludedFieldList = "JOB_NAME,ITEM_NAME";
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_JOB_ITEM;
        }

        public override void LoadOtherDm()
        {
            // Each lookup loads only if the DataSet lacks it, so repeat calls do not query again,
            // whereas RefreshDm always reloads both.
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but the same columns as LoadData, which gives an empty
            // table ready for new rows.
            string scmd = "SELECT DM_JOB_ITEM.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME FROM DM_JOB_ITEM LEFT JOIN DM_JOB ON DM_JOB_ITEM.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON DM_JOB_ITEM.ITEM_ID=DM_ITEM.ITEM_ID WHERE 1=0";

            DbCommand selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(scmd);
            LoadDataByCommand(selectCommand);
        }

        public override void LoadData()
        {
            // The LEFT JOINs keep links whose job or item has no match, leaving its name null, and
            // the rows are sorted by job and then by item.
            string scmd = "SELECT DM_JOB_ITEM.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME FROM DM_JOB_ITEM LEFT JOIN DM_JOB ON DM_JOB_ITEM.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON DM_JOB_ITEM.ITEM_ID=DM_ITEM.ITEM_ID ORDER BY DM_JOB_ITEM.JOB_ID, DM_JOB_ITEM.ITEM_ID";

            DbCommand selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(scmd);
            LoadDataByCommand(selectCommand);
        }
        #endregion Method
    }
}
