/*
 * Builds report tables of rates and statuses in ADO.NET DataSets from database queries. Their SQL
 * text, parameter names, table names and column names all come from BusinessUtlis.GetSQLStatement,
 * so the comments below cite tables and columns by the key passed to it. FillTableTemp runs three
 * queries into the static DataSet table, derives a deduplicated template table into the static
 * ds_Result, and lays out the empty static dtData, whose columns grow with that template.
 * GetTableHeader, GetTableHeaderEmp and GetTableHeaderPosition call FillTableTemp first, then fill
 * dtData from those fields and append it to ds_Result. GetEmployeePosition builds its own template
 * and dtData from a caller's table, while GetTableORGANIZATION and GetCertificationEmployee run
 * single queries. Every field is static, so each call overwrites what the next call reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR.Certification
{
    public class ListEmployee_Certification_Position
    {
        /// <summary>
        /// Distinct, non-empty values of column 12238 from the first query, joined with the
        /// separator from key 5024. They are passed as one string parameter to the next query.
        /// </summary>
        private static string p_Employee = string.Empty;
        /// <summary>
        /// The same join as p_Employee, built from column 36984. It is the single parameter of the
        /// third query in FillTableTemp.
        /// </summary>
        private static string p_Employee_ID = string.Empty;
        /// <summary>
        /// Returned by the three header methods. FillTableTemp recreates it and puts in the
        /// template table 5316663, and each header method then appends dtData under name 5316807.
        /// </summary>
        private static DataSet ds_Result = new DataSet();
        /// <summary>
        /// Holds the three query results of FillTableTemp under table names 85069, 5315495 and
        /// 627003, which the header methods look up by those names.
        /// </summary>
        private static DataSet table = new DataSet();
        /// <summary>
        /// Report table with five leading columns, four columns per template row and four trailing
        /// columns. FillTableTemp or GetEmployeePosition creates it empty, and the caller adds its
        /// rows.
        /// </summary>
        private static DataTable dtData = new DataTable();
        private static List<string> p_Employee_list = new List<string>();
        private static List<string> p_Employee_list_ID = new List<string>();
        /// <summary>
        /// Values of column 36984 from the third query, one entry per row and in row order, so an
        /// id can appear more than once. GetTableHeaderEmp uses an id's first index as a secondary
        /// sort key.
        /// </summary>
        private static List<string> p_Employee_list_ORG_ORG = new List<string>();
        /// <summary>
        /// Runs the three queries in order, because each later query takes a parameter built from
        /// an earlier result. Start and End are used only as the date parameters of the second
        /// query.
        /// </summary>
        private static void FillTableTemp(GARRERIAMain ftsmain, DateTime Start, DateTime End)
        {
            // Fresh DataSets are needed here because a DataTable can belong to only one DataSet.
            // Adding the new dt1 or the callers' dtData to an old set would also pile up tables
            // from earlier calls.
            ds_Result = new DataSet();
            table = new DataSet();
            string strSQL = BusinessUtlis.GetSQLStatement(6754613);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            DataTable dt2 = ftsmain.DbMain.LoadDataTable(cmd, BusinessUtlis.GetSQLStatement(85069));
            table.Tables.Add(dt2);
            p_Employee_list = dt2.AsEnumerable().Select(r => r.Field<string>(BusinessUtlis.GetSQLStatement(12238))).ToList();
            p_Employee_list_ID = dt2.AsEnumerable().Select(r => r.Field<string>(BusinessUtlis.GetSQLStatement(36984))).ToList();
            p_Employee = String.Join(BusinessUtlis.GetSQLStatement(5024), p_Employee_list.Distinct().Where(p => p != ""));
            p_Employee_ID = String.Join(BusinessUtlis.GetSQLStatement(5024), p_Employee_list_ID.Distinct().Where(p => p != ""));
            strSQL = BusinessUtlis.GetSQLStatement(5312975);
            cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(4246822), DbType.String, p_Employee);
            ftsmain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(3654086), DbType.Date, Start);
            ftsmain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(3654105), DbType.Date, End);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, BusinessUtlis.GetSQLStatement(5315495));
            table.Tables.Add(dt);
            strSQL = BusinessUtlis.GetSQLStatement(6756061);
            cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(396430), DbType.String, p_Employee_ID);
            DataTable dtCerEmp = ftsmain.DbMain.LoadDataTable(cmd, BusinessUtlis.GetSQLStatement(627003));
            // Distinct on DataRow compares row references, so it keeps every row, and the list
            // holds one id per certificate row.
            p_Employee_list_ORG_ORG = dtCerEmp.AsEnumerable().Distinct().Select(p => p.Field<string>(BusinessUtlis.GetSQLStatement(36984))).ToList();
            table.Tables.Add(dtCerEmp);
            // The copy leaves dt unchanged in table, where GetTableHeaderEmp and
            // GetTableHeaderPosition still read the four removed columns.
            DataTable dt1 = dt.Copy();
            dt1.Columns.Remove(BusinessUtlis.GetSQLStatement(12238));
            dt1.Columns.Remove(BusinessUtlis.GetSQLStatement(12261));
            dt1.Columns.Remove(BusinessUtlis.GetSQLStatement(5316566));
            dt1.Columns.Remove(BusinessUtlis.GetSQLStatement(5316599));
            // The added column is blanked on every row so that it is identical across rows and
            // cannot stop the row-level Distinct below from merging duplicates.
            DataColumn IDProNam = dt1.Columns.Add(BusinessUtlis.GetSQLStatement(5316634));
            foreach (DataRow item in dt1.Rows)
            {
                item[BusinessUtlis.GetSQLStatement(5316634)] = "";
            }
            // CopyToDataTable throws on an empty sequence, so the dedupe is skipped for zero rows.
            // With one row there is nothing to merge.
            if (dt1.Rows.Count > 1)
            {
                dt1 = dt1.AsEnumerable().Distinct(DataRowComparer.Default).CopyToDataTable();
            }
            dt1.TableName = BusinessUtlis.GetSQLStatement(5316663);
            ds_Result.Tables.Add(dt1);

            // Rebuilt on each call, because its per-certificate columns depend on the template
            // rows this call produced.
            dtData = new DataTable();
            var nhanvien = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(374740));
            var id = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(12238));
            var col1 = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(5328321));
            var col2 = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(38398));
            var col3 = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(1099091));
            // Each template row adds four columns: one from the 287706 value plus suffix 5316684,
            // one named by the 292089 value, one named by the 5316824 value, and a DateTime column
            // from the 287706 value plus suffix 5316715. Columns.Add throws DuplicateNameException
            // on a repeated name, so these values must not collide across rows or with the fixed
            // columns.
            foreach (DataRow drr in dt1.Rows)
            {
                var cT = dtData.Columns.Add(drr[BusinessUtlis.GetSQLStatement(287706)].ToString() + BusinessUtlis.GetSQLStatement(5316684));
                var c = dtData.Columns.Add(drr[BusinessUtlis.GetSQLStatement(292089)].ToString());
                var pro = dtData.Columns.Add(drr[BusinessUtlis.GetSQLStatement(5316824)].ToString());
                var x = dtData.Columns.Add(drr[BusinessUtlis.GetSQLStatement(287706)].ToString() + BusinessUtlis.GetSQLStatement(5316715), typeof(DateTime));
            }
            var cdt = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(5316726));
            var djAB = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(36984));
            var Rk = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(403161));
            var IDProNamChil = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(5316767));
        }

        /// <summary>
        /// Adds a two-level rate table. For each distinct value of column 95473 in table 85069 it
        /// adds a level-1 row, and under it one level-2 row per distinct 12238 value of that group.
        /// Column 5316767 records the level as 1 or 2. Organization is not read.
        /// </summary>
        public static DataSet GetTableHeader(GARRERIAMain garreRiaMain, string Organization, DateTime Start, DateTime End)
        {
            FillTableTemp(garreRiaMain, Start, End);
            // These lookups by name depend on FillTableTemp having just filled table and
            // ds_Result.
            DataTable dt = table.Tables[BusinessUtlis.GetSQLStatement(85069)];
            DataTable dCert = table.Tables[BusinessUtlis.GetSQLStatement(627003)];
            DataTable dtTemp = ds_Result.Tables[BusinessUtlis.GetSQLStatement(5316663)];
            List<string> query = dt.AsEnumerable().Select(item => item.Field<string>(BusinessUtlis.GetSQLStatement(95473))).ToList();
            query = query.Distinct().ToList();
            // With an empty template there are no rate columns to fill, so dtData is appended with
            // no rows.
            if (dtTemp.Rows.Count > 0)
            {
                foreach (var item in query)
                {
                    DataRow dr1 = dtData.NewRow();
                    IEnumerable<DataRow> rQ = dt.AsEnumerable().Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(95473)) == item);
                    // CopyToDataTable throws on an empty sequence, so an empty clone with the same
                    // schema stands in.
                    DataTable dt2 = rQ.Any() == true ? rQ.CopyToDataTable() : dt.Clone();
                    if (dt2.Rows.Count > 0)
                    {
                        // The denominator is the number of 85069 rows in this group. One row
                        // counts once even if several rows share a 12238 value.
                        int icount = dt2.Rows.Count;
                        DataRow drPos = dt2.Rows[0];
                        dr1[BusinessUtlis.GetSQLStatement(374740)] = drPos[BusinessUtlis.GetSQLStatement(36371)];
                        dr1[BusinessUtlis.GetSQLStatement(5316767)] = 1;
                        foreach (DataRow dr in dtTemp.Rows)
                        {
                            // The month offset comes from the template row's 5316786 value. For
                            // example, an offset of 6 moves the cut-off to six months after Start,
                            // and an offset of 0 compares against Start itself. Convert.ToInt16
                            // throws if the value is not numeric.
                            DateTime dateValid = Start.AddMonths(Convert.ToInt16(dr[BusinessUtlis.GetSQLStatement(5316786)]));
                            // Counts rows of table 627003 in the same group and for the same
                            // 287706 value whose 275383 date is on or after the cut-off. A null
                            // date is replaced by the far-future constant, so such a row is
                            // counted at any cut-off before it.
                            int qwer = dCert.AsEnumerable().Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(95473)) == item
                                                               && r.Field<string>(BusinessUtlis.GetSQLStatement(287706)) == dr[BusinessUtlis.GetSQLStatement(287706)].ToString()
                                                               && (r.Field<DateTime?>(BusinessUtlis.GetSQLStatement(275383)) ?? new DateTime(2100, 12, 31, 23, 59, 59)) >= dateValid).ToList().Count;
                            // For example, 3 qualifying rows out of 4 give 3 / 4 * 100 = 75,
                            // stored as 75.00 after rounding to two places. A group of zero rows
                            // cannot reach this point, so the zero branch only guards the
                            // division.
                            decimal rate = icount != 0
                                ? Convert.ToDecimal(Convert.ToDecimal(qwer) / Convert.ToDecimal(icount) * 100)
                                : decimal.Zero;
                            // The rate goes into the column named by the template row's 5316824
                            // value, which FillTableTemp created from the same row.
                            string colName = dr[BusinessUtlis.GetSQLStatement(5316824)].ToString();
                            dr1[colName] = Math.Round(rate, 2);
                        }
                        dtData.Rows.Add(dr1);
                        // The row comparer merges only fully identical rows. Duplicate 12238
                        // values are removed by the Distinct on the next line, so each value gets
                        // one level-2 row.
                        List<string> PosCerNam = dt2.AsEnumerable().Distinct(DataRowComparer.Default).Select(r => r.Field<string>(BusinessUtlis.GetSQLStatement(12238))).ToList();
                        foreach (var item1 in PosCerNam.AsEnumerable().Distinct().ToList())
                        {
                            // This filters the whole of table 85069, not just the current group,
                            // so a value shared by two groups yields the same level-2 figures
                            // under each.
                            IEnumerable<DataRow> rQ11 = dt.AsEnumerable().Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(12238)) == item1);
                            DataTable dt11 = rQ11.Any() == true ? rQ11.CopyToDataTable() : dt.Clone();
                            if (dt11.Rows.Count > 0)
                            {
                                dr1 = dtData.NewRow();
                                // Here the count covers the rows of this code across all groups,
                                // and the numerator counts the held certificates of the employees
                                // in those same rows.
                                icount = dt11.Rows.Count;
                                drPos = dt11.Rows[0];
                                dr1[BusinessUtlis.GetSQLStatement(374740)] = drPos[BusinessUtlis.GetSQLStatement(12261)];
                                dr1[BusinessUtlis.GetSQLStatement(5316767)] = 2;
                                foreach (DataRow dr in dtTemp.Rows)
                                {
                                    DateTime dateValid = Start.AddMonths(Convert.ToInt16(dr[BusinessUtlis.GetSQLStatement(5316786)]));
                                    // A row of table 627003 counts if its 36984 value appears in
                                    // any row of dt11 and it matches the certificate and cut-off
                                    // as for level 1. The inner Any rescans dt11 for every row, so
                                    // the cost grows with the product of the two sizes.
                                    int qwer11 = dCert.AsEnumerable().Where(r => dt11.AsEnumerable().Any(e => e.Field<string>(BusinessUtlis.GetSQLStatement(36984)) == r.Field<string>(BusinessUtlis.GetSQLStatement(36984)))
                                                               && r.Field<string>(BusinessUtlis.GetSQLStatement(287706)) == dr[BusinessUtlis.GetSQLStatement(287706)].ToString()
                                                               && (r.Field<DateTime?>(BusinessUtlis.GetSQLStatement(275383)) ?? new DateTime(2100, 12, 31, 23, 59, 59)) >= dateValid).ToList().Count;
                                    decimal rate11 = icount != 0
                                        ? Convert.ToDecimal(Convert.ToDecimal(qwer11) / Convert.ToDecimal(icount) * 100)
                                        : decimal.Zero;
                                    string colName = dr[BusinessUtlis.GetSQLStatement(5316824)].ToString();
                                    dr1[colName] = Math.Round(rate11, 2);
                                }
                                dtData.Rows.Add(dr1);
                            }
                        }
                    }
                }
            }
            // The table name is set before the Add so callers can find dtData in the returned set
            // under 5316807.
            dtData.TableName = BusinessUtlis.GetSQLStatement(5316807);
            ds_Result.Tables.Add(dtData);
            return ds_Result;
        }

        /// <summary>
        /// Runs one parameterless query and returns its table under name 31283. It does not read or
        /// change the static fields.
        /// </summary>
        public static DataTable GetTableORGANIZATION(GARRERIAMain garreRiaMain)
        {
            string strSQL = BusinessUtlis.GetSQLStatement(4208549);
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(strSQL);
            return garreRiaMain.DbMain.LoadDataTable(cmd, BusinessUtlis.GetSQLStatement(31283));
        }

        /// <summary>
        /// Adds one row per row of table 85069, with month counts, a status per template
        /// certificate and an overall percentage. Rows are ordered by the decimal column 1934874.
        /// Organization is not read.
        /// </summary>
        public static DataSet GetTableHeaderEmp(GARRERIAMain garreRiaMain, string Organization, DateTime Start, DateTime End)
        {
            FillTableTemp(garreRiaMain, Start, End);
            DataTable dt = table.Tables[BusinessUtlis.GetSQLStatement(85069)];
            DataTable dtCerEmp = table.Tables[BusinessUtlis.GetSQLStatement(627003)];
            DataTable dtEmp = table.Tables[BusinessUtlis.GetSQLStatement(5315495)];
            DataTable dtTemp = ds_Result.Tables[BusinessUtlis.GetSQLStatement(5316663)];
            // With no source rows the returned set holds only the template table. dtData is not
            // appended on this path.
            if (dt.Rows.Count == 0)
            {
                return ds_Result;
            }
            // Field<decimal> throws on DBNull, so every row needs a value in column 1934874.
            var dtEmpOrg = dt.AsEnumerable()
                .OrderBy(item => item.Field<decimal>(BusinessUtlis.GetSQLStatement(1934874)))
                .CopyToDataTable();
            // ThenByDescending on the first index puts an id found later in
            // p_Employee_list_ORG_ORG earlier within equal 1934874 values. Ids not in the list get
            // -1 and sort last.
            if (p_Employee_list_ORG_ORG.Count > 0)
            {
                dtEmpOrg = dt.AsEnumerable()
                            .OrderBy(item => item.Field<decimal>(BusinessUtlis.GetSQLStatement(1934874)))
                            .ThenByDescending(item => p_Employee_list_ORG_ORG.IndexOf(item.Field<string>(BusinessUtlis.GetSQLStatement(36984))))
                            .CopyToDataTable();
            }
            // Rows are added only when table 5315495 has at least two rows. With exactly one row
            // dtData is appended empty.
            if (dtEmp.Rows.Count > 1)
            {
                foreach (DataRow drInfo in dtEmpOrg.Rows)
                {
                    var iKTChil = 0;
                    IEnumerable<DataRow> rCer = dtCerEmp.AsEnumerable()
                        .Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(36984)) == drInfo[BusinessUtlis.GetSQLStatement(36984)].ToString());
                    DataTable dtCer = rCer.Any() == true ? rCer.CopyToDataTable() : dtCerEmp.Clone();
                    // qCount is the number of 5315495 rows sharing this row's 12238 value. It is
                    // the denominator of the percentage at the end of the loop.
                    int qCount = dtEmp.AsEnumerable()
                        .Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(12238)) == drInfo[BusinessUtlis.GetSQLStatement(12238)].ToString()).ToList().Count;
                    DataRow dr1 = dtData.NewRow();
                    dr1[BusinessUtlis.GetSQLStatement(374740)] = drInfo[BusinessUtlis.GetSQLStatement(38149)];
                    dr1[BusinessUtlis.GetSQLStatement(12238)] = drInfo[BusinessUtlis.GetSQLStatement(12261)];
                    dr1[BusinessUtlis.GetSQLStatement(5328321)] = drInfo[BusinessUtlis.GetSQLStatement(5328321)];
                    dr1[BusinessUtlis.GetSQLStatement(36984)] = drInfo[BusinessUtlis.GetSQLStatement(36984)];
                    dr1[BusinessUtlis.GetSQLStatement(403161)] = drInfo[BusinessUtlis.GetSQLStatement(12238)];
                    // Both month columns default to 0 and are replaced only when the source date
                    // is present.
                    dr1[BusinessUtlis.GetSQLStatement(38398)] = 0;
                    dr1[BusinessUtlis.GetSQLStatement(1099091)] = 0;
                    if (drInfo[BusinessUtlis.GetSQLStatement(38398)].ToString() != "")
                    {
                        DateTime p1 = Convert.ToDateTime(drInfo[BusinessUtlis.GetSQLStatement(38398)]);
                        // The span to Start in days is divided by 30 and rounded with Math.Round,
                        // which rounds halves to even. For example, 95 days gives 3.17 and rounds
                        // to 3, and 75 days gives 2.5 and rounds to 2. A date after Start gives a
                        // negative count.
                        dr1[BusinessUtlis.GetSQLStatement(38398)] = Math.Round((Start - p1).TotalDays / 30, 0);
                    }
                    if (drInfo[BusinessUtlis.GetSQLStatement(1099091)].ToString() != "")
                    {
                        DateTime p2 = Convert.ToDateTime(drInfo[BusinessUtlis.GetSQLStatement(1099091)]);
                        dr1[BusinessUtlis.GetSQLStatement(1099091)] = Math.Round((Start - p2).TotalDays / 30, 0);
                    }
                    foreach (DataRow dr in dtTemp.Rows)
                    {
                        string certCol = dr[BusinessUtlis.GetSQLStatement(287706)].ToString();
                        // iChirl counts 5315495 rows that pair this row's 12238 value with the
                        // certificate. Zero sends the certificate to the last branch, which stores
                        // status 94631.
                        int iChirl = dtEmp.AsEnumerable()
                            .Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(12238)) == drInfo[BusinessUtlis.GetSQLStatement(12238)].ToString()
                                        && r.Field<string>(BusinessUtlis.GetSQLStatement(287706)) == dr[BusinessUtlis.GetSQLStatement(287706)].ToString()).ToList().Count;
                        if (iChirl > 0)
                        {
                            var EMlData = dtCer.AsEnumerable()
                                .Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(287706)) == dr[BusinessUtlis.GetSQLStatement(287706)].ToString());
                            DataTable dtEMl = EMlData.Any() == true ? EMlData.CopyToDataTable() : dtCer.Clone();
                            if (dtEMl.Rows.Count > 0)
                            {
                                // Only the first matching row of table 627003 is used when the
                                // employee has several for one certificate.
                                DataRow EMLR = dtEMl.Rows[0];
                                DateTime dateCheck = Start.AddMonths(Convert.ToInt16(dr[BusinessUtlis.GetSQLStatement(5316786)]));
                                // The count rises before any date check, so a certificate with a
                                // 275383 date past the cut-off still counts toward the percentage.
                                iKTChil += 1;
                                dr1[dr[BusinessUtlis.GetSQLStatement(292089)].ToString()] = dr[BusinessUtlis.GetSQLStatement(292089)].ToString();
                                dr1[certCol + BusinessUtlis.GetSQLStatement(5316684)] = EMLR[BusinessUtlis.GetSQLStatement(287706)].ToString();
                                if (EMLR[BusinessUtlis.GetSQLStatement(275383)].ToString() != "")
                                {
                                    // When the cut-off is later than the 275383 date, status
                                    // 404478 is stored with that date. For an offset of 0 the date
                                    // column is then overwritten with the far-future constant, and
                                    // for any other offset the real date stays.
                                    if (DateTime.Compare(dateCheck, Convert.ToDateTime(EMLR[BusinessUtlis.GetSQLStatement(275383)].ToString())) > 0)
                                    {
                                        dr1[certCol + BusinessUtlis.GetSQLStatement(5316715)] = Convert.ToDateTime(EMLR[BusinessUtlis.GetSQLStatement(275383)].ToString());
                                        dr1[dr[BusinessUtlis.GetSQLStatement(5316824)].ToString()] = BusinessUtlis.GetSQLStatement(404478);
                                        if (Convert.ToInt16(dr[BusinessUtlis.GetSQLStatement(5316786)]) != 0)
                                        {
                                            continue;
                                        }
                                        dr1[certCol + BusinessUtlis.GetSQLStatement(5316715)] = new DateTime(2100, 12, 31, 23, 59, 59);
                                        continue;
                                    }
                                }
                                // When the cut-off is on or before the 275383 date, status 404481
                                // is stored with that date. If the date is empty, neither branch
                                // runs and only the far-future date below is set, so the status
                                // column stays unset.
                                if (EMLR[BusinessUtlis.GetSQLStatement(275383)].ToString() != "")
                                {
                                    if (DateTime.Compare(dateCheck, Convert.ToDateTime(EMLR[BusinessUtlis.GetSQLStatement(275383)].ToString())) <= 0)
                                    {
                                        dr1[dr[BusinessUtlis.GetSQLStatement(5316824)].ToString()] = BusinessUtlis.GetSQLStatement(404481);
                                        dr1[certCol + BusinessUtlis.GetSQLStatement(5316715)] = Convert.ToDateTime(EMLR[BusinessUtlis.GetSQLStatement(275383)].ToString());
                                        continue;
                                    }
                                }
                                dr1[certCol + BusinessUtlis.GetSQLStatement(5316715)] = new DateTime(2100, 12, 31, 23, 59, 59);
                            }
                            else
                            {
                                // The certificate is linked through 5315495 but has no row in
                                // table 627003. It gets status 404475, and new DateTime() stores
                                // DateTime.MinValue in the date column.
                                dr1[dr[BusinessUtlis.GetSQLStatement(292089)].ToString()] = dr[BusinessUtlis.GetSQLStatement(292089)].ToString();
                                dr1[dr[BusinessUtlis.GetSQLStatement(5316824)].ToString()] = BusinessUtlis.GetSQLStatement(404475);
                                dr1[certCol + BusinessUtlis.GetSQLStatement(5316684)] = dr[BusinessUtlis.GetSQLStatement(287706)].ToString();
                                dr1[certCol + BusinessUtlis.GetSQLStatement(5316715)] = new DateTime();
                            }
                        }
                        else
                        {
                            // No link through 5315495 gives status 94631. Like the
                            // missing-certificate branch, it stores the 287706 value and
                            // DateTime.MinValue.
                            dr1[dr[BusinessUtlis.GetSQLStatement(5316824)].ToString()] = BusinessUtlis.GetSQLStatement(94631);
                            dr1[dr[BusinessUtlis.GetSQLStatement(292089)].ToString()] = dr[BusinessUtlis.GetSQLStatement(292089)].ToString();
                            dr1[certCol + BusinessUtlis.GetSQLStatement(5316684)] = dr[BusinessUtlis.GetSQLStatement(287706)].ToString();
                            dr1[certCol + BusinessUtlis.GetSQLStatement(5316715)] = new DateTime();
                        }
                    }
                    // Convert.ToInt16 of a decimal rounds to the nearest integer with halves to
                    // even. For example, 2 held out of 3 gives 66.67 and is stored as 67.
                    dr1[BusinessUtlis.GetSQLStatement(5316726)] = qCount != 0 ? Convert.ToInt16(Convert.ToDecimal(iKTChil) / Convert.ToDecimal(qCount) * 100) : 0;
                    dtData.Rows.Add(dr1);
                }
            }
            dtData.TableName = BusinessUtlis.GetSQLStatement(5316807);
            ds_Result.Tables.Add(dtData);
            return ds_Result;
        }

        /// <summary>
        /// Adds a two-level table like GetTableHeader, but the cells hold values copied from table
        /// 5315495 instead of rates. Level-1 rows carry only blank cells.
        /// </summary>
        public static DataSet GetTableHeaderPosition(GARRERIAMain garreRiaMain, string Organization, DateTime Start, DateTime End)
        {
            FillTableTemp(garreRiaMain, Start, End);
            DataTable dt = table.Tables[BusinessUtlis.GetSQLStatement(85069)];
            DataTable dtCerEmp = table.Tables[BusinessUtlis.GetSQLStatement(627003)];
            DataTable dtEmp = table.Tables[BusinessUtlis.GetSQLStatement(5315495)];
            DataTable dtTemp = ds_Result.Tables[BusinessUtlis.GetSQLStatement(5316663)];
            List<string> query = dt.AsEnumerable().Select(item => item.Field<string>(BusinessUtlis.GetSQLStatement(95473))).ToList();
            query = query.Distinct().ToList();
            // This method needs at least two template rows, where GetTableHeader needs one. With
            // one template row dtData is appended with no rows.
            if (dtTemp.Rows.Count > 1)
            {
                foreach (var item in query)
                {
                    DataRow dr1 = dtData.NewRow();
                    IEnumerable<DataRow> rQ = dt.AsEnumerable().Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(95473)) == item);
                    DataTable dt2 = rQ.Any() == true
                        ? rQ.CopyToDataTable()
                        : dt.Clone();
                    // As in GetTableHeader, a group with a single row is accepted.
                    if (dt2.Rows.Count > 0)
                    {
                        DataRow drPos = dt2.Rows[0];
                        dr1[BusinessUtlis.GetSQLStatement(374740)] = drPos[BusinessUtlis.GetSQLStatement(36371)];
                        dr1[BusinessUtlis.GetSQLStatement(5316767)] = 1;
                        foreach (DataRow dr in dtTemp.Rows)
                        {
                            // Each template row's 5316824 column gets an empty string, which
                            // separates level-1 rows from level-2 rows that carry values.
                            dr1[dr[BusinessUtlis.GetSQLStatement(5316824)].ToString()] = "";
                        }
                        dtData.Rows.Add(dr1);
                        List<string> PosCerNam = dt2.AsEnumerable().Distinct(DataRowComparer.Default).Select(r => r.Field<string>(BusinessUtlis.GetSQLStatement(12238))).ToList();
                        foreach (var item1 in PosCerNam.AsEnumerable().Distinct().ToList())
                        {
                            // As in GetTableHeader, this matches across all of table 85069, so a
                            // 12238 value shared by groups repeats the same level-2 row under
                            // each.
                            IEnumerable<DataRow> rQ11 = dt.AsEnumerable().Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(12238)) == item1);
                            DataTable dt11 = rQ11.Any() == true ? rQ11.CopyToDataTable() : dt.Clone();
                            if (dt11.Rows.Count > 0)
                            {
                                dr1 = dtData.NewRow();
                                drPos = dt11.Rows[0];
                                dr1[BusinessUtlis.GetSQLStatement(374740)] = drPos[BusinessUtlis.GetSQLStatement(12261)];
                                dr1[BusinessUtlis.GetSQLStatement(5316767)] = 2;
                                foreach (DataRow dr in dtTemp.Rows)
                                {
                                    // Only the first 5315495 row matching both the 12238 value and
                                    // the certificate supplies the cell, taken from column
                                    // 5316566. If none matches, the cell is an empty string.
                                    IEnumerable<DataRow> rCer = dtEmp.AsEnumerable().Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(12238)) == item1
                                                               && r.Field<string>(BusinessUtlis.GetSQLStatement(287706)) == dr[BusinessUtlis.GetSQLStatement(287706)].ToString());
                                    DataTable dtCer = rCer.Any() == true ? rCer.CopyToDataTable() : dtEmp.Clone();
                                    if (dtCer.Rows.Count > 0)
                                    {
                                        DataRow drCer = dtCer.Rows[0];
                                        dr1[dr[BusinessUtlis.GetSQLStatement(5316824)].ToString()] = drCer[BusinessUtlis.GetSQLStatement(5316566)];
                                    }
                                    else
                                    {
                                        dr1[dr[BusinessUtlis.GetSQLStatement(5316824)].ToString()] = "";
                                    }
                                }
                                dtData.Rows.Add(dr1);
                            }
                        }
                    }
                }
            }
            dtData.TableName = BusinessUtlis.GetSQLStatement(5316807);
            ds_Result.Tables.Add(dtData);
            return ds_Result;
        }

        /// <summary>
        /// Loads the rows for one Position_Id and Employee_Id and returns them in a new DataSet.
        /// Empty 275383 dates become the far-future constant, and column 5318619 becomes 1 when
        /// column 5318660 is non-empty and 0 otherwise. No static field is touched.
        /// </summary>
        public static DataSet GetCertificationEmployee(GARRERIAMain garreRiaMain, string Position_Id, string Employee_Id)
        {
            DataSet ds1 = new DataSet();
            string strSQL = BusinessUtlis.GetSQLStatement(5316865);
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(strSQL);
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(12238), DbType.String, Position_Id);
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(36984), DbType.String, Employee_Id);
            DataTable dt = garreRiaMain.DbMain.LoadDataTable(cmd, BusinessUtlis.GetSQLStatement(5311131));
            foreach (DataRow dr in dt.Rows)
            {
                DataRow EMLR = dr;
                // Writing back into the loaded row needs column 275383 to accept a DateTime and
                // column 5318619 to accept an integer, as typed by the query result.
                EMLR[BusinessUtlis.GetSQLStatement(275383)] = EMLR[BusinessUtlis.GetSQLStatement(275383)].ToString() != "" ? Convert.ToDateTime(dr[BusinessUtlis.GetSQLStatement(275383)].ToString()) : new DateTime(2100, 12, 31, 23, 59, 59);
                EMLR[BusinessUtlis.GetSQLStatement(5318619)] = (EMLR[BusinessUtlis.GetSQLStatement(5318660)].ToString() != "") ? 1 : 0;
            }
            ds1.Tables.Add(dt);
            return ds1;
        }
        /// <summary>
        /// Works like FillTableTemp plus GetTableHeaderEmp for a caller-supplied table, with the
        /// dates fixed to TimeEnd's calendar year. It overwrites the static p_Employee,
        /// p_Employee_list, p_Employee_list_ORG_ORG and dtData, but not table or ds_Result. The
        /// rows go into a new DataSet together with its own template table.
        /// </summary>
        public static DataSet GetEmployeePosition(GARRERIAMain garreRiaMain, DataTable tbl_Pos, DateTime TimeEnd)
        {
            DataSet dt = new DataSet();
            p_Employee_list = tbl_Pos.AsEnumerable().Select(r => r.Field<string>(BusinessUtlis.GetSQLStatement(12238))).ToList();
            p_Employee = String.Join(BusinessUtlis.GetSQLStatement(5024), p_Employee_list.Distinct().Where(p => p != ""));
            string strSQL = BusinessUtlis.GetSQLStatement(6757121);
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(strSQL);
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(4246822), DbType.String, p_Employee);
            // The range passed is January 1 to December 31 of TimeEnd's year, whatever TimeEnd's
            // month and day.
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(3654086), DbType.Date, new DateTime(TimeEnd.Year, 1, 1));
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(3654105), DbType.Date, new DateTime(TimeEnd.Year, 12, 31));
            DataTable dt1 = garreRiaMain.DbMain.LoadDataTable(cmd, BusinessUtlis.GetSQLStatement(5315495));
            strSQL = BusinessUtlis.GetSQLStatement(6759691);
            cmd = garreRiaMain.DbMain.GetSqlStringCommand(strSQL);
            // This parameter gets the joined 12238 values, whereas the matching query in
            // FillTableTemp receives the joined 36984 values.
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(396430), DbType.String, p_Employee);
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(275383), DbType.Date, TimeEnd);
            DataTable dt2 = garreRiaMain.DbMain.LoadDataTable(cmd, BusinessUtlis.GetSQLStatement(627003));
            p_Employee_list_ORG_ORG = dt2.AsEnumerable().Distinct().Select(p => p.Field<string>(BusinessUtlis.GetSQLStatement(36984))).ToList();
            DataTable dt3 = dt1.Copy();
            dt3.Columns.Remove(BusinessUtlis.GetSQLStatement(12238));
            dt3.Columns.Remove(BusinessUtlis.GetSQLStatement(12261));
            dt3.Columns.Remove(BusinessUtlis.GetSQLStatement(5316566));
            dt3.Columns.Remove(BusinessUtlis.GetSQLStatement(5316599));
            // One more column than in FillTableTemp is removed, because column 1934874 would
            // otherwise keep rows apart in the row-level Distinct below.
            dt3.Columns.Remove(BusinessUtlis.GetSQLStatement(1934874));
            DataColumn IDProNam = dt3.Columns.Add(BusinessUtlis.GetSQLStatement(5316634));
            foreach (DataRow item in dt3.Rows)
            {
                item[BusinessUtlis.GetSQLStatement(5316634)] = "";
            }
            if (dt3.Rows.Count > 1)
            {
                dt3 = dt3.AsEnumerable().Distinct(DataRowComparer.Default).CopyToDataTable();
            }
            dt3.TableName = BusinessUtlis.GetSQLStatement(5316663);
            dt.Tables.Add(dt3);
            dtData = new DataTable();
            var nhanvien = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(374740));
            var id = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(12238));
            // Unlike FillTableTemp, the layout has only four leading columns. All four
            // per-certificate columns are named from the 287706 value plus a suffix, so only that
            // value must be unique across template rows.
            var col1 = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(38398));
            var col2 = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(1099091));
            foreach (DataRow drr in dt3.Rows)
            {
                var cT = dtData.Columns.Add(drr[BusinessUtlis.GetSQLStatement(287706)].ToString() + BusinessUtlis.GetSQLStatement(5316684));
                var c = dtData.Columns.Add(drr[BusinessUtlis.GetSQLStatement(287706)].ToString() + BusinessUtlis.GetSQLStatement(5316691));
                var pro = dtData.Columns.Add(drr[BusinessUtlis.GetSQLStatement(287706)].ToString() + BusinessUtlis.GetSQLStatement(5316702));
                var x = dtData.Columns.Add(drr[BusinessUtlis.GetSQLStatement(287706)].ToString() + BusinessUtlis.GetSQLStatement(5316715), typeof(DateTime));
            }
            var cdt = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(5316726));
            var djAB = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(36984));
            var Rk = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(403161));
            var IDProNamChil = dtData.Columns.Add(BusinessUtlis.GetSQLStatement(5316767));
            dtData.TableName = BusinessUtlis.GetSQLStatement(5316807);
            // The new column is added to the caller's own table. A second call with the same table
            // throws DuplicateNameException because the column already exists.
            DataColumn colPositions = tbl_Pos.Columns.Add(BusinessUtlis.GetSQLStatement(5322325));
            string employeeId = string.Empty;
            foreach (DataRow dr in tbl_Pos.Rows)
            {
                DataRow EMLR = dr;
                // Only the first row of each run of equal 12238 values is processed. Callers
                // should pass rows grouped by that value, since a value that reappears after a
                // different one is processed again and adds duplicate report rows.
                if (dr[BusinessUtlis.GetSQLStatement(12238)].ToString() != employeeId)
                {
                    employeeId = dr[BusinessUtlis.GetSQLStatement(12238)].ToString();
                    var q1 = dt1.AsEnumerable()
                        .Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(12238)) == employeeId);
                    // The distinct, non-empty 287706 values for this employee are joined with the
                    // 5024 separator and stored on the row. Get_PodCerEmp then reads them back
                    // from that row.
                    string positions = q1.Any() == true
                        ? String.Join(BusinessUtlis.GetSQLStatement(5024), q1.Select(r => r.Field<string>(BusinessUtlis.GetSQLStatement(287706))).Distinct().Where(p => p != ""))
                        : "";
                    EMLR[BusinessUtlis.GetSQLStatement(5322325)] = positions;
                    // Int16.Parse throws on an empty or non-numeric value in column 32194, and on
                    // a value outside the Int16 range.
                    int review_valid = Int16.Parse(EMLR[BusinessUtlis.GetSQLStatement(32194)].ToString());
                    DataTable tbl1 = Get_PodCerEmp(EMLR, garreRiaMain, TimeEnd, review_valid);
                    // Split on an empty string returns one empty element. An employee with no
                    // 287706 values therefore still gets icountCer of 1 and a percentage of 0.
                    var arrPopView = EMLR[BusinessUtlis.GetSQLStatement(5322325)].ToString().Split(new char[] { ',' }).ToArray();
                    for (int j = 0; j <= tbl1.Rows.Count - 1; j += 1)
                    {
                        DataRow row5Item = tbl1.Rows[j];
                        DataRow dr5 = dtData.NewRow();
                        dr5[BusinessUtlis.GetSQLStatement(374740)] = row5Item[BusinessUtlis.GetSQLStatement(38149)];
                        dr5[BusinessUtlis.GetSQLStatement(12238)] = row5Item[BusinessUtlis.GetSQLStatement(12261)];
                        dr5[BusinessUtlis.GetSQLStatement(36984)] = row5Item[BusinessUtlis.GetSQLStatement(36984)];
                        dr5[BusinessUtlis.GetSQLStatement(403161)] = row5Item[BusinessUtlis.GetSQLStatement(12238)];
                        dr5[BusinessUtlis.GetSQLStatement(38398)] = 0;
                        dr5[BusinessUtlis.GetSQLStatement(1099091)] = 0;
                        if (row5Item[BusinessUtlis.GetSQLStatement(38398)].ToString() != "")
                        {
                            DateTime p1 = Convert.ToDateTime(row5Item[BusinessUtlis.GetSQLStatement(38398)]);
                            // The month counts are measured from DateTime.Now, not from TimeEnd,
                            // so the same call gives different numbers on different days. The days
                            // / 30 rounding matches GetTableHeaderEmp.
                            dr5[BusinessUtlis.GetSQLStatement(38398)] = Math.Round((DateTime.Now - p1).TotalDays / 30, 0);
                        }
                        if (row5Item[BusinessUtlis.GetSQLStatement(1099091)].ToString() != "")
                        {
                            DateTime p2 = Convert.ToDateTime(row5Item[BusinessUtlis.GetSQLStatement(1099091)]);
                            dr5[BusinessUtlis.GetSQLStatement(1099091)] = Math.Round((DateTime.Now - p2).TotalDays / 30, 0);
                        }

                        int icountCer = arrPopView.Length;
                        int icountChil = 0;
                        foreach (DataRow dr1 in dt3.Rows)
                        {
                            // A certificate absent from this employee's list gets status 404478 in
                            // the last branch, and its date column gets DateTime.MinValue.
                            int iCount = Array.IndexOf(arrPopView, dr1[BusinessUtlis.GetSQLStatement(287706)].ToString());
                            string titem = dr1[BusinessUtlis.GetSQLStatement(287706)].ToString();
                            if (iCount != -1)
                            {
                                var qH = dt2.AsEnumerable().Where(r => r.Field<string>(BusinessUtlis.GetSQLStatement(36984)) == row5Item[BusinessUtlis.GetSQLStatement(36984)].ToString()
                                                                    && r.Field<string>(BusinessUtlis.GetSQLStatement(287706)) == titem);
                                if (qH.Any())
                                {
                                    // The count rises before the date check, so both the
                                    // date-passed and the date-not-passed outcomes count as held.
                                    // With an empty 275383 date neither branch runs and the
                                    // certificate's columns stay unset, yet it is still counted.
                                    icountChil += 1;
                                    DataRow NewEMPEM = qH.CopyToDataTable().Rows[0];
                                    if (NewEMPEM[BusinessUtlis.GetSQLStatement(275383)].ToString() != "")
                                    {
                                        // TimeEnd later than the 275383 date gives status 94631,
                                        // and TimeEnd on or before it gives 404481. These status
                                        // keys differ from the ones GetTableHeaderEmp stores for
                                        // the same comparisons.
                                        if (DateTime.Compare(TimeEnd, Convert.ToDateTime(NewEMPEM[BusinessUtlis.GetSQLStatement(275383)].ToString())) > 0)
                                        {
                                            dr5[titem + BusinessUtlis.GetSQLStatement(5316691)] = dr1[BusinessUtlis.GetSQLStatement(292089)].ToString();
                                            dr5[titem + BusinessUtlis.GetSQLStatement(5316702)] = dr1[BusinessUtlis.GetSQLStatement(5316824)].ToString();
                                            dr5[titem + BusinessUtlis.GetSQLStatement(5316684)] = BusinessUtlis.GetSQLStatement(94631);
                                            dr5[titem + BusinessUtlis.GetSQLStatement(5316715)] = Convert.ToDateTime(NewEMPEM[BusinessUtlis.GetSQLStatement(275383)].ToString());
                                            continue;
                                        }
                                    }
                                    if (NewEMPEM[BusinessUtlis.GetSQLStatement(275383)].ToString() != "")
                                    {
                                        if (DateTime.Compare(TimeEnd, Convert.ToDateTime(NewEMPEM[BusinessUtlis.GetSQLStatement(275383)].ToString())) <= 0)
                                        {
                                            dr5[titem + BusinessUtlis.GetSQLStatement(5316691)] = dr1[BusinessUtlis.GetSQLStatement(292089)].ToString();
                                            dr5[titem + BusinessUtlis.GetSQLStatement(5316702)] = dr1[BusinessUtlis.GetSQLStatement(5316824)].ToString();
                                            dr5[titem + BusinessUtlis.GetSQLStatement(5316684)] = BusinessUtlis.GetSQLStatement(404481);
                                            dr5[titem + BusinessUtlis.GetSQLStatement(5316715)] = Convert.ToDateTime(NewEMPEM[BusinessUtlis.GetSQLStatement(275383)].ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    dr5[titem + BusinessUtlis.GetSQLStatement(5316691)] = dr1[BusinessUtlis.GetSQLStatement(292089)].ToString();
                                    dr5[titem + BusinessUtlis.GetSQLStatement(5316702)] = dr1[BusinessUtlis.GetSQLStatement(5316824)].ToString();
                                    // The certificate is in the employee's list but has no row in
                                    // table 627003 for this 36984 value. It gets status 404475 and
                                    // DateTime.MinValue.
                                    dr5[titem + BusinessUtlis.GetSQLStatement(5316684)] = BusinessUtlis.GetSQLStatement(404475);
                                    dr5[titem + BusinessUtlis.GetSQLStatement(5316715)] = new DateTime();
                                }
                            }
                            else
                            {
                                dr5[titem + BusinessUtlis.GetSQLStatement(5316691)] = dr1[BusinessUtlis.GetSQLStatement(292089)].ToString();
                                dr5[titem + BusinessUtlis.GetSQLStatement(5316702)] = dr1[BusinessUtlis.GetSQLStatement(5316824)].ToString();
                                dr5[titem + BusinessUtlis.GetSQLStatement(5316684)] = BusinessUtlis.GetSQLStatement(404478);
                                dr5[titem + BusinessUtlis.GetSQLStatement(5316715)] = new DateTime();
                            }
                        }
                        // For example, 3 held certificates out of 4 listed positions give 75. The
                        // result is rounded to the nearest integer with halves to even by
                        // Convert.ToInt16.
                        dr5[BusinessUtlis.GetSQLStatement(5316726)] = icountCer != 0 ? Convert.ToInt16(Convert.ToDecimal(icountChil) / Convert.ToDecimal(icountCer) * 100) : 0;
                        dtData.Rows.Add(dr5);
                    }
                }
            }

            // dtData already carries the name 5316807 from the layout step, so callers find both
            // the template and the report by name in this new DataSet.
            dt.Tables.Add(dtData);
            return dt;
        }

        /// <summary>
        /// Runs one query with four parameters: the joined value of column 5322325 stored on the
        /// row, Start as a date, the row's 12238 value, and iDate passed with DbType.String. It
        /// returns the result under table name 85069. GetEmployeePosition must fill column 5322325
        /// before calling this.
        /// </summary>
        private static DataTable Get_PodCerEmp(DataRow dr, GARRERIAMain garreRiaMain, DateTime Start, int iDate)
        {
            DataTable tbl = new DataTable();
            string strSQL = BusinessUtlis.GetSQLStatement(6760689);
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(strSQL);
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(5324634), DbType.String, dr[BusinessUtlis.GetSQLStatement(5322325)].ToString());
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(275383), DbType.Date, Start);
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(5324651), DbType.String, dr[BusinessUtlis.GetSQLStatement(12238)].ToString());
            garreRiaMain.DbMain.AddInParameter(cmd, BusinessUtlis.GetSQLStatement(5324668), DbType.String, iDate);
            tbl = garreRiaMain.DbMain.LoadDataTable(cmd, BusinessUtlis.GetSQLStatement(85069));
            return tbl;
        }
    }
}
