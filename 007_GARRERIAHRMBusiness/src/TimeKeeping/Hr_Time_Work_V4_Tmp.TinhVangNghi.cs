/*
 * Adds absence results to one employee's summary row, drow, which is updated in place.
 * TinhVangNghi first gathers absence column names from the employee's period rows into a comma
 * list in MaVang. It then walks the employee's NghiLam leave records. Leave with an existing
 * NGHI_HUONG_ allowance column adds its amount and day counts directly. Other leave adds the day
 * counts plus the minutes it overlaps each period row, written to the paid-leave column.
 * pDsVangNghi must hold DmBp, NghiLam and DmPhuCap tables.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data;
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        private static void TinhVangNghi(DataSet pDsVangNghi, DataRow drow, DataRow[] datarows)
        {
            // Rows in datarows are matched by drow's Ma_nv, so rows for other employees are
            // ignored; null or empty datarows returns before anything is written.
            if (datarows == null || datarows.Length < 1) return;
            string strMaVang = string.Empty;
            // Default department suffix for the column lookup; it is reset after each row because
            // the trial branch may replace it.
            string strMaBp_ThuViec = drow["Ma_BP"].ToString();
            DataRow drowdebp;
            foreach (DataRow drow2 in datarows)
            {
                if (drow["Ma_nv"].ToString() == drow2["Ma_nv"].ToString())
                {
                    bool blnthuviec = Convert.ToBoolean(drow2["Thu_Viec"]);
                    bool bool_Nghi_tren_bp = Convert.ToBoolean(drow2["Nghi_tren_Bp"]);
                    // Trial rows not marked Nghi_tren_Bp take the code from the DmBp row found by
                    // drow's Ma_BP; Rows.Find needs a primary key on DmBp, and a missing row keeps
                    // the default.
                    if ((blnthuviec && !bool_Nghi_tren_bp))
                    {
                        DataRowCollection rows = pDsVangNghi.Tables["DmBp"].Rows;
                        object[] keys = { drow["Ma_BP"] };
                        drowdebp = rows.Find(keys);
                        if (drowdebp != null)
                        {
                            strMaBp_ThuViec = drowdebp["Ma_BP"].ToString();
                        }
                    }

                    // The name comes from a per-department field, e.g. Ma_BP 'ab' reads
                    // Ma_Vang_Trong_NLAB, and is stored in unpaid form, so NGHI_HUONG_X becomes
                    // NGHI_KHONG_LUONG_X.
                    string strCol = drow2["Ma_Vang_Trong_NL" + strMaBp_ThuViec.ToUpper()].ToString().ToUpper();
                    strCol = strCol.Replace("NGHI_HUONG_", "NGHI_KHONG_LUONG_");
                    if (string.IsNullOrEmpty(strCol) == false)
                    {
                        if (drow.Table.Columns.Contains(strCol))
                        {
                            // Repeats are skipped by a substring test on the accumulated list,
                            // which ends with a trailing comma.
                            if (strMaVang.IndexOf(strCol) < 0)
                            {
                                if (string.IsNullOrEmpty(strCol) == false)
                                    strMaVang = strMaVang + strCol + ",";
                            }
                        }
                    }
                    strMaBp_ThuViec = drow["Ma_BP"].ToString();
                }
            }
            // MaVang is written only when a name was collected, so any earlier value is otherwise
            // kept.
            if (string.IsNullOrEmpty(strMaVang) == false)
                drow["MaVang"] = strMaVang;


            if (pDsVangNghi.Tables["NghiLam"].Rows.Count <= 0) return;
            // Each leave record adds its three day counts to drow exactly once, whichever branch
            // below handles it.
            DataRow[] drangngay = pDsVangNghi.Tables["NghiLam"].Select("Ma_nv = '" + drow["Ma_nv"] + "'");
            if (drangngay == null || drangngay.Length < 1) return;
            for (int i = 0; i < drangngay.Length; i++)
            {
                string strPhuCap = drangngay[i]["Phu_Cap"].ToString();
                // This branch adds Tong_Cong_Phu_Cap, rounded to the allowance's decimal places
                // from DmPhuCap, and skips the overlap calculation.
                if (strPhuCap.StartsWith("NGHI_HUONG_"))
                {
                    if (drow.Table.Columns.Contains(strPhuCap))
                    {
                        int intdecimal = GetDecimalPlaces(strPhuCap, true, pDsVangNghi.Tables["DmPhuCap"]);
                        decimal decTemp = Functions.Round(Convert.ToDecimal(drangngay[i]["Tong_Cong_Phu_Cap"]) * new decimal(1.0), intdecimal);
                        drow[strPhuCap] = Convert.ToDecimal(drow[strPhuCap]) + decTemp;
                        drow["Tong_Ngay_Nghi_Huong"] = Convert.ToInt32(drow["Tong_Ngay_Nghi_Huong"]) + Convert.ToInt32(drangngay[i]["So_Ngay_Duoc_Huong"]);
                        drow["Tong_Ngay_Nghi_Co_Phep"] = Convert.ToInt32(drow["Tong_Ngay_Nghi_Co_Phep"]) + Convert.ToInt32(drangngay[i]["So_Ngay_Nghi_Co_Phep"]);
                        drow["Tong_Ngay_Nghi_Ko_Phep"] = Convert.ToInt32(drow["Tong_Ngay_Nghi_Ko_Phep"]) + Convert.ToInt32(drangngay[i]["So_Ngay_Ko_Phep"]);
                        continue;
                    }
                }

                DateTime dttungay = Convert.ToDateTime(drangngay[i]["Ngay_Bat_Dau"]);
                DateTime dttuseday = Convert.ToDateTime(drangngay[i]["Ngay_Ket_Thuc"]);
                drow["Tong_Ngay_Nghi_Huong"] = Convert.ToInt32(drow["Tong_Ngay_Nghi_Huong"]) + Convert.ToInt32(drangngay[i]["So_Ngay_Duoc_Huong"]);
                drow["Tong_Ngay_Nghi_Co_Phep"] = Convert.ToInt32(drow["Tong_Ngay_Nghi_Co_Phep"]) + Convert.ToInt32(drangngay[i]["So_Ngay_Nghi_Co_Phep"]);
                drow["Tong_Ngay_Nghi_Ko_Phep"] = Convert.ToInt32(drow["Tong_Ngay_Nghi_Ko_Phep"]) + Convert.ToInt32(drangngay[i]["So_Ngay_Ko_Phep"]);
                strMaBp_ThuViec = drow["Ma_BP"].ToString();
                foreach (DataRow drow2 in datarows)
                {
                    if (drow["Ma_nv"].ToString() == drow2["Ma_nv"].ToString())
                    {
                        DateTime dtpctungay = Convert.ToDateTime(drow2["Tu_Ngay"]);
                        DateTime dtpctuseday = Convert.ToDateTime(drow2["Den_Ngay"]);
                        bool blnthuviec = Convert.ToBoolean(drow2["Thu_Viec"]);
                        bool bold_Cong_Nghi_Neu_Di_Lam = Convert.ToBoolean(drow2["bold_Cong_Nghi_Neu_Di_Lam"]);
                        short short_kieu_cong_nghi_neu_di_lam = Convert.ToInt16(drow2["Kieu_Cong_Nghi_Neu_DilLam"]);
                        decimal dec_he_so_cong_nghi_neu_di_lam = Convert.ToDecimal(drow2["He_So_Cong_Nghi_Neu_DilLam"]);
                        int int_nguyen_cong_nghi_neu_di_lam = Convert.ToInt32(drow2["Nguyen_Cong_Nghi_Neu_DilLam"]);
                        int int_rieng_cong_nghi_neu_di_lam = Convert.ToInt32(drow2["Rieng_Cong_Nghi_Neu_DilLam"]);
                        TimeSpan dectime = TimeSpan.Zero;
                        // Trial rows start the period one day earlier; rows flagged
                        // bold_Cong_Nghi_Neu_Di_Lam end it one day earlier.
                        if (blnthuviec)
                        {
                            dtpctungay = dtpctungay.AddDays(-1);
                            if (!Convert.ToBoolean(drow2["Nghi_tren_Bp"]))
                            {
                                DataRowCollection rows = pDsVangNghi.Tables["DmBp"].Rows;
                                object[] keys = { drow["Ma_BP"] };
                                drowdebp = rows.Find(keys);
                                if (drowdebp != null)
                                {
                                    strMaBp_ThuViec = drowdebp["Ma_BP"].ToString();
                                }
                            }
                        }
                        if (bold_Cong_Nghi_Neu_Di_Lam) dtpctuseday = dtpctuseday.AddDays(-1);

                        // The mapping runs the other way here, so minutes land in the NGHI_HUONG_
                        // column for the same code.
                        string strColT = drow2["Ma_Vang_Trong_NL" + strMaBp_ThuViec.ToUpper()].ToString().ToUpper();
                        strColT = strColT.Replace("NGHI_KHONG_LUONG_", "NGHI_HUONG_");
                        if (string.IsNullOrEmpty(strColT) == false)
                        {
                            if (drow.Table.Columns.Contains(strColT))
                            {
                                int intdecimal = GetDecimalPlaces(strColT, true, pDsVangNghi.Tables["DmPhuCap"]);
                                // The four cases give the overlap of leave and period: the leave
                                // covers the period, ends inside it, starts inside it, or lies
                                // strictly inside. For example, leave from the 1st to the 3rd
                                // against a period from the 2nd to the 5th hits the second case,
                                // giving one day. With no overlap, dectime stays zero.
                                if ((dttungay.CompareTo(dtpctungay) <= 0) && (dttuseday.CompareTo(dtpctuseday) >= 0)) //bat đầu nghỉ                 
                                    dectime = dtpctuseday.Subtract(dtpctungay);
                                else if ((dttungay.CompareTo(dtpctungay) <= 0) && (dttuseday.CompareTo(dtpctungay) > 0) && (dttuseday.CompareTo(dtpctuseday) <= 0))
                                    dectime = dttuseday.Subtract(dtpctungay);
                                else if (dttungay.CompareTo(dtpctungay) >= 0 && dttungay.CompareTo(dtpctuseday) < 0 && dttuseday.CompareTo(dtpctuseday) >= 0)
                                    dectime = dtpctuseday.Subtract(dttungay);
                                else if (dttungay.CompareTo(dtpctungay) > 0 && dttuseday.CompareTo(dtpctuseday) < 0)
                                    dectime = dttuseday.Subtract(dttungay);
                                // Only a positive span of at least a minute adds anything; a span
                                // of seconds alone is ignored.
                                if (dectime.Days > 0 || dectime.Hours > 0 || dectime.Minutes > 0)
                                {
                                    // The Days, Hours and Minutes parts of the overlap are counted
                                    // as minutes. For example, 2 h 30 min adds 150 after rounding
                                    // to the allowance's decimal places.
                                    decimal decTemp = Functions.Round(Convert.ToDecimal((dectime.Days * 1440 + dectime.Hours * 60 + dectime.Minutes) * 1.0 / 1), intdecimal);
                                    drow[strColT] = Convert.ToDecimal(drow[strColT]) + decTemp;
                                }
                            }
                        }
                    }
                }
            }

            // Commits any pending edit on drow; the early returns above leave this call out.
            drow.EndEdit();
        }
    }
}
