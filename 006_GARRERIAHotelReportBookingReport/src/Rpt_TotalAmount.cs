/*
 * Builds a summary of checked-out folios whose DEPART_DATE falls in the report period, with one
 * row per HT_BOOKING_DETAIL.FR_KEY (FLAG 1) or per folio whose booking-detail key is the zero
 * uniqueidentifier (FLAG 0). Each row carries a folio count, a guest name, one decimal column per
 * service and per payment method, and a service total. CalculateReport first loads these grouping
 * rows into the table named by Template_Table_Tmp, choosing one of four SQL shapes by which of the
 * DM_HT_BOOKING and DM_HT_FOLIO filter entries are non-empty. It then widens that table with
 * TOTAL_AMOUNT, AMOUNT_<SERVICE_ID> and PAYMENT_<PAYMENT_METHOD_ID> columns taken from DM_SERVICE
 * and DM_PAYMENT_METHOD. Last, it fills each row from per-row aggregate queries keyed on its
 * PR_KEY, so the columns must exist before the row loop starts.
 */
using System;
using System.Linq;
using GARRERIA.ReportBase;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;


namespace GARRERIA.HotelReport.BookingReport
{
    [Serializable]
    public class Rpt_TotalAmount : GARRERIAReport
    {
        /// <summary>
        /// Names the two filter tables whose entries CalculateReport reads from FilterStringTables
        /// and splices into its SQL by hand. Each entry is qualified with HT_BOOKING_DETAIL or
        /// HT_FOLIO before it is spliced in.
        /// </summary>
        public Rpt_TotalAmount(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
            ExcludedFilterStringTables = "DM_HT_BOOKING,DM_HT_FOLIO";
            TableShowSubTitlesByName = "DM_HT_BOOKING,DM_HT_FOLIO";
        }

        /// <summary>
        /// Every SQL statement built here starts from HT_FOLIO with STATUS 'CHECKOUT' and a
        /// DEPART_DATE between ReportPeriod.DayStart and DayEnd. Each also appends FilterString
        /// with ORGANIZATION_ID qualified as HT_FOLIO.ORGANIZATION_ID, because the joined tables
        /// would otherwise make the column ambiguous.
        /// </summary>
        public override void CalculateReport()
        {
            // sSql and cmd are reused for every query in the method. Each new statement overwrites
            // them before it is executed.
            string sSql = string.Empty;
            DbCommand cmd = null;

            // Receives ExecuteScalar results for the name lookups. Null (no matching row) and
            // DBNull (a NULL name) both leave NAME at the empty string selected by the first
            // query.
            object guestName;

            // There are four cases. With both filters, the FLAG 1 half uses both and the FLAG 0
            // half uses only the folio filter. With only the booking filter, there is no FLAG 0
            // half, so folios with a zero booking-detail key are left out. With only the folio
            // filter, both halves use it. With neither filter, both halves are unfiltered.
            if (FilterStringTables.Contains("DM_HT_BOOKING") && FilterStringTables["DM_HT_BOOKING"].ToString() != string.Empty)
            {
                if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
                {
                    // In the first half, folios with a real booking-detail key are grouped by the
                    // detail's FR_KEY, which is exposed as PR_KEY with FLAG 1. In the second half,
                    // folios whose key is the zero uniqueidentifier are grouped by their own
                    // PR_KEY with FLAG 0. The FR_KEY and PR_KEY names are qualified with Replace
                    // because both joined tables have a PR_KEY column.
                    sSql = @"SELECT '' AS NAME, HT_BOOKING_DETAIL.FR_KEY AS PR_KEY, COUNT(*) AS COUNT, 1 AS FLAG FROM HT_FOLIO LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                            @"WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND (HT_FOLIO.PR_KEY_BOOKING_DETAIL <> CAST(CAST(0 AS binary) AS uniqueidentifier)) AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE1") + 
                            " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE2") + " AND (" + FilterStringTables["DM_HT_BOOKING"].ToString().Replace("FR_KEY", "HT_BOOKING_DETAIL.FR_KEY") + ") AND (" + FilterStringTables["DM_HT_FOLIO"].ToString().Replace("PR_KEY", "HT_FOLIO.PR_KEY") + ") " +
                            @"GROUP BY HT_BOOKING_DETAIL.FR_KEY " +
                            @"UNION " +
                            @"SELECT '' AS NAME, HT_FOLIO.PR_KEY AS PR_KEY, COUNT(*) AS COUNT, 0 AS FLAG FROM HT_FOLIO LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                            "WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND (HT_FOLIO.PR_KEY_BOOKING_DETAIL = CAST(CAST(0 AS binary) AS uniqueidentifier)) AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE3") +
                            " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE4") + " AND (" + FilterStringTables["DM_HT_FOLIO"].ToString().Replace("PR_KEY", "HT_FOLIO.PR_KEY") + ") " +
                            "GROUP BY HT_FOLIO.PR_KEY";

                    // Each UNION half has its own pair of date placeholders. DEPART_DATE1/3 both
                    // receive DayStart and DEPART_DATE2/4 both receive DayEnd, so both halves
                    // cover the same period.
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE1", DbType.Date, ReportPeriod.DayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE2", DbType.Date, ReportPeriod.DayEnd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE3", DbType.Date, ReportPeriod.DayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE4", DbType.Date, ReportPeriod.DayEnd);
                }
                else
                {
                    // The query has a single SELECT, so every row loaded in this case has FLAG 1
                    // and the FLAG 0 branch of the row loop never runs.
                    sSql = @"SELECT '' AS NAME, HT_BOOKING_DETAIL.FR_KEY AS PR_KEY, COUNT(*) AS COUNT, 1 AS FLAG FROM HT_FOLIO LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                            @"WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND (HT_FOLIO.PR_KEY_BOOKING_DETAIL <> CAST(CAST(0 AS binary) AS uniqueidentifier)) AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE1") +
                            " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE2") + " AND (" + FilterStringTables["DM_HT_BOOKING"].ToString().Replace("FR_KEY", "HT_BOOKING_DETAIL.FR_KEY") + ") " +
                            @"GROUP BY HT_BOOKING_DETAIL.FR_KEY ";

                    // Only two date placeholders appear in this statement, so only DEPART_DATE1
                    // and DEPART_DATE2 are bound.
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE1", DbType.Date, ReportPeriod.DayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE2", DbType.Date, ReportPeriod.DayEnd);
                }
            }
            else
            {
                if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
                {
                    // This matches the both-filters shape with the DM_HT_BOOKING clause dropped.
                    // The folio filter restricts both halves.
                    sSql = @"SELECT '' AS NAME, HT_BOOKING_DETAIL.FR_KEY AS PR_KEY, COUNT(*) AS COUNT, 1 AS FLAG FROM HT_FOLIO LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                            @"WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND (HT_FOLIO.PR_KEY_BOOKING_DETAIL <> CAST(CAST(0 AS binary) AS uniqueidentifier)) AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE1") +
                            " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE2") + " AND (" + FilterStringTables["DM_HT_FOLIO"].ToString().Replace("PR_KEY", "HT_FOLIO.PR_KEY") + ") " +
                            "GROUP BY HT_BOOKING_DETAIL.FR_KEY " +
                            "UNION "+
                            @"SELECT '' AS NAME, HT_FOLIO.PR_KEY AS PR_KEY, COUNT(*) AS COUNT, 0 AS FLAG FROM HT_FOLIO LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                            "WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND (HT_FOLIO.PR_KEY_BOOKING_DETAIL = CAST(CAST(0 AS binary) AS uniqueidentifier)) AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE3") +
                            " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE4") + " AND (" + FilterStringTables["DM_HT_FOLIO"].ToString().Replace("PR_KEY", "HT_FOLIO.PR_KEY") + ") " +
                            "GROUP BY HT_FOLIO.PR_KEY";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE1", DbType.Date, ReportPeriod.DayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE2", DbType.Date, ReportPeriod.DayEnd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE3", DbType.Date, ReportPeriod.DayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE4", DbType.Date, ReportPeriod.DayEnd);
                }
                else
                {
                    // With no table filters, only status, FilterString and the departure window
                    // limit the two halves.
                    sSql = @"SELECT '' AS NAME, HT_BOOKING_DETAIL.FR_KEY AS PR_KEY, COUNT(*) AS COUNT, 1 AS FLAG FROM HT_FOLIO LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                            @"WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND (HT_FOLIO.PR_KEY_BOOKING_DETAIL <> CAST(CAST(0 AS binary) AS uniqueidentifier)) AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE1") +
                            " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE2") + " " +
                            "GROUP BY HT_BOOKING_DETAIL.FR_KEY " +
                            "UNION " +
                            @"SELECT '' AS NAME, HT_FOLIO.PR_KEY AS PR_KEY, COUNT(*) AS COUNT, 0 AS FLAG FROM HT_FOLIO LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                            "WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND (HT_FOLIO.PR_KEY_BOOKING_DETAIL = CAST(CAST(0 AS binary) AS uniqueidentifier)) AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE3") +
                            " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE4") + " " +
                            "GROUP BY HT_FOLIO.PR_KEY";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE1", DbType.Date, ReportPeriod.DayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE2", DbType.Date, ReportPeriod.DayEnd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE3", DbType.Date, ReportPeriod.DayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE4", DbType.Date, ReportPeriod.DayEnd);
                }
            }



            // This fills the table named by Template_Table_Tmp with NAME, PR_KEY, COUNT and FLAG
            // columns. Every later step reads and writes those rows.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // The column is added only when absent, because DataColumnCollection.Add throws on a
            // duplicate name, for example when the table already holds the column from an earlier
            // load.
            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("TOTAL_AMOUNT") < 0)
                DataSet.Tables[Template_Table_Tmp].Columns.Add("TOTAL_AMOUNT", System.Type.GetType("System.Decimal"));

            // Service ids are loaded into the same DataSet. The row loop below walks this
            // DM_SERVICE table again to zero each AMOUNT_ column.
            sSql = "SELECT SERVICE_ID FROM DM_SERVICE";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DM_SERVICE");
            foreach (DataRow dr in DataSet.Tables["DM_SERVICE"].Rows)
            {
                // Each service gets a decimal column named "AMOUNT_" plus its id, so service "S1"
                // gives "AMOUNT_S1". The IndexOf check skips ids whose column already exists.
                if (dr.RowState != DataRowState.Deleted && DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("AMOUNT_" + (string)dr["SERVICE_ID"]) < 0)
                {
                    DataSet.Tables[Template_Table_Tmp].Columns.Add("AMOUNT_" + (string)dr["SERVICE_ID"], System.Type.GetType("System.Decimal"));
                }
            }
            // Payment method ids become "PAYMENT_" columns in the same way, so method "P1" gives
            // "PAYMENT_P1".
            sSql = "SELECT PAYMENT_METHOD_ID FROM DM_PAYMENT_METHOD";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DM_PAYMENT_METHOD");
            foreach (DataRow dr in DataSet.Tables["DM_PAYMENT_METHOD"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted && DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("PAYMENT_" + (string)dr["PAYMENT_METHOD_ID"]) < 0)
                {
                    DataSet.Tables[Template_Table_Tmp].Columns.Add("PAYMENT_" + (string)dr["PAYMENT_METHOD_ID"], System.Type.GetType("System.Decimal"));
                }
            }

            // Each surviving row is filled in place. Rows marked Deleted are skipped because
            // reading or writing their fields throws.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // The total starts at zero because the accumulation below casts the current
                    // value to decimal, and that cast fails on DBNull. The zero also makes a row
                    // with no billing show 0 rather than empty.
                    dr["TOTAL_AMOUNT"] = 0;

                    foreach (DataRow dr1 in DataSet.Tables["DM_SERVICE"].Rows)
                    {
                        if (dr1.RowState != DataRowState.Deleted)
                        {
                            // Every service and payment column is zeroed first. Only ids returned
                            // by the aggregate queries are overwritten, so the rest read 0 instead
                            // of null.
                            dr["AMOUNT_" + (string)dr1["SERVICE_ID"]] = 0;
                        }
                    }

                    foreach (DataRow dr1 in DataSet.Tables["DM_PAYMENT_METHOD"].Rows)
                    {
                        if (dr1.RowState != DataRowState.Deleted)
                        {
                            dr["PAYMENT_" + (string)dr1["PAYMENT_METHOD_ID"]] = 0;
                        }
                    }

                    // FLAG 1 means PR_KEY holds a booking-detail FR_KEY, so the name and amounts
                    // are gathered across every folio of that booking. FLAG 0 means PR_KEY is a
                    // single folio key.
                    if (Convert.ToInt32(dr["FLAG"]) == 1)
                    {
                        // The name is FIRST_NAME and LAST_NAME joined by a comma, looked up on
                        // HT_BOOKING by the row's key.
                        sSql = "SELECT HT_BOOKING.FIRST_NAME + ',' + HT_BOOKING.LAST_NAME AS NAME FROM HT_BOOKING WHERE PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, dr["PR_KEY"]);
                        guestName = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                        if (guestName != null && guestName != DBNull.Value)
                            dr["NAME"] = guestName;

                        // The folio filter is reapplied here so the amounts cover the same folios
                        // that were counted. The booking filter is not reapplied, because the
                        // FR_KEY parameter already pins the booking.
                        if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
                        {
                            // Billing lines are summed per SERVICE_ID across every checked-out
                            // folio in the window whose booking detail has this FR_KEY. The LEFT
                            // JOIN lets a folio with no billing produce a NULL SERVICE_ID group.
                            sSql = @"SELECT HT_FOLIO_BILLING.SERVICE_ID, SUM(HT_FOLIO_BILLING.TOTAL_AMOUNT_ORIG) AS AMOUNT FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_BILLING ON HT_FOLIO.PR_KEY = HT_FOLIO_BILLING.FR_KEY 
                                LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY
                                WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE1") + " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE2") + " AND " +
                                 "HT_BOOKING_DETAIL.FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " AND (" + FilterStringTables["DM_HT_FOLIO"].ToString().Replace("PR_KEY", "HT_FOLIO.PR_KEY") + ") GROUP BY HT_FOLIO_BILLING.SERVICE_ID";
                        }
                        else
                        {
                            sSql = @"SELECT HT_FOLIO_BILLING.SERVICE_ID, SUM(HT_FOLIO_BILLING.TOTAL_AMOUNT_ORIG) AS AMOUNT FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_BILLING ON HT_FOLIO.PR_KEY = HT_FOLIO_BILLING.FR_KEY 
                                LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY
                                WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE1") + " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE2") + " AND " +
                                 "HT_BOOKING_DETAIL.FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " " +
                                "GROUP BY HT_FOLIO_BILLING.SERVICE_ID";
                        }
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE1", DbType.Date, ReportPeriod.DayStart);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE2", DbType.Date, ReportPeriod.DayEnd);
                        // FR_KEY receives the row's PR_KEY, which in the FLAG 1 rows came from
                        // HT_BOOKING_DETAIL.FR_KEY.
                        GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, dr["PR_KEY"]);
                        using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
                        {
                            while (reader.Read())
                            {
                                // This skips the NULL service group and any NULL sum that the
                                // outer join produces for folios without billing lines.
                                if (reader[0] != null && reader[0] != DBNull.Value && reader[1] != null && reader[1] != DBNull.Value)
                                {
                                    // The total adds up the service sums only. For example, S1
                                    // summing to 300 and S2 to 20 gives AMOUNT_S1 = 300, AMOUNT_S2
                                    // = 20 and TOTAL_AMOUNT = 320.
                                    dr["TOTAL_AMOUNT"] = (decimal)dr["TOTAL_AMOUNT"] + (decimal)reader[1];
                                    // Plain assignment is enough because GROUP BY returns each
                                    // SERVICE_ID at most once per query.
                                    dr["AMOUNT_" + (string)reader[0]] = reader[1];
                                }
                            }
                        }

                        // The payment query uses the same filter choice as the billing query, so
                        // payments and charges cover the same set of folios.
                        if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
                        {
                            // Payment amounts are summed per PAYMENT_METHOD_ID across the
                            // booking's checked-out folios in the window. The LEFT JOIN again lets
                            // a folio with no payments give a NULL group.
                            sSql = @"SELECT HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID, SUM(HT_FOLIO_PAYMENT.AMOUNT) AS AMOUNT FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_PAYMENT ON HT_FOLIO.PR_KEY = HT_FOLIO_PAYMENT.FR_KEY
                                LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY 
                                 WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE1") + " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE2") + " AND " +
                                 "HT_BOOKING_DETAIL.FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " AND (" + FilterStringTables["DM_HT_FOLIO"].ToString().Replace("PR_KEY", "HT_FOLIO.PR_KEY") + ") GROUP BY HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID";
                        }
                        else
                        {
                            sSql = @"SELECT HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID, SUM(HT_FOLIO_PAYMENT.AMOUNT) AS AMOUNT FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_PAYMENT ON HT_FOLIO.PR_KEY = HT_FOLIO_PAYMENT.FR_KEY
                                LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY 
                                 WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE1") + " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE2") + " AND " +
                                 "HT_BOOKING_DETAIL.FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " GROUP BY HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID";
                        }
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE1", DbType.Date, ReportPeriod.DayStart);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE2", DbType.Date, ReportPeriod.DayEnd);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, dr["PR_KEY"]);
                        using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
                        {
                            while (reader.Read())
                            {
                                if (reader[0] != null && reader[0] != DBNull.Value && reader[1] != null && reader[1] != DBNull.Value)
                                {
                                    // Payments are stored per method and are never added to
                                    // TOTAL_AMOUNT, which holds service charges only.
                                    dr["PAYMENT_" + (string)reader[0]] = reader[1];
                                }
                            }
                        }
                    }
                    else
                    {
                        // For FLAG 0 rows the name comes from the folio itself, since there is no
                        // booking key to look up.
                        sSql = "SELECT HT_FOLIO.FIRST_NAME + ',' + HT_FOLIO.LAST_NAME AS NAME FROM HT_FOLIO WHERE PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, dr["PR_KEY"]);
                        guestName = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                        if (guestName != null && guestName != DBNull.Value)
                            dr["NAME"] = guestName;

                        // With a single folio key, no booking-detail join is needed. The
                        // DM_HT_FOLIO filter is not repeated here because the key was already
                        // chosen under it.
                        sSql = @"SELECT HT_FOLIO_BILLING.SERVICE_ID, SUM(HT_FOLIO_BILLING.TOTAL_AMOUNT_ORIG) AS AMOUNT FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_BILLING ON HT_FOLIO.PR_KEY = HT_FOLIO_BILLING.FR_KEY
                                WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE1") + " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE2") + " AND " +
                                "HT_FOLIO.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY") +
                              " GROUP BY HT_FOLIO_BILLING.SERVICE_ID";
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE1", DbType.Date, ReportPeriod.DayStart);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE2", DbType.Date, ReportPeriod.DayEnd);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, dr["PR_KEY"]);
                        using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
                        {
                            while (reader.Read())
                            {
                                // This uses the same NULL skip and running total as the FLAG 1
                                // path, so both kinds of row get TOTAL_AMOUNT computed the same
                                // way.
                                if (reader[0] != null && reader[0] != DBNull.Value && reader[1] != null && reader[1] != DBNull.Value)
                                {
                                    dr["TOTAL_AMOUNT"] = (decimal)dr["TOTAL_AMOUNT"] + (decimal)reader[1];
                                    dr["AMOUNT_" + (string)reader[0]] = reader[1];
                                }
                            }
                        }

                        // Payments for the single folio are grouped by method, and each method id
                        // is matched to its "PAYMENT_" column below.
                        sSql = @"SELECT HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID, SUM(HT_FOLIO_PAYMENT.AMOUNT) AS AMOUNT FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_PAYMENT ON HT_FOLIO.PR_KEY = HT_FOLIO_PAYMENT.FR_KEY
                                WHERE (HT_FOLIO.STATUS = 'CHECKOUT') AND " + FilterString.Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE1") + " AND HT_FOLIO.DEPART_DATE <= " + GARRERIAMain.BuildParameterName("DEPART_DATE2") + " AND " +
                                "HT_FOLIO.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY") +
                              " GROUP BY HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID";
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE1", DbType.Date, ReportPeriod.DayStart);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE2", DbType.Date, ReportPeriod.DayEnd);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, dr["PR_KEY"]);
                        using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
                        {
                            while (reader.Read())
                            {
                                if (reader[0] != null && reader[0] != DBNull.Value && reader[1] != null && reader[1] != DBNull.Value)
                                {
                                    dr["PAYMENT_" + (string)reader[0]] = reader[1];
                                }
                            }
                        }
                    }

                    // Closes any edit on the row. The values were assigned directly through the
                    // indexer.
                    dr.EndEdit();
                }
            }

            // After every row is filled, this commits all changes in the table so each row reports
            // the Unchanged state.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }
}
