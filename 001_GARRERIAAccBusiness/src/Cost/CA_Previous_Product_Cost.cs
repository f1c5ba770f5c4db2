/*
 * Keeps the CA_PREVIOUS_PRODUCT_COST rows, which carry costs from a previous job into a job for
 * each expense class in one period, and loads them with job and expense class names joined in.
 * SetParameter stores the period and the job or job class that the queries read, so it has to run
 * before LoadData or GetPreviousProductCost. GetPreviousProductCost deletes overlapping rows of
 * other periods and sums the previous job's CA_PRODUCT_COST amounts. It then scales them by the
 * transferred share of quantity, saves through UpdateData and reloads through LoadData.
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
    public class CA_Previous_Product_Cost : ObjectBase
    {

        /// <summary>
        /// Bounds every select and the delete by DayStart and DayEnd; it is null until SetParameter
        /// runs, so the query methods throw NullReferenceException before then.
        /// </summary>
        private ReportPeriod mDataPeriod;
        /// <summary>
        /// A non-empty value makes LoadData select by job class. A null value counts as non-empty
        /// too, because only string.Empty is compared.
        /// </summary>
        private string mJobClassId;
        /// <summary>
        /// Receives the carried costs: it is the JOB_ID of the rows GetPreviousProductCost writes,
        /// and LoadData filters on it when no job class is set.
        /// </summary>
        private string mJobId;
        /// <summary>
        /// Spliced directly into each WHERE clause after an "and". The neutral 1=1 keeps that SQL
        /// valid, and the constructor replaces it.
        /// </summary>
        private string mOrganizationFilter = " 1=1 ";

        public CA_Previous_Product_Cost(GARRERIAMain ftsmain)
            : base(ftsmain, "CA_Previous_Product_Cost")
        {
            // The organization filter text is read once here, after IsOrganizationFilter is
            // switched on, and later loads reuse it.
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

            // Class branch: the class test is on the joined DM_JOB row, so a cost row whose JOB_ID
            // has no DM_JOB match is left out. DM_JOB is joined a second time as DM_JOB1 to supply
            // the previous job's name.
            if (mJobClassId != string.Empty)
            {
                strSQL = "select CA_PREVIOUS_PRODUCT_COST.*,"+
                    "DM_JOB.JOB_NAME,DM_JOB1.JOB_NAME AS PREVIOUS_JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME "+
                    "from CA_PREVIOUS_PRODUCT_COST "+
                    "LEFT JOIN DM_JOB ON CA_PREVIOUS_PRODUCT_COST.JOB_ID=DM_JOB.JOB_ID "+
                    " LEFT JOIN DM_JOB AS DM_JOB1 ON CA_PREVIOUS_PRODUCT_COST.PREVIOUS_JOB_ID = DM_JOB1.JOB_ID "+
                    " LEFT JOIN DM_EXPENSE_CLASS AS DM_EXPENSE_CLASS ON CA_PREVIOUS_PRODUCT_COST.EXPENSE_CLASS_ID = DM_EXPENSE_CLASS.EXPENSE_CLASS_ID "+
                    " WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END = " + Functions.ParseDate(mDataPeriod.DayEnd) + " and DM_JOB.JOB_CLASS_ID = " + GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " and " + mOrganizationFilter + " order by CA_PREVIOUS_PRODUCT_COST.JOB_ID,CA_PREVIOUS_PRODUCT_COST.EXPENSE_CLASS_ID";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd,"JOB_CLASS_ID",DbType.String,mJobClassId);
                base.LoadDataByCommand(cmd);
            }
            else
            {
                // Job branch: it filters on the stored JOB_ID, so rows appear even without a
                // DM_JOB match. Both branches bind the id as a parameter and sort by job, then by
                // expense class.
                strSQL = "select CA_PREVIOUS_PRODUCT_COST.*," +
                    "DM_JOB.JOB_NAME,DM_JOB1.JOB_NAME AS PREVIOUS_JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME " +
                    "from CA_PREVIOUS_PRODUCT_COST " +
                    "LEFT JOIN DM_JOB ON CA_PREVIOUS_PRODUCT_COST.JOB_ID=DM_JOB.JOB_ID " +
                    " LEFT JOIN DM_JOB AS DM_JOB1 ON CA_PREVIOUS_PRODUCT_COST.PREVIOUS_JOB_ID = DM_JOB1.JOB_ID "+
                    " LEFT JOIN DM_EXPENSE_CLASS AS DM_EXPENSE_CLASS ON CA_PREVIOUS_PRODUCT_COST.EXPENSE_CLASS_ID = DM_EXPENSE_CLASS.EXPENSE_CLASS_ID "+
                    " WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END = " + Functions.ParseDate(mDataPeriod.DayEnd) + " and CA_PREVIOUS_PRODUCT_COST.JOB_ID=" + GARRERIAMain.BuildParameterName("JOB_ID") + " and " + mOrganizationFilter + " ORDER BY CA_PREVIOUS_PRODUCT_COST.JOB_ID,CA_PREVIOUS_PRODUCT_COST.EXPENSE_CLASS_ID";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, mJobId);
                base.LoadDataByCommand(cmd);
            }
        }

        public override void LoadEmptyData()
        {
            // The 1=0 condition returns no rows but the same joined columns as LoadData, giving an
            // empty table of the full shape.
            string strSQL = "select CA_PREVIOUS_PRODUCT_COST.*,"+
                    "DM_JOB.JOB_NAME,DM_JOB1.JOB_NAME AS PREVIOUS_JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME " +
                    " from CA_PREVIOUS_PRODUCT_COST "+ 
                    "LEFT JOIN DM_JOB ON CA_PREVIOUS_PRODUCT_COST.JOB_ID=DM_JOB.JOB_ID " +
                    " LEFT JOIN DM_JOB AS DM_JOB1 ON CA_PREVIOUS_PRODUCT_COST.PREVIOUS_JOB_ID = DM_JOB1.JOB_ID "+
                    " LEFT JOIN DM_EXPENSE_CLASS AS DM_EXPENSE_CLASS ON CA_PREVIOUS_PRODUCT_COST.EXPENSE_CLASS_ID = DM_EXPENSE_CLASS.EXPENSE_CLASS_ID " +
                    " where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            base.LoadDataByCommand(cmd);
        }

        public override void LoadFields()
        {
            // The three name columns come from the joins, not from CA_PREVIOUS_PRODUCT_COST, and
            // are listed in ExcludedFieldList below.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PREVIOUS_JOB_ID"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_CLASS_ID"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_NAME"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PREVIOUS_JOB_NAME"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_CLASS_NAME"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_EXTRA", DbType.Currency));
            this.ExcludedFieldList = "JOB_NAME,EXPENSE_CLASS_NAME,PREVIOUS_JOB_NAME";
        }

        public override void LoadOtherDm()
        {
            // A lookup table is loaded only when the DataSet lacks it, and RefreshDm reloads both
            // without checking.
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

        private void ClearData()
        {
            // Zeroes every loaded row, whatever job or previous job it has. A row that gets no
            // source value in GetPreviousProductCost is therefore saved with zero instead of its
            // old amount.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                dr["AMOUNT"] = 0;
                dr["AMOUNT_EXTRA"] = 0;
                dr.EndEdit();
            }
        }

        /// <summary>
        /// Works on the rows already in DataTable: it finds or adds one row per expense class of
        /// previousjobid for mJobId and fills in the scaled amounts.
        /// </summary>
        public void GetPreviousProductCost(string previousjobid, decimal transferquantity, decimal totalquantity)
        {
            //xoa du lieu trong ki cu
            string strSQL = "delete from CA_PREVIOUS_PRODUCT_COST WHERE  (DAY_START <> " + Functions.ParseDate(mDataPeriod.DayStart) + " OR DAY_END <>" + Functions.ParseDate(mDataPeriod.DayEnd)+ ") and ((DAY_START >= " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_START <=" + Functions.ParseDate(mDataPeriod.DayEnd) + ") or  (DAY_END >= " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END <=" + Functions.ParseDate(mDataPeriod.DayEnd) + "))";
            // Removes rows of other periods whose start or end day falls inside the current one.
            // For a period of days 1 to 30, a stored row for days 1 to 15 differs and starts
            // inside, so it is deleted. A row for exactly days 1 to 30 stays, and a row for days
            // 31 to 60 also stays.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            int decimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            //lay thong tin
            ClearData();
            // This three-column key lets Rows.Find match by previous job, job and expense class,
            // in that order. Setting it throws if the loaded rows hold duplicate or null values in
            // those columns, and the key stays set afterwards.
            this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PREVIOUS_JOB_ID"], DataTable.Columns["JOB_ID"], DataTable.Columns["EXPENSE_CLASS_ID"] }; 

            // Produces one summed row per expense class of the previous job for the current
            // period, with the same organization filter applied.
            strSQL = "select JOB_ID,EXPENSE_CLASS_ID, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
                " FROM CA_PRODUCT_COST WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " and DAY_END = " + Functions.ParseDate(mDataPeriod.DayEnd) + " AND JOB_ID = " + GARRERIAMain.BuildParameterName("JOB_ID") + " and " + mOrganizationFilter + " group by JOB_ID,EXPENSE_CLASS_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, previousjobid);
            DataTable previousCosts = GARRERIAMain.DbMain.LoadDataTable(cmd, "PreviousData");
            foreach (DataRow dr in previousCosts.Rows)
            {
                DataRow cdr = this.DataTable.Rows.Find(new object[] { previousjobid, mJobId, dr["EXPENSE_CLASS_ID"] });
                if (cdr == null)
                {
                    cdr = this.AddNew();
                    cdr["DAY_START"] = mDataPeriod.DayStart;
                    cdr["DAY_END"] = mDataPeriod.DayEnd;
                    cdr["PREVIOUS_JOB_ID"] = previousjobid;
                    cdr["JOB_ID"] = mJobId;
                    cdr["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                }
                // A full transfer, or a zero total that would divide by zero, copies the sums
                // unchanged. Otherwise each amount becomes amount / total * transfer, rounded to
                // DECIMAL_AMOUNT places; for example 1000 with total 40 and transfer 10 at 0
                // places gives 250.
                if (totalquantity == transferquantity)
                {
                    cdr["AMOUNT"] = dr["AMOUNT"];
                    cdr["AMOUNT_EXTRA"] = dr["AMOUNT_EXTRA"];
                }
                else if (totalquantity==decimal.Zero)
                {
                    cdr["AMOUNT"] = dr["AMOUNT"];
                    cdr["AMOUNT_EXTRA"] = dr["AMOUNT_EXTRA"];                    
                }
                else
                {
                    cdr["AMOUNT"] = Functions.Round(((decimal)dr["AMOUNT"]) / totalquantity * transferquantity, decimalAmount); 
                    cdr["AMOUNT_EXTRA"] =Functions.Round(((decimal)dr["AMOUNT_EXTRA"]) / totalquantity * transferquantity, decimalAmount);
                }
                dr.EndEdit();
            }
            // The reload fills in the name columns and follows whatever job or job class
            // SetParameter chose.
            this.UpdateData();
            this.LoadData();
        }

    }
}
