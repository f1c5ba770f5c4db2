/*
 * Fills the address fields of an edit row from a delimited text value stored in its column A. The
 * text is split into segments, and fixed positions (counted from the end for longer inputs) are
 * resolved through Hr_Employee_Address_New lookups against GARRERIAMain. The checkShowDetail box
 * chooses between two modes. In the unchecked mode, the matched province and district texts are
 * then reconciled against dm_provinces_v2 and dm_districts_v2. The results go into TINH_THANH_PHO,
 * QUAN_HUYEN and PHUONG_XA, and into the _HKTT columns when checkCom is checked. Several empty
 * lookup results end the method first, leaving the row unchanged.
 */
using DevExpress.Data.Filtering;
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Scan_Identity_No_V2_EditList: FrmDataEditList
    {
        #region Private Function
        /// <summary>
        /// Reads column A of the given row and writes the resolved address back into the same row,
        /// so the caller sees the result directly in drEdit; nothing is returned.
        /// </summary>
        private void ResolveAddressRow(DataRow drEdit)
        {
            #region 1.Sinh địa chỉ tự động
            // A null row ends the method with no change.
            if (drEdit == null)
            {
                return;
            }
            // Column A is read as text; a DBNull value converts to an empty string and is then
            // stopped by the length check below.
            string QRDATA = drEdit["A"].ToString();

            // The accumulators start empty, and whatever is still empty at the write-back is
            // written to the row as an empty string. For example, a 10-segment input in checked
            // mode never sets diachi, so PHUONG_XA is cleared.
            string maTinhCu = "";
            string maHuyenCu = "";
            string diachi = "";
            string diachiTinhOld = "";
            string diachiHuyenOld = "";
            string diachiXaOld = "";
            string diachitinh = "";
            string diachihuyen = "";
            if (QRDATA != null)
            {
                // Values of 15 characters or fewer after trimming leave the row untouched, because
                // all the writing happens inside this block.
                if (QRDATA.ToString().Trim().Length > 15)
                {
                    string TTCDTinhHuyenXaTDP = QRDATA.ToString().Trim();
                    // Starts as an empty array; both branches below replace it, so the segment
                    // count checks always see a split result.
                    string[] arayTTCDTinhHuyenXaTDP = { };

                    // Whether the marker text "<#!#>" is present decides which of two single
                    // delimiter characters the value is split on.
                    if (TTCDTinhHuyenXaTDP.Contains("<#!#>"))
                    {
                        string abc = TTCDTinhHuyenXaTDP.Trim();
                        // String.Split without options keeps empty entries, so adjacent delimiters
                        // produce empty segments; the Length > 0 checks below depend on that.
                        char[] myCharArray = new char[1]; myCharArray[0] = (Char)34; arayTTCDTinhHuyenXaTDP = abc.Split(myCharArray);
                    }
                    else
                    {
                        string abc = TTCDTinhHuyenXaTDP.Trim();
                        // Same split with the other delimiter character; the positional rules
                        // below apply the same way to both results.
                        char[] myCharArray = new char[1]; myCharArray[0] = (Char)79; arayTTCDTinhHuyenXaTDP = abc.Split(myCharArray);
                    }

                    // When checked, province and commune IDs come from the _New lookups. When
                    // unchecked, the _OLD chain of province, district and commune checks runs, and
                    // its texts are reconciled in the database step further down.
                    if (checkShowDetail.CheckBox.Checked)
                    {
                        // With exactly 9 segments, positions 8, 6 and 4 hold the province text,
                        // the text passed to the commune lookup and the text kept as diachi, every
                        // second segment counting back from the last.
                        if ((Convert.ToInt32(arayTTCDTinhHuyenXaTDP.Count()) == 9))
                        {
                            if (arayTTCDTinhHuyenXaTDP[8].Length > 0)
                            {
                                // The returned province ID is the key for the commune lookup, and
                                // an empty result ends the method. If segment 8 itself is empty,
                                // no lookup runs: diachitinh stays empty, the steps below are
                                // skipped, and empty values are written.
                                diachitinh = Hr_Employee_Address_New.Get_DM_PROVINCES_ID_New(GARRERIAMain, arayTTCDTinhHuyenXaTDP[8].Trim());
                                if (string.IsNullOrEmpty(diachitinh))
                                {
                                    return;
                                }
                            }
                            // Runs only when segment 6 is non-empty and a province ID was found;
                            // otherwise diachihuyen stays empty, which also blocks the street
                            // step.
                            if (arayTTCDTinhHuyenXaTDP[6].Length > 0)
                            {
                                if (!string.IsNullOrEmpty(diachitinh))
                                {
                                    // The commune lookup is scoped by the province ID. Its result
                                    // is stored in diachihuyen, and an empty result ends the
                                    // method.
                                    diachihuyen = Hr_Employee_Address_New.Get_DM_COMMUNES_ID_New(GARRERIAMain, arayTTCDTinhHuyenXaTDP[6].Trim(), diachitinh);
                                    if (string.IsNullOrEmpty(diachihuyen))
                                    {
                                        return;
                                    }
                                }
                            }
                            // Segment 4 is kept as diachi only once the commune lookup has
                            // produced a value.
                            if (arayTTCDTinhHuyenXaTDP[4].Length > 0)
                            {
                                if (!string.IsNullOrEmpty(diachihuyen))
                                {
                                    diachi = arayTTCDTinhHuyenXaTDP[4].Trim();
                                }
                            }
                        }
                        else if ((Convert.ToInt32(arayTTCDTinhHuyenXaTDP.Count()) == 10))
                        {
                            // With 10 segments everything moves up by one, with the province at 9
                            // and the commune at 7. No segment is taken for diachi here.
                            if (arayTTCDTinhHuyenXaTDP[9].Length > 0)
                            {
                                diachitinh = Hr_Employee_Address_New.Get_DM_PROVINCES_ID_New(GARRERIAMain, arayTTCDTinhHuyenXaTDP[9].Trim());
                                if (string.IsNullOrEmpty(diachitinh))
                                {
                                    return;
                                }
                            }
                            if (arayTTCDTinhHuyenXaTDP[7].Length > 0)
                            {
                                // Equivalent to the IsNullOrEmpty check in the 9-segment case,
                                // since diachitinh starts as "" and a null or empty lookup result
                                // has already returned.
                                if (diachitinh != string.Empty)
                                {
                                    diachihuyen = Hr_Employee_Address_New.Get_DM_COMMUNES_ID_New(GARRERIAMain, arayTTCDTinhHuyenXaTDP[7].Trim(), diachitinh);
                                    if (string.IsNullOrEmpty(diachihuyen))
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        else if ((Convert.ToInt32(arayTTCDTinhHuyenXaTDP.Count()) > 10))
                        {
                            // For more than 10 segments, positions are counted from the end, with
                            // vitriTinh three before the count. For example, 13 segments put the
                            // province at 10, the commune at 8 and the street parts at 6 and
                            // below.
                            int vitriTinh = Convert.ToInt32(arayTTCDTinhHuyenXaTDP.Count()) - 3;


                            if (arayTTCDTinhHuyenXaTDP[vitriTinh].Length > 0)
                            {
                                diachitinh = Hr_Employee_Address_New.Get_DM_PROVINCES_ID_New(GARRERIAMain, arayTTCDTinhHuyenXaTDP[vitriTinh].Trim());
                                if (string.IsNullOrEmpty(diachitinh))
                                {
                                    return;
                                }
                            }
                            // The commune text sits two before the province; since the count is at
                            // least 11, vitriTinh is at least 8 and this index stays in range.
                            if (arayTTCDTinhHuyenXaTDP[vitriTinh - 2].Length > 0)
                            {
                                if (diachitinh != string.Empty)
                                {
                                    diachihuyen = Hr_Employee_Address_New.Get_DM_COMMUNES_ID_New(GARRERIAMain, arayTTCDTinhHuyenXaTDP[vitriTinh - 2].Trim(), diachitinh);
                                    if (string.IsNullOrEmpty(diachihuyen))
                                    {
                                        return;
                                    }
                                }
                            }
                            // Unlike the 9-segment case, street collection here does not require a
                            // commune result, only a non-empty segment four before the province.
                            if (arayTTCDTinhHuyenXaTDP[vitriTinh - 4].Length > 0)
                            {
                                diachi = string.Empty;
                                // Walks back every second segment down to index 1 and joins them
                                // with commas, untrimmed. With 13 segments, i takes 6, 4 and 2,
                                // giving "s6,s4,s2"; an empty segment while diachi is still empty
                                // adds nothing and no comma.
                                for (int i = (vitriTinh - 4); i >= 1; i -= 2)
                                {
                                    diachi = (diachi + (string.IsNullOrEmpty(diachi) ? arayTTCDTinhHuyenXaTDP[i] : ("," + arayTTCDTinhHuyenXaTDP[i])));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unchecked mode with 7 segments: positions 6, 4, 2 and 0 are checked as
                        // province, district, commune and street, each lookup scoped by the code
                        // found one level up.
                        if ((Convert.ToInt32(arayTTCDTinhHuyenXaTDP.Count()) == 7))
                        {
                            if (arayTTCDTinhHuyenXaTDP[6].Length > 0)
                            {
                                // If the province segment is empty or its lookup returns empty,
                                // nothing is resolved but the method does not return. The row is
                                // then written with empty address values further down.
                                if (Hr_Employee_Address_New.Get_PROVINCES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[6].Trim()) != string.Empty)
                                {
                                    diachiTinhOld = arayTTCDTinhHuyenXaTDP[6].Trim();
                                    maTinhCu = Hr_Employee_Address_New.Get_PROVINCES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[6].Trim());
                                    // From here, any level that is empty or not found ends the
                                    // method; only a full province, district and commune match
                                    // reaches the street segment.
                                    if (arayTTCDTinhHuyenXaTDP[4].Length > 0)
                                    {
                                        if (Hr_Employee_Address_New.Get_DISTRICT_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[4].Trim(), maTinhCu) != string.Empty)
                                        {
                                            diachiHuyenOld = arayTTCDTinhHuyenXaTDP[4].Trim();
                                            maHuyenCu = Hr_Employee_Address_New.Get_DISTRICT_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[4].Trim(), maTinhCu);
                                            if (arayTTCDTinhHuyenXaTDP[2].Length > 0)
                                            {
                                                if (Hr_Employee_Address_New.Get_DM_COMMUNES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[2].Trim(), maHuyenCu) != string.Empty)
                                                {
                                                    diachiXaOld = arayTTCDTinhHuyenXaTDP[2].Trim();
                                                    string maXaCu = Hr_Employee_Address_New.Get_DM_COMMUNES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[2].Trim(), maHuyenCu.ToString());
                                                    // Segment 0 becomes diachi only after all three
                                                    // levels have matched; if it is empty, diachi stays
                                                    // empty and the row is still written.
                                                    if (arayTTCDTinhHuyenXaTDP[0].Length > 0)
                                                    {
                                                        diachi = arayTTCDTinhHuyenXaTDP[0].Trim();
                                                    }
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        else if ((Convert.ToInt32(arayTTCDTinhHuyenXaTDP.Count()) == 8))
                        {
                            // With 8 segments, province, district and commune are at 7, 5 and 3
                            // and follow the same return rules. No street segment is taken, so
                            // PHUONG_XA ends up empty.
                            if (arayTTCDTinhHuyenXaTDP[7].Length > 0)
                            {
                                if (Hr_Employee_Address_New.Get_PROVINCES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[7].Trim()) != string.Empty)
                                {
                                    diachiTinhOld = arayTTCDTinhHuyenXaTDP[7].Trim();
                                    maTinhCu = Hr_Employee_Address_New.Get_PROVINCES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[7].Trim());
                                    if (arayTTCDTinhHuyenXaTDP[5].Length > 0)
                                    {
                                        if (Hr_Employee_Address_New.Get_DISTRICT_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[5].Trim(), maTinhCu) != string.Empty)
                                        {
                                            diachiHuyenOld = arayTTCDTinhHuyenXaTDP[5].Trim();
                                            maHuyenCu = Hr_Employee_Address_New.Get_DISTRICT_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[5].Trim(), maTinhCu);
                                            if (arayTTCDTinhHuyenXaTDP[3].Length > 0)
                                            {
                                                if (Hr_Employee_Address_New.Get_DM_COMMUNES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[3].Trim(), maHuyenCu) != string.Empty)
                                                {
                                                    diachiXaOld = arayTTCDTinhHuyenXaTDP[3].Trim();
                                                    string maXaCu = Hr_Employee_Address_New.Get_DM_COMMUNES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[3].Trim(), maHuyenCu.ToString());
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        else if ((Convert.ToInt32(arayTTCDTinhHuyenXaTDP.Count()) > 8))
                        {
                            // For more than 8 segments, the province is the last segment. For
                            // example, 11 segments give province 10, district 8, commune 6 and
                            // street parts 4 and 2.
                            int vitriTinh = Convert.ToInt32(arayTTCDTinhHuyenXaTDP.Count()) - 1;


                            // The same chained rules as the 7-segment case apply, with every index
                            // derived from vitriTinh; a count of at least 9 keeps vitriTinh - 6 at
                            // 2 or more.
                            if (arayTTCDTinhHuyenXaTDP[vitriTinh].Length > 0)
                            {
                                if (Hr_Employee_Address_New.Get_PROVINCES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[vitriTinh].Trim()) != string.Empty)
                                {
                                    diachiTinhOld = arayTTCDTinhHuyenXaTDP[vitriTinh].Trim();
                                    maTinhCu = Hr_Employee_Address_New.Get_PROVINCES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[vitriTinh].Trim());
                                    if (arayTTCDTinhHuyenXaTDP[vitriTinh - 2].Length > 0)
                                    {
                                        if (Hr_Employee_Address_New.Get_DISTRICT_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[vitriTinh - 2].Trim(), maTinhCu) != string.Empty)
                                        {
                                            diachiHuyenOld = arayTTCDTinhHuyenXaTDP[vitriTinh - 2].Trim();
                                            maHuyenCu = Hr_Employee_Address_New.Get_DISTRICT_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[vitriTinh - 2].Trim(), maTinhCu);
                                            if (arayTTCDTinhHuyenXaTDP[vitriTinh - 4].Length > 0)
                                            {
                                                if (Hr_Employee_Address_New.Get_DM_COMMUNES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[vitriTinh - 4].Trim(), maHuyenCu) != string.Empty)
                                                {
                                                    diachiXaOld = arayTTCDTinhHuyenXaTDP[vitriTinh - 4].Trim();
                                                    string maXaCu = Hr_Employee_Address_New.Get_DM_COMMUNES_ID_OLD(GARRERIAMain, arayTTCDTinhHuyenXaTDP[vitriTinh - 4].Trim(), maHuyenCu.ToString());
                                                    // Street parts are collected only when the segment
                                                    // six before the province is non-empty.
                                                    if (arayTTCDTinhHuyenXaTDP[vitriTinh - 6].Length > 0)
                                                    {
                                                        diachi = string.Empty;
                                                        // Joins every second segment from vitriTinh - 6 down
                                                        // to index 1, trimmed this time and separated by
                                                        // commas; with 11 segments this yields "s4,s2".
                                                        for (int i = (vitriTinh - 6); i >= 1; i -= 2)
                                                        {
                                                            diachi = (diachi + (string.IsNullOrEmpty(diachi) ? (arayTTCDTinhHuyenXaTDP[i].Trim()) : ("," + arayTTCDTinhHuyenXaTDP[i].Trim())));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    // Reconciliation only acts in unchecked mode, once both the old province and
                    // district texts were matched. Any exception inside is caught and discarded,
                    // and the write-back below runs either way with the values resolved so far.
                    try
                    {
                        //Tren tu Cu
                        if (!string.IsNullOrEmpty(diachiTinhOld))
                        {
                            if (!string.IsNullOrEmpty(diachiHuyenOld))
                            {
                                if (!string.IsNullOrEmpty(diachiTinhOld))
                                {
                                    if (!checkShowDetail.CheckBox.Checked)
                                    {
                                        // Matches the province text against provinces_code and the
                                        // district text against district_code, joining districts
                                        // to their province through provinces_id.
                                        string SQL_GetPCTByOldID = @"select a.*,b.district_aid,b.district_name,b.district_id from dm_provinces_v2 a inner join dm_districts_v2 b on a.id = b.provinces_id where b.district_code = @district_code and a.provinces_code = @provinces_code";
                                        DbCommand cmdGetPCTByOldID = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL_GetPCTByOldID);
                                        this.GARRERIAMain.DbMain.AddInParameter(cmdGetPCTByOldID, "@provinces_code", DbType.String, T.IsNotNull(diachiTinhOld, ""));
                                        this.GARRERIAMain.DbMain.AddInParameter(cmdGetPCTByOldID, "@district_code", DbType.String, T.IsNotNull(diachiHuyenOld, ""));
                                        this.GARRERIAMain.DbMain.AddInParameter(cmdGetPCTByOldID, "@district_aid", DbType.String, T.IsNotNull(diachiXaOld, ""));
                                        DataTable dtGetPCTByOldID = this.GARRERIAMain.DbMain.LoadDataTable(cmdGetPCTByOldID, "PCT");
                                        // The first returned row replaces diachitinh and
                                        // diachihuyen only when both its QUAN_HUYEN and
                                        // TINH_THANH_PHO columns are non-empty. The street text in
                                        // diachi is left as it is.
                                        if (dtGetPCTByOldID.Rows.Count > 0)
                                        {
                                            var r = dtGetPCTByOldID.AsEnumerable().FirstOrDefault();
                                            if (r[QUAN_HUYEN].ToString() != "")
                                            {
                                                if (r[TINH_THANH_PHO].ToString() != "")
                                                {
                                                    diachitinh = r[TINH_THANH_PHO].ToString();
                                                    diachihuyen = r[QUAN_HUYEN].ToString();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // When the code match finds nothing, a second query
                                            // filtered by district_aid and the province id is
                                            // tried. Its first row is applied under the same rule
                                            // that both columns must be non-empty.
                                            string SQLcapnhatPCT = @"select a.*,b.district_aid,b.district_name,b.district_id from dm_provinces_v2 a inner join dm_districts_v2 b on a.id = b.provinces_id where b.district_aid = @district_aid and a.id = @provinces_id";
                                            DbCommand cmdSQLcapnhatPCT = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLcapnhatPCT);
                                            this.GARRERIAMain.DbMain.AddInParameter(cmdSQLcapnhatPCT, "@provinces_code", DbType.String, T.IsNotNull(diachiTinhOld, ""));
                                            this.GARRERIAMain.DbMain.AddInParameter(cmdSQLcapnhatPCT, "@district_code", DbType.String, T.IsNotNull(diachiHuyenOld, ""));
                                            this.GARRERIAMain.DbMain.AddInParameter(cmdSQLcapnhatPCT, "@district_aid", DbType.String, T.IsNotNull(diachiXaOld, ""));
                                            DataTable dtSQLcapnhatPCT = this.GARRERIAMain.DbMain.LoadDataTable(cmdSQLcapnhatPCT, "PCT");
                                            if (dtSQLcapnhatPCT.Rows.Count > 0)
                                            {
                                                var r = dtSQLcapnhatPCT.AsEnumerable().FirstOrDefault();
                                                if (r[QUAN_HUYEN].ToString() != "")
                                                {
                                                    if (r[TINH_THANH_PHO].ToString() != "")
                                                    {
                                                        diachitinh = r[TINH_THANH_PHO].ToString();
                                                        diachihuyen = r[QUAN_HUYEN].ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {

                    }

                    // Both branches write the same three fields; the unchecked one additionally
                    // copies the whole column A text into ADRESS when checkCom is checked.
                    if (!checkShowDetail.CheckBox.Checked)
                    {
                        drEdit[TINH_THANH_PHO] = diachitinh;
                        drEdit[QUAN_HUYEN] = diachihuyen;
                        drEdit[PHUONG_XA] = diachi;
                        // checkCom mirrors the resolved province, district and street values into
                        // the _HKTT columns as well.
                        if (checkCom.CheckBox.Checked)
                        {
                            drEdit[GARRERIAEntity.HR_EMPLOYEE_TEMP.ADRESS] = QRDATA;
                            drEdit[TINH_THANH_PHO_HKTT] = diachitinh;
                            drEdit[QUAN_HUYEN_HKTT] = diachihuyen;
                            drEdit[PHUONG_XA_HKTT] = diachi;
                        }
                    }
                    else
                    {
                        // In checked mode, diachihuyen holds the result of the commune lookup, and
                        // that is what goes into QUAN_HUYEN.
                        drEdit[TINH_THANH_PHO] = diachitinh;
                        drEdit[QUAN_HUYEN] = diachihuyen;
                        drEdit[PHUONG_XA] = diachi;
                        if (checkCom.CheckBox.Checked)
                        {
                            drEdit[TINH_THANH_PHO_HKTT] = diachitinh;
                            drEdit[QUAN_HUYEN_HKTT] = diachihuyen;
                            drEdit[PHUONG_XA_HKTT] = diachi;
                        }
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
