/*
 * Rebuilds and saves, for one report period, a table of finished quantities keyed by job and item.
 * FillData removes stored rows from other periods that overlap this one and loads this period's
 * rows. It then adds a row for each job-item pair linked in DM_JOB_ITEM and drops rows whose pair
 * is no longer linked. Finally it zeroes the quantities in scope and refills them with summed
 * product-receive quantities from WAREHOUSE_VIEW before calling UpdateData. A non-empty job class
 * id takes priority over the job id, both empty means every job, and SetParameter must run before
 * FillData or LoadData.
 */
using GARRERIA.Base.Utilities;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.AccBusiness.Cost
{
    public class CA_Finished_Quantity : Base.Classes.ObjectBase
    {
        private Base.Systems.ReportPeriod mDataPeriod;
        /// <summary>
        /// Scope filters used by every query and by CleanData, where string.Empty means no filter.
        /// A null value is not equal to string.Empty, so null takes the filtered branch; pass
        /// string.Empty to mean no filter.
        /// </summary>
        private string mJobClassId;
        private string mJobId;
        /// <summary>
        /// Starts as the always-true " 1=1 " and is replaced in the constructor. It is appended as
        /// raw SQL text, with no table prefix, to the delete, load and warehouse queries.
        /// </summary>
        private string mOrganizationFilter = " 1=1 ";

        public CA_Finished_Quantity(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "CA_Finished_Quantity")
        {
            this.LoadFields();
            this.IsOrganizationFilter = true;
            this.mOrganizationFilter = this.GetOrganizationFilter();
        }

        public Base.Systems.ReportPeriod DataPeriod
        {
            set { this.mDataPeriod = value; }
            get { return this.mDataPeriod; }
        }

        /// <summary>
        /// FillData, LoadData and the warehouse query all read DayStart and DayEnd from this
        /// period, so call this first.
        /// </summary>
        public void SetParameter(Base.Systems.ReportPeriod dataperiod, string jobclassid, string jobid)
        {
            this.DataPeriod = dataperiod;
            this.mJobClassId = jobclassid;
            this.mJobId = jobid;
        }

        public void FillData()
        {
            // Removes stored rows of a different period whose start or end falls inside this one.
            // For example, with a Jan 1–Jan 31 period a Jan 15–Feb 15 row is deleted, but a Dec
            // 1–Feb 28 row is kept because neither of its ends lies inside the period.
            string sqlCommand = "delete from CA_FINISHED_QUANTITY WHERE  (DAY_START <> " + Functions.ParseDate(this.DataPeriod.DayStart) +
                            " OR DAY_END <>" + Functions.ParseDate(this.DataPeriod.DayEnd) +
                            ") and ((DAY_START >= " + Functions.ParseDate(this.DataPeriod.DayStart) + " AND DAY_START <=" + Functions.ParseDate(this.DataPeriod.DayEnd) +
                            ") or (DAY_END >= " + Functions.ParseDate(this.DataPeriod.DayStart) + " AND DAY_END <=" + Functions.ParseDate(this.DataPeriod.DayEnd) + ")) AND " + this.mOrganizationFilter;
            this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand));
            // Loads only rows whose dates match the period exactly and that fall in the current
            // scope, so the comparisons below work on what is already stored for this period.
            this.LoadData();

            string sql;
            DbCommand dbcmd;
            // Builds the candidate job-item pairs from the job-item links, narrowed the same way
            // as the stored rows, so both sides of the comparison cover the same scope.
            if (this.mJobClassId != string.Empty)
            {
                sql = "select distinct DM_JOB.JOB_ID, DM_JOB.JOB_NAME,DM_ITEM.ITEM_ID, DM_ITEM.ITEM_NAME from DM_JOB INNER JOIN DM_JOB_ITEM ON DM_JOB.JOB_ID=DM_JOB_ITEM.JOB_ID INNER JOIN DM_ITEM ON DM_JOB_ITEM.ITEM_ID=DM_ITEM.ITEM_ID  WHERE DM_JOB.JOB_CLASS_ID = " + this.GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " order by DM_JOB.JOB_ID,DM_ITEM.ITEM_ID";
                dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "JOB_CLASS_ID", DbType.String, this.mJobClassId);
            }
            else if (this.mJobId != string.Empty)
            {
                sql = "select distinct DM_JOB.JOB_ID, DM_JOB.JOB_NAME,DM_ITEM.ITEM_ID, DM_ITEM.ITEM_NAME from DM_JOB INNER JOIN DM_JOB_ITEM ON DM_JOB.JOB_ID=DM_JOB_ITEM.JOB_ID INNER JOIN DM_ITEM ON DM_JOB_ITEM.ITEM_ID=DM_ITEM.ITEM_ID  WHERE  DM_JOB.JOB_ID=" + this.GARRERIAMain.BuildParameterName("JOB_ID") + " ORDER BY DM_JOB.JOB_ID,DM_ITEM.ITEM_ID";
                dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "JOB_ID", DbType.String, this.mJobId);
            }
            else
            {
                sql = "select distinct DM_JOB.JOB_ID, DM_JOB.JOB_NAME,DM_ITEM.ITEM_ID, DM_ITEM.ITEM_NAME from DM_JOB INNER JOIN DM_JOB_ITEM ON DM_JOB.JOB_ID=DM_JOB_ITEM.JOB_ID INNER JOIN DM_ITEM ON DM_JOB_ITEM.ITEM_ID=DM_ITEM.ITEM_ID  ORDER BY DM_JOB.JOB_ID,DM_ITEM.ITEM_ID";
                dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            }
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(dbcmd, "dt");

            // Both tables get a composite key on JOB_ID and ITEM_ID so Rows.Find can match pairs.
            // Setting the key throws if the loaded rows repeat a pair or hold a null in either
            // column.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["JOB_ID"], this.DataTable.Columns["ITEM_ID"] };
            dt.PrimaryKey = new DataColumn[] { dt.Columns["JOB_ID"], dt.Columns["ITEM_ID"] };
            foreach (DataRow r in dt.Rows)
            {
                // Only pairs not yet stored get a new row, stamped with the period dates; existing
                // rows are updated in place rather than recreated.
                if (this.DataTable.Rows.Find(new object[] { r["JOB_ID"], r["ITEM_ID"] }) == null)
                {
                    DataRow nr = this.AddNew();
                    nr["DAY_START"] = this.DataPeriod.DayStart;
                    nr["DAY_END"] = this.DataPeriod.DayEnd;
                    nr["JOB_ID"] = r["JOB_ID"];
                    nr["JOB_NAME"] = r["JOB_NAME"];
                    nr["ITEM_ID"] = r["ITEM_ID"];
                    nr["ITEM_NAME"] = r["ITEM_NAME"];
                }
            }
            // Runs while both keys are set and deletes stored rows whose pair no longer appears in
            // the candidate list.
            this.DeleteOrphanRows(dt);
            // The key on the object's table is removed again, just as GetQuantity removes it after
            // its lookup.
            this.DataTable.PrimaryKey = null;
            Functions.ClearTable(dt);

            // Quantities are zeroed before the refill because FillDataWithWarehouseReceive only
            // writes pairs that have receipts; without this step, pairs with no receipts in the
            // period would keep stale values.
            this.CleanData();
            this.FillDataWithWarehouseReceive();
            this.UpdateData();
        }

        private void CleanData()
        {
            // Only rows inside the current job class or job are reset. When both are empty, every
            // row is reset.
            if (this.mJobClassId != string.Empty)
            {
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (this.IsValidRow(dr))
                    {
                        // Job class membership is read from the DM_JOB table loaded by
                        // LoadOtherDm, which holds only active jobs. A row whose job is missing
                        // there, or belongs to another class, keeps its quantity.
                        DataRow drjob = this.DataSet.Tables["DM_JOB"].Rows.Find(dr["JOB_ID"]);
                        if (drjob != null && drjob["JOB_CLASS_ID"].ToString() == this.mJobClassId)
                        {
                            dr["QUANTITY"] = 0;
                            dr.EndEdit();
                        }
                    }
                }
            }
            else
            {
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (this.IsValidRow(dr) && (this.mJobId == string.Empty || dr["JOB_ID"].ToString() == this.mJobId))
                    {
                        dr["QUANTITY"] = 0;
                        dr.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Scans from the first row and deletes the first valid row whose pair is missing from dt.
        /// It then restarts from index 0, so the scan stays correct whether Delete removes the row
        /// from the collection (added rows) or only marks it. Recursion depth grows by one for each
        /// deleted row.
        /// </summary>
        private void DeleteOrphanRows(DataTable dt)
        {
            for (int i = 0; i < this.DataTable.Rows.Count; i++)
            {
                if (this.IsValidRow(i) && dt.Rows.Find(new object[] { this.DataTable.Rows[i]["JOB_ID"], this.DataTable.Rows[i]["ITEM_ID"] }) == null)
                {
                    this.DataTable.Rows[i].Delete();
                    this.DeleteOrphanRows(dt);
                    return;
                }
            }
        }

        private void FillDataWithWarehouseReceive()
        {
            string sql;
            DbCommand dbcmd;
            if (this.mJobClassId != string.Empty)
            {
                // Sums QUANTITY per job and item over warehouse transactions within the period.
                // The transaction ids come from the TRAN_ID_PRODUCT_RECEIVE system variable,
                // turned into the IN list by PopulateString.
                sql = "select JOB_ID,ITEM_ID,SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE_VIEW WHERE TRAN_ID IN " + this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PRODUCT_RECEIVE").ToString().PopulateString() + " AND TRAN_DATE >= " + this.mDataPeriod.DayStart.ParseDate() + " AND TRAN_DATE <= " + this.mDataPeriod.DayEnd.ParseDate() + "  AND JOB_CLASS_ID = " + this.GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " and " + this.mOrganizationFilter + " group by JOB_ID,ITEM_ID";
                dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "JOB_CLASS_ID", DbType.String, this.mJobClassId);
            }
            else if (this.mJobId != string.Empty)
            {
                sql = "select JOB_ID,ITEM_ID,SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE_VIEW WHERE TRAN_ID IN " + this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PRODUCT_RECEIVE").ToString().PopulateString() + " AND TRAN_DATE >= " + this.mDataPeriod.DayStart.ParseDate() + " AND TRAN_DATE <= " + this.mDataPeriod.DayEnd.ParseDate() + "  AND JOB_ID = " + this.GARRERIAMain.BuildParameterName("JOB_ID") + " and " + this.mOrganizationFilter + " group by JOB_ID,ITEM_ID";
                dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "JOB_ID", DbType.String, this.mJobId);
            }
            else
            {
                // With no job class or job filter, only receipts carrying a non-empty JOB_ID are
                // summed.
                sql = "select JOB_ID,ITEM_ID,SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE_VIEW WHERE TRAN_ID IN " + this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PRODUCT_RECEIVE").ToString().PopulateString() + " AND TRAN_DATE >= " + this.mDataPeriod.DayStart.ParseDate() + " AND TRAN_DATE <= " + this.mDataPeriod.DayEnd.ParseDate() + " AND JOB_ID <> '' and " + this.mOrganizationFilter + " group by JOB_ID,ITEM_ID";
                dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            }
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(dbcmd, "dt");
            dt.PrimaryKey = new DataColumn[] { dt.Columns["JOB_ID"], dt.Columns["ITEM_ID"] };
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Reading fields of a deleted row throws, so rows removed by DeleteOrphanRows are
                // skipped. Pairs with no matching sum keep the zero set by CleanData.
                if (dr.RowState != DataRowState.Deleted)
                {
                    DataRow drw = dt.Rows.Find(new object[] { dr["JOB_ID"], dr["ITEM_ID"] });
                    if (drw != null)
                    {
                        dr["QUANTITY"] = drw["QUANTITY"];
                    }
                }
            }
            Functions.ClearTable(dt);
        }

        /// <summary>
        /// Loads stored rows for exactly this period, adding the job and item names through left
        /// joins and ordering by job then item.
        /// </summary>
        public override void LoadData()
        {
            string sql;
            DbCommand dbcmd;
            if (this.mJobClassId != string.Empty)
            {
                // The class test is on the joined DM_JOB column, so stored rows whose job has no
                // DM_JOB match are dropped here despite the left join.
                sql = "select CA_FINISHED_QUANTITY.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME from CA_FINISHED_QUANTITY LEFT JOIN DM_JOB ON CA_FINISHED_QUANTITY.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_FINISHED_QUANTITY.ITEM_ID=DM_ITEM.ITEM_ID WHERE DAY_START = " + this.mDataPeriod.DayStart.ParseDate() + " AND DAY_END = " + this.mDataPeriod.DayEnd.ParseDate() + " and DM_JOB.JOB_CLASS_ID = " + this.GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " and " + this.mOrganizationFilter + " order by CA_FINISHED_QUANTITY.JOB_ID,CA_FINISHED_QUANTITY.ITEM_ID";
                dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "JOB_CLASS_ID", DbType.String, this.mJobClassId);
            }
            else if (this.mJobId != string.Empty)
            {
                sql = "select CA_FINISHED_QUANTITY.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME from CA_FINISHED_QUANTITY LEFT JOIN DM_JOB ON CA_FINISHED_QUANTITY.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_FINISHED_QUANTITY.ITEM_ID=DM_ITEM.ITEM_ID WHERE DAY_START = " + this.mDataPeriod.DayStart.ParseDate() + " AND DAY_END = " + this.mDataPeriod.DayEnd.ParseDate() + " and CA_FINISHED_QUANTITY.JOB_ID=" + this.GARRERIAMain.BuildParameterName("JOB_ID") + " and " + this.mOrganizationFilter + " ORDER BY CA_FINISHED_QUANTITY.JOB_ID,CA_FINISHED_QUANTITY.ITEM_ID";
                dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "JOB_ID", DbType.String, this.mJobId);
            }
            else
            {
                sql = "select CA_FINISHED_QUANTITY.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME from CA_FINISHED_QUANTITY LEFT JOIN DM_JOB ON CA_FINISHED_QUANTITY.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_FINISHED_QUANTITY.ITEM_ID=DM_ITEM.ITEM_ID WHERE DAY_START = " + this.mDataPeriod.DayStart.ParseDate() + " AND DAY_END = " + this.mDataPeriod.DayEnd.ParseDate() + " and " + this.mOrganizationFilter + " ORDER BY CA_FINISHED_QUANTITY.JOB_ID,CA_FINISHED_QUANTITY.ITEM_ID";
                dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            }
            this.LoadDataByCommand(dbcmd);
        }

        public override void LoadEmptyData()
        {
            // The condition 1=0 returns no rows, so only the column layout of the joined query is
            // loaded.
            string sql = "select CA_FINISHED_QUANTITY.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME from CA_FINISHED_QUANTITY LEFT JOIN DM_JOB ON CA_FINISHED_QUANTITY.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_FINISHED_QUANTITY.ITEM_ID=DM_ITEM.ITEM_ID  where 1=0";
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.LoadDataByCommand(dbcmd);
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Currency, false));
            // JOB_NAME and ITEM_NAME come from the joined DM_JOB and DM_ITEM tables rather than
            // from CA_FINISHED_QUANTITY, and are listed here.
            this.ExcludedFieldList = "JOB_NAME,ITEM_NAME";
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the data set lacks it. DM_JOB includes
            // JOB_CLASS_ID because CleanData filters on it.
            if (this.DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME,JOB_CLASS_ID", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads all three lookup tables on every call.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME,JOB_CLASS_ID", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }

        /// <summary>
        /// Sets the composite key just long enough for one Find, then clears it. A missing pair
        /// returns 0; a stored row with a null QUANTITY throws on the decimal cast.
        /// </summary>
        public decimal GetQuantity(string jobid, string itemid)
        {
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["JOB_ID"], this.DataTable.Columns["ITEM_ID"] };
            DataRow dr = this.DataTable.Rows.Find(new object[] { jobid, itemid });
            this.DataTable.PrimaryKey = null;
            if (dr == null)
            {
                return 0;
            }
            return (decimal)dr["QUANTITY"];
        }

        /// <summary>
        /// Adds QUANTITY over every row of the table, so an empty table returns 0.
        /// </summary>
        public decimal GetQuantity()
        {
            decimal totalQuantity = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                totalQuantity = totalQuantity + (decimal)dr["QUANTITY"];
            }
            return totalQuantity;
        }

        public override void SetRole()
        {
            // Ties this object to the CA_FINISHED_QUANTITY function in the security function
            // collection.
            this.GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.CA_FINISHED_QUANTITY;
        }
    }
}
