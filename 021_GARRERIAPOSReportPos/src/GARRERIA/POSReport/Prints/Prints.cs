/*
 * Defines report classes that each fill the base report's DataSet table named by
 * Template_Table_Tmp from a SQL view or query limited to the report period, binding
 * ReportPeriod.DayStart and DayEnd as date parameters. Most classes append the inherited
 * FilterString after the date range, first rewriting bare column names into view-qualified ones.
 * Rpt_Prints_Using goes further: it pivots PRINTS rows into per-type counts and loads a second
 * table, PRINTS_TEMP. It then walks every row to derive remaining serial ranges, list single MAT,
 * HONG and HUY serials, and zero-pad every serial to TOTAL_CHARACTER digits. Each CalculateReport
 * ends with AcceptChanges, so loaded and edited rows count as unchanged.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSReport.Prints
{
    /// <summary>
    /// Report over PRINTS_VIEW rows whose TRAN_DATE falls in the report period and which also pass
    /// FilterString.
    /// </summary>
    [Serializable]
    public class Rpt_Prints : GARRERIAReport
    {

        #region Constructor
        public Rpt_Prints(string report_id, GARRERIAMain ftsmain) : base(report_id, ftsmain) { }
        #endregion

        public override void CalculateReport()
        {
            //Filter print
            string sql = " SELECT * FROM PRINTS_VIEW";
            // FilterString is written against bare column names; each Replace qualifies one of
            // them with the view name, and PR_DETAIL_ID is mapped onto the view's EMPLOYEE_ID
            // column, e.g. "ORGANIZATION_ID = 'A'" becomes "PRINTS_VIEW.ORGANIZATION_ID = 'A'".
            // Because it follows " AND ", FilterString must be a non-empty boolean expression or
            // the statement ends in a dangling AND.
            sql += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +
                " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") +
                " AND " + FilterString
                     .Replace("PR_DETAIL_ID", "PRINTS_VIEW.EMPLOYEE_ID")
                     .Replace("ORGANIZATION_ID", "PRINTS_VIEW.ORGANIZATION_ID")
                     .Replace("WAREHOUSE_ID", "PRINTS_VIEW.WAREHOUSE_ID");

            // The parameter names given to AddInParameter must match those passed to
            // BuildParameterName above, or the placeholders in the SQL stay unbound.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            // Rows land in the table named by Template_Table_Tmp, which the report template reads.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Set accept data
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            // DataSet.AcceptChanges also commits any other table the DataSet holds, not only the
            // one just loaded.
            DataSet.AcceptChanges();
        }
    }

    /// <summary>
    /// Same steps as Rpt_Prints, but reads PRINTS_ISSUE_VIEW and qualifies the filter columns with
    /// that view's name.
    /// </summary>
    [Serializable]
    public class Rpt_Prints_Issue : GARRERIAReport
    {

        #region Constructor
        public Rpt_Prints_Issue(string report_id, GARRERIAMain ftsmain) : base(report_id, ftsmain) { }
        #endregion

        public override void CalculateReport()
        {
            //Filter print
            string sql = " SELECT * FROM PRINTS_ISSUE_VIEW";
            sql += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +
                " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") +
                " AND " + FilterString
                     .Replace("PR_DETAIL_ID", "PRINTS_ISSUE_VIEW.EMPLOYEE_ID")
                     .Replace("ORGANIZATION_ID", "PRINTS_ISSUE_VIEW.ORGANIZATION_ID")
                     .Replace("WAREHOUSE_ID", "PRINTS_ISSUE_VIEW.WAREHOUSE_ID");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Set accept data
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }

    /// <summary>
    /// Same steps as Rpt_Prints, but reads PRINTS_RECEIPT_VIEW and qualifies the filter columns
    /// with that view's name.
    /// </summary>
    [Serializable]
    public class Rpt_Prints_Receipt : GARRERIAReport
    {

        #region Constructor
        public Rpt_Prints_Receipt(string report_id, GARRERIAMain ftsmain) : base(report_id, ftsmain) { }
        #endregion

        public override void CalculateReport()
        {
            //Filter print
            string sql = " SELECT * FROM PRINTS_RECEIPT_VIEW";
            sql += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +
                " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") +
                " AND " + FilterString
                     .Replace("PR_DETAIL_ID", "PRINTS_RECEIPT_VIEW.EMPLOYEE_ID")
                     .Replace("ORGANIZATION_ID", "PRINTS_RECEIPT_VIEW.ORGANIZATION_ID")
                     .Replace("WAREHOUSE_ID", "PRINTS_RECEIPT_VIEW.WAREHOUSE_ID");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Set accept data
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }

    /// <summary>
    /// Report that, for each serial range in PRINTS_USING_VIEW, counts the PRINTS rows of each
    /// EXPORT_TYPE_ID inside the range and then works out the remaining range and the per-serial
    /// detail lists in memory.
    /// </summary>
    [Serializable]
    public class Rpt_Prints_Using : GARRERIAReport
    {

        #region Constructor
        public Rpt_Prints_Using(string report_id, GARRERIAMain ftsmain) : base(report_id, ftsmain) { }
        #endregion

        /// <summary>
        /// The inner query joins each view range to the PRINTS rows with the same PRINTS_ID,
        /// SERIE_NO and ORGANIZATION_ID whose SERI_START lies within the range; the PIVOT then
        /// turns EXPORT_TYPE_ID into one count column per listed type, and types outside the list
        /// are not counted. The CHITIET_*, TON_CUOI_* and *_N columns are placeholders filled in
        /// below.
        /// </summary>
        public override void CalculateReport()
        {
            //Filter print
            string sql = @" 
        SELECT  PRINTS_ID ,
            PRINTS_NAME ,SERIE_NO ,QUANTITY ,ORGANIZATION_ID ,
            CONVERT(nvarchar,SERI_START) as SERI_START ,CONVERT(nvarchar,SERI_END) as SERI_END
            ,CONVERT(nvarchar,PRINTS_SERI_START) as PRINTS_SERI_START 
            ,CONVERT(nvarchar,PRINTS_SERI_END) as PRINTS_SERI_END ,TRAN_DATE 
            ,[SU_DUNG] ,[HUY] ,[NHAN],[HONG] ,[XUAT_TRA_LAI],[MAT], '' AS CHITIET_HUY, '' AS CHITIET_HONG
            , '' AS CHITIET_MAT
            , '' as TON_CUOI_SERI_START, '' AS TON_CUOI_SERI_END , 0 as TON_CUOI_SO_LUONG,TEMPLATE_PRINTS ,
        TOTAL_CHARACTER, '0' as SERI_START_N, '0' as SERI_END_N
        FROM    (
                SELECT  a.PRINTS_ID ,
                        a.PRINTS_NAME ,
                        a.SERIE_NO ,
                        a.QUANTITY ,
                        a.ORGANIZATION_ID ,
                        a.SERI_START ,
                        a.SERI_END ,
                        a.PRINTS_SERI_START ,
                        a.PRINTS_SERI_END ,
                        a.TRAN_DATE ,
                        a.TEMPLATE_PRINTS ,
                        a.TOTAL_CHARACTER,
                        b.EXPORT_TYPE_ID
                FROM    dbo.PRINTS_USING_VIEW AS a
                        INNER JOIN dbo.PRINTS AS b ON a.PRINTS_ID = b.PRINTS_ID
                                                      AND a.SERIE_NO = b.SERIE_NO
                                                      AND a.ORGANIZATION_ID = b.ORGANIZATION_ID
                WHERE   ( b.SERI_START BETWEEN a.SERI_START AND a.SERI_END )
                ) p PIVOT 
        ( COUNT(EXPORT_TYPE_ID) FOR EXPORT_TYPE_ID IN ( [SU_DUNG], [HUY],[NHAN], [HONG],[XUAT_TRA_LAI],[MAT] ) ) AS pvt
";
            // This WHERE is appended after "AS pvt", so it filters the pivot output, and
            // FilterString is used without rewriting; its columns must therefore be ones the pivot
            // output exposes.
            sql += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +
                " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI");
            sql += " AND " + FilterString;


            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            // Where the range's SERI_END differs from PRINTS_SERI_END, the remaining range runs
            // from PRINTS_SERI_END + 1 to SERI_END; e.g. range 1..50 with PRINTS_SERI_END 30 gives
            // 31..50. Rows where the two are equal keep '' here and get 0 further down.
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (Convert.ToDecimal(row["SERI_END"]) != Convert.ToDecimal(row["PRINTS_SERI_END"]))
                {
                    row["TON_CUOI_SERI_START"] = Convert.ToDecimal(row["PRINTS_SERI_END"]) + 1;
                    row["TON_CUOI_SERI_END"] = row["SERI_END"];

                }
            }

            // Loads the period's PRINTS rows other than SU_DUNG, NHAN and XUAT_TRA_LAI into
            // PRINTS_TEMP, so the detail loop below can list their individual serials.
            // FilterString is appended here too, so it must also fit the PRINTS table's columns.
            sql = @"
                     SELECT 
                        PRINTS_ID ,
                        SERI_START ,
                        SERI_QUANTITY ,
                        ISSUE_RECEIVE ,
                        EXPORT_TYPE_ID ,
                        SERIE_NO 
                     FROM dbo.PRINTS 
                     WHERE EXPORT_TYPE_ID NOT IN ('SU_DUNG','NHAN','XUAT_TRA_LAI') 
                AND TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +  " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI");
            sql += " AND " + FilterString;
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PRINTS_TEMP");

            // Overwritten for every row from TOTAL_CHARACTER before any use.
            int number_char = 7;

            DataSet.Tables[Template_Table_Tmp].Columns["SERI_START"].DataType = System.Type.GetType("System.String");

            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                number_char = Convert.ToInt16(row["TOTAL_CHARACTER"]);

                // For a row with NHAN entries, PRINTS_SERI_END becomes PRINTS_SERI_START - 1 +
                // SU_DUNG, e.g. start 101 with 20 SU_DUNG gives 120. The original range moves to
                // SERI_START_N/SERI_END_N and SERI_START/SERI_END become 0, so the detail matches
                // below then only accept a serial of 0 for that row.
                if (Convert.ToInt16(row["NHAN"]) > 0)
                {
                    row["PRINTS_SERI_END"] = Convert.ToDecimal(row["PRINTS_SERI_START"]) - 1 + Convert.ToDecimal(row["SU_DUNG"]);
                 
                    row["SERI_START_N"] = row["SERI_START"];
                    row["SERI_END_N"] = row["SERI_END"];

                    row["SERI_END"] = 0;
                    row["SERI_START"] = 0;
                }

                

                // Every PRINTS_TEMP row is checked for every report row. A child is taken when its
                // type, PRINTS_ID and SERIE_NO match and its SERI_START lies within the row's
                // SERI_START..SERI_END; its padded serial plus ";" is appended to the matching
                // CHITIET column, e.g. serials 15 and 27 with 7 digits give "0000015;0000027;".
                foreach (DataRow child_row in DataSet.Tables["PRINTS_TEMP"].Rows)
                {

                    if (child_row["EXPORT_TYPE_ID"].ToString() == "MAT" && row["PRINTS_ID"].ToString()
                        == child_row["PRINTS_ID"].ToString() && row["SERIE_NO"].ToString()
                        == child_row["SERIE_NO"].ToString() && Convert.ToDecimal(row["SERI_START"])
                        <= Convert.ToDecimal(child_row["SERI_START"])
                        && Convert.ToDecimal(row["SERI_END"])
                        >= Convert.ToDecimal(child_row["SERI_START"]))
                    {
                        row["CHITIET_MAT"] = row["CHITIET_MAT"] + FormatHD(Convert.ToDecimal(child_row["SERI_START"]), number_char) + ";";
                    }


                    if (child_row["EXPORT_TYPE_ID"].ToString() == "HONG" && row["PRINTS_ID"].ToString()
                        == child_row["PRINTS_ID"].ToString() && row["SERIE_NO"].ToString()
                        == child_row["SERIE_NO"].ToString() && Convert.ToDecimal(row["SERI_START"])
                        <= Convert.ToDecimal(child_row["SERI_START"])
                        && Convert.ToDecimal(row["SERI_END"])
                        >= Convert.ToDecimal(child_row["SERI_START"]))
                    {
                        row["CHITIET_HONG"] = row["CHITIET_HONG"] + FormatHD(Convert.ToDecimal(child_row["SERI_START"]), number_char) + ";";
                    }


                    if (child_row["EXPORT_TYPE_ID"].ToString() == "HUY" && row["PRINTS_ID"].ToString()
                        == child_row["PRINTS_ID"].ToString() && row["SERIE_NO"].ToString()
                        == child_row["SERIE_NO"].ToString() && Convert.ToDecimal(row["SERI_START"])
                        <= Convert.ToDecimal(child_row["SERI_START"])
                        && Convert.ToDecimal(row["SERI_END"])
                        >= Convert.ToDecimal(child_row["SERI_START"]))
                    {
                        row["CHITIET_HUY"] = row["CHITIET_HUY"] + FormatHD(Convert.ToDecimal(child_row["SERI_START"]), number_char) + ";";
                    }


                }

                // Empty remaining-range values become 0. The remaining quantity is end - start +
                // 1, e.g. 31..50 gives 20, or 0 when the end is 0.
                if (row["TON_CUOI_SERI_END"].ToString() == "") { row["TON_CUOI_SERI_END"] = 0; }
                if (row["TON_CUOI_SERI_START"].ToString() == "") { row["TON_CUOI_SERI_START"] = 0; }
                row["TON_CUOI_SO_LUONG"] = Convert.ToDecimal(row["TON_CUOI_SERI_END"]) == 0 ? 0m : Convert.ToDecimal(row["TON_CUOI_SERI_END"]) - Convert.ToDecimal(row["TON_CUOI_SERI_START"]) + 1;

                // From here every serial column is replaced by its zero-padded text, so all
                // numeric work on these values must happen above this point.
                row["SERI_START"] = FormatHD(Convert.ToDecimal(row["SERI_START"]), number_char);
                row["SERI_END"] = FormatHD(Convert.ToDecimal(row["SERI_END"]), number_char);
                row["PRINTS_SERI_START"] = FormatHD(Convert.ToDecimal(row["PRINTS_SERI_START"]), number_char);
                row["PRINTS_SERI_END"] = FormatHD(Convert.ToDecimal(row["PRINTS_SERI_END"]), number_char);
                
                row["TON_CUOI_SERI_START"] = FormatHD(Convert.ToDecimal(row["TON_CUOI_SERI_START"]), number_char);
                row["TON_CUOI_SERI_END"] = FormatHD(Convert.ToDecimal(row["TON_CUOI_SERI_END"]), number_char);

                // Rows without NHAN keep the query's '0' here and so show a string of zeros.
                row["SERI_START_N"] = FormatHD(Convert.ToDecimal(row["SERI_START_N"]),number_char);
                row["SERI_END_N"] = FormatHD(Convert.ToDecimal(row["SERI_END_N"]),number_char);
            }

           

            //Set accept data
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }

        /// <summary>
        /// Builds a custom format of number_char zeros, so 42 with 7 gives "0000042". Longer
        /// numbers keep all their digits, fractions are rounded to a whole number, and a
        /// number_char of 0 or less leaves an empty format, i.e. default formatting.
        /// </summary>
        private string FormatHD(decimal number, int number_char)
        {
            string format = "";

            for (int i = 0; i < number_char; i++)
            {
                format += "0";
            }

            return number.ToString(format);
        }

    }



    /// <summary>
    /// Report over VIEW_VEHICLE_INSURANCE rows whose DOCUMENT_DATE falls in the period, with
    /// EMPLOYEE_ID and ORGANIZATION_ID in FilterString qualified by the view name.
    /// </summary>
    [Serializable]
    public class Rpt_Vehicle_Insurace : GARRERIAReport
    {

        #region Constructor
        public Rpt_Vehicle_Insurace(string report_id, GARRERIAMain ftsmain) : base(report_id, ftsmain) { }
        #endregion

        public override void CalculateReport()
        {
            //Filter print
            string sql = " SELECT * FROM VIEW_VEHICLE_INSURANCE";
            sql += " WHERE DOCUMENT_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +
                " AND DOCUMENT_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") +
                " AND " + FilterString
                     .Replace("EMPLOYEE_ID", "VIEW_VEHICLE_INSURANCE.EMPLOYEE_ID")
                     .Replace("ORGANIZATION_ID", "VIEW_VEHICLE_INSURANCE.ORGANIZATION_ID");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Set accept data
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }


    /// <summary>
    /// Report over BATCH_VIEW rows whose BATCH_DATE falls in the period; unlike the other classes
    /// here, FilterString is not applied.
    /// </summary>
    [Serializable]
    public class Rpt_Vehicle_Insurace_Batch : GARRERIAReport
    {

        #region Constructor
        public Rpt_Vehicle_Insurace_Batch(string report_id, GARRERIAMain ftsmain) : base(report_id, ftsmain) { }
        #endregion

        public override void CalculateReport()
        {
            //Filter print
            string sql = " SELECT * FROM BATCH_VIEW";
            sql += " WHERE BATCH_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +
                " AND BATCH_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Set accept data
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }


    /// <summary>
    /// Report that sums AMOUNT, VAT_TAX_AMOUNT and TOTAL_AMOUNT per document for rows with STATUS
    /// 'DXN' and a non-empty BATCH_NO in the period; BANGKE is a constant smallint 0 column.
    /// </summary>
    [Serializable]
    public class Rpt_Vehicle_Insurance_Batch_Detail : GARRERIAReport
    {

        #region Constructor
        public Rpt_Vehicle_Insurance_Batch_Detail(string report_id, GARRERIAMain ftsmain) : base(report_id, ftsmain) { }
        #endregion

        public override void CalculateReport()
        {
            //Filter print
            string sql = " SELECT     PR_KEY_CTU, DOCUMENT_NO, DOCUMENT_DATE, INPUT_DATE, EMPLOYEE_ID, EMPLOYEE_NAME, LICENSE_NO, VEHICLE_OWNER_NAME, OWNER_ADDRESS, ";
            sql += "  APPROVE_PERSON, DEPART_MENT, DEPARTMENT_ID, ORGANIZATION_ID, ORGANIZATION_NAME, DOCUMENT_TYPE_NAME, DEALER_NAME, ";
            sql += "  VEHICLE_SOURCE_NAME, VEHICLE_TYPE_NAME, VEHICLE_MODEL_NAME, SUM(AMOUNT) AS AMOUNT, SUM(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, ";
             sql+=" SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT, CONVERT(smallint, 0) AS BANGKE, DEALER_ID, APPROVE_PERSON_ID, BATCH_NO, BATCH_DATE, ";
             sql+=" BATCH_DESCRIPTION FROM  VIEW_VEHICLE_INSURANCE";
             // FilterString sits in the WHERE before the GROUP BY, so it filters single view rows
             // before they are summed.
             sql += " WHERE STATUS = 'DXN' AND BATCH_NO <> '' AND DOCUMENT_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +
                " AND DOCUMENT_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") +
                " AND " + FilterString
                     .Replace("EMPLOYEE_ID", "VIEW_VEHICLE_INSURANCE.EMPLOYEE_ID")
                     .Replace("ORGANIZATION_ID", "VIEW_VEHICLE_INSURANCE.ORGANIZATION_ID");
             // The GROUP BY must list every non-summed column of the SELECT except the constant
             // BANGKE; adding a column to the SELECT without adding it here makes the query fail.
             sql+=" GROUP BY PR_KEY_CTU, DOCUMENT_NO, DOCUMENT_DATE, INPUT_DATE, EMPLOYEE_ID, EMPLOYEE_NAME, LICENSE_NO, VEHICLE_OWNER_NAME, OWNER_ADDRESS, ";
             sql += " APPROVE_PERSON, DEPARTMENT_ID, DEPART_MENT, ORGANIZATION_ID, ORGANIZATION_NAME, DOCUMENT_TYPE_NAME, DEALER_ID, DEALER_NAME, ";
            sql+=" VEHICLE_SOURCE_NAME, VEHICLE_TYPE_NAME, VEHICLE_MODEL_NAME, APPROVE_PERSON_ID, BATCH_NO, BATCH_DATE, BATCH_DESCRIPTION";
               
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Set accept data
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
