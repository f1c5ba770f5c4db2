/*
 * Calculates personal income tax figures for each live row of this object's DataTable and saves
 * them. Each row gets a chain of derived columns written in a fixed order, because later formulas
 * read columns that earlier lines have just set. An optional rate lookup in Pr_Ref_Pit_Table sets
 * Tang_tru_hotro_Sau. Four period sums from income and deduction tables are then added into
 * Tong_thu_nhap_tinh_thue and Tong_luong before Tax_amount_03 is derived. The method relies on
 * settings held elsewhere in the partial class: mDay_Start, mDay_End, Salary_Type_ForPit,
 * Is_Cal_UnionFee_AfterPit, Amount_reduction_Pit_Area and numdigit.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PIT
{
    using System;
    using System.Data;
    using System.Data.Common;

    public partial class Pr_Pit_Detail : ObjectBase
    {
        /// <summary>
        /// Rows are handled one at a time and their columns are written in place. All changes are
        /// saved by a single UpdateData call after the loop, so a failure part way through leaves
        /// earlier rows changed in memory but not saved.
        /// </summary>
        public void PitAmout()
        {
            try
            {
                string DepartCode = string.Empty;
                string strSql = string.Empty;
                DbCommand command = null;
                bool Isyear = false;
                int iCount = Salary_Type_ForPit.Length;
                // Holds the result of each of the four SUM queries in turn. Each result is checked
                // for null and DBNull before it is used.
                object sumAmount = new object();
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading the fields of a deleted DataRow
                    // throws.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        #region 1. Xac dinh cac dieu kien de su dung trong cau sql

                        // The row's obj_Id filters the four period sum queries below.
                        DepartCode = dr["obj_Id"].ToString();
                        // Adds Giam_tru_gc into GrPit_Amt in place. Running the method twice adds
                        // it again: 100 + 20 gives 120, and a second run gives 140.
                        dr["GrPit_Amt"] = Functions.ConvertTodecimal(dr["GrPit_Amt"]) + Functions.ConvertTodecimal(dr["Giam_tru_gc"]);
                        dr["Tong_giam_tru_gt"] = Functions.ConvertTodecimal(dr["Gt_tru_tk"]) + Functions.ConvertTodecimal(dr["Bao_hiem"])
                                                 + Functions.ConvertTodecimal(dr["Gt_tru_khac"]) - Functions.ConvertTodecimal(dr["So_pt_phu_thuoc"]);
                        // Reads the Tong_giam_tru_gt and GrPit_Amt values set just above, so these
                        // three assignments must stay in this order.
                        dr["Ttn_chiu_thue"] = Functions.ConvertTodecimal(dr["Tong_giam_tru_gt"]) + Functions.ConvertTodecimal(dr["Tn_trcthue"])
                                              - Functions.ConvertTodecimal(dr["Giam_tru_bthuong"]) - Functions.ConvertTodecimal(dr["GrPit_Amt"]);
                        // Both formulas subtract Amount_reduction_Pit_Area once. The second
                        // formula also subtracts Phu_cap_Bhxh, so that column only counts when
                        // Is_Cal_UnionFee_AfterPit is false.
                        if (Is_Cal_UnionFee_AfterPit)
                        {
                            dr["Tang_tru_hotro"] = Functions.ConvertTodecimal(dr["Ttn_chiu_thue"]) - Functions.ConvertTodecimal(dr["Giam_tru_kdinh"])
                                                   - Functions.ConvertTodecimal(dr["Giam_nd_kt"]) - Functions.ConvertTodecimal(dr["So_nguoi_ph"])
                                                   - Functions.ConvertTodecimal(dr["Tong_giam_tru_nk"]) - Functions.ConvertTodecimal(dr["Tong_giam_tru_nctl"])
                                                   - Functions.ConvertTodecimal(dr["Tl_thunhap_chiuthue"])
                                                   - (Functions.ConvertTodecimal(dr["Tong_ngay_congvc"]) + Functions.ConvertTodecimal(dr["So_ngay_thue"]) + Functions.ConvertTodecimal(dr["Ps_qh_thue"]))
                                                   + (Functions.ConvertTodecimal(dr["Giam_tru_khac_1"]) + Functions.ConvertTodecimal(dr["Giam_tru_khac_2"]) + Functions.ConvertTodecimal(dr["Giam_tru_khac_3"]))
                                                   - this.Amount_reduction_Pit_Area;
                        }
                        else
                        {
                            dr["Tang_tru_hotro"] = Functions.ConvertTodecimal(dr["Ttn_chiu_thue"]) - Functions.ConvertTodecimal(dr["Giam_tru_kdinh"])
                                                   - Functions.ConvertTodecimal(dr["Giam_nd_kt"]) - Functions.ConvertTodecimal(dr["So_nguoi_ph"])
                                                   - Functions.ConvertTodecimal(dr["Tong_giam_tru_nk"]) - Functions.ConvertTodecimal(dr["Tong_giam_tru_nctl"])
                                                   - Functions.ConvertTodecimal(dr["Tl_thunhap_chiuthue"]) - Functions.ConvertTodecimal(dr["Phu_cap_Bhxh"])
                                                   - (Functions.ConvertTodecimal(dr["Tong_ngay_congvc"]) + Functions.ConvertTodecimal(dr["So_ngay_thue"]) + Functions.ConvertTodecimal(dr["Ps_qh_thue"]))
                                                   + (Functions.ConvertTodecimal(dr["Giam_tru_khac_1"]) + Functions.ConvertTodecimal(dr["Giam_tru_khac_2"]) + Functions.ConvertTodecimal(dr["Giam_tru_khac_3"]))
                                                   - this.Amount_reduction_Pit_Area;
                        }

                        // A negative result is clamped to zero, and Tang_tru_hotro_Sau is zeroed
                        // with it. When the result is zero or more, Tang_tru_hotro_Sau keeps its
                        // stored value unless the lookup below replaces it.
                        if (Functions.ConvertTodecimal(dr["Tang_tru_hotro"]) < decimal.Zero)
                        {
                            dr["Tang_tru_hotro"] = decimal.Zero;
                            dr["Tang_tru_hotro_Sau"] = decimal.Zero;
                        }
                        else
                        {
                            // The rate lookup runs only when Salary_Type_ForPit is not empty.
                            if (Salary_Type_ForPit.Length > 0)
                            {
                                // MinusOne marks that no reference row was read.
                                decimal iPercentValue = decimal.MinusOne;
                                const string strSqlSelect = "SELECT " +
                                                                "Pr_Ref_Pit_Table.Pit_value,Pr_Ref_Pit_Table.Pit_value_param1 " +
                                        ",Pr_Ref_Pit_Table.Pit_Record_start,Pr_Ref_Pit_Table.Pit_Record_end " +
                                      "FROM Pr_Ref_Pit_Table WHERE Pr_Ref_Pit_Table.obj_Id = ";
                                // A reference row matches when its Salary_Type contains ';'
                                // followed by the parameter value, or equals 'ALL', and its
                                // Valid_date is on or before mDay_End. For example, a stored
                                // ";A;B;" matches the parameter "B".
                                strSql = strSqlSelect + GARRERIAMain.BuildParameterName("obj_Id") +
                                         " AND (Pr_Ref_Pit_Table.Salary_Type like '%;'+" + GARRERIAMain.BuildParameterName("Salary_Type") +
                                         "+'%' OR Pr_Ref_Pit_Table.Salary_Type = 'ALL') AND (Pr_Ref_Pit_Table.Valid_date <= " + GARRERIAMain.BuildParameterName("Valid_date") +
                                         ")";
                                command = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                                GARRERIAMain.DbMain.AddInParameter(command, "obj_Id", DbType.AnsiString, dr["obj_Id"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(command, "Salary_Type", DbType.AnsiString, this.Salary_Type_ForPit);
                                GARRERIAMain.DbMain.AddInParameter(command, "Valid_date", DbType.Date, mDay_End);
                                using (IDataReader rdr = GARRERIAMain.DbMain.ExecuteReader(command))
                                {
                                    // Every matching row overwrites iPercentValue, so the last row
                                    // read wins. The query has no ORDER BY, so the database
                                    // decides which row comes last.
                                    while (rdr.Read())
                                    {
                                        // Column 0 (Pit_value) is read when Isyear is true;
                                        // otherwise column 1 (Pit_value_param1) is read.
                                        if (Isyear)
                                        {
                                            iPercentValue = rdr.GetDecimal(0);
                                        }
                                        else
                                        {
                                            iPercentValue = rdr.GetDecimal(1);
                                        }
                                    }
                                }
                                // A value of zero is treated like no match, and both leave
                                // Tang_tru_hotro_Sau unchanged.
                                if (iPercentValue != decimal.Zero && iPercentValue != decimal.MinusOne)
                                {
                                    if (Isyear)
                                    {
                                        // Multiplies Tang_tru_hotro by the rate and rounds with
                                        // numdigit. For example, 1,000,000 × 0.1 gives 100,000.
                                        dr["Tang_tru_hotro_Sau"] = Functions.MathRoundInteger(Functions.ConvertTodecimal(dr["Tang_tru_hotro"]) * iPercentValue, numdigit);

                                    }
                                    else
                                    {
                                        // Here the looked-up value is stored as is, without being
                                        // multiplied.
                                        dr["Tang_tru_hotro_Sau"] = iPercentValue;
                                    }

                                }
                            }
                        }
                        // Copies the final Tang_tru_hotro_Sau, which may still be the value stored
                        // before this run.
                        dr["Tong_thu_nhap"] = Functions.ConvertTodecimal(dr["Tang_tru_hotro_Sau"]);

                        // This template is used twice, with Is_Taxable = 1 and then 0. Both ends
                        // of the Start_date to End_date range are included.
                        const string strSelectTableSal = "SELECT SUM(Amount) FROM Pr_Pit_Income WHERE Tran_date <= ";
                        strSql = strSelectTableSal + GARRERIAMain.BuildParameterName("End_date") + " AND Tran_date >= " + GARRERIAMain.BuildParameterName("Start_date") +
                                 " AND Is_Taxable = 1 AND obj_Id = " + GARRERIAMain.BuildParameterName("obj_Id");
                        command = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        GARRERIAMain.DbMain.AddInParameter(command, "Start_date", DbType.Date, mDay_Start);
                        GARRERIAMain.DbMain.AddInParameter(command, "End_date", DbType.Date, mDay_End);
                        GARRERIAMain.DbMain.AddInParameter(command, "obj_Id", DbType.AnsiString, DepartCode);
                        // SUM over no matching rows returns NULL, which arrives as DBNull, so
                        // nothing is added.
                        sumAmount = GARRERIAMain.DbMain.ExecuteScalar(command);
                        if (sumAmount != null && sumAmount != DBNull.Value)
                        {
                            // Adds the sum to the existing column value instead of replacing it,
                            // so repeated runs keep adding.
                            dr["Tong_thu_nhap_tinh_thue"] = Functions.ConvertTodecimal(dr["Tong_thu_nhap_tinh_thue"]) + Convert.ToDecimal(sumAmount);
                        }

                        // Other income has no Is_Taxable filter and is added into the same
                        // Tong_thu_nhap_tinh_thue total.
                        strSql = "SELECT SUM(Amount) FROM Pr_Pit_Income_Other WHERE Tran_date <= " + GARRERIAMain.BuildParameterName("End_date") + " AND Tran_date >= " + GARRERIAMain.BuildParameterName("Start_date") +
                                 " AND obj_Id = " + GARRERIAMain.BuildParameterName("obj_Id");
                        command = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        GARRERIAMain.DbMain.AddInParameter(command, "Start_date", DbType.Date, mDay_Start);
                        GARRERIAMain.DbMain.AddInParameter(command, "End_date", DbType.Date, mDay_End);
                        GARRERIAMain.DbMain.AddInParameter(command, "obj_Id", DbType.AnsiString, DepartCode);
                        sumAmount = GARRERIAMain.DbMain.ExecuteScalar(command);
                        if (sumAmount != null && sumAmount != DBNull.Value)
                        {
                            dr["Tong_thu_nhap_tinh_thue"] = Functions.ConvertTodecimal(dr["Tong_thu_nhap_tinh_thue"]) + Convert.ToDecimal(sumAmount);
                        }

                        // Non-taxable income is added into Tong_luong rather than the taxable
                        // total.
                        strSql = strSelectTableSal + GARRERIAMain.BuildParameterName("End_date") + " AND Tran_date >= " + GARRERIAMain.BuildParameterName("Start_date") +
                                 " AND Is_Taxable = 0 AND obj_Id = " + GARRERIAMain.BuildParameterName("obj_Id");
                        command = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        GARRERIAMain.DbMain.AddInParameter(command, "Start_date", DbType.Date, mDay_Start);
                        GARRERIAMain.DbMain.AddInParameter(command, "End_date", DbType.Date, mDay_End);
                        GARRERIAMain.DbMain.AddInParameter(command, "obj_Id", DbType.AnsiString, DepartCode);
                        sumAmount = GARRERIAMain.DbMain.ExecuteScalar(command);
                        if (sumAmount != null && sumAmount != DBNull.Value)
                        {
                            dr["Tong_luong"] = Functions.ConvertTodecimal(dr["Tong_luong"]) + Convert.ToDecimal(sumAmount);
                        }

                        // Other deductions are also added into Tong_luong.
                        strSql = "SELECT SUM(Amount) FROM Pr_Pit_Deduction_Other WHERE Tran_date <= " + GARRERIAMain.BuildParameterName("End_date") + " AND Tran_date >= " + GARRERIAMain.BuildParameterName("Start_date") +
                                 " AND obj_Id = " + GARRERIAMain.BuildParameterName("obj_Id");
                        command = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        GARRERIAMain.DbMain.AddInParameter(command, "Start_date", DbType.Date, mDay_Start);
                        GARRERIAMain.DbMain.AddInParameter(command, "End_date", DbType.Date, mDay_End);
                        GARRERIAMain.DbMain.AddInParameter(command, "obj_Id", DbType.AnsiString, DepartCode);
                        sumAmount = GARRERIAMain.DbMain.ExecuteScalar(command);
                        if (sumAmount != null && sumAmount != DBNull.Value)
                        {
                            dr["Tong_luong"] = Functions.ConvertTodecimal(dr["Tong_luong"]) + Convert.ToDecimal(sumAmount);
                        }

                        // Starts from Tong_giam_tru_gt and subtracts the looked-up Tong_thu_nhap.
                        // The day group and the Giam_tru_khac group have the opposite signs from
                        // the Tang_tru_hotro formula.
                        dr["Tong_thu_nhap_bq_chiuthue"] = Functions.ConvertTodecimal(dr["Tong_giam_tru_gt"]) - Functions.ConvertTodecimal(dr["Tong_thu_nhap"])
                                                          - Functions.ConvertTodecimal(dr["Tong_giam_tru_nk"]) - Functions.ConvertTodecimal(dr["Tong_giam_tru_nctl"])
                                                          - Functions.ConvertTodecimal(dr["Tl_thunhap_chiuthue"])
                                                          + (Functions.ConvertTodecimal(dr["Tong_ngay_congvc"]) + Functions.ConvertTodecimal(dr["So_ngay_thue"]) + Functions.ConvertTodecimal(dr["Ps_qh_thue"]))
                                                          - (Functions.ConvertTodecimal(dr["Giam_tru_khac_1"]) + Functions.ConvertTodecimal(dr["Giam_tru_khac_2"]) + Functions.ConvertTodecimal(dr["Giam_tru_khac_3"]));
                        // Tong_luong is taken as an absolute value, so a negative sum is still
                        // subtracted. For example, 500 − |−200| + 300 gives 600.
                        dr["Tax_amount_03"] = Functions.ConvertTodecimal(dr["Tong_thu_nhap_bq_chiuthue"]) - Math.Abs(Functions.ConvertTodecimal(dr["Tong_luong"]))
                                              + Functions.ConvertTodecimal(dr["Tong_thu_nhap_tinh_thue"]);
                        // Closes any edit still open on the row before moving to the next one.
                        dr.EndEdit();
                    }
                }
                // Runs once, after every row has been computed.
                this.UpdateData();
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }

}
