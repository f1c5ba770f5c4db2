/*
 * Builds a balance of serial-numbered prints, as runs of serial numbers held up to the report
 * period's end date. CalculateReport loads three kinds of rows into TMP: opening rows from
 * PRINTS_BALANCE1_VIEW, rows with ISSUE_RECEIVE 'N' as type '01', and rows with ISSUE_RECEIVE 'X'
 * as type '02'. It flags each serial's position inside its batch in SERI_n columns, groups the
 * rows, then rebuilds runs of serials with a quantity into TMP1. Each TMP1 row gets the date and
 * number of the latest PRINTS_RECEIPT_VIEW1 row covering its range. TMP1 is then either copied
 * as-is or merged across adjacent batches into the table named by Template_Table_Tmp, and the
 * scratch tables are dropped. The constructor flags choose the filter, whether employees stay
 * separate, whether batches stay separate and how end-day transactions are counted.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Prints
{
	/// <summary>
	/// Report whose whole result is produced by CalculateReport from the filter and period held by
	/// the GARRERIAReport base.
	/// </summary>
	[Serializable]
	public class Rpt_PrintsBalance: GARRERIAReport
	{
		/// <summary>
		/// True widens the filter to the parent organization and limits it to the mapped warehouse;
		/// false limits it to warehouse class '02'.
		/// </summary>
		private bool mIsBranch = false;
        /// <summary>
        /// True copies TMP1 rows per batch; false joins ranges that continue one another across
        /// batches.
        /// </summary>
        private bool mByBatchNo = false;
        /// <summary>
        /// True leaves out transactions dated exactly DayEnd whose TRAN_ID equals system variable
        /// TRAN_ID_PRINT_ADJUSTMENT.
        /// </summary>
        private bool mIsAdjustment = false;
        /// <summary>
        /// False blanks EMPLOYEE_ID before grouping, so balances are combined across employees; the
        /// constructor always overwrites this default.
        /// </summary>
        private bool mIsEmployee = true;
		public Rpt_PrintsBalance(string report_id, GARRERIAMain ftsmain, bool isbranch,bool isemployee,bool bybatchno,bool adjustment): base(report_id, ftsmain)
		{
			mIsBranch = isbranch;
            mIsEmployee = isemployee;
            mByBatchNo = bybatchno;
            mIsAdjustment = adjustment;
		}

		/// <summary>
		/// Fills this.DataSet with the result table; TMP, TMP1 and TMP2 are scratch tables used in
		/// order and removed at the end.
		/// </summary>
		public override void CalculateReport()
		{
			string sSql;
			string sWhere = FilterString;
            if (this.mIsBranch) 
			{
                // The replace works on the filter text, so every occurrence of the user's
                // organization ID becomes ID','parentID; a quoted list such as ('X') then also
                // covers the parent organization.
                sWhere = sWhere.Replace(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.OrganizationID + "','" + GARRERIA.Base.Business.Dm_Organization.GetParentOrganizationID(this.GARRERIAMain, null, this.GARRERIAMain.UserInfo.OrganizationID));
				// Branch reports count only the warehouse mapped to the current organization.
				sWhere = sWhere + " AND WAREHOUSE_ID='" + GARRERIA.ShareBusiness.Acc.Dm_Organization_Mapping.GetWarehouseID(this.GARRERIAMain) + "'";
			}
			if(!mIsBranch)
			{
			    sWhere += " AND WAREHOUSE_CLASS_ID='02'";
			}

            // Read on every call, though only the adjustment query uses it.
            string tranID = this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PRINT_ADJUSTMENT").ToString().Trim();
            if (mIsAdjustment)
            {
                // Three UNION ALL parts share one column layout so they can be loaded into one
                // table. Transactions dated before DayEnd always count; those dated exactly DayEnd
                // count only when TRAN_ID differs from tranID.
                sSql = @"(SELECT '01' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS_BALANCE1_VIEW " +
                            " WHERE " + sWhere + ") UNION ALL (" +
                            @"SELECT '01' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS_VIEW  " +
                            "WHERE ISSUE_RECEIVE='N' AND " + sWhere + " AND (TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " or (TRAN_DATE = " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND TRAN_ID <> '" + tranID + "'))" +
                            ") UNION ALL (" +
                            @"SELECT '02' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS_VIEW  " +
                            "WHERE ISSUE_RECEIVE='X' AND " + sWhere + " AND (TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " or (TRAN_DATE = " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND TRAN_ID <> '" + tranID + "')))"
                        ;
            }
            else
            {
			    // Same three parts as above, but every transaction up to and including DayEnd
			    // counts.
			    sSql = @"(SELECT '01' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS_BALANCE1_VIEW " +
				" WHERE " + sWhere + ") UNION ALL (" +
				@"SELECT '01' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS_VIEW  " +
								"WHERE ISSUE_RECEIVE='N' AND " + sWhere + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + ") UNION ALL (" +
								@"SELECT '02' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS_VIEW  " +
								"WHERE ISSUE_RECEIVE='X' AND " + sWhere + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +")";
            }
			// Loads the union into TMP, the table all later position flags are written to.
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TMP");
			DataTable dtb = this.DataSet.Tables["TMP"];
			
			DataColumn col;
			// SERI_p holds the flag for position p inside a batch, where position p of batch b is
			// serial (b-1)*BATCH_QUANTITY+p; default 0 means the position was not touched.
			col = new DataColumn("SERI_1",System.Type.GetType("System.Int32"));
			col.DefaultValue = 0;
			dtb.Columns.Add(col);
			col = new DataColumn("SERI_2",System.Type.GetType("System.Int32"));
			col.DefaultValue = 0;
			dtb.Columns.Add(col);
			col = new DataColumn("SERI_3",System.Type.GetType("System.Int32"));
			col.DefaultValue = 0;
			dtb.Columns.Add(col);
			col = new DataColumn("SERI_4",System.Type.GetType("System.Int32"));
			col.DefaultValue = 0;
			dtb.Columns.Add(col);
            col = new DataColumn("SERI_5", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_6", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_7", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_8", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_9", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_10", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_11", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_12", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_13", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_14", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_15", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_16", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_17", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_18", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_19", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            col = new DataColumn("SERI_20", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            dtb.Columns.Add(col);
            // Positions run up to BATCH_QUANTITY, so columns must exist up to the largest batch
            // size found; at least 20 always exist. The cast needs BATCH_QUANTITY to be a non-null
            // Int32.
            int maxBatch = 20;
            foreach (DataRow r in dtb.Rows)
                maxBatch = Math.Max(maxBatch, (int)r["BATCH_QUANTITY"]);
            // Builds the column list for GroupTable while adding missing columns. With maxBatch
            // 25, SERI_21 to SERI_25 are added and the list runs SERI_1 to SERI_25.
            string seriColumns = "SERI_1";
            for (int k = 2; k <= maxBatch; k++)
            {
                if (!dtb.Columns.Contains("SERI_" + k.ToString()))
                {
                    col = new DataColumn("SERI_" + k.ToString(), System.Type.GetType("System.Int32"));
                    col.DefaultValue = 0;
                    dtb.Columns.Add(col);
                }
                seriColumns = seriColumns + ",SERI_" + k.ToString();
            }

            int batchQuan = 0;

            foreach (System.Data.DataRow dtrV in this.DataSet.Tables["TMP"].Rows)
            {
                // Blanking here, before grouping, is what merges rows of different employees into
                // one group.
                if (!mIsEmployee)
                {
                    dtrV["EMPLOYEE_ID"] = string.Empty;
                }
                // A batch size of 0 is treated as 1, since i % 0 would throw
                // DivideByZeroException.
                batchQuan = (int)dtrV["BATCH_QUANTITY"];
                if (batchQuan == 0)
                {
                    batchQuan = 1;
                }
				// Direct casts need SERI_START and SERI_END to be non-null Int32 values.
				int iStart = (int)dtrV["SERI_START"];
				int iEnd = (int)dtrV["SERI_END"];
                // Each serial maps to position remainder, or batchQuan when the remainder is 0.
                // With batchQuan 50, serials 148 to 151 set SERI_48, SERI_49, SERI_50 and SERI_1.
                // The flag is assigned rather than added, so within one row a position is 0, 1 or
                // -1.
                for (int i = iStart; i <= iEnd; i++)
                {
                    int remain = i % batchQuan;
                    if (remain == 0)
                    {
                        // Type '01' rows flag 1 and type '02' rows flag -1, so grouping can offset
                        // them.
                        if (dtrV["DATA_TYPE"].ToString().Trim() == "01")
                        {
                            dtrV["SERI_" + batchQuan.ToString()] = 1;
                        }
                        else
                        {
                            dtrV["SERI_" + batchQuan.ToString()] = -1;
                        }
                    }
                    else
                    {
                        if (dtrV["DATA_TYPE"].ToString().Trim() == "01")
                        {
                            dtrV["SERI_" + remain.ToString()] = 1;
                        }
                        else
                        {
                            dtrV["SERI_" + remain.ToString()] = -1;
                        }
                    }
                }

            }
			// Collapses TMP to one row per key and batch, combining each listed SERI_ column
			// across merged rows; DATA_TYPE, SERI_START and SERI_END are not keys. Below, 1 joins
			// a run, 0 ends a run, and any other value becomes its own one-serial row.
			Functions.GroupTable(this.DataSet,"TMP","TMP","ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,BATCH_NO,BATCH_QUANTITY",seriColumns);
			
            // WHERE 1=0 returns only the column layout, so TMP1 starts empty with
            // SERI_QUANTITY_BEGIN available.
            sSql = @"SELECT '01' AS DATA_TYPE,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY AS SERI_QUANTITY_BEGIN" +
				"  FROM PRINTS_BALANCE1_VIEW WHERE 1=0";
			cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TMP1");
			dtb = this.DataSet.Tables["TMP1"];
			foreach(System.Data.DataRow dtr in this.DataSet.Tables["TMP"].Rows)
			{
				// Serials of this batch start after (iBatchNo-1)*batchQuan, the base added to
				// every position below.
				int iBatchNo = Convert.ToInt32(dtr["BATCH_NO"]);
                batchQuan = (int)dtr["BATCH_QUANTITY"];
                if (batchQuan == 0)
                {
                    batchQuan = 1;
                }
                // With one serial per batch the serial equals iBatchNo, e.g. BATCH_NO 7 gives
                // serial 7. A row is written only when SERI_1 is not 0; its quantity is 1 or the
                // combined value.
                if (batchQuan == 1)
                {
                    if (Convert.ToInt32(dtr["SERI_1"]) == 1)
                    {
                        System.Data.DataRow dtrV = dtb.NewRow();
                        dtrV["DATA_TYPE"] = "01";
                        dtrV["ORGANIZATION_ID"] = dtr["ORGANIZATION_ID"];
                        dtrV["PRINTS_ID"] = dtr["PRINTS_ID"];
                        dtrV["PRINTS_SERIE"] = dtr["PRINTS_SERIE"];
                        dtrV["WAREHOUSE_ID"] = dtr["WAREHOUSE_ID"];
                        dtrV["DEPARTMENT_ID"] = dtr["DEPARTMENT_ID"];
                        dtrV["EMPLOYEE_ID"] = dtr["EMPLOYEE_ID"];
                        dtrV["BATCH_NO"] = dtr["BATCH_NO"];
                        dtrV["BATCH_QUANTITY"] = dtr["BATCH_QUANTITY"];
                        dtrV["SERI_START"] = (iBatchNo - 1) * batchQuan + 1;
                        dtrV["SERI_END"] = (iBatchNo - 1) * batchQuan + 1;
                        dtrV["SERI_QUANTITY_BEGIN"] = 1;
                        dtb.Rows.Add(dtrV);
                    }
                    else if (Convert.ToInt32(dtr["SERI_1"]) !=0)
                    {
                        System.Data.DataRow dtrV = dtb.NewRow();
                        dtrV["DATA_TYPE"] = "01";
                        dtrV["ORGANIZATION_ID"] = dtr["ORGANIZATION_ID"];
                        dtrV["PRINTS_ID"] = dtr["PRINTS_ID"];
                        dtrV["PRINTS_SERIE"] = dtr["PRINTS_SERIE"];
                        dtrV["WAREHOUSE_ID"] = dtr["WAREHOUSE_ID"];
                        dtrV["DEPARTMENT_ID"] = dtr["DEPARTMENT_ID"];
                        dtrV["EMPLOYEE_ID"] = dtr["EMPLOYEE_ID"];
                        dtrV["BATCH_NO"] = dtr["BATCH_NO"];
                        dtrV["BATCH_QUANTITY"] = dtr["BATCH_QUANTITY"];
                        dtrV["SERI_START"] = (iBatchNo - 1) * batchQuan + 1;
                        dtrV["SERI_END"] = (iBatchNo - 1) * batchQuan + 1;
                        dtrV["SERI_QUANTITY_BEGIN"] = dtr["SERI_1"];
                        dtb.Rows.Add(dtrV);
                    }
                }
                else
                {
                    // iStart..iEnd track an open run of positions flagged 1; iStart 0 means no run
                    // is open, which works because positions start at 1.
                    int iStart = 0;
                    int iEnd = 0;
                    for (int i = 1; i <= batchQuan; i++)
                    {
                        if(Convert.ToInt32(dtr["SERI_" + i.ToString()]) ==1)
                        {
                            if(iStart == 0)
                            {
                                iStart = i;
                            }
                            iEnd = i;
                            // A run reaching the last position is written here, since no later
                            // position will close it.
                            if(i == batchQuan)
                            {
                                System.Data.DataRow dtrV = dtb.NewRow();
                                dtrV["DATA_TYPE"] = "01";
                                dtrV["ORGANIZATION_ID"] = dtr["ORGANIZATION_ID"];
                                dtrV["PRINTS_ID"] = dtr["PRINTS_ID"];
                                dtrV["PRINTS_SERIE"] = dtr["PRINTS_SERIE"];
                                dtrV["WAREHOUSE_ID"] = dtr["WAREHOUSE_ID"];
                                dtrV["DEPARTMENT_ID"] = dtr["DEPARTMENT_ID"];
                                dtrV["EMPLOYEE_ID"] = dtr["EMPLOYEE_ID"];
                                dtrV["BATCH_NO"] = dtr["BATCH_NO"];
                                dtrV["BATCH_QUANTITY"] = dtr["BATCH_QUANTITY"];
                                dtrV["SERI_START"] = (iBatchNo - 1) * batchQuan + iStart;
                                dtrV["SERI_END"] = (iBatchNo - 1) * batchQuan + iEnd;
                                // The base cancels, so quantity is iEnd-iStart+1. Batch 3 of 50
                                // with positions 1 to 5 gives SERI_START 101, SERI_END 105,
                                // quantity 5.
                                dtrV["SERI_QUANTITY_BEGIN"] = (iBatchNo - 1) * batchQuan + iEnd - ((iBatchNo - 1) * batchQuan + iStart) + 1;
                                dtb.Rows.Add(dtrV);
                            }
                            
                        }
                        else if (Convert.ToInt32(dtr["SERI_" + i.ToString()]) == 0)
                        {
                            // A 0 closes the open run at the previous position; with no run open,
                            // nothing is written.
                            if (iStart > 0)
                            {
                                iEnd = i -1;
                                System.Data.DataRow dtrV = dtb.NewRow();
                                dtrV["DATA_TYPE"] = "01";
                                dtrV["ORGANIZATION_ID"] = dtr["ORGANIZATION_ID"];
                                dtrV["PRINTS_ID"] = dtr["PRINTS_ID"];
                                dtrV["PRINTS_SERIE"] = dtr["PRINTS_SERIE"];
                                dtrV["WAREHOUSE_ID"] = dtr["WAREHOUSE_ID"];
                                dtrV["DEPARTMENT_ID"] = dtr["DEPARTMENT_ID"];
                                dtrV["EMPLOYEE_ID"] = dtr["EMPLOYEE_ID"];
                                dtrV["BATCH_NO"] = dtr["BATCH_NO"];
                                dtrV["BATCH_QUANTITY"] = dtr["BATCH_QUANTITY"];
                                dtrV["SERI_START"] = (iBatchNo - 1) * batchQuan + iStart;
                                dtrV["SERI_END"] = (iBatchNo - 1) * batchQuan + iEnd;
                                dtrV["SERI_QUANTITY_BEGIN"] = (iBatchNo - 1) * batchQuan + iEnd - ((iBatchNo - 1) * batchQuan + iStart) + 1;
                                dtb.Rows.Add(dtrV);
                                iStart = 0;                                
                            }
                        }
                        else
                        {
                            // Any value other than 0 or 1 first closes an open run, then gets its
                            // own one-serial row whose quantity is that value.
                            if (iStart > 0)
                            {
                                iEnd = i - 1;
                                System.Data.DataRow dtrV = dtb.NewRow();
                                dtrV["DATA_TYPE"] = "01";
                                dtrV["ORGANIZATION_ID"] = dtr["ORGANIZATION_ID"];
                                dtrV["PRINTS_ID"] = dtr["PRINTS_ID"];
                                dtrV["PRINTS_SERIE"] = dtr["PRINTS_SERIE"];
                                dtrV["WAREHOUSE_ID"] = dtr["WAREHOUSE_ID"];
                                dtrV["DEPARTMENT_ID"] = dtr["DEPARTMENT_ID"];
                                dtrV["EMPLOYEE_ID"] = dtr["EMPLOYEE_ID"];
                                dtrV["BATCH_NO"] = dtr["BATCH_NO"];
                                dtrV["BATCH_QUANTITY"] = dtr["BATCH_QUANTITY"];
                                dtrV["SERI_START"] = (iBatchNo - 1) * batchQuan + iStart;
                                dtrV["SERI_END"] = (iBatchNo - 1) * batchQuan + iEnd;
                                dtrV["SERI_QUANTITY_BEGIN"] = (iBatchNo - 1) * batchQuan + iEnd - ((iBatchNo - 1) * batchQuan + iStart) + 1;
                                dtb.Rows.Add(dtrV);
                                iStart = 0;
                            }
                            System.Data.DataRow dtrV1 = dtb.NewRow();
                            dtrV1["DATA_TYPE"] = "01";
                            dtrV1["ORGANIZATION_ID"] = dtr["ORGANIZATION_ID"];
                            dtrV1["PRINTS_ID"] = dtr["PRINTS_ID"];
                            dtrV1["PRINTS_SERIE"] = dtr["PRINTS_SERIE"];
                            dtrV1["WAREHOUSE_ID"] = dtr["WAREHOUSE_ID"];
                            dtrV1["DEPARTMENT_ID"] = dtr["DEPARTMENT_ID"];
                            dtrV1["EMPLOYEE_ID"] = dtr["EMPLOYEE_ID"];
                            dtrV1["BATCH_NO"] = dtr["BATCH_NO"];
                            dtrV1["BATCH_QUANTITY"] = dtr["BATCH_QUANTITY"];
                            dtrV1["SERI_START"] = (iBatchNo - 1) * batchQuan + i;
                            dtrV1["SERI_END"] = (iBatchNo - 1) * batchQuan + i;
                            dtrV1["SERI_QUANTITY_BEGIN"] = dtr["SERI_" + i.ToString()];
                            dtb.Rows.Add(dtrV1);
                            iStart = 0;
                        }
                    }
                }
			}
            
			// Commits the rows added to TMP1 before its layout is extended.
			dtb.AcceptChanges();
			// TRAN_DATE and TRAN_NO stay DBNull on rows with no covering receipt.
			col = new DataColumn("TRAN_DATE",System.Type.GetType("System.DateTime"));
			dtb.Columns.Add(col);
			col = new DataColumn("TRAN_NO",System.Type.GetType("System.String"));
			dtb.Columns.Add(col);
			// Uses the same sWhere, so the branch or warehouse class clause added above also
			// applies to PRINTS_RECEIPT_VIEW1.
			sSql = @"SELECT TRAN_DATE,TRAN_NO,ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,SERI_START,SERI_END" +
				" FROM PRINTS_RECEIPT_VIEW1 " +
				" WHERE " + sWhere + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
				" ORDER BY TRAN_DATE" +
				"";
			cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TMP2");
			DataTable dtb1 = this.DataSet.Tables["TMP2"];			
			foreach(System.Data.DataRow dtr in dtb.Rows)
			{
                // Repeats the employee blanking on TMP1 rows before the receipt lookup.
                if (!mIsEmployee)
                {
                    dtr["EMPLOYEE_ID"] = string.Empty;
                }
                // Matches organization, print, series, warehouse and department, but not
                // EMPLOYEE_ID, and needs the receipt range to contain the whole row range: receipt
                // 101 to 200 covers row 101 to 105, receipt 103 to 200 does not. Newest first, so
                // index 0 is the latest.
                DataView dtv1 = new DataView(dtb1,
					"ORGANIZATION_ID='" + dtr["ORGANIZATION_ID"].ToString() +
					"' AND PRINTS_ID='" + dtr["PRINTS_ID"].ToString() +
					"' AND PRINTS_SERIE='" + dtr["PRINTS_SERIE"].ToString() +
					"' AND WAREHOUSE_ID='" + dtr["WAREHOUSE_ID"].ToString() +
					"' AND DEPARTMENT_ID='" + dtr["DEPARTMENT_ID"].ToString() +
					"' AND SERI_START <=" + dtr["SERI_START"].ToString() + 
					"  AND SERI_END >=" + dtr["SERI_END"].ToString() ,
					"TRAN_DATE DESC",DataViewRowState.CurrentRows);
				if (dtv1.Count>0)
				{
					dtr["TRAN_DATE"] = dtv1[0]["TRAN_DATE"];
					dtr["TRAN_NO"] = dtv1[0]["TRAN_NO"];
				}
			}
            
			dtb.AcceptChanges();
            // Merge mode writes into a new table under the template name; TMP1 is only read.
            if(!mByBatchNo)
            {
                // Clone copies the layout without rows.
                dtb = this.DataSet.Tables["TMP1"].Clone();
                dtb.TableName = this.Template_Table_Tmp;
                this.DataSet.Tables.Add(dtb);
                            
                // Sorting by the keys and then SERI_START puts ranges that continue one another
                // next to each other, so one pass can join them.
                DataView dtv = new DataView(this.DataSet.Tables["TMP1"],
                    "1=1",
                    "ORGANIZATION_ID,PRINTS_ID,PRINTS_SERIE,WAREHOUSE_ID,DEPARTMENT_ID,EMPLOYEE_ID,SERI_START,DATA_TYPE",DataViewRowState.CurrentRows);
                // row1 is the output row currently being extended; null only before the first row.
                DataRow row1 = null;
                foreach(DataRowView drw in dtv)
                {
                    DataRow row = drw.Row;				
                    if (row1==null)
                    {
                        row1 = dtb.NewRow();
                        row1.ItemArray = (object[])row.ItemArray.Clone(); 
                        dtb.Rows.Add(row1);
                    }
                    else
                    {
                        if (row["DATA_TYPE"].ToString().Trim()!="02")
                        {
                            // Joins row into row1 when all keys match and row starts right after
                            // row1 ends, summing quantities. For example, 41 to 50 (qty 10) and 51
                            // to 60 (qty 10) become 41 to 60 (qty 20). row1 keeps its own
                            // BATCH_NO, TRAN_DATE and TRAN_NO. Lower-case names resolve because
                            // DataRow column lookup falls back to a case-insensitive match.
                            if( row1["DATA_TYPE"].ToString().Trim()!="02" &&
                                row1["ORGANIZATION_ID"].ToString().Trim()==row["ORGANIZATION_ID"].ToString().Trim() &&
                                row1["PRINTS_ID"].ToString().Trim()==row["PRINTS_ID"].ToString().Trim()&&
                                row1["prints_serie"].ToString().Trim()==row["prints_serie"].ToString().Trim() &&
                                row1["warehouse_id"].ToString().Trim()==row["warehouse_id"].ToString().Trim() &&
                                row1["department_id"].ToString().Trim()==row["department_id"].ToString().Trim() &&
                                row1["employee_id"].ToString().Trim()==row["employee_id"].ToString().Trim() &&
                                (int) row1["SERI_END"]==(int) row["SERI_START"]-1
                                )
                            {
                                row1["SERI_QUANTITY_BEGIN"] = (int)row1["SERI_QUANTITY_BEGIN"] + (int)row["SERI_QUANTITY_BEGIN"];
                                row1["SERI_END"] = row["SERI_END"];
                            }
                            else if(row1["DATA_TYPE"].ToString().Trim()!="02" ||
                                row1["ORGANIZATION_ID"].ToString().Trim()!=row["ORGANIZATION_ID"].ToString().Trim() ||
                                row1["PRINTS_ID"].ToString().Trim()!=row["PRINTS_ID"].ToString().Trim()||
                                row1["prints_serie"].ToString().Trim()!=row["prints_serie"].ToString().Trim() ||
                                row1["warehouse_id"].ToString().Trim()!=row["warehouse_id"].ToString().Trim() ||
                                row1["department_id"].ToString().Trim()!=row["department_id"].ToString().Trim() ||
                                row1["employee_id"].ToString().Trim()!=row["employee_id"].ToString().Trim() ||
                                (int) row1["SERI_START"] > (int) row["SERI_START"] ||
                                (int) row1["SERI_END"] < (int) row["SERI_END"]
                                )
                            {
                                // When the join test fails and row1 is not '02', or differs in a
                                // key, or does not contain row's range, row is copied as the new
                                // row1.
                                row1 = dtb.NewRow();
                                row1.ItemArray = (object[])row.ItemArray.Clone(); 
                                dtb.Rows.Add(row1);
                            }
                        }
                        else if(row1["PRINTS_ID"].ToString().Trim()!=row["PRINTS_ID"].ToString().Trim()||
                            row1["ORGANIZATION_ID"].ToString().Trim()!=row["ORGANIZATION_ID"].ToString().Trim() ||
                            row1["prints_serie"].ToString().Trim()!=row["prints_serie"].ToString().Trim() ||
                            row1["warehouse_id"].ToString().Trim()!=row["warehouse_id"].ToString().Trim() ||
                            row1["department_id"].ToString().Trim()!=row["department_id"].ToString().Trim() ||
                            row1["employee_id"].ToString().Trim()!=row["employee_id"].ToString().Trim() ||
                            (int) row1["SERI_START"] > (int) row["SERI_START"] ||
                            (int) row1["SERI_END"] < (int) row["SERI_END"]
                            )
                        {
                            // A '02' row adds a new row only when its keys differ from row1 or its
                            // range is not inside row1's; otherwise nothing is written for it.
                            row1 = dtb.NewRow();
                            row1.ItemArray = (object[])row.ItemArray.Clone(); 
                            dtb.Rows.Add(row1);
                        }
                    }
                }                                
                            
            }
            else
            {
                // Copy keeps both layout and rows, so each batch keeps its own ranges in the
                // result.
                dtb = this.DataSet.Tables["TMP1"].Copy();
                dtb.TableName = this.Template_Table_Tmp;
                this.DataSet.Tables.Add(dtb);
            }
			
			// The scratch tables are removed and cleared only after the result has been built from
			// TMP1, leaving the Template_Table_Tmp table as the output.
			dtb = this.DataSet.Tables["TMP"];
			this.DataSet.Tables.Remove(dtb);
			Functions.ClearTable(dtb);
			
			dtb = this.DataSet.Tables["TMP1"];
			this.DataSet.Tables.Remove(dtb);
			Functions.ClearTable(dtb);
			
			dtb = this.DataSet.Tables["TMP2"];
			this.DataSet.Tables.Remove(dtb);
			Functions.ClearTable(dtb);
		}
	}
}
