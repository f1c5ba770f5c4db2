/*
 * Builds the print-usage report. For each usage range it counts print records by export type,
 * works out the serial range still in stock at period end, lists lost, damaged and cancelled
 * serials, and zero-pads every serial. A pivot query fills the template table, and a first pass
 * sets the closing-stock range. A second query then loads other print records into PRINTS_TEMP,
 * and a second pass matches them to each row by print, series and serial range. FormatHD does all
 * the padding, using each row's TOTAL_CHARACTER as the width.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccReport.Prints
{
    [Serializable]
    public class Rpt_Prints_Using : GARRERIAReport
    {
        public Rpt_Prints_Using(string report_id, GARRERIAMain ftsmain) :
            base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            // The inner query joins each usage range to the PRINTS records of the same print,
            // series and organization whose SERI_START lies inside that range. PIVOT then counts
            // those records per EXPORT_TYPE_ID into the SU_DUNG to MAT columns. Serial columns
            // come back as nvarchar. The CHITIET, TON_CUOI and _N columns start as empty strings,
            // 0 or '0', so the later passes have columns to fill.
            string sqlCommand = @" 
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
            sqlCommand += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI");
            // FilterString is appended unchanged, so its column names must resolve against the
            // pivot output.
            sqlCommand += " AND " + FilterString;

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.Template_Table_Tmp);
            // Tinh lai ton cuoi kỳ
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // A row whose used range ends before the range end still has stock. For SERI_END
                // 500 and PRINTS_SERI_END 120, the closing range is 121 to 500. Fully used rows
                // keep their empty strings, which are replaced by 0 further down.
                if (Convert.ToDecimal(dr["SERI_END"]) != Convert.ToDecimal(dr["PRINTS_SERI_END"]))
                {
                    dr["TON_CUOI_SERI_START"] = Convert.ToDecimal(dr["PRINTS_SERI_END"]) + 1;
                    // Serie cuối
                    dr["TON_CUOI_SERI_END"] = dr["SERI_END"];
                    
                }
            }

            // Loads the period's print records whose export type is not SU_DUNG, NHANDOI, NHAN or
            // XUAT_TRA_LAI into PRINTS_TEMP. The second pass searches these for MAT, HONG and
            // cancellation records.
            sqlCommand = @"
                     SELECT 
                        PRINTS_ID ,
                        SERI_START ,
                        SERI_QUANTITY ,
                        ISSUE_RECEIVE ,
                        EXPORT_TYPE_ID ,
                        SERIE_NO 
                     FROM dbo.PRINTS 
                     WHERE EXPORT_TYPE_ID NOT IN ('SU_DUNG','NHANDOI','NHAN','XUAT_TRA_LAI') 
                AND TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI");
            sqlCommand += " AND " + FilterString;

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PRINTS_TEMP");

            // This is only a starting value; each row overwrites it with its own TOTAL_CHARACTER
            // before any formatting.
            int number_char = 7;
            DataSet.Tables[Template_Table_Tmp].Columns["SERI_START"].DataType = System.Type.GetType("System.String");
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                number_char = Convert.ToInt16(dr["TOTAL_CHARACTER"]);
                // For a row with received records (NHAN above 0), the used end is recomputed as
                // start minus 1 plus the usage count: start 101 with SU_DUNG 20 gives 120. The
                // range moves to SERI_START_N and SERI_END_N, and SERI_START and SERI_END become
                // 0. As a result, the matching below accepts only records with serial 0 for such a
                // row.
                if (Convert.ToInt16(dr["NHAN"]) > 0)
                {
                    dr["PRINTS_SERI_END"] = Convert.ToDecimal(dr["PRINTS_SERI_START"]) - 1 + Convert.ToDecimal(dr["SU_DUNG"]);
                    dr["SERI_START_N"] = dr["SERI_START"];
                    dr["SERI_END_N"] = dr["SERI_END"];
                    dr["SERI_END"] = 0;
                    dr["SERI_START"] = 0;
                }
                // Every PRINTS_TEMP row is checked against the current report row. A record
                // matches when the print ID and series are equal and its SERI_START lies within
                // the row's SERI_START to SERI_END, with both bounds included.
                foreach (DataRow dr1 in DataSet.Tables["PRINTS_TEMP"].Rows)
                {
                    if ((dr1["EXPORT_TYPE_ID"].ToString() == "MAT")
                        && dr["PRINTS_ID"].ToString() == dr1["PRINTS_ID"].ToString()
                        && dr["SERIE_NO"].ToString() == dr1["SERIE_NO"].ToString()
                        && Convert.ToDecimal(dr["SERI_START"]) <= Convert.ToDecimal(dr1["SERI_START"]) && Convert.ToDecimal(dr["SERI_END"]) >= Convert.ToDecimal(dr1["SERI_START"])
                        )
                    {
                        DataRow rd = dr;
                        // Each match appends the padded serial and a semicolon: 123 at width 7
                        // adds "0000123;". The column starts as an empty string from the query.
                        rd["CHITIET_MAT"] = (rd["CHITIET_MAT"] != null ? rd["CHITIET_MAT"].ToString() : "") + FormatHD(Convert.ToDecimal(dr1["SERI_START"]), number_char) + ";";
                    }
                    if ((dr1["EXPORT_TYPE_ID"].ToString() == "HONG")
                        && dr["PRINTS_ID"].ToString() == dr1["PRINTS_ID"].ToString()
                        && dr["SERIE_NO"].ToString() == dr1["SERIE_NO"].ToString()
                        && Convert.ToDecimal(dr["SERI_START"]) <= Convert.ToDecimal(dr1["SERI_START"]) && Convert.ToDecimal(dr["SERI_END"]) >= Convert.ToDecimal(dr1["SERI_START"])
                        )
                    {
                        DataRow rd = dr;
                        rd["CHITIET_HONG"] = (rd["CHITIET_HONG"] != null ? rd["CHITIET_HONG"].ToString() : "") + FormatHD(Convert.ToDecimal(dr1["SERI_START"]), number_char) + ";";
                    }
                    // Records of both ExportType.HUY and ExportType.HUYDOI are listed under
                    // CHITIET_HUY.
                    if (dr1["EXPORT_TYPE_ID"].ToString() == ExportType.HUY || dr1["EXPORT_TYPE_ID"].ToString() == ExportType.HUYDOI)
                    {
                        if (dr["PRINTS_ID"].ToString() == dr1["PRINTS_ID"].ToString()
                        && dr["SERIE_NO"].ToString() == dr1["SERIE_NO"].ToString()
                        && Convert.ToDecimal(dr["SERI_START"]) <= Convert.ToDecimal(dr1["SERI_START"]) && Convert.ToDecimal(dr["SERI_END"]) >= Convert.ToDecimal(dr1["SERI_START"])
                        )
                        {
                            DataRow rd = dr;
                            rd["CHITIET_HUY"] = (rd["CHITIET_HUY"] != null ? rd["CHITIET_HUY"].ToString() : "") + FormatHD(Convert.ToDecimal(dr1["SERI_START"]), number_char) + ";";
                        }
                    }                    
                }
                if (dr["TON_CUOI_SERI_END"].ToString() == "")
                {
                    dr["TON_CUOI_SERI_END"] = 0;
                }
                if (dr["TON_CUOI_SERI_START"].ToString() == "")
                {
                    dr["TON_CUOI_SERI_START"] = 0;
                }
                // The closing quantity counts both ends, so 121 to 500 gives 380. A closing end of
                // 0 means no stock is left and yields 0.
                dr["TON_CUOI_SO_LUONG"] = Convert.ToDecimal(dr["TON_CUOI_SERI_END"]) == 0 ? 0 : Convert.ToDecimal(dr["TON_CUOI_SERI_END"]) - Convert.ToDecimal(dr["TON_CUOI_SERI_START"]) + 1;
                                 
                // Padding comes last because the comparisons and arithmetic above parse these
                // columns as numbers. SERI_START_N and SERI_END_N still at '0' become a run of
                // zeros.
                dr["SERI_START"] = FormatHD(Convert.ToDecimal(dr["SERI_START"]), number_char);
                dr["SERI_END"] = FormatHD(Convert.ToDecimal(dr["SERI_END"]), number_char);
                dr["PRINTS_SERI_START"] = FormatHD(Convert.ToDecimal(dr["PRINTS_SERI_START"]), number_char);
                dr["PRINTS_SERI_END"] = FormatHD(Convert.ToDecimal(dr["PRINTS_SERI_END"]), number_char);
                dr["TON_CUOI_SERI_START"] = FormatHD(Convert.ToDecimal(dr["TON_CUOI_SERI_START"]), number_char);
                dr["TON_CUOI_SERI_END"] = FormatHD(Convert.ToDecimal(dr["TON_CUOI_SERI_END"]), number_char);
                dr["SERI_START_N"] = FormatHD(Convert.ToDecimal(dr["SERI_START_N"]), number_char);
                dr["SERI_END_N"] = FormatHD(Convert.ToDecimal(dr["SERI_END_N"]), number_char);

            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
        /// <summary>
        /// Builds a custom format of number_char zeros, so 42 at width 7 gives "0000042". Digits
        /// beyond the width are kept, not cut. A width of 0 gives an empty format, which falls back
        /// to general formatting.
        /// </summary>
        private String FormatHD(decimal number, int number_char)
        {
            string format = "";
            for (int i = 0; i < number_char; i++)
            {
                format += "0";
            }
            // "0000000"
            return number.ToString(format);
        }
    }
}
