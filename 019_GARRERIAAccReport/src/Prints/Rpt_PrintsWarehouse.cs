/*
 * Builds a stock report of numbered printed forms for the user's organization over the report
 * period, in which each output row covers a run of serial numbers with opening, received, issued
 * and remaining quantities. CalculateReport first rebuilds the opening balance: it marks each
 * serial's position inside its batch, groups the marks and turns them back into serial runs. It
 * then appends the period's receipts and five kinds of issues, separated by the warehouse IDs read
 * from the organization mapping row. A sorted pass merges these rows into the table named by
 * Template_Table_Tmp, and a last pass fills in names, begin and receipt ranges, and compact serial
 * lists. The intermediate tables TMP and TMP1 live in the shared DataSet and are removed once
 * their rows have been consumed.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Report whose only public work is CalculateReport. The result is left in this.DataSet under
    /// the name Template_Table_Tmp, and the class reads FilterString, ReportPeriod,
    /// GetSelectedValue and GARRERIAMain from its base.
    /// </summary>
    [Serializable]
    public class Rpt_PrintsWarehouse : GARRERIAReport
    {
        /// <summary>
        /// Set once by the constructor and read only when the filter is built, where true widens
        /// the organization condition to take in the parent organization.
        /// </summary>
        private bool mIsBranch;
        /// <summary>
        /// The report id and main object are passed straight to the base report, and isbranch is
        /// kept for CalculateReport.
        /// </summary>
        public Rpt_PrintsWarehouse(string report_id, GARRERIAMain ftsmain, bool isbranch)
            : base(report_id, ftsmain)
        {
            mIsBranch = isbranch;    
        }
        
        /// <summary>
        /// Runs four stages in a fixed order, each building on the tables the previous one left in
        /// this.DataSet. The stages are: opening balance into TMP, regrouped into TMP1; period
        /// receipts and issues appended to TMP1; the merge of TMP1 into the output table; and the
        /// final column fill. Column defaults are added before each append, so that rows already in
        /// a table read 0 or empty for columns they never had.
        /// </summary>
        public override void CalculateReport()
        {
            //Tong hop du lieu
            string sqlString = string.Empty;

            string strWhSQL;
            // Every query below reuses this one filter text, so any change to it affects opening,
            // receipt and issue rows alike.
            strWhSQL = FilterString;
            // string.Replace rewrites every occurrence of the organization ID text. With
            // organization A and parent P, a filter containing IN ('A') becomes IN ('A','P').
            if (mIsBranch == true)
                strWhSQL = strWhSQL.Replace(GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.OrganizationID + "','" +
                    Dm_Organization.GetParentOrganizationID(GARRERIAMain, null, 
                        GARRERIAMain.UserInfo.OrganizationID));

            // Appended after the Replace, so this equality keeps the user's own organization ID
            // and is not widened.
            strWhSQL = strWhSQL + " AND ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'";

            // All five IDs stay empty when the organization has no mapping row, and each is
            // spliced into the queries through Functions.PopulateString.
            string warehouse_idconfim = string.Empty;
            string warehouse_iddelete = string.Empty;
            string warehouse_iduse = string.Empty;
            string warehouse_idloss = string.Empty;
            string warehouse_idrelease = string.Empty;
            DataRow organizationmappingrow;
            // Rows.Find searches by the table's primary key and returns null when no row matches,
            // which the check below handles.
            organizationmappingrow = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
            if (organizationmappingrow != null)
            {
                // CANCEL_WAREHOUSE_ID lands in warehouse_idconfim, which later feeds the OUT_HUY
                // columns.
                warehouse_idconfim = organizationmappingrow["CANCEL_WAREHOUSE_ID"].ToString();
                warehouse_iddelete = organizationmappingrow["DELETE_WAREHOUSE_ID"].ToString();
                warehouse_iduse = organizationmappingrow["USE_WAREHOUSE_ID"].ToString();
                warehouse_idloss = organizationmappingrow["LOSS_WAREHOUSE_ID"].ToString();
                warehouse_idrelease = organizationmappingrow["RELEASE_WAREHOUSE_ID"].ToString();
            }

            // The neutral 1=1 lets every query AND this condition in whether or not it restricts
            // anything.
            string printssqlwhere = "1=1";
            // Only when no warehouse is chosen on the report are PRINTS_XCK transactions left out
            // of the rows.
            if (GetSelectedValue("WAREHOUSE_ID").ToString() == string.Empty)
            {
                printssqlwhere = "TRAN_ID <> 'PRINTS_XCK'";
            }
            // Opening position before DayStart, built from three parts. The first is balance view
            // rows and the second is receipts (ISSUE_RECEIVE N) into the USE warehouse; both are
            // tagged DATA_TYPE 01. The third is issues (ISSUE_RECEIVE X) out of the USE warehouse,
            // tagged 02, which later subtract.
            sqlString = "(SELECT '01' AS DATA_TYPE,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS_BALANCE1_VIEW " +
                        " WHERE " + strWhSQL + ") " +
                        " UNION ALL "+
                        "(SELECT '01' AS DATA_TYPE,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS " +
                        " WHERE ISSUE_RECEIVE='N' AND WAREHOUSE_ID IN " + Functions.PopulateString(warehouse_iduse) + " AND " + strWhSQL + " AND " + printssqlwhere + " AND TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + ") " +
                        " UNION ALL "+
                        "(SELECT '02' AS DATA_TYPE,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END FROM PRINTS " +
                        " WHERE ISSUE_RECEIVE='X' AND WAREHOUSE_ID IN " + Functions.PopulateString(warehouse_iduse) + " AND " + strWhSQL + " AND " + printssqlwhere + " AND TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStart) + ")";
            DbCommand cmdString = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // The union lands in the DataSet table TMP, which the marking loop below rewrites in
            // place.
            GARRERIAMain.DbMain.LoadDataSet(cmdString, this.DataSet, "TMP");
            DataTable printsTable = this.DataSet.Tables["TMP"];
            DataColumn co_seri;
            // SERI_n stands for position n inside a batch. Each position starts at 0, meaning no
            // serial seen, so the marking loop only has to set the positions that occur.
            co_seri = new DataColumn("SERI_1", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_2", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_3", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_4", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_5", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_6", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_7", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_8", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_9", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_10", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_11", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_12", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_13", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_14", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_15", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_16", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_17", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_18", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_19", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_20", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            // The floor of 20 matches the columns created above, and a larger BATCH_QUANTITY adds
            // more columns. The (int) cast requires BATCH_QUANTITY to come back as a 32-bit
            // integer.
            int maxBatch = 20;
            foreach (DataRow r in printsTable.Rows)
                maxBatch = Math.Max(maxBatch, (int)r["BATCH_QUANTITY"]);
            // The list names every position column up to maxBatch, including the first 20 that
            // already exist, so the grouping call below covers all of them.
            string seriColumns = "SERI_1";
            for (int k = 2; k <= maxBatch; k++)
            {
                if (!printsTable.Columns.Contains("SERI_" + k.ToString()))
                {
                    co_seri = new DataColumn("SERI_" + k.ToString(), System.Type.GetType("System.Int32"));
                    co_seri.DefaultValue = 0;
                    printsTable.Columns.Add(co_seri);
                }
                seriColumns = seriColumns + ",SERI_" + k.ToString();
            }
            
            //Tinh so series son dong trong tung day
            int lbatchquantity = 0;
            // Marks every serial of each row in its batch position column: 1 for DATA_TYPE 01 and
            // -1 for 02.
            foreach (DataRow seriRow in this.DataSet.Tables["TMP"].Rows)
            {
                lbatchquantity = (int)seriRow["BATCH_QUANTITY"];
                // A batch quantity of 0 becomes 1, which avoids a modulo by zero and puts every
                // serial of that row on SERI_1.
                if (lbatchquantity == 0)
                    lbatchquantity = 1;
                int seri_start = (int)seriRow["SERI_START"]; 
                int seri_end = (int)seriRow["SERI_END"];            
                for (int i = seri_start; i <= seri_end; i++)
                {
                    // The position is the serial modulo the batch size, with remainder 0 meaning
                    // the last position. With batch size 50, serial 101 goes to SERI_1, 103 to
                    // SERI_3 and 150 to SERI_50.
                    int j = i % lbatchquantity;
                    if (j == 0)
                    {
                        if (seriRow["DATA_TYPE"].ToString() == "01")
                        {
                            // The mark is assigned, not added, so a row whose range wraps past the
                            // batch length still leaves 1 at each position.
                            seriRow["SERI_" + lbatchquantity.ToString()] = 1;
                        }
                        else
                        {
                            seriRow["SERI_" + lbatchquantity.ToString()] = -1;
                        }
                    }
                    else
                    {
                        if (seriRow["DATA_TYPE"].ToString() == "01")
                        {
                            seriRow["SERI_" + j.ToString()] = 1;
                        }
                        else
                        {
                            seriRow["SERI_" + j.ToString()] = -1;
                        }
                    }
                }
                
            }

            // Rows with the same warehouse, form, series, batch number and batch size are grouped
            // over every SERI_n column. The rebuild loop then reads each SERI_n as that position's
            // combined mark: 1 means held, 0 means nothing, and any other value is reported as its
            // own row.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet,"TMP","TMP", "WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,BATCH_NO,BATCH_QUANTITY", seriColumns);
            
            
            
            // WHERE 1=0 returns no rows, so this only creates TMP1 with the balance view's columns
            // plus SERI_QUANTITY_BEGIN for the rebuilt runs.
            sqlString = "SELECT '01' AS DATA_TYPE,WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY AS SERI_QUANTITY_BEGIN " +
            " FROM PRINTS_BALANCE1_VIEW WHERE 1=0";
            cmdString = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(cmdString, this.DataSet, "TMP1");
            printsTable = this.DataSet.Tables["TMP1"];
            foreach (DataRow seriRow in this.DataSet.Tables["TMP"].Rows)
            {
                // The batch number drives the serial formula below, which gives batch b the
                // serials from (b-1)*size+1 to b*size.
                int lbatchno = Convert.ToInt32(seriRow["BATCH_NO"]);
                lbatchquantity = (int)seriRow["BATCH_QUANTITY"];
                if (lbatchquantity == 0)
                    lbatchquantity = 1;
                // With one serial per batch, the serial number is the batch number itself, since
                // lbatchno - 1 + 1 equals lbatchno. Batch 57 gives serial 57.
                if (lbatchquantity == 1)
                {
                    if (Convert.ToInt32(seriRow["SERI_1"])==1)
                    {
                        DataRow newseriescthanRow = printsTable.NewRow();
                        newseriescthanRow["DATA_TYPE"] = "01";
                        newseriescthanRow["PRINTS_ID"] = seriRow["PRINTS_ID"];
                        newseriescthanRow["WAREHOUSE_ID"] = seriRow["WAREHOUSE_ID"];
                        newseriescthanRow["PRINTS_SERIE"] = seriRow["PRINTS_SERIE"];
                        newseriescthanRow["BATCH_NO"] = seriRow["BATCH_NO"];
                        newseriescthanRow["BATCH_QUANTITY"] = seriRow["BATCH_QUANTITY"];
                        newseriescthanRow["SERI_START"] = lbatchno - 1 + 1;
                        newseriescthanRow["SERI_END"] = lbatchno - 1 + 1;
                        newseriescthanRow["SERI_QUANTITY_BEGIN"] = 1;
                        printsTable.Rows.Add(newseriescthanRow);
                    }
                    else if (Convert.ToInt32(seriRow["SERI_1"]) != 0)
                    {
                        DataRow newseriescthanRow = printsTable.NewRow();
                        newseriescthanRow["DATA_TYPE"] = "01";
                        newseriescthanRow["PRINTS_ID"] = seriRow["PRINTS_ID"];
                        newseriescthanRow["WAREHOUSE_ID"] = seriRow["WAREHOUSE_ID"];
                        newseriescthanRow["PRINTS_SERIE"] = seriRow["PRINTS_SERIE"];
                        newseriescthanRow["BATCH_NO"] = seriRow["BATCH_NO"];
                        newseriescthanRow["BATCH_QUANTITY"] = seriRow["BATCH_QUANTITY"];
                        newseriescthanRow["SERI_START"] = lbatchno - 1 + 1;
                        newseriescthanRow["SERI_END"] = lbatchno - 1 + 1;
                        newseriescthanRow["SERI_QUANTITY_BEGIN"] = seriRow["SERI_1"];
                        printsTable.Rows.Add(newseriescthanRow);
                    }
                    continue;
                }
                // serifirst 0 means no run is open. Positions start at 1, so 0 is free to act as
                // this marker.
                int serifirst = 0; int seriend = 0;
                // Walks the positions in order and gathers consecutive 1 marks into one run,
                // emitting the run whenever it ends.
                for (int z = 1; z <= lbatchquantity; z++)
                {
                    if (Convert.ToInt32(seriRow["SERI_" + z.ToString()]) == 1)
                    {
                        if (serifirst == 0)
                            serifirst = z;
                        seriend = z;
                        // A run that reaches the last position has no later 0 to close it, so it
                        // is written here.
                        if (z == lbatchquantity)
                        {
                            DataRow newseriescthanRow = printsTable.NewRow();
                            newseriescthanRow["DATA_TYPE"] = "01";
                            newseriescthanRow["PRINTS_ID"] = seriRow["PRINTS_ID"];
                            newseriescthanRow["WAREHOUSE_ID"] = seriRow["WAREHOUSE_ID"];
                            newseriescthanRow["PRINTS_SERIE"] = seriRow["PRINTS_SERIE"];
                            newseriescthanRow["BATCH_NO"] = seriRow["BATCH_NO"];
                            newseriescthanRow["BATCH_QUANTITY"] = seriRow["BATCH_QUANTITY"];
                            // The serial is (batch - 1) * size + position. For batch 3, size 50
                            // and positions 1 to 10, that gives serials 101 to 110.
                            newseriescthanRow["SERI_START"] = (lbatchno - 1) * lbatchquantity + serifirst;
                            newseriescthanRow["SERI_END"] = (lbatchno - 1) * lbatchquantity + seriend;
                            // The expression reduces to seriend - serifirst + 1, so the run 101 to
                            // 110 gives 10.
                            newseriescthanRow["SERI_QUANTITY_BEGIN"] = (lbatchno - 1) * lbatchquantity + seriend - ((lbatchno - 1) * lbatchquantity + serifirst) + 1;
                            printsTable.Rows.Add(newseriescthanRow);
                        }
                    }
                    else if (Convert.ToInt32(seriRow["SERI_" + z.ToString()]) == 0)
                    {
                        // A 0 after an open run closes it at the previous position, z - 1.
                        if (serifirst > 0)
                        {
                            seriend = z - 1;
                            DataRow newseriescthanRow = printsTable.NewRow();
                            newseriescthanRow["DATA_TYPE"] = "01";
                            newseriescthanRow["PRINTS_ID"] = seriRow["PRINTS_ID"];
                            newseriescthanRow["WAREHOUSE_ID"] = seriRow["WAREHOUSE_ID"];
                            newseriescthanRow["PRINTS_SERIE"] = seriRow["PRINTS_SERIE"];
                            newseriescthanRow["BATCH_NO"] = seriRow["BATCH_NO"];
                            newseriescthanRow["BATCH_QUANTITY"] = seriRow["BATCH_QUANTITY"];
                            newseriescthanRow["SERI_START"] = (lbatchno - 1) * lbatchquantity + serifirst;
                            newseriescthanRow["SERI_END"] = (lbatchno - 1) * lbatchquantity + seriend;
                            newseriescthanRow["SERI_QUANTITY_BEGIN"] = (lbatchno - 1) * lbatchquantity + seriend - ((lbatchno - 1) * lbatchquantity + serifirst) + 1;
                            printsTable.Rows.Add(newseriescthanRow);
                            // Clearing serifirst lets the next 1 start a new run.
                            serifirst = 0;
                        }
                    }
                    else
                    {
                        // A mark other than 0 or 1 first closes any open run at z - 1 and then
                        // gets its own single-serial row below.
                        if (serifirst > 0)
                        {
                            seriend = z - 1;
                            DataRow newseriescthanRow = printsTable.NewRow();
                            newseriescthanRow["DATA_TYPE"] = "01";
                            newseriescthanRow["PRINTS_ID"] = seriRow["PRINTS_ID"];
                            newseriescthanRow["WAREHOUSE_ID"] = seriRow["WAREHOUSE_ID"];
                            newseriescthanRow["PRINTS_SERIE"] = seriRow["PRINTS_SERIE"];
                            newseriescthanRow["BATCH_NO"] = seriRow["BATCH_NO"];
                            newseriescthanRow["BATCH_QUANTITY"] = seriRow["BATCH_QUANTITY"];
                            newseriescthanRow["SERI_START"] = (lbatchno - 1) * lbatchquantity + serifirst;
                            newseriescthanRow["SERI_END"] = (lbatchno - 1) * lbatchquantity + seriend;
                            newseriescthanRow["SERI_QUANTITY_BEGIN"] = (lbatchno - 1) * lbatchquantity + seriend - ((lbatchno - 1) * lbatchquantity + serifirst) + 1;
                            printsTable.Rows.Add(newseriescthanRow);
                            serifirst = 0;
                        }
                        DataRow newseriescthanRow1 = printsTable.NewRow();
                        newseriescthanRow1["DATA_TYPE"] = "01";
                        newseriescthanRow1["PRINTS_ID"] = seriRow["PRINTS_ID"];
                        newseriescthanRow1["WAREHOUSE_ID"] = seriRow["WAREHOUSE_ID"];
                        newseriescthanRow1["PRINTS_SERIE"] = seriRow["PRINTS_SERIE"];
                        newseriescthanRow1["BATCH_NO"] = seriRow["BATCH_NO"];
                        newseriescthanRow1["BATCH_QUANTITY"] = seriRow["BATCH_QUANTITY"];
                        newseriescthanRow1["SERI_START"] = (lbatchno - 1) * lbatchquantity + z;
                        newseriescthanRow1["SERI_END"] = (lbatchno - 1) * lbatchquantity + z;
                        // The quantity is the raw combined mark, for example -1 when only an issue
                        // was recorded for that serial.
                        newseriescthanRow1["SERI_QUANTITY_BEGIN"] = seriRow["SERI_" + z.ToString()]; 
                        printsTable.Rows.Add(newseriescthanRow1);
                        serifirst = 0;
                    }
                }
            }
            // AcceptChanges marks the rebuilt rows as unchanged before later loads append to TMP1.
            printsTable.AcceptChanges();
            printsTable = this.DataSet.Tables["TMP"];
            // TMP is not read after this point. It is taken out of the DataSet and its rows
            // released through ClearTable.
            this.DataSet.Tables.Remove(printsTable);
            GARRERIA.Base.Utilities.Functions.ClearTable(printsTable);

            printsTable = this.DataSet.Tables["TMP1"];
            // Added before the receipt load so that the opening rows already in TMP1 read 0
            // received.
            co_seri = new DataColumn("SERI_QUANTITY_IN", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            // Receipts into the USE warehouse within the period are appended as DATA_TYPE 01.
            // SERI_QUANTITY*0 gives a zero of the same column type for the begin quantity, and the
            // received count goes to SERI_QUANTITY_IN.
            sqlString = "SELECT '01' AS DATA_TYPE,PRINTS_ID,WAREHOUSE_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY*0 AS SERI_QUANTITY_BEGIN,SERI_QUANTITY AS SERI_QUANTITY_IN " +
            " FROM PRINTS " +
            " WHERE ISSUE_RECEIVE='N' AND WAREHOUSE_ID IN " + Functions.PopulateString(warehouse_iduse) + " AND " + strWhSQL + " AND " + printssqlwhere + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
            " ORDER BY TRAN_DATE";
            cmdString = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // Loading under the existing name TMP1 appends these rows to the rebuilt opening rows.
            GARRERIAMain.DbMain.LoadDataSet(cmdString, this.DataSet, "TMP1");
            printsTable = this.DataSet.Tables["TMP1"];
            
            // The issue columns get defaults of 0 or empty, so every row already in TMP1 reads no
            // issues.
            co_seri = new DataColumn("SERI_QUANTITY_OUT_XOA", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_QUANTITY_OUT_HUY", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_QUANTITY_OUT_MAT", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_QUANTITY_OUT_SU_DUNG", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_QUANTITY_OUT", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("EXPORT_TYPE_ID", System.Type.GetType("System.String"));
            co_seri.DefaultValue = string.Empty; printsTable.Columns.Add(co_seri);

            // Issues from the USE warehouse are the only rows that fill SERI_QUANTITY_OUT, and
            // they are the only issues that lower the ending quantity later.
            sqlString = "SELECT '02' AS DATA_TYPE,PRINTS_ID,WAREHOUSE_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY*0 AS SERI_QUANTITY_BEGIN,SERI_QUANTITY*0 AS SERI_QUANTITY_IN, SERI_QUANTITY AS SERI_QUANTITY_OUT,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_SU_DUNG,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_XOA,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_MAT,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_HUY,EXPORT_TYPE_ID, WAREHOUSE_ID " +
            " FROM PRINTS " +
            " WHERE ISSUE_RECEIVE='X' AND WAREHOUSE_ID IN " + Functions.PopulateString(warehouse_iduse) + " AND " + strWhSQL + " AND " + printssqlwhere + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
             cmdString = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(cmdString, this.DataSet, "TMP1");
            printsTable = this.DataSet.Tables["TMP1"];
            string warehouse_idalldelete;
            // The DELETE, LOSS and CANCEL warehouse IDs are joined with commas for the exclusion
            // subquery below.
            warehouse_idalldelete = warehouse_iddelete + "," + warehouse_idloss + "," + warehouse_idconfim;

            // RELEASE warehouse issues go to SERI_QUANTITY_OUT_SU_DUNG. A batch number that also
            // appears in the DELETE, LOSS or CANCEL warehouses during the period is left out, so
            // that batch is not counted twice.
            sqlString = "SELECT '02' AS DATA_TYPE,PRINTS_ID,WAREHOUSE_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY*0 AS SERI_QUANTITY_BEGIN,SERI_QUANTITY*0 AS SERI_QUANTITY_IN, SERI_QUANTITY*0 AS SERI_QUANTITY_OUT,SERI_QUANTITY AS SERI_QUANTITY_OUT_SU_DUNG,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_XOA,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_MAT,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_HUY,EXPORT_TYPE_ID, WAREHOUSE_ID " +
            " FROM PRINTS " +
            " WHERE ISSUE_RECEIVE='X' AND WAREHOUSE_ID IN " + Functions.PopulateString(warehouse_idrelease) +
            " AND batch_no NOT IN (SELECT batch_no FROM PRINTS WHERE WAREHOUSE_ID IN " + Functions.PopulateString(warehouse_idalldelete) + " AND  " + strWhSQL + " AND " + printssqlwhere + " AND" + " TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + ")" +
            " AND " + strWhSQL + " AND " + printssqlwhere + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            cmdString = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(cmdString, this.DataSet, "TMP1");
            printsTable = this.DataSet.Tables["TMP1"];

            // DELETE warehouse issues fill only SERI_QUANTITY_OUT_XOA.
            sqlString = "SELECT '02' AS DATA_TYPE,PRINTS_ID,WAREHOUSE_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY*0 AS SERI_QUANTITY_BEGIN,SERI_QUANTITY*0 AS SERI_QUANTITY_IN, SERI_QUANTITY*0 AS SERI_QUANTITY_OUT,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_SU_DUNG,SERI_QUANTITY AS SERI_QUANTITY_OUT_XOA,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_MAT,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_HUY,EXPORT_TYPE_ID, WAREHOUSE_ID " +
            " FROM PRINTS " +
            " WHERE ISSUE_RECEIVE='X' AND WAREHOUSE_ID IN " + Functions.PopulateString(warehouse_iddelete) + " AND " + strWhSQL + " AND " + printssqlwhere + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            cmdString = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(cmdString, this.DataSet, "TMP1");
            printsTable = this.DataSet.Tables["TMP1"];
            // LOSS warehouse issues fill only SERI_QUANTITY_OUT_MAT.
            sqlString = "SELECT '02' AS DATA_TYPE,PRINTS_ID,WAREHOUSE_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY*0 AS SERI_QUANTITY_BEGIN,SERI_QUANTITY*0 AS SERI_QUANTITY_IN, SERI_QUANTITY*0 AS SERI_QUANTITY_OUT,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_SU_DUNG,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_XOA,SERI_QUANTITY AS SERI_QUANTITY_OUT_MAT,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_HUY,EXPORT_TYPE_ID, WAREHOUSE_ID " +
            " FROM PRINTS " +
            " WHERE ISSUE_RECEIVE='X' AND WAREHOUSE_ID IN " + Functions.PopulateString(warehouse_idloss) + " AND " + strWhSQL + " AND " + printssqlwhere + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            cmdString = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(cmdString, this.DataSet, "TMP1");
            printsTable = this.DataSet.Tables["TMP1"];
            // CANCEL warehouse issues, through warehouse_idconfim, fill only
            // SERI_QUANTITY_OUT_HUY.
            sqlString = "SELECT '02' AS DATA_TYPE,PRINTS_ID,WAREHOUSE_ID,PRINTS_SERIE,cast(BATCH_NO as int) AS BATCH_NO,BATCH_QUANTITY,SERI_START,SERI_END,SERI_QUANTITY*0 AS SERI_QUANTITY_BEGIN,SERI_QUANTITY*0 AS SERI_QUANTITY_IN, SERI_QUANTITY*0 AS SERI_QUANTITY_OUT,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_SU_DUNG,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_XOA,SERI_QUANTITY*0 AS SERI_QUANTITY_OUT_MAT,SERI_QUANTITY AS SERI_QUANTITY_OUT_HUY,EXPORT_TYPE_ID, WAREHOUSE_ID " +
            " FROM PRINTS " +
            " WHERE ISSUE_RECEIVE='X' AND WAREHOUSE_ID IN " + Functions.PopulateString(warehouse_idconfim) + " AND " + strWhSQL + " AND " + printssqlwhere + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            cmdString = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(cmdString, this.DataSet, "TMP1");
            printsTable = this.DataSet.Tables["TMP1"];
            // The ending quantity and the serial list columns start at 0 or empty. The merge pass
            // appends ",n" entries to the lists.
            co_seri = new DataColumn("SERI_QUANTITY_ENDING", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_OUT_XOA", System.Type.GetType("System.String"));
            co_seri.DefaultValue = string.Empty; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_OUT_HUY", System.Type.GetType("System.String"));
            co_seri.DefaultValue = string.Empty; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_OUT_MAT", System.Type.GetType("System.String"));
            co_seri.DefaultValue = string.Empty; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_OUT_SU_DUNG", System.Type.GetType("System.String"));
            co_seri.DefaultValue = string.Empty; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_OUT", System.Type.GetType("System.String"));
            co_seri.DefaultValue = string.Empty; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_ENDING", System.Type.GetType("System.String"));
            co_seri.DefaultValue = string.Empty; printsTable.Columns.Add(co_seri);

            // Clone copies the columns of TMP1 without its rows. The empty copy, renamed to
            // Template_Table_Tmp, becomes the output table.
            printsTable = this.DataSet.Tables["TMP1"].Clone();
            printsTable.TableName=Template_Table_Tmp;
            this.DataSet.Tables.Add(printsTable);
            
            // Rows are ordered by form, warehouse, series and start serial, with DATA_TYPE last.
            // At the same start, stock rows (01) therefore come before issues (02), and each issue
            // meets the stock row it may fall inside.
            DataView dtView = new DataView(this.DataSet.Tables["TMP1"], "1=1", "PRINTS_ID,WAREHOUSE_ID,PRINTS_SERIE,SERI_START,DATA_TYPE" , DataViewRowState.CurrentRows);
            // newRow is the output row currently open for merging. Each later row either folds
            // into it or replaces it with a fresh output row.
            DataRow newRow=null;
            foreach (DataRowView rowView in dtView)
            {
                DataRow row = rowView.Row;

                if (newRow == null)
                {
                    newRow = printsTable.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    // The ending quantity is begin + received - SERI_QUANTITY_OUT. The XOA, HUY,
                    // MAT and SU_DUNG counts do not change it.
                    newRow["SERI_QUANTITY_ENDING"] = (int)newRow["SERI_QUANTITY_BEGIN"] + (int)newRow["SERI_QUANTITY_IN"] - (int)newRow["SERI_QUANTITY_OUT"];
                    printsTable.Rows.Add(newRow);
                }
                else if (row["DATA_TYPE"].ToString() != "02")
                {
                    // A stock row with the same form, warehouse and series that starts just after
                    // the open row's end extends it. For example, 101-110 with begin 10 followed
                    // by 111-120 with received 10 becomes 101-120 with begin 10, received 10 and
                    // ending 20.
                    if (newRow["DATA_TYPE"].ToString() != "02" && newRow["PRINTS_ID"].ToString() == row["PRINTS_ID"].ToString() && newRow["WAREHOUSE_ID"].ToString() == row["WAREHOUSE_ID"].ToString() && newRow["prints_serie"].ToString() == row["prints_serie"].ToString() && (int)newRow["SERI_END"] == (int)row["SERI_START"] - 1)
                    {
                        newRow["SERI_END"] = row["SERI_END"];
                        newRow["SERI_QUANTITY_BEGIN"] = (int)newRow["SERI_QUANTITY_BEGIN"] + (int)row["SERI_QUANTITY_BEGIN"];
                        newRow["SERI_QUANTITY_IN"] = (int)newRow["SERI_QUANTITY_IN"] + (int)row["SERI_QUANTITY_IN"];
                        newRow["SERI_QUANTITY_ENDING"] = (int)newRow["SERI_QUANTITY_BEGIN"] + (int)newRow["SERI_QUANTITY_IN"] - (int)newRow["SERI_QUANTITY_OUT"];
                    }
                    else if (newRow["DATA_TYPE"].ToString() != "02" && newRow["PRINTS_ID"].ToString() == row["PRINTS_ID"].ToString() && newRow["WAREHOUSE_ID"].ToString() == row["WAREHOUSE_ID"].ToString() && newRow["prints_serie"].ToString() == row["prints_serie"].ToString() && (int)newRow["SERI_START"] <= (int)row["SERI_START"] && (int)newRow["SERI_END"] >= (int)row["SERI_END"])
                    {
                        // A stock row lying inside the open row's range adds only its received
                        // count. The range and begin quantity stay as they are.
                        newRow["SERI_QUANTITY_IN"] = (int)newRow["SERI_QUANTITY_IN"] + (int)row["SERI_QUANTITY_IN"];
                        newRow["SERI_QUANTITY_ENDING"] = (int)newRow["SERI_QUANTITY_BEGIN"] + (int)newRow["SERI_QUANTITY_IN"] - (int)newRow["SERI_QUANTITY_OUT"];
                    }
                    else
                    {
                        // Any other stock row starts a new output row, and later rows merge into
                        // that one.
                        newRow = printsTable.NewRow();
                        newRow.ItemArray = (object[])row.ItemArray.Clone();
                        newRow["SERI_QUANTITY_ENDING"] = (int)newRow["SERI_QUANTITY_BEGIN"] + (int)newRow["SERI_QUANTITY_IN"] - (int)newRow["SERI_QUANTITY_OUT"];
                        printsTable.Rows.Add(newRow);
                    }
                }
                else if (newRow["WAREHOUSE_ID"].ToString() == row["WAREHOUSE_ID"].ToString() && newRow["PRINTS_ID"].ToString() == row["PRINTS_ID"].ToString() && newRow["prints_serie"].ToString() == row["prints_serie"].ToString() && (int)newRow["SERI_START"] <= (int)row["SERI_START"] && (int)newRow["SERI_END"] >= (int)row["SERI_END"])
                {
                    // An issue with the same warehouse, form and series whose range lies inside
                    // the open row adds all five issue counts to it, whatever that row's DATA_TYPE
                    // is.
                    newRow["SERI_QUANTITY_OUT"] = (int)newRow["SERI_QUANTITY_OUT"] + (int)row["SERI_QUANTITY_OUT"];
                    newRow["SERI_QUANTITY_OUT_XOA"] = (int)newRow["SERI_QUANTITY_OUT_XOA"] + (int)row["SERI_QUANTITY_OUT_XOA"];
                    newRow["SERI_QUANTITY_OUT_HUY"] = (int)newRow["SERI_QUANTITY_OUT_HUY"] + (int)row["SERI_QUANTITY_OUT_HUY"];
                    newRow["SERI_QUANTITY_OUT_MAT"] = (int)newRow["SERI_QUANTITY_OUT_MAT"] + (int)row["SERI_QUANTITY_OUT_MAT"];
                    newRow["SERI_QUANTITY_OUT_SU_DUNG"] = (int)newRow["SERI_QUANTITY_OUT_SU_DUNG"] + (int)row["SERI_QUANTITY_OUT_SU_DUNG"];
                    newRow["SERI_QUANTITY_ENDING"] = (int)newRow["SERI_QUANTITY_BEGIN"] + (int)newRow["SERI_QUANTITY_IN"] - (int)newRow["SERI_QUANTITY_OUT"];
                    // Each serial of the issue is appended as ",n" to one list, chosen by the
                    // issue's warehouse.
                    int serifirst = (int)row["SERI_START"];
                    int seriend = (int)row["SERI_END"];
                    for (int z = serifirst; z <= seriend; z++)
                    {
                        // The warehouse is compared with USE, DELETE, CANCEL, LOSS and RELEASE in
                        // that order, and the first match wins. An issue from any other warehouse
                        // adds its counts but lists no serials.
                        if (row["WAREHOUSE_ID"].ToString() == warehouse_iduse)
                        {
                            newRow["SERI_OUT"] = newRow["SERI_OUT"] + "," + z.ToString();
                        }
                        else if (row["WAREHOUSE_ID"].ToString() == warehouse_iddelete)
                        {
                            newRow["SERI_OUT_XOA"] = newRow["SERI_OUT_XOA"] + "," + z.ToString();
                        }
                        else if (row["WAREHOUSE_ID"].ToString() == warehouse_idconfim)
                        {
                            newRow["SERI_OUT_HUY"] = newRow["SERI_OUT_HUY"] + "," + z.ToString();
                        }
                        else if (row["WAREHOUSE_ID"].ToString() == warehouse_idloss)
                        {
                            newRow["SERI_OUT_MAT"] = newRow["SERI_OUT_MAT"] + "," + z.ToString();
                        }
                        else if (row["WAREHOUSE_ID"].ToString() == warehouse_idrelease)
                        {
                            newRow["SERI_OUT_SU_DUNG"] = newRow["SERI_OUT_SU_DUNG"] + "," + z.ToString();
                        }
                    }
                }
                else
                {
                    // An issue that does not fit the open row becomes its own row. Its begin and
                    // received are 0, so a USE issue of 5 shows an ending of -5.
                    newRow = printsTable.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["SERI_QUANTITY_ENDING"] = (int)newRow["SERI_QUANTITY_BEGIN"] + (int)newRow["SERI_QUANTITY_IN"] - (int)newRow["SERI_QUANTITY_OUT"];
                    printsTable.Rows.Add(newRow);
                }
            }

            printsTable = this.DataSet.Tables["TMP1"];
            // TMP1 is no longer needed once merged, so it is removed and cleared, leaving only the
            // output table.
            this.DataSet.Tables.Remove(printsTable);
            GARRERIA.Base.Utilities.Functions.ClearTable(printsTable);


            // The extra columns hold display data and the separate begin, received, issued and
            // ending ranges, each defaulting to 0 or empty.
            printsTable = this.DataSet.Tables[Template_Table_Tmp];
            co_seri = new DataColumn("PRINTS_NAME", System.Type.GetType("System.String"));
            co_seri.DefaultValue = string.Empty; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("PRINTS_TEMPLATE", System.Type.GetType("System.String"));
            co_seri.DefaultValue = string.Empty; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_START_BEGIN", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_END_BEGIN", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_START_IN", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_END_IN", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_START_OUT", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_END_OUT", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_START_END", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            co_seri = new DataColumn("SERI_END_END", System.Type.GetType("System.Int32"));
            co_seri.DefaultValue = 0; printsTable.Columns.Add(co_seri);
            
            
             
            // DM_PRINTS supplies the form name and template, looked up by primary key for each
            // row.
            DataTable tbprints = GARRERIAMain.TableManager.LoadTableDefinition("DM_PRINTS");
            foreach (DataRow newRow1 in printsTable.Rows)
            {
                // A row with any opening quantity has its range shown as begin, even if receipts
                // were merged into it. Only rows with no opening quantity have it shown as
                // received.
                if ((int)newRow1["SERI_QUANTITY_BEGIN"] != 0)
                {
                    newRow1["SERI_START_BEGIN"] = newRow1["SERI_START"];
                    newRow1["SERI_END_BEGIN"] = newRow1["SERI_END"];
                }
                else
                {
                    newRow1["SERI_START_IN"] = newRow1["SERI_START"];
                    newRow1["SERI_END_IN"] = newRow1["SERI_END"];
                }
                // When the form is not found, the name and template keep their empty defaults.
                DataRow tbprintsrow = tbprints.Rows.Find(newRow1["PRINTS_ID"]);
                if (tbprintsrow != null)
                {
                    newRow1["PRINTS_NAME"] = tbprintsrow["PRINTS_NAME"];
                    newRow1["PRINTS_TEMPLATE"] = tbprintsrow["TEMPLATE_PRINTS"];
                }
             
                // GetSeriEnd must run before SERI_OUT is compacted. It splits only on commas, and
                // a range token such as 101-105 would fail to parse and be skipped.
                GetSeriEnd(newRow1);
                // Each raw ",n,n" list is replaced by its compact sorted form, for example
                // ",103,101,102" becomes "101-103".
                newRow1["SERI_OUT_SU_DUNG"] = MergePrints(newRow1["SERI_OUT_SU_DUNG"].ToString());
                newRow1["SERI_OUT"] = MergePrints(newRow1["SERI_OUT"].ToString());
                newRow1["SERI_OUT_XOA"] = MergePrints(newRow1["SERI_OUT_XOA"].ToString());
                newRow1["SERI_OUT_HUY"] = MergePrints(newRow1["SERI_OUT_HUY"].ToString());
                newRow1["SERI_OUT_MAT"] = MergePrints(newRow1["SERI_OUT_MAT"].ToString());
                if (newRow1["SERI_OUT"].ToString() != string.Empty)
                {
                    // Splitting on both separators gives the first and last serial. For
                    // "101-105,108" the tokens are 101, 105 and 108, so the range is 101 to 108.
                    string[] arrseri = newRow1["SERI_OUT"].ToString().Split('-', ',');
                    if (arrseri.Length == 1)
                    {
                        // The token is a string, and the DataRow converts it to the column's Int32
                        // type when it is stored.
                        newRow1["SERI_START_OUT"] = arrseri[0];
                        newRow1["SERI_END_OUT"] = arrseri[0];
                    }
                    else if (arrseri.Length > 1)
                    {
                        newRow1["SERI_START_OUT"] = arrseri[0];
                        newRow1["SERI_END_OUT"] = arrseri[arrseri.Length - 1];
                    }
                }
                if (newRow1["SERI_ENDING"].ToString() != string.Empty)
                {
                    // The compacted ending list is turned into start and end serials the same way
                    // as the issued list.
                    string[] arrseri = newRow1["SERI_ENDING"].ToString().Split('-', ',');
                    if (arrseri.Length == 1)
                    {
                        newRow1["SERI_START_END"] = arrseri[0];
                        newRow1["SERI_END_END"] = arrseri[0];
                    }
                    else if (arrseri.Length > 1)
                    {
                        newRow1["SERI_START_END"] = arrseri[0];
                        newRow1["SERI_END_END"] = arrseri[arrseri.Length - 1];
                    }

                }

            }


        }

        /// <summary>
        /// Writes the serials still held into SERI_ENDING. It lists every serial from SERI_START to
        /// SERI_END, removes those found in the raw SERI_OUT list, and compacts the rest. For range
        /// 101-105 with SERI_OUT ",102,103", the leftover 101, 104, 105 becomes "101,104-105".
        /// </summary>
        private void GetSeriEnd(DataRow row)
        {
            System.Collections.ArrayList aseri = new ArrayList();
            int serifirst = (int)row["SERI_START"];
            int seriend = (int)row["SERI_END"];

            for (int i = serifirst; i <= seriend; i++)
            {
                aseri.Add(i);
            }
            // The raw list starts with a comma, so its first token is empty.
            string[] arrseriout = row["SERI_OUT"].ToString().Split(',');
            for (int i = 0; i < arrseriout.Length; i++)
            {
                int seri = 0;
                // An empty or non-numeric token makes Convert.ToInt32 throw. The exception is
                // swallowed and the value stays 0, so the token is ignored.
                try
                {
                    seri = Convert.ToInt32(arrseriout[i]);
                }
                catch
                {
                }
                // A value of 0 means no serial was parsed, so serial 0 can never be removed from
                // the held list.
                if (seri != 0)
                {
                    // ArrayList compares boxed ints by value, and Remove takes out only the first
                    // match.
                    if (aseri.Contains(seri))
                    {
                        aseri.Remove(seri);
                    }
                }
            }
            string sericonlai=string.Empty;
            for(int i=0;i<aseri.Count;i++)
            {
                // Each remaining serial is written with a leading comma, which MergePrints strips.
                sericonlai = sericonlai +','+ aseri[i]?.ToString();
            }
            // Only the USE issues in SERI_OUT are subtracted. Serials in the XOA, HUY, MAT and
            // SU_DUNG lists remain in the ending list.
            row["SERI_ENDING"] = MergePrints(sericonlai);
        }

        /// <summary>
        /// Turns a comma list of serials into a sorted string in which consecutive numbers collapse
        /// to "a-b". An empty input gives an empty result.
        /// </summary>
        private string MergePrints(string printslist)
        {
            string[] lstprints;
            // Only one leading comma is stripped. Any other empty tokens are skipped by the check
            // below.
            if (printslist.Length != 0 && printslist.Substring(0, 1) == ",")
            {
                lstprints = printslist.Substring(1).Split(',');
            }
            else
            {
                lstprints = printslist.Split(',');
            }
            ArrayList lstprints1 = new ArrayList();
            for (int i = 0; i < lstprints.Length; i++)
            {
                if (lstprints[i] != string.Empty)
                {
                    // Tokens that are not integers are dropped without notice.
                    try
                    {
                        lstprints1.Add(Convert.ToInt32(lstprints[i]));
                    }
                    catch
                    {
                    }
                }
            }
            // Sorting puts consecutive serials next to each other, which the range detection below
            // relies on.
            lstprints1.Sort();
            string printslistnew = string.Empty;
            // lnumseri is the previous value, with -1 for none yet. lfirst means the last value
            // written started a new group, and llast means a dash has been written and is waiting
            // for its closing number.
            int lnumseri = -1;
            bool lfirst = false;
            bool llast = false;
            for (int i = 0; i < lstprints1.Count; i++)
            {
                // Zeros are skipped and never appear in the output.
                if ((int)lstprints1[i] != 0)
                {
                    // A value that does not follow the previous one starts a new group.
                    if ((int)lstprints1[i] != lnumseri+1)
                    {
                        // The first value is written as is. After an open dash, the previous value
                        // is written first to close the range, and then ",value" is added.
                        // Otherwise only ",value" is added.
                        if (lnumseri == -1)
                        {
                            printslistnew = lstprints1[i]?.ToString();
                        }
                        else if (llast == true)
                            printslistnew = printslistnew + lnumseri + "," + lstprints1[i]?.ToString();
                        else
                        {
                            printslistnew = printslistnew + "," + lstprints1[i]?.ToString();
                        }
                        lfirst = true;
                        llast = false;

                    }
                    else
                    {
                        // On the first consecutive value of a group a dash is written. Further
                        // consecutive values only move lnumseri forward.
                        if (lfirst)
                        {
                            printslistnew = printslistnew + "-";
                            llast = true;
                        }
                        lfirst = false;
                    }
                    lnumseri = (int)lstprints1[i];

                }
                // At the last element a pending dash is closed with the final value, so 104,105
                // ends as "104-105".
                if (i == lstprints1.Count - 1)
                {
                    if (llast)
                        printslistnew = printslistnew + lnumseri.ToString();
                }
            }
            // For sorted input 101, 104, 105 the result is "101,104-105". A repeated value such as
            // 5,5 gives "5,5", because the second 5 is not the previous value plus one.
            return printslistnew;
        }
    }
}
