/*
 * Recomputes per-employee output figures and writes pay rates and derived amounts into the rows of
 * DataTable. First it reloads the output summary table and adds one row per employee in the item
 * list, filled from a per-employee query. It then computes one rate per item and applies it to
 * every matching row, looking up that employee's summary row by employee code. The method relies
 * on fields set elsewhere (RateBonus source, decSoNgayCong, decTyLeLuongLamThem, dFromDate,
 * dToDate). Any exception stops the run and goes to the background exception handler.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output : ObjectBase
    {
        /// <summary>
        /// salary_type is only passed as the salary-period parameter of the per-employee query; the
        /// query text itself is always built for SALARY_TYPE.TINH_LUONG_KHONG_DON_GIA.
        /// </summary>
        public void CalculateNewSalary(string salary_type)
        {
            string dept_code;

            decimal decUnit_Price = 0;
            decimal decRenbevanChuyenCanMotNgay = 0;
            decimal decRenbevanChuyenCanHeSo = 0;
            decimal decLuongChoCongChuan = 0;

            try
            {
                //Lay ty le luong lam them
                RateBonus = this.GetRateBonus();

                dept_code = string.Empty;
                decUnit_Price = decimal.Zero;
                decRenbevanChuyenCanMotNgay = decimal.Zero;
                decRenbevanChuyenCanHeSo = decimal.Zero;
                decLuongChoCongChuan = decimal.Zero;

                string id = string.Empty;
                string sqlStr = string.Empty;
                DbCommand dbCmd;

                //tinh luong cong cho nhan vien
                sqlStr = ObjectSQL.Pr_Item_GetSummaryOutputData;
                dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                // Clearing first keeps rows from a previous call from staying in the table
                // alongside the newly loaded ones.
                if (DataSet.Tables[TablePlan.Pr_ItemOutputOT] != null)
                    DataSet.Tables[TablePlan.Pr_ItemOutputOT].Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TablePlan.Pr_ItemOutputOT);
                DataTable dtbOutput = DataSet.Tables[TablePlan.Pr_ItemOutputOT];
                // The key on employee code is what lets Rows.Find work further down; it also means
                // adding a row whose code is already in the table throws a ConstraintException,
                // which ends the whole calculation in the outer catch.
                dtbOutput.PrimaryKey = new DataColumn[] { DataSet.Tables[TablePlan.Pr_ItemOutputOT].Columns[ColumnName.EMPLOYEE_CODE] };

                foreach (DataRow dr in DataSet.Tables[TablePlan.PR_ITEM_LIST].Rows)
                {
                    id = dr[ColumnName.EMPLOYEE_CODE].ToString();
                    // The query text depends only on the month and period dates, yet it is rebuilt
                    // for each employee; only the employee parameter differs between iterations.
                    sqlStr = SqlFunction.Pr_Item_GetEmployeeOTQuery(GARRERIAMain.GetMonthOfPeriod(), SALARY_TYPE.TINH_LUONG_KHONG_DON_GIA.ToString(), dFromDate, dToDate);

                    dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);

                    GARRERIAMain.DbMain.AddInParameter(dbCmd, ColumnName.EMPLOYEE_CODE, DbType.String, id);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, PR_ITEM.TableName.PR_SALARYPERIOD, DbType.String, salary_type);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, ProcedureName.PARAM_FROM_DATE, DbType.DateTime, dFromDate);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, ProcedureName.PARAM_TO_DATE, DbType.DateTime, dToDate);

                    // Every figure starts at zero so that an employee with no query result, or
                    // with nulls, still gives values Convert.ToDecimal can read.
                    DataRow drv = DataSet.Tables[TablePlan.Pr_ItemOutputOT].NewRow();
                    drv[ColumnName.EMPLOYEE_CODE] = id;
                    drv[ColumnName.LN_THUC_TE] = decimal.Zero;
                    drv[ColumnName.LN_THEM_GIO] = decimal.Zero;
                    drv[ColumnName.LN_LAM_THEM] = decimal.Zero;
                    drv[ColumnName.LINE_NO] = decimal.Zero;
                    drv[ColumnName.LN_SAN_PHAM] = decimal.Zero;

                    using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(dbCmd))
                    {
                        // If the query returns several rows, each column keeps the last value
                        // read. GetDecimal throws on DBNull or a non-decimal column, and the empty
                        // catch then leaves the earlier value (zero or a previous row's).
                        while (reader.Read())
                        {
                            try { drv[ColumnName.LN_THUC_TE] = reader.GetDecimal(0); }
                            catch { }
                            try { drv[ColumnName.LN_THEM_GIO] = reader.GetDecimal(1); }
                            catch { }
                            try { drv[ColumnName.LN_LAM_THEM] = reader.GetDecimal(2); }
                            catch { }
                            try { drv[ColumnName.LINE_NO] = reader.GetDecimal(3); }
                            catch { }

                        }
                    }

                    // Example: LN_THUC_TE 20, LN_LAM_THEM 10 with decTyLeLuongLamThem 1.5,
                    // LN_THEM_GIO 2 gives 20*8 + 10*1.5 + 2*8*2 = 160 + 15 + 32 = 207.
                    decLuongChoCongChuan = Functions.MathRoundDecimal(Convert.ToDecimal(drv[ColumnName.LN_THUC_TE]) * 8 + Convert.ToDecimal(drv[ColumnName.LN_LAM_THEM]) * decTyLeLuongLamThem + Convert.ToDecimal(drv[ColumnName.LN_THEM_GIO]) * 8 * 2, 2);

                    // Guards the division; with a zero or negative total LN_SAN_PHAM stays zero.
                    // Continuing the example, LINE_NO 414 / 207 gives 2.00.
                    if (decLuongChoCongChuan > 0)
                    {
                        drv[ColumnName.LN_SAN_PHAM] = Functions.MathRoundDecimal(Convert.ToDecimal(drv[ColumnName.LINE_NO]) / decLuongChoCongChuan, 2);
                    }

                    DataSet.Tables[TablePlan.Pr_ItemOutputOT].Rows.Add(drv);
                }

                foreach (DataRow dr in DataSet.Tables[TablePlan.PR_ITEM].Rows)
                {
                    dept_code = string.Empty;
                    decUnit_Price = decimal.Zero;
                    decRenbevanChuyenCanMotNgay = decimal.Zero;
                    decRenbevanChuyenCanHeSo = decimal.Zero;

                    dept_code = dr[ColumnName.ITEM_CODE].ToString();
                    // dept_code actually holds the item code, which is also the key used to match
                    // rows in DataTable below.
                    decUnit_Price = GetUnit_Price(dept_code);
                    decRenbevanChuyenCanMotNgay = Functions.MathRoundDecimal(decUnit_Price * RateBonus, 2);

                    // Example: unit price 5,200,000 and decSoNgayCong 26 give 200,000 a day;
                    // 200,000/8*1.5 = 37,500; rounding 237,500 and adding a RateBonus amount of
                    // 52,000 (rate 0.01) gives 289,500. A zero decSoNgayCong throws and aborts the
                    // run.
                    decRenbevanChuyenCanHeSo = Functions.MathRoundDecimal(Functions.MathRoundDecimal((decUnit_Price / decSoNgayCong) + ((decUnit_Price / decSoNgayCong) / 8) * decTyLeLuongLamThem, 0) + decRenbevanChuyenCanMotNgay, 0);

                    // Every item scans all rows of DataTable, so the work grows with items times
                    // rows.
                    foreach (DataRow item in DataTable.Rows)
                    {
                        id = string.Empty;

                        // Reading fields of a deleted row throws, so those rows are skipped.
                        if (item.RowState != DataRowState.Deleted)
                        {
                            if (dept_code.Equals(item[ColumnName.ITEM_CODE].ToString()))
                            {
                                id = item[ColumnName.EMPLOYEE_CODE].ToString();

                                DataRow drv = DataSet.Tables[TablePlan.Pr_ItemOutputOT].Rows.Find(id);

                                item[ColumnName.UNIT_PRICE] = decRenbevanChuyenCanHeSo;
                                item[ColumnName.LN_CONG_CHUAN] = Functions.MathRoundDecimal(decRenbevanChuyenCanHeSo * Convert.ToDecimal(item[ColumnName.QUANTITY]), 0);

                                // Without a summary row only UNIT_PRICE and LN_CONG_CHUAN change;
                                // the other columns keep whatever they held.
                                if (drv != null)
                                {
                                    item[ColumnName.LN_THUC_TE] = Convert.ToDecimal(drv[ColumnName.LN_THUC_TE]);
                                    item[ColumnName.LN_THEM_GIO] = Convert.ToDecimal(drv[ColumnName.LN_THEM_GIO]);
                                    item[ColumnName.LN_LAM_THEM] = Convert.ToDecimal(drv[ColumnName.LN_LAM_THEM]);
                                    item[ColumnName.LINE_NO] = Convert.ToDecimal(drv[ColumnName.LINE_NO]);
                                    item[ColumnName.LN_SAN_PHAM] = Convert.ToDecimal(drv[ColumnName.LN_SAN_PHAM]);
                                    // With rate 289,500 and LN_SAN_PHAM 2.00 this gives 579,000;
                                    // the next two columns are that figure times 2 and times 2.7.
                                    item[ColumnName.LN_NGAY_CHUAN] = Functions.MathRoundDecimal(decRenbevanChuyenCanHeSo * Convert.ToDecimal(drv[ColumnName.LN_SAN_PHAM]), 2);
                                    item[ColumnName.LN_CC_THEM_GIO] = Functions.MathRoundDecimal(Convert.ToDecimal(item[ColumnName.LN_NGAY_CHUAN]) * 2, 2);
                                    item[ColumnName.LN_KINH_DOANH] = Functions.MathRoundDecimal(Convert.ToDecimal(item[ColumnName.LN_NGAY_CHUAN]) * 2.7m, 2);

                                    // When LINE_NO is zero the three split columns are not
                                    // recomputed, and the products below use their existing
                                    // values.
                                    if (Convert.ToDecimal(drv[ColumnName.LINE_NO]) > 0)
                                    {
                                        // Example: LN_THEM_GIO 2, LINE_NO 414, QUANTITY 100 gives
                                        // 2*8/414*100 = 3.86; LN_LAM_THEM 10 gives 10/414*100 =
                                        // 2.42; the remainder is 100 - 3.86 - 2.42 = 93.72.
                                        item[ColumnName.LN_THEM_HE_SO] = Functions.MathRoundDecimal(Convert.ToDecimal(drv[ColumnName.LN_THEM_GIO]) * 8 / Convert.ToDecimal(drv[ColumnName.LINE_NO]) * Convert.ToDecimal(item[ColumnName.QUANTITY]), 2);
                                        item[ColumnName.LN_LAM_DEM] = Functions.MathRoundDecimal(Convert.ToDecimal(drv[ColumnName.LN_LAM_THEM]) / Convert.ToDecimal(drv[ColumnName.LINE_NO]) * Convert.ToDecimal(item[ColumnName.QUANTITY]), 2);
                                        item[ColumnName.LN_LAMTHEM_MOTGIO] = Convert.ToDecimal(item[ColumnName.QUANTITY]) - Convert.ToDecimal(item[ColumnName.LN_THEM_HE_SO]) - Convert.ToDecimal(item[ColumnName.LN_LAM_DEM]);
                                    }

                                    // Each of the three amounts pairs one quantity share with its
                                    // daily figure: the remainder with LN_NGAY_CHUAN, the first
                                    // share with the doubled figure, the second with the 2.7
                                    // figure, rounded to whole units.
                                    item[ColumnName.LN_RENBEVAN_NGAY_CHUAN] = Functions.MathRoundDecimal(Convert.ToDecimal(item[ColumnName.LN_LAMTHEM_MOTGIO]) * Convert.ToDecimal(item[ColumnName.LN_NGAY_CHUAN]), 0);
                                    item[ColumnName.LN_LAM_THEM_LAM_DEM] = Functions.MathRoundDecimal(Convert.ToDecimal(item[ColumnName.LN_THEM_HE_SO]) * Convert.ToDecimal(item[ColumnName.LN_CC_THEM_GIO]), 0);
                                    item[ColumnName.LN_LAMTHEMLAMDEM_THEM_HESO] = Functions.MathRoundDecimal(Convert.ToDecimal(item[ColumnName.LN_LAM_DEM]) * Convert.ToDecimal(item[ColumnName.LN_KINH_DOANH]), 0);
                                }

                                // Commits the batch of column changes made to this row.
                                item.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows already updated before the failure keep their new values; nothing is rolled
                // back.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

    }
}
