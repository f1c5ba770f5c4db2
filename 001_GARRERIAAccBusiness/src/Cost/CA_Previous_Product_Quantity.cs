/*
 * Keeps the CA_PREVIOUS_PRODUCT_QUANTITY rows, which hold the quantity passed from a previous job
 * into a job in one period, and joins in both job names. SetParameter stores the period, job class
 * and job that LoadData and SetQuantity read, so it runs first. LoadData deletes overlapping rows
 * of other periods before selecting. GetQuantity, SetQuantity and GetPreviousJobId then work on
 * the loaded rows, and SetQuantity saves each change at once.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

namespace GARRERIA.AccBusiness.Cost
{
    public class CA_Previous_Product_Quantity : ObjectBase
    {

        /// <summary>
        /// Bounds the delete and both selects and stamps rows added by SetQuantity; it is null
        /// until SetParameter runs.
        /// </summary>
        private ReportPeriod mDataPeriod;
        /// <summary>
        /// A non-empty value, or null, since only string.Empty is compared, makes LoadData select
        /// by job class instead of by mJobId.
        /// </summary>
        private string mJobClassId;
        private string mJobId;
        /// <summary>
        /// The neutral 1=1 keeps the WHERE clauses valid, and the constructor replaces it with the
        /// organization filter read once there.
        /// </summary>
        private string mOrganizationFilter = " 1=1 ";

        public CA_Previous_Product_Quantity(GARRERIAMain ftsmain)
            : base(ftsmain, "CA_Previous_Product_Quantity")
        {
            this.LoadFields();
            IsOrganizationFilter = true;
            mOrganizationFilter = GetOrganizationFilter();
        }

        public void SetParameter(ReportPeriod dataperiod, string jobclassid, string jobid)
        {
            mDataPeriod = dataperiod;
            mJobClassId = jobclassid;
            mJobId = jobid;
        }

        public override void LoadData()
        {
            string strSQL;

            //xoa du lieu trong ki cu
            strSQL = "delete from CA_PREVIOUS_PRODUCT_QUANTITY WHERE  (DAY_START <> " + Functions.ParseDate(mDataPeriod.DayStart) + " OR DAY_END <>" + Functions.ParseDate(mDataPeriod.DayEnd) + ") and ((DAY_START >= " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_START <=" + Functions.ParseDate(mDataPeriod.DayEnd) + ") or  (DAY_END >= " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END <=" + Functions.ParseDate(mDataPeriod.DayEnd) + "))";
            // Each load first deletes rows of other periods whose start or end day falls inside
            // the current period, by the same rule as the cost rows. The delete runs even if the
            // select that follows returns nothing.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            DbCommand cmd;
            // The class branch tests the joined DM_JOB row, so quantities whose job has no DM_JOB
            // match are left out. The job branch filters on the stored JOB_ID, and both branches
            // sort by JOB_ID only.
            if (mJobClassId != string.Empty)
            {
                strSQL = "select CA_PREVIOUS_PRODUCT_QUANTITY.*,"+
                    "DM_JOB.JOB_NAME,DM_JOB1.JOB_NAME AS PREVIOUS_JOB_NAME "+
                    "from CA_PREVIOUS_PRODUCT_QUANTITY "+
                    "LEFT JOIN DM_JOB ON CA_PREVIOUS_PRODUCT_QUANTITY.JOB_ID=DM_JOB.JOB_ID "+
                    " LEFT JOIN DM_JOB AS DM_JOB1 ON CA_PREVIOUS_PRODUCT_QUANTITY.PREVIOUS_JOB_ID = DM_JOB1.JOB_ID "+
                    " WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END = " + Functions.ParseDate(mDataPeriod.DayEnd) + " and DM_JOB.JOB_CLASS_ID = " + GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " and " + mOrganizationFilter + " order by CA_PREVIOUS_PRODUCT_QUANTITY.JOB_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_CLASS_ID", DbType.String, mJobClassId);
                base.LoadDataByCommand(cmd);
            }
            else
            {
                strSQL = "select CA_PREVIOUS_PRODUCT_QUANTITY.*,"+
                    "DM_JOB.JOB_NAME,DM_JOB1.JOB_NAME AS PREVIOUS_JOB_NAME "+
                    "from CA_PREVIOUS_PRODUCT_QUANTITY "+
                    "LEFT JOIN DM_JOB ON CA_PREVIOUS_PRODUCT_QUANTITY.JOB_ID=DM_JOB.JOB_ID  "+
                    " LEFT JOIN DM_JOB AS DM_JOB1 ON CA_PREVIOUS_PRODUCT_QUANTITY.PREVIOUS_JOB_ID = DM_JOB1.JOB_ID "+
                    " WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END = " + Functions.ParseDate(mDataPeriod.DayEnd) + " and CA_PREVIOUS_PRODUCT_QUANTITY.JOB_ID=" + GARRERIAMain.BuildParameterName("JOB_ID") + " and " + mOrganizationFilter + " ORDER BY CA_PREVIOUS_PRODUCT_QUANTITY.JOB_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, mJobId);
                base.LoadDataByCommand(cmd);
            }            
        }

        public override void LoadEmptyData()
        {
            // The 1=0 condition yields the joined columns with no rows, an empty table ready for
            // AddNew.
            string strSQL = "select CA_PREVIOUS_PRODUCT_QUANTITY.*,"+
                    "DM_JOB.JOB_NAME,DM_JOB1.JOB_NAME AS PREVIOUS_JOB_NAME "+
                    " from CA_PREVIOUS_PRODUCT_QUANTITY " +
                    "LEFT JOIN DM_JOB ON CA_PREVIOUS_PRODUCT_QUANTITY.JOB_ID=DM_JOB.JOB_ID "+
                    " LEFT JOIN DM_JOB AS DM_JOB1 ON CA_PREVIOUS_PRODUCT_QUANTITY.PREVIOUS_JOB_ID = DM_JOB1.JOB_ID "+ 
                    " where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            base.LoadDataByCommand(cmd);
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PREVIOUS_JOB_ID"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_NAME"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PREVIOUS_JOB_NAME"));
            // QUANTITY is declared as currency. The two name columns come from the joins and are
            // listed in ExcludedFieldList.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Currency));
            this.ExcludedFieldList = "JOB_NAME,PREVIOUS_JOB_NAME";
        }

        public override void SetRole()
        {
            // Binds this object to the CA_PRODUCT_COST entry of GARRERIAFunctionCollection.
            this.GARRERIAFunction = GARRERIAFunctionCollection.CA_PRODUCT_COST;
        }

        public override void LoadOtherDm()
        {
            // A lookup table is loaded only when it is absent, and RefreshDm reloads both without
            // checking.
            if (this.DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }

        }

        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }

        public decimal GetQuantity(string previousjobid, string jobid)
        { 
            // The key exists only for this Find and is removed right after, so no uniqueness rule
            // stays on the table between calls. Setting it throws if two loaded rows share the
            // same previous job and job.
            this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PREVIOUS_JOB_ID"], DataTable.Columns["JOB_ID"] };
            DataRow dr =this.DataTable.Rows.Find(new object[] { previousjobid, jobid });
            this.DataTable.PrimaryKey = null;
            if (dr != null)
            {
                return (decimal)dr["QUANTITY"];
            }
            else
            {
                // -1 marks a missing pair, which keeps it apart from a stored quantity of zero.
                return -1;
            }
        }

        public void SetQuantity(string previousjobid, string jobid, decimal quantity)
        {
            // Same temporary-key lookup as GetQuantity, with the same throw on duplicate pairs.
            this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PREVIOUS_JOB_ID"], DataTable.Columns["JOB_ID"] };
            DataRow dr = this.DataTable.Rows.Find(new object[] { previousjobid, jobid });
            this.DataTable.PrimaryKey = null;
            if (dr != null)
            {
                dr["QUANTITY"] = quantity;
            }
            else
            {
                // A missing pair gets a new row stamped with the current period.
                dr = this.AddNew();
                dr["PREVIOUS_JOB_ID"] = previousjobid;
                dr["JOB_ID"] = jobid;
                dr["QUANTITY"] = quantity;
                dr["DAY_START"] = mDataPeriod.DayStart;
                dr["DAY_END"] = mDataPeriod.DayEnd;
            }
            // Each call saves at once, so setting several pairs makes one UpdateData per pair.
            this.UpdateData();
        }

        public string GetPreviousJobId(string jobid)
        { 
            // Scans in table order, which LoadData sorts by JOB_ID, and the first row for jobid
            // wins. When several previous jobs feed one job, only that first one is returned. An
            // empty string means no row, and a DBNull previous job also reads as empty.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr["JOB_ID"].ToString() == jobid)
                {
                    return dr["PREVIOUS_JOB_ID"].ToString();
                }
            }
            return string.Empty;
        }


    }
}
