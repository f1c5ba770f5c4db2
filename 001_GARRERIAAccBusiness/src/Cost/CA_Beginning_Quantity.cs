/*
 * Builds opening quantities for each job and item pair on a start day, for either a whole job
 * class or a single job. SetParameter stores the day, job class and job, and both LoadData and
 * FillData read those fields. LoadData reads the saved rows for that day and scope and adds an
 * organization filter clause. FillData then queries the job-item pairs in DM_JOB_ITEM for the same
 * scope and merges them into the loaded table. The merge adds rows for pairs that are missing and
 * deletes rows whose pair is no longer listed. The constructor builds only the field list and
 * loads no data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Cost
{
    public partial class CA_Beginning_Quantity : ObjectBase
    {
        /// <summary>
        /// The three fields below are assigned only in SetParameter.
        /// </summary>
        private DateTime mDayStart;
        private string mJobClassId;
        private string mJobId;

        #region Constructors
        public CA_Beginning_Quantity(GARRERIAMain ftsmain)
            : base(ftsmain, "CA_Beginning_Quantity")
        {
            LoadFields();
            IsOrganizationFilter = true;
        }
        #endregion

        public void SetParameter(DateTime daystart, string jobclassid, string jobid)
        {
            mDayStart = daystart;
            mJobClassId = jobclassid;
            mJobId = jobid;
        }

        public void FillData()
        {
            string sql;
            DbCommand cmd;
            // A non-empty job class ID wins; mJobId is used only when the class ID is empty.
            if (this.mJobClassId != string.Empty)
            {
                sql = "select distinct DM_JOB.JOB_ID, DM_JOB.JOB_NAME,DM_ITEM.ITEM_ID, DM_ITEM.ITEM_NAME " +
                    "from DM_JOB INNER JOIN DM_JOB_ITEM ON DM_JOB.JOB_ID=DM_JOB_ITEM.JOB_ID INNER JOIN DM_ITEM " +
                    "ON DM_JOB_ITEM.ITEM_ID=DM_ITEM.ITEM_ID  WHERE DM_JOB.JOB_CLASS_ID = " +
                    GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " order by DM_JOB.JOB_ID,DM_ITEM.ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_CLASS_ID", DbType.String, mJobClassId);
            }
            else
            {
                sql = "select distinct DM_JOB.JOB_ID, DM_JOB.JOB_NAME,DM_ITEM.ITEM_ID, DM_ITEM.ITEM_NAME "+
                    "from DM_JOB INNER JOIN DM_JOB_ITEM ON DM_JOB.JOB_ID=DM_JOB_ITEM.JOB_ID INNER JOIN DM_ITEM "+
                    "ON DM_JOB_ITEM.ITEM_ID=DM_ITEM.ITEM_ID  WHERE  DM_JOB.JOB_ID=" + 
                    GARRERIAMain.BuildParameterName("JOB_ID") + " ORDER BY DM_JOB.JOB_ID,DM_ITEM.ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, mJobId);
            }

            // dt holds the expected pairs; DISTINCT lists each job and item pair once.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "dt");

            // A temporary two-column key on both tables lets Rows.Find look up a job and item
            // pair. Setting the key throws if the loaded table already contains a duplicate pair.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["JOB_ID"],
                  DataTable.Columns["ITEM_ID"]};

            dt.PrimaryKey = new DataColumn[] { dt.Columns["JOB_ID"],
                  dt.Columns["ITEM_ID"]};

            foreach (DataRow dr in dt.Rows)
            {
                // Pairs already present keep their QUANTITY and FINISHED_PERCENTAGE. For example,
                // with loaded (J1,A),(J1,B) and dt (J1,A),(J1,C), FillData adds (J1,C) and then
                // deletes (J1,B).
                if (DataTable.Rows.Find(new object[] { dr["JOB_ID"], dr["ITEM_ID"] }) == null)
                {
                    // A new row gets only the day, the IDs and the names; its quantity and
                    // percentage are left unset here.
                    DataRow newDr = AddNew();
                    newDr["DAY_START"] = this.mDayStart;
                    newDr["JOB_ID"] = dr["JOB_ID"];
                    newDr["JOB_NAME"] = dr["JOB_NAME"];
                    newDr["ITEM_ID"] = dr["ITEM_ID"];
                    newDr["ITEM_NAME"] = dr["ITEM_NAME"];
                }
            }

            // Orphan removal runs after the additions, so every newly added row is found in dt and
            // kept.
            DeleteOrphanRows(dt);
            // The key is reset so the table leaves FillData without the key set above.
            DataTable.PrimaryKey = null;
            Functions.ClearTable(dt);
        }

        /// <summary>
        /// Scans from the first row, and on the first orphan it deletes that row and recurses. The
        /// recursion restarts the scan from index 0, and break ends the current loop. Each call
        /// deletes at most one row, so recursion depth equals the number of orphans. Delete removes
        /// an Added row from Rows outright, which shifts the indices of later rows. Rows that
        /// IsValidRow rejects are never checked.
        /// </summary>
        private void DeleteOrphanRows(DataTable dt)
        {
            for (int i = 0; i < DataTable.Rows.Count; i++)
            {
                if (IsValidRow(i))
                {
                    if (dt.Rows.Find(new object[] { DataTable.Rows[i]["JOB_ID"], DataTable.Rows[i]["ITEM_ID"] }) == null)
                    {
                        DataTable.Rows[i].Delete();
                        DeleteOrphanRows(dt);
                        break;
                    }
                }
            }
        }

        public override void LoadData()
        {
            string sql;
            DbCommand cmd;
            // In the job-class branch the WHERE clause filters on DM_JOB.JOB_CLASS_ID from the
            // LEFT JOIN. Rows with no matching DM_JOB row have a null class there and are left
            // out.
            if(mJobClassId != string.Empty)
            {
                // The day is written into the SQL text through Functions.ParseDate, while the
                // class ID goes in as a parameter.
                sql = "select CA_BEGINNING_QUANTITY.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME from CA_BEGINNING_QUANTITY LEFT JOIN DM_JOB ON "+
                    "CA_BEGINNING_QUANTITY.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_BEGINNING_QUANTITY.ITEM_ID=DM_ITEM.ITEM_ID WHERE DAY_START = " + 
                    Functions.ParseDate(mDayStart) + " and DM_JOB.JOB_CLASS_ID = " +
                    GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " AND " + GetOrganizationFilter() + " order by CA_BEGINNING_QUANTITY.JOB_ID,CA_BEGINNING_QUANTITY.ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_CLASS_ID", DbType.String, mJobClassId);
            }
            else
            {
                sql = "select CA_BEGINNING_QUANTITY.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME from CA_BEGINNING_QUANTITY LEFT JOIN DM_JOB ON "+
                    "CA_BEGINNING_QUANTITY.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_BEGINNING_QUANTITY.ITEM_ID=DM_ITEM.ITEM_ID WHERE DAY_START = "+ 
                    Functions.ParseDate(mDayStart) + " and CA_BEGINNING_QUANTITY.JOB_ID=" +
                    GARRERIAMain.BuildParameterName("JOB_ID") + " AND " + GetOrganizationFilter() + " ORDER BY CA_BEGINNING_QUANTITY.JOB_ID,CA_BEGINNING_QUANTITY.ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, mJobId);
            }

            
            LoadDataByCommand(cmd);
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns only the column layout of the joined select.
            string sql = "select CA_BEGINNING_QUANTITY.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME from CA_BEGINNING_QUANTITY LEFT JOIN DM_JOB ON "+
                "CA_BEGINNING_QUANTITY.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_BEGINNING_QUANTITY.ITEM_ID=DM_ITEM.ITEM_ID  where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FINISHED_PERCENTAGE", DbType.Currency, false));
            // JOB_NAME and ITEM_NAME come from the joins, not from CA_BEGINNING_QUANTITY columns.
            ExcludedFieldList = "JOB_NAME,ITEM_NAME";
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet lacks it.
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                // The organization lookup also carries the parent organization and type columns.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
        }
        /// <summary>
        /// Reloads all three lookups, whether or not they are already loaded.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.CA_BEGINNING_QUANTITY;
        }
    }
}
