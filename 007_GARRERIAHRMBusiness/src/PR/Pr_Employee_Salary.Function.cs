/*
 * Adds to the partial salary class two refresh routines and two private lookup helpers. All four
 * work on the class's DataSet. The refresh routines return true at once when Is_lock is set.
 * Otherwise each clears and reloads a named table from a view, then walks the non-deleted rows of
 * the main table (base.TableName). It matches those rows to the loaded rows by the Tag column and
 * writes Is_Advance, and in one case seven Adv_ amounts, only where the value differs. Both
 * refresh routines catch every exception and report it as false. The helpers scan detail tables in
 * which the rows for one Tag are expected to sit together, and they stop once that block ends.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.SI;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary
    {
        #region Bổ xung thêm
        /// <summary>
        /// 08/12/2015: Check Is_Paid_Ins lương đóng BH bằng lương đóng BH TN và lương đồng bh nếu Is_lock = false
        /// </summary>
        public bool CheckList_Is_Paid_Ins()
        {
            // Returns true when the rows were refreshed or Is_lock is set, and false when any step
            // throws. In that case, main rows already changed before the exception stay changed.
            try
            {
                if (this.Is_lock)
                {
                    return true;
                }
                #region Tính lương theo cách tách như mode
                    // The query is built from nine pieces so that each value goes in under a
                    // provider-specific parameter name from BuildParameterName, matching the names
                    // added below. It keeps view rows valid on or before Day_End whose SI book
                    // maps, through the database function, to one of the three transaction types.
                    string[] str = new string[9];
                    str[0] = "SELECT * FROM Vw_Pr_Employee_Salary_Max WHERE Vw_Pr_Employee_Salary_Max.Valid_From <= ";
                    str[1] = this.GARRERIAMain.BuildParameterName("Day_End");
                    str[2] = " AND dbo.fs_Get_Si_Tran_Type_From_Si_Book_ID(Vw_Pr_Employee_Salary_Max.Si_Book_ID) IN (";
                    str[3] = this.GARRERIAMain.BuildParameterName("Increase_Type");
                    str[4] = ", ";
                    str[5] = this.GARRERIAMain.BuildParameterName("Adj_Increase_Type");
                    str[6] = ", ";
                    str[7] = this.GARRERIAMain.BuildParameterName("Adj_Reduction_Type");
                    str[8] = ")";
                    
                    string strCMD = "";
                    strCMD = string.Concat(str);
                    DbCommand objCMD = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCMD);
                    this.GARRERIAMain.DbMain.AddInParameter(objCMD, "Day_End", DbType.DateTime, this.Day_End);
                    this.GARRERIAMain.DbMain.AddInParameter(objCMD, "Increase_Type", DbType.Int16, Si_Tran_Type.INCREASE);
                    this.GARRERIAMain.DbMain.AddInParameter(objCMD, "Adj_Increase_Type", DbType.Int16, Si_Tran_Type.ADJ_INCREASE);
                    this.GARRERIAMain.DbMain.AddInParameter(objCMD, "Adj_Reduction_Type", DbType.Int16, Si_Tran_Type.ADJ_REDUCTION);
                    // Clearing the table before LoadDataSet keeps rows from an earlier call from
                    // mixing with this load. The null check covers the first call, before the
                    // table exists.
                    if (this.DataSet.Tables["Vw_Pr_Employee_Salary_Max"] != null) this.DataSet.Tables["Vw_Pr_Employee_Salary_Max"].Clear();
                    this.GARRERIAMain.DbMain.LoadDataSet(objCMD, this.DataSet, "Vw_Pr_Employee_Salary_Max");

                    #region [03/05/2017]: Tránh Làm ND Chửi Gộp
                    // When the view returns no rows, the loop is skipped and the existing
                    // Is_Advance values are left as they are rather than reset to 0.
                    if(this.DataSet.Tables["Vw_Pr_Employee_Salary_Max"].Rows.Count > 0)
                    {
                        Int16 direction=0;
                        // Is_Advance becomes 1 when any non-deleted view row has the same Tag, and
                        // 0 otherwise; the inner scan stops at the first match. For example, a
                        // main row tagged 7 with a matching view row gets 1, and one with no match
                        // gets 0. Only rows whose flag changes are written.
                        foreach (DataRow dr in this.DataSet.Tables[base.TableName].Rows)
                        {
                            if(dr.RowState.ToString() != "Deleted")
                            {
                                direction = 0;
                                foreach(DataRow drTemp in this.DataSet.Tables["Vw_Pr_Employee_Salary_Max"].Rows)
                                {
                                    if(drTemp.RowState.ToString() != "Deleted")
                                    {
                                        if(drTemp["Tag"].ToString() == dr["Tag"].ToString())
                                        {
                                            direction = 1;
                                            break;
                                        }
                                    }
                                }

                                if(Convert.ToInt16(dr["Is_Advance"]) != direction)
                                {
                                    dr["Is_Advance"] = direction;
                                    dr.EndEdit();
                                }
                            }
                        }
                    }
                    #endregion

                return true;
                    #endregion

               
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Copies into each main row the latest insurance salary figures from
        /// Vw_Pr_Insurance_Salary within a window set by Day_Start and Day_End, and sets
        /// Is_Advance. It returns true also when Is_lock is set, and false when any step throws.
        /// </summary>
        public bool GetValue_Insurance()
        {
            decimal adv_bsalary = 0, adv_bins_ct_sin = 0, adv_bins_ct_corp = 0, adv_bins_curr_sin = 0, adv_bins_curr_corp = 0, adv_bins_old_sin = 0, adv_bins_old_corp = 0;
            try
            {
                #region Tính lương theo cách tách như model
                if (this.Is_lock)
                {
                    return true;
                }
                // Only rows with Valid_From inside the window computed below are loaded, with both
                // ends included.
                string strCMD = "SELECT * FROM Vw_Pr_Insurance_Salary WHERE Valid_From >= " + this.GARRERIAMain.BuildParameterName("BDate") + " AND Valid_From <= " + this.GARRERIAMain.BuildParameterName("EDate");
                
                if (this.GARRERIAMain.IsMultiOrganization)
                {
                    // Every occurrence of "AND" is removed from GetOrganizationFilter's text,
                    // because the joining " AND " is already appended here.
                    strCMD = strCMD + " AND " + GetOrganizationFilter().Replace("AND", "");
                }
                // Sorting by Valid_From descending makes the first row found for a Tag in the loop
                // below the latest one in the window.
                strCMD = strCMD + " ORDER BY Valid_From DESC";
                DbCommand objCMD = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCMD);
                DateTime adv_BDate = this.Day_Start;
                DateTime adv_EDate = this.Day_End;

                // The window starts on the 25th of the month before: the month of Day_End is used
                // if Day_Start is on or after the 25th, otherwise the month of Day_Start, and it is
                // then moved one month back. The window ends 29 days later. Example: Day_Start 26
                // Jan and Day_End 25 Feb give 25 Jan to 23 Feb, and Day_Start 1 Feb gives the same.
                if (Day_Start.Day >= 25)
                {
                    adv_BDate = new DateTime(Day_End.Year, Day_End.Month, 25).AddMonths(-1);
                    adv_EDate = adv_BDate.AddDays(29);
                }
                else
                {
                    adv_BDate = new DateTime(Day_Start.Year, Day_Start.Month, 25).AddMonths(-1);
                    adv_EDate = adv_BDate.AddDays(29);
                }



                this.GARRERIAMain.DbMain.AddInParameter(objCMD, "BDate", DbType.DateTime, adv_BDate);
                this.GARRERIAMain.DbMain.AddInParameter(objCMD, "EDate", DbType.DateTime, adv_EDate);
                if (this.DataSet.Tables["Pr_Insurance"] != null) this.DataSet.Tables["Pr_Insurance"].Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(objCMD, this.DataSet, "Pr_Insurance");

                #region [03/05/2017]: Tránh Làm ND Chửi Gộp
                // As in CheckList_Is_Paid_Ins, an empty result leaves all main rows untouched,
                // including their Adv_ amounts.
                if (this.DataSet.Tables["Pr_Insurance"].Rows.Count > 0)
                {
                    Int16 direction = 0;
                    foreach (DataRow dr in this.DataSet.Tables[base.TableName].Rows)
                    {
                        if (dr.RowState.ToString() != "Deleted")
                        {
                            // The flag and the seven amounts are reset for each main row, so a row
                            // with no usable match gets 0 in all of them.
                            direction = 0;
                            adv_bsalary = 0;
                            adv_bins_ct_sin = 0;
                            adv_bins_ct_corp = 0;
                            adv_bins_curr_sin = 0;
                            adv_bins_curr_corp = 0;
                            adv_bins_old_sin = 0;
                            adv_bins_old_corp = 0;
                            foreach (DataRow drTemp in this.DataSet.Tables["Pr_Insurance"].Rows)
                            {
                                if (drTemp.RowState.ToString() != DataRowState.Deleted.ToString())
                                {
                                    if (drTemp["Tag"].ToString() == dr["Tag"].ToString())
                                    {
                                        // If the latest matching row has a nonzero
                                        // Ins_Salary_Reduction, the scan stops without copying.
                                        // The row then keeps direction 0 and zero amounts, even
                                        // when an older row in the window has no reduction.
                                        if (!GARRERIAMath.Equals(Convert.ToDecimal(drTemp["Ins_Salary_Reduction"]), decimal.Zero))
                                        {
                                            break;
                                        }

                                        #region Sao copy them

                                        adv_bsalary = Convert.ToDecimal(drTemp["Basic_Salary"]);
                                        adv_bins_ct_sin = Convert.ToDecimal(drTemp["Ins_Salary_Sin_CT"]);
                                        adv_bins_ct_corp = Convert.ToDecimal(drTemp["Ins_Salary_Corp_CT"]);
                                        adv_bins_curr_sin = Convert.ToDecimal(drTemp["Ins_Salary_Sin"]);
                                        adv_bins_curr_corp = Convert.ToDecimal(drTemp["Ins_Salary_Corp"]);
                                        adv_bins_old_sin = Convert.ToDecimal(drTemp["Ins_Salary_Sin_Old"]);
                                        adv_bins_old_corp = Convert.ToDecimal(drTemp["Ins_Salary_Corp_Old"]);
                                        #endregion
                                        direction = 1;
                                        break;
                                    }
                                }
                            }

                            // Each field is written only when it differs from the value found.
                            // Convert.ToDecimal throws on a DBNull column, which ends the method
                            // with false.
                            if (Convert.ToInt16(dr["Is_Advance"]) != direction)
                            {
                                dr["Is_Advance"] = direction;
                                dr.EndEdit();
                            }

                            if (Convert.ToDecimal(dr["Adv_Basic_Salary"]) != adv_bsalary)
                            {
                                dr["Adv_Basic_Salary"] = adv_bsalary;
                                dr.EndEdit();
                            }
                            if (Convert.ToDecimal(dr["Adv_Ins_Salary_Sin_CT"]) != adv_bins_ct_sin)
                            {
                                dr["Adv_Ins_Salary_Sin_CT"] = adv_bins_ct_sin;
                                dr.EndEdit();
                            }
                            if (Convert.ToDecimal(dr["Adv_Ins_Salary_Corp_CT"]) != adv_bins_ct_corp)
                            {
                                dr["Adv_Ins_Salary_Corp_CT"] = adv_bins_ct_corp;
                                dr.EndEdit();
                            }
                            if (Convert.ToDecimal(dr["Adv_Ins_Salary_Sin"]) != adv_bins_curr_sin)
                            {
                                dr["Adv_Ins_Salary_Sin"] = adv_bins_curr_sin;
                                dr.EndEdit();
                            }
                            if (Convert.ToDecimal(dr["Adv_Ins_Salary_Corp"]) != adv_bins_curr_corp)
                            {
                                dr["Adv_Ins_Salary_Corp"] = adv_bins_curr_corp;
                                dr.EndEdit();
                            }
                            if (Convert.ToDecimal(dr["Adv_Ins_Salary_Sin_Old"]) != adv_bins_old_sin)
                            {
                                dr["Adv_Ins_Salary_Sin_Old"] = adv_bins_old_sin;
                                dr.EndEdit();
                            }
                            if (Convert.ToDecimal(dr["Adv_Ins_Salary_Corp_Old"]) != adv_bins_old_corp)
                            {
                                dr["Adv_Ins_Salary_Corp_Old"] = adv_bins_old_corp;
                                dr.EndEdit();
                            }
                        }
                    }
                }
                #endregion

                return true;
                #endregion
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        #region Private Function
        /// <summary>
        /// Returns Period_Date plus 15 days from the first non-deleted Vw_Pr_Employee_Salary_DT row
        /// tagged pTag whose Period_Date is later than pValueToDefault, and returns Day_End when no
        /// such row is found. For example, a Period_Date of 1 Mar against a pValueToDefault of 28
        /// Feb gives 16 Mar.
        /// </summary>
        private System.DateTime GetPeriodFromSalaryDetail(string pTag, DateTime pValueToDefault)
        {
            // Lấy lại ngày Từ tính lương
            DateTime ofDay = this.Day_End;         // Giả sử phụ cấp Dòng đầu tiên là Không có ngày bắt đâu trong fom
            bool isAlwFound = false;
            foreach (DataRow dr in this.DataSet.Tables["Vw_Pr_Employee_Salary_DT"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                if (!pTag.Equals(dr["Tag"].ToString()))
                {
                    // Rows of one tag are taken to be adjacent, so the first row of another tag
                    // after a match ends the search.
                    if (isAlwFound) break;
                    continue;
                }
                isAlwFound = true;
                if (Convert.ToDateTime(dr["Period_Date"]).CompareTo(pValueToDefault) > 0)      
                {
                    // Nếu có Ngày Từ nhập trong Form ==> Lấy và dùng ngay
                    ofDay = Convert.ToDateTime(dr["Period_Date"]).AddDays(15);
                    break;      // Không cần duyệt nữa
                }
            }

            return ofDay;
        }
        /// <summary>
        /// Lay ro row
        /// </summary>
        private DataRow GetPeriodFromSalaryDetailRow(string pTag, DateTime pValueToDefault)
        {
            // Lấy lại ngày Từ tính lương
            bool isAlwFound = false;
            // Returns the first non-deleted row of Pr_Employee_SalaryDT tagged pTag with a
            // Period_Date on or before pValueToDefault, or null. This reads a different table from
            // GetPeriodFromSalaryDetail, and its date test is the reverse of that method's.
            foreach (DataRow dr in this.DataSet.Tables["Pr_Employee_SalaryDT"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                if (!pTag.Equals(dr["Tag"].ToString()))
                {
                    // Once the block of rows for pTag has been passed without a hit, null is
                    // returned at once instead of scanning the rest of the table.
                    if (isAlwFound) return null;
                    continue;
                }
                isAlwFound = true;
                if (Convert.ToDateTime(dr["Period_Date"]).CompareTo(pValueToDefault) <= 0)
                {
                    return dr;      // Không cần duyệt nữa
                }
            }

            return null;
        }
        #endregion

    }
}
