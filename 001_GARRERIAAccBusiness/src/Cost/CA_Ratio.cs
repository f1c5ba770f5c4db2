/*
 * Keeps CA_RATIO ratio rows, each tied to an organization, account, job, item and item class and
 * stamped with a DAY_START/DAY_END range, loading them together with lookup names from DM_JOB,
 * DM_ITEM and DM_ITEM_CLASS1. The constructors choose where the data comes from: a database load,
 * no load, or a DataSet the caller supplies. LoadData filters by DataPeriod when it is set and by
 * organization otherwise, then calls LoadOtherDm to add the DM_ lookup tables to the same DataSet.
 * AddNew and CopyLastMonth read DataPeriod to set row dates, so it should be assigned before they
 * are called.
 */
using System;
using System.Data ;
using System.Collections.Generic;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Cost
{
    public class CA_Ratio : ObjectBase
    {
        /// <summary>
        /// Stays null until the DataPeriod setter runs, so a LoadData call made from a constructor
        /// always takes the organization branch.
        /// </summary>
        private ReportPeriod mDataPeriod;
        public CA_Ratio(GARRERIAMain ftsmain)
            : base(ftsmain, "CA_Ratio")
        {
            // mDataPeriod is still null at this point, so these rows are selected by organization,
            // not by period.
            LoadData();
            LoadFields();

        }
        public CA_Ratio(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "CA_Ratio")
        {
            // Passing true skips the query, so no rows and no DM_ lookup tables are loaded, but
            // the field list is still built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public CA_Ratio(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "CA_Ratio")
        {
            // Uses the caller's DataSet as given, with no query and no lookup loading.
            LoadFields();
        }
        /// <summary>
        /// 会计期间
        /// </summary>
        public ReportPeriod DataPeriod
        {
            set { mDataPeriod = value; }
            get { return mDataPeriod; }
        }

        public override void LoadFields()
        {
            // A new list is created on each call, so calling it again replaces the fields rather
            // than adding them twice.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STD_JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS1_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS1_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATIO", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date, false));
            // These three names come from the LEFT JOINs in the load queries, not from CA_RATIO
            // itself, and are marked as excluded here.
            ExcludedFieldList = "JOB_NAME,ITEM_NAME,ITEM_CLASS1_NAME";
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a missing table, so each lookup is loaded only once per
            // DataSet even when LoadData runs again.
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ITEM_CLASS1") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_CLASS1", "ITEM_CLASS1_ID,ITEM_CLASS1_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }

        }

        public override void RefreshDm()
        {
            // Reloads without checking whether the tables exist, and covers only jobs and items;
            // the class, account and organization lookups keep their earlier contents.
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
        }


        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.CA_RATIO;
        }


        /// <summary>
        /// 检查是否符合单据规则
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int linecount = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    linecount++;
                }
            }

        }


        public override DataRow AddNew()
        {
            DataRow dr=base.AddNew();
            // With no period set, day_start and day_end keep whatever base.AddNew gave them.
            if(mDataPeriod!=null)
            {
                dr["day_start"]=DataPeriod.DayStart;
                dr["day_end"]=DataPeriod.DayEnd;
            }
            // Always takes the current user's organization, whatever the period.
            dr["ORGANIZATION_ID"] = this.GARRERIAMain.UserInfo.OrganizationID;
            dr.EndEdit();
            return dr;
        }


        public override void LoadData()
        {
            if (DataPeriod != null)
            {
                // Both dates must match exactly, so a row whose range only overlaps the period or
                // lies inside it is not loaded.
                string vSQL = "select CA_RATIO.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME," +
"DM_ITEM_CLASS1.ITEM_CLASS1_NAME from CA_RATIO LEFT JOIN DM_JOB ON CA_RATIO.JOB_ID=DM_JOB.JOB_ID " +
"LEFT JOIN DM_ITEM ON CA_RATIO.ITEM_ID=DM_ITEM.ITEM_ID LEFT JOIN DM_ITEM_CLASS1 ON CA_RATIO.ITEM_CLASS1_ID=" +
"DM_ITEM_CLASS1.ITEM_CLASS1_ID WHERE DAY_START=" + Functions.ParseDate(DataPeriod.DayStart) + " and DAY_END = " + Functions.ParseDate(DataPeriod.DayEnd);
                this.LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(vSQL));
                LoadOtherDm();
            }
            else
            {
                 // Loads rows that have an empty ORGANIZATION_ID, plus the rows that pass the
                 // organization filter built for the current user.
                 string vSQL = "select CA_RATIO.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME," +
"DM_ITEM_CLASS1.ITEM_CLASS1_NAME from CA_RATIO LEFT JOIN DM_JOB ON CA_RATIO.JOB_ID=DM_JOB.JOB_ID " +
"LEFT JOIN DM_ITEM ON CA_RATIO.ITEM_ID=DM_ITEM.ITEM_ID LEFT JOIN DM_ITEM_CLASS1 ON CA_RATIO.ITEM_CLASS1_ID=" +
"DM_ITEM_CLASS1.ITEM_CLASS1_ID WHERE ORGANIZATION_ID='' OR " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, null);
                this.LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(vSQL));
                LoadOtherDm();
            }
            
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but still gives the full column layout, including the
            // joined name columns, so new rows can be added to an empty table.
            string vSQL = "select CA_RATIO.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME," +
"DM_ITEM_CLASS1.ITEM_CLASS1_NAME from CA_RATIO LEFT JOIN DM_JOB ON CA_RATIO.JOB_ID=DM_JOB.JOB_ID " +
"LEFT JOIN DM_ITEM ON CA_RATIO.ITEM_ID=DM_ITEM.ITEM_ID LEFT JOIN DM_ITEM_CLASS1 ON CA_RATIO.ITEM_CLASS1_ID=" +
"DM_ITEM_CLASS1.ITEM_CLASS1_ID WHERE 1=0";
            this.LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(vSQL));
            LoadOtherDm();
        }
        public void CopyLastMonth(ReportPeriod lastperiod)
        {
            if (DataPeriod != null)
            {
                // Marks the current period's rows for deletion first, so the copy replaces them
                // instead of adding to them. The deletions are saved only by UpdateData below.
                DeleteAll();
                string vSQL = "SELECT CA_RATIO.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME,DM_ITEM_CLASS1.ITEM_CLASS1_NAME " +
                    "from CA_RATIO LEFT JOIN DM_JOB ON CA_RATIO.JOB_ID=DM_JOB.JOB_ID " +
                    "LEFT JOIN DM_ITEM ON CA_RATIO.ITEM_ID=DM_ITEM.ITEM_ID LEFT JOIN DM_ITEM_CLASS1 ON CA_RATIO.ITEM_CLASS1_ID=" +
                    "DM_ITEM_CLASS1.ITEM_CLASS1_ID WHERE DAY_START=" + Functions.ParseDate(lastperiod.DayStart) + " and DAY_END = " + Functions.ParseDate(lastperiod.DayEnd)+
                    " ORDER BY CA_RATIO.JOB_ID";
                // The previous period's rows are read into a separate TMP table and not into this
                // object's DataSet.
                DataTable dtlast = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(vSQL), "TMP");
                foreach(DataRow dr in dtlast.Rows)
                {
                    // Each copied row keeps its job, item and ratio values; only the two dates are
                    // changed to the current period.
                    DataRow newdr = CopyRecord(dr);
                    newdr["DAY_START"] = DataPeriod.DayStart;
                    newdr["DAY_END"] = DataPeriod.DayEnd;
                    newdr.EndEdit();
                }
                // One UpdateData call saves both the deletions and the copied rows. If DataPeriod
                // is null, the method returns without changing anything.
                this.UpdateData();
            }
        }
    }
}
