/*
 * Holds three static helpers: one writes a notification log record, one tests whether a time falls
 * inside configured daily windows, and one builds a tax registration declaration, signs it and
 * wraps it in a message envelope. GetXmlTKhai reads its header values from the first row of
 * ObjectList[0], its flag values from the mPrint_Receipt_Detail rows, and its lists from copies of
 * ObjectList[2] to ObjectList[6]. It then assembles them into one TKhai object and passes it to
 * CreateXML with filename. SignSavisTT78 is then called with filename and filename2. On success,
 * filename is reused for the envelope, and the result is saved to filename2, which is the path
 * returned.
 */
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;


namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {

        /// <summary>
        /// Static and public, so one value is shared by every caller of PrintsExport; it starts as
        /// null.
        /// </summary>
        public static Database mDbLastYear = null;
        /// <summary>
        /// The logger is named after the declaring type, found through reflection at type
        /// initialization.
        /// </summary>
        private static readonly log4net.ILog mLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fills one new Pos_Notifications_Log row from the arguments and the server time, then
        /// writes it with UpdateData. Errors are handed to the exception manager and not rethrown,
        /// so the caller never sees a failed log write.
        /// </summary>
        public static void Add_Pos_Notifications_log(Base.Systems.GARRERIAMain mGARRERIAMain
                                , Guid fr_key, string tran_id
                                 , string notifications_Id, string notifications_Type
                                 , string comments, bool is_send_sms, bool is_send_mail
                                 , string phone_send, string pr_detail_id
                                 , string mailTo, string mailCc, string mailBcc
                                 , string organization_id, string clientMachineName, string clientIP
                                 , string user_id, string templateId = "", string branchName = "")
        {
            // A null comments argument throws at the Length check below; the general catch takes
            // it, and no row is written.
            try
            {
                // Get ngày giờ
                DateTime localHour = Functions.GetDateTimeServer(mGARRERIAMain);
                // DATE_SENT gets only the date part and TIME_SENT the full value; both come from
                // the same reading, so they always agree on the day.
                DateTime hoursendsms = localHour.Date;

                // The log object and its new row are created on each call; nothing is kept between
                // calls.
                var mPos_Notifications_Log = new POSBusiness.Sale.Pos_Notifications_Log(mGARRERIAMain, true);
                var newRow = mPos_Notifications_Log.AddNew();

                newRow["FR_KEY"] = fr_key;
                newRow["TRAN_ID"] = tran_id;
                newRow["COMPUTER"] = clientMachineName;
                newRow["COMPUTER_IP"] = clientIP;
                newRow["NOTIFICATIONS_ID"] = notifications_Id;
                newRow["NOTIFICATIONS_TYPE"] = notifications_Type;
                // Truncation keeps the first 999 characters of any text of 1000 or more
                // characters. For example, 1500 characters become 999, while 999 characters pass
                // unchanged.
                if (comments.Length >= 1000)
                {
                    comments = comments.Substring(0, 999);
                }
                newRow["COMMENTS"] = comments;
                newRow["IS_SEND_SMS"] = is_send_sms;
                newRow["IS_SEND_EMAIL"] = is_send_mail;
                newRow["DATE_SENT"] = hoursendsms;
                newRow["TIME_SENT"] = localHour;
                newRow["PHONE_SEND"] = phone_send;
                newRow["PR_DETAIL_ID"] = pr_detail_id;
                newRow["SEND_TO"] = mailTo;
                newRow["SEND_CC"] = mailCc;
                newRow["SEND_BCC"] = mailBcc;
                newRow["ORGANIZATION_ID"] = organization_id;
                newRow["USER_ID"] = user_id;
                newRow["TEMPLATE_ID"] = templateId;
                newRow["LABEL_ID"] = branchName;
                // The row's edit is ended first, so that its values are committed in the table
                // before UpdateData writes it.
                newRow.EndEdit();
                mPos_Notifications_Log.UpdateData();
            }
            catch (Base.Systems.GARRERIAException ex)
            {
                // Both catch blocks do the same thing: the exception is logged as a background
                // error and swallowed.
                mGARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
            catch (Exception ex)
            {
                mGARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Returns true when list_time is empty or when time_send falls inside any
        /// semicolon-separated "HH:mm - HH:mm" window, with both ends inclusive; otherwise it
        /// returns false. With the sample list, 12:00 fails both windows and returns false, while
        /// 09:00 matches the first window. Spaces around the numbers are accepted, because
        /// Convert.ToInt16 ignores leading and trailing white space.
        /// </summary>
        public static bool CheckBlockTimeSend(DateTime time_send, string list_time)
        {
            try
            {
                //08:30 - 11:30;13:30 - 17: 30
                if (list_time == string.Empty)
                {
                    // An empty list means no time restriction. A null list_time is not caught
                    // here: it throws at Split and ends in the catch, which returns false.
                    return true;
                }
                // The windows are built from midnight of the send day. A window that crosses
                // midnight, such as 22:00 - 02:00, can never match, because its end comes earlier
                // than its start.
                DateTime hoursendsms = time_send.Date;
                foreach (string child in list_time.Split(';'))
                {
                    // Pieces that do not split into exactly two times, or whose times do not have
                    // exactly two parts, are skipped without error.
                    string[] listHoursTime = child.Split('-');
                    if (listHoursTime.Length == 2)
                    {
                        string[] TimesFrom = listHoursTime[0].Split(':');
                        string[] TimesTo = listHoursTime[1].Split(':');
                        if (TimesFrom.Length == 2 && TimesTo.Length == 2)
                        {
                            // For the bounds 08:30 - 11:30, the time 11:30:00 matches but 11:30:30
                            // does not, because the end bound has no seconds.
                            if (time_send >= hoursendsms.AddHours(Convert.ToInt16(TimesFrom[0])).AddMinutes(Convert.ToInt16(TimesFrom[1])))
                            {
                                if (time_send <= hoursendsms.AddHours(Convert.ToInt16(TimesTo[0])).AddMinutes(Convert.ToInt16(TimesTo[1])))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A non-numeric hour or minute in any window checked before a match makes the
                // whole check return false, even if a later window would have matched.
                return false;
            }
            return false;
        }
        //Task đăng ký xuất hóa đơn máy tính tiền
        public static string GetXmlTKhai(Base.Systems.GARRERIAMain GARRERIAMain, Prints_ReceiptManager voucherManaer, string filename, string filename2, string name, string path, string pr_key, DataRow printrow)
        {
            // Either branch yields the trimmed setting, so a blank setting becomes "". The second
            // variable holds the DECIMAL_SYMBOL setting.
            var thousand_symbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim() == "" ?
                             "" :
                             GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();

            var numberOfCurrencyDigits = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim() == "" ?
                                         "" :
                                         GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            //
            var ds = default(DataSet);
            // The voucher tables are copied into this DataSet under fixed names, and the list
            // loops below read them back from it.
            ds = new DataSet();
            ShareBusiness.Prints.TK.TTChung tT78_2024 = new ShareBusiness.Prints.TK.TTChung();
            // The version value depends on TK_FORM in mPrint_Receipt: NEW selects PBAN_XML_TKHAI,
            // and any other value selects the _TDTT setting.
            if (voucherManaer.mPrint_Receipt.GetValue("TK_FORM").ToString() == "NEW")
            {
                tT78_2024.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TKHAI").ToString();
            }
            else
            {
                tT78_2024.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TKHAI_TDTT").ToString();
            }
            // This method has no try/catch, so an empty header table, a DBNull date or a failed
            // cast propagates to the caller.
            tT78_2024.MSo = voucherManaer.ObjectList[0].DataTable.Rows[0]["TK_CODE"].ToString();
            tT78_2024.Ten = voucherManaer.ObjectList[0].DataTable.Rows[0]["TK_NAME"].ToString();
            // HThuc is "1" for NEW, "2" for EDIT and "" for anything else. This reads TK_FORM from
            // the ObjectList[0] header row, not from mPrint_Receipt.
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["TK_FORM"].ToString() == "NEW")
            {
                tT78_2024.HThuc = "1";
            }
            else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["TK_FORM"].ToString() == "EDIT")
            {
                tT78_2024.HThuc = "2";
            }
            else
            {
                tT78_2024.HThuc = "";
            }
            // Each lookup may return null when no row matches; the name fields below then fall
            // back to empty strings.
            var PR_DETAIL = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            var rowsuborgQT = ObjectBase.GetRowByID(GARRERIAMain, "DM_VAT_COMPANY", "VAT_COMPANY_NAME", "VAT_COMPANY_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_PR_DETAIL_ID"].ToString());

            if (PR_DETAIL != null)
            {
                tT78_2024.TNNT = PR_DETAIL["PR_DETAIL_NAME"].ToString();
            }
            else
            {
                tT78_2024.TNNT = string.Empty;
            }
            tT78_2024.MST = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
            // MCQTQLy gets the raw VAT_PR_DETAIL_ID, the same id whose looked-up name fills
            // CQTQLy.
            tT78_2024.MCQTQLy = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_PR_DETAIL_ID"].ToString();
            if (rowsuborgQT != null)
            {
                tT78_2024.CQTQLy = rowsuborgQT["VAT_COMPANY_NAME"].ToString();
            }
            else
            {
                tT78_2024.CQTQLy = string.Empty;
            }
            tT78_2024.NLHe = voucherManaer.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();
            tT78_2024.DCLHe = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
            tT78_2024.DCTDTu = voucherManaer.ObjectList[0].DataTable.Rows[0]["EMAIL"].ToString();
            tT78_2024.DTLHe = voucherManaer.ObjectList[0].DataTable.Rows[0]["PHONE"].ToString();
            tT78_2024.DDanh = voucherManaer.ObjectList[0].DataTable.Rows[0]["PLACES"].ToString();
            // The direct DateTime cast throws if TRAN_DATE is DBNull. The same holds for DBO_LEGAL
            // below, so a blank legal birth date stops the export.
            tT78_2024.NLap = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString("yyyy-MM-dd");
            tT78_2024.TNDDPLuat = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_LEGAL_NAME"].ToString();
            tT78_2024.DTDDPLuat = voucherManaer.ObjectList[0].DataTable.Rows[0]["PHONE_LEGAL"].ToString();
            tT78_2024.CCCDan = voucherManaer.ObjectList[0].DataTable.Rows[0]["IDENTITY_NO_LEGAL"].ToString();
            tT78_2024.SHChieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["PASSPORT_NO_LEGAL"].ToString();
            tT78_2024.NSDDPLuat = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["DBO_LEGAL"]).ToString("yyyy-MM-dd");
            // GTinh is "0" for Female, "1" for Male and "" for any other or empty value.
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["SEX_LEGAL"].ToString() == ShareBusiness.HR.Hr_Employee_Sex.Female)
            {
                tT78_2024.GTinh = "0";
            }
            else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["SEX_LEGAL"].ToString() == ShareBusiness.HR.Hr_Employee_Sex.Male)
            {
                tT78_2024.GTinh = "1";
            }
            else
            {
                tT78_2024.GTinh = "";
            }

            // BRAVIRIADon
            ShareBusiness.Prints.TK.BRAVIRIADon BRAVIRIADon = new ShareBusiness.Prints.TK.BRAVIRIADon();
            ShareBusiness.Prints.TK.PThuc PThuc = new ShareBusiness.Prints.TK.PThuc();
            // Both method flags start at "0" and are set from the header METHOD_FORM. The detail
            // loop can raise either flag to "1" but never lowers it, so a CDDU header with one
            // CBTHOP detail row ends with both flags at "1".
            PThuc.CDDu = "0";
            PThuc.CBTHop = "0";
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["METHOD_FORM"].ToString() == "CDDU")
            {
                PThuc.CDDu = "1";
            }
            else
            {
                PThuc.CDDu = "0";
            }
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["METHOD_FORM"].ToString() == "CBTHOP")
            {
                PThuc.CBTHop = "1";
            }
            else
            {
                PThuc.CBTHop = "0";
            }

            // A BRAVIRIADon flag set to "1" by any detail row stays set for later rows. With no
            // detail rows, its fields stay unset.
            foreach (DataRow row2 in voucherManaer.mPrint_Receipt_Detail.DataTable.Rows)
            {

                // CMa traced over rows: NO then YES gives "0" and then "1". YES then NO gives "1"
                // and keeps "1", because NO only writes "0" while CMa is not yet "1". Other values
                // only turn a null CMa into "".
                if (row2["EINV_FORM"].ToString() == "NO" && BRAVIRIADon.CMa != "1")
                {
                    BRAVIRIADon.CMa = "0";
                }
                else if (row2["EINV_FORM"].ToString() == "YES")
                {
                    BRAVIRIADon.CMa = "1";
                }
                else if (string.IsNullOrEmpty(BRAVIRIADon.CMa))
                {
                    BRAVIRIADon.CMa = "";
                }

                // KCMa is always the opposite of CMa for YES and NO, and both are empty for any
                // other value. MTTIEN sets only CMTMTRenbevan.
                if (row2["EINV_FORM"].ToString() == "NO")
                {
                    // NO always writes "1", while YES writes "0" only if KCMa is not yet "1". So
                    // one YES row and one NO row, in either order, leave both CMa and KCMa at "1".
                    BRAVIRIADon.KCMa = "1";
                }
                else if (row2["EINV_FORM"].ToString() == "YES" && BRAVIRIADon.KCMa != "1")
                {
                    BRAVIRIADon.KCMa = "0";
                }
                else if (string.IsNullOrEmpty(BRAVIRIADon.KCMa))
                {
                    BRAVIRIADon.KCMa = "";
                }
                // CMTMTRenbevan becomes "1" once any row is MTTIEN. Every other row writes "0"
                // only while it is not yet "1".
                if (row2["EINV_FORM"].ToString() == "MTTIEN")
                {
                    BRAVIRIADon.CMTMTRenbevan = "1";
                }
                else if (BRAVIRIADon.CMTMTRenbevan != "1")
                {
                    BRAVIRIADon.CMTMTRenbevan = "0";
                }

                // Detail rows with an empty METHOD_FORM leave the header-derived PThuc flags as
                // they are.
                if (row2["METHOD_FORM"].ToString() != string.Empty)
                {
                    if (row2["METHOD_FORM"].ToString() == "CDDU")
                    {
                        PThuc.CDDu = "1";
                    }
                    if (row2["METHOD_FORM"].ToString() == "CBTHOP")
                    {
                        PThuc.CBTHop = "1";
                    }
                }
            }

            // At most one of the five transfer flags is "1", the one whose code equals
            // TRANSFER_FORM; an unknown or empty value leaves all five at "0".
            ShareBusiness.Prints.TK.HTGDLHDDT HTGDLHDDT = new ShareBusiness.Prints.TK.HTGDLHDDT();
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["TRANSFER_FORM"].ToString() == "NNTDBKKHAN")
            {
                HTGDLHDDT.NNTDBKKhan = "1";
            }
            else
            {
                HTGDLHDDT.NNTDBKKhan = "0";
            }
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["TRANSFER_FORM"].ToString() == "NNTKTDNUBND")
            {
                HTGDLHDDT.NNTKTDNUBND = "1";
            }
            else
            {
                HTGDLHDDT.NNTKTDNUBND = "0";
            }
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["TRANSFER_FORM"].ToString() == "CDLTTDCQT")
            {
                HTGDLHDDT.CDLTTDCQT = "1";
            }
            else
            {
                HTGDLHDDT.CDLTTDCQT = "0";
            }
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["TRANSFER_FORM"].ToString() == "CDLQTCTN")
            {
                HTGDLHDDT.CDLQTCTN = "1";
            }
            else
            {
                HTGDLHDDT.CDLQTCTN = "0";
            }
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["TRANSFER_FORM"].ToString() == "CQXLTSCONG")
            {
                HTGDLHDDT.CQXLTSCong = "1";
            }
            else
            {
                HTGDLHDDT.CQXLTSCong = "0";
            }
            // All ten type flags are preset to "0", so types absent from the detail rows are still
            // given a value. Several flags can end at "1" when the detail rows hold different
            // PRINTS_TYPE_ID values.
            ShareBusiness.Prints.TK.LHDSDung LHDSDung = new ShareBusiness.Prints.TK.LHDSDung();
            LHDSDung.HDGTGT = "0";
            LHDSDung.HDBHang = "0";
            LHDSDung.HDBTSCong = "0";
            LHDSDung.HDBHDTQGia = "0";
            LHDSDung.HDKhac = "0";
            LHDSDung.CTu = "0";
            LHDSDung.HDGTGTTHBLai = "0";
            LHDSDung.HDBHTHBLai = "0";
            LHDSDung.HDTMai = "0";
            LHDSDung.HDNCCNN = "0";
            foreach (DataRow row2A in voucherManaer.mPrint_Receipt_Detail.DataTable.Rows)
            {
                if (row2A["PRINTS_TYPE_ID"].ToString() == ShareBusiness.Prints.TemplatePrints.MAU1)
                {
                    LHDSDung.HDGTGT = "1";
                }
                if (row2A["PRINTS_TYPE_ID"].ToString() == ShareBusiness.Prints.TemplatePrints.MAU2)
                {
                    LHDSDung.HDBHang = "1";
                }
                if (row2A["PRINTS_TYPE_ID"].ToString() == ShareBusiness.Prints.TemplatePrints.MAU3)
                {
                    LHDSDung.HDBTSCong = "1";
                }
                if (row2A["PRINTS_TYPE_ID"].ToString() == ShareBusiness.Prints.TemplatePrints.MAU4)
                {
                    LHDSDung.HDBHDTQGia = "1";
                }
                if (row2A["PRINTS_TYPE_ID"].ToString() == ShareBusiness.Prints.TemplatePrints.MAU5)
                {
                    LHDSDung.HDKhac = "1";
                }
                if (row2A["PRINTS_TYPE_ID"].ToString() == ShareBusiness.Prints.TemplatePrints.MAU6)
                {
                    LHDSDung.CTu = "1";
                }
                if (row2A["PRINTS_TYPE_ID"].ToString() == ShareBusiness.Prints.TemplatePrints.MAU7)
                {
                    LHDSDung.HDGTGTTHBLai = "1";
                }
                if (row2A["PRINTS_TYPE_ID"].ToString() == ShareBusiness.Prints.TemplatePrints.MAU8)
                {
                    LHDSDung.HDBHTHBLai = "1";
                }
                if (row2A["PRINTS_TYPE_ID"].ToString() == ShareBusiness.Prints.TemplatePrints.MAU9)
                {
                    LHDSDung.HDTMai = "1";
                }
                if (row2A["PRINTS_TYPE_ID"].ToString() == ShareBusiness.Prints.TemplatePrints.MAU10)
                {
                    LHDSDung.HDNCCNN = "1";
                }
            }

            List<ShareBusiness.Prints.TK.CTS> dSCTSSDungs = new List<ShareBusiness.Prints.TK.CTS>();
            // Copy takes the table's structure and rows, so renaming the copy and adding it to ds
            // leaves the voucher's own table untouched.
            DataTable dataTable1 = voucherManaer.ObjectList[2].DataTable.Copy();
            dataTable1.TableName = "TBL_DETAIL";
            ds.Tables.Add(dataTable1);

            ShareBusiness.Prints.TK.CTS CTS = null;
            // Numbering rule: the counter advances for each row with a PR_DETAIL_ID or a
            // DESCRIPTION. Rows with an id but no description get STT 0 but still advance it. For
            // rows A (description), B (id only) and C (description), the STT values are 1, 0 and
            // 3. A row with both fields empty does not advance the counter and repeats the
            // previous number.
            Decimal countrowsctsscer = 0;
            foreach (DataRow row3 in ds.Tables["TBL_DETAIL"].Rows)
            {
                CTS = new ShareBusiness.Prints.TK.CTS();
                if (row3["PR_DETAIL_ID"].ToString() != string.Empty || row3["DESCRIPTION"].ToString() != string.Empty)
                {
                    countrowsctsscer++;
                }
                if (row3["PR_DETAIL_ID"].ToString() != string.Empty && row3["DESCRIPTION"].ToString() == string.Empty)
                {
                    // dòng thêm vào ko stt (nếu ko set 0 dòng thêm vào phía trên sẽ bỏ)
                    CTS.STT = 0;
                }
                else
                {
                    // The decimal counter is cast to short; the explicit conversion throws
                    // OverflowException past 32767 rows.
                    CTS.STT = (short)countrowsctsscer;
                }
                CTS.TTChuc = row3["DESCRIPTION"].ToString();
                CTS.Seri = row3["SERIES"].ToString();
                // This list writes date and time as yyyy-MM-ddTHH:mm:ss, while the other four
                // lists write dates only.
                CTS.TNgay = ((DateTime)row3["DAY_START"]).ToString("yyyy-MM-ddTHH:mm:ss");
                CTS.DNgay = ((DateTime)row3["DAY_END"]).ToString("yyyy-MM-ddTHH:mm:ss");
                // HThuc is set only for ADD rows; any other REGISTRY_FORM leaves it at the type's
                // default.
                if (row3["REGISTRY_FORM"].ToString() == "ADD")
                {
                    CTS.HThuc = "1";
                }
                dSCTSSDungs.Add(CTS);
            }

            List<ShareBusiness.Prints.TK.TCGP> tTCGPs = new List<ShareBusiness.Prints.TK.TCGP>();
            DataTable dataTable2 = voucherManaer.ObjectList[3].DataTable.Copy();
            dataTable2.TableName = "TBL_TCGP";
            ds.Tables.Add(dataTable2);

            ShareBusiness.Prints.TK.TCGP TCGP = null;
            // The counter is reset for each list, so every list numbers from 1 on its own, using
            // the same rule as the detail list.
            countrowsctsscer = 0;
            foreach (DataRow row3 in ds.Tables["TBL_TCGP"].Rows)
            {
                TCGP = new ShareBusiness.Prints.TK.TCGP();
                if (row3["PR_DETAIL_ID"].ToString() != string.Empty || row3["DESCRIPTION"].ToString() != string.Empty)
                {
                    countrowsctsscer++;
                }
                if (row3["PR_DETAIL_ID"].ToString() != string.Empty && row3["DESCRIPTION"].ToString() == string.Empty)
                {
                    // dòng thêm vào ko stt (nếu ko set 0 dòng thêm vào phía trên sẽ bỏ)
                    TCGP.STT = 0;
                }
                else
                {
                    TCGP.STT = (short)countrowsctsscer;
                }
                TCGP.TTCGP = row3["DESCRIPTION"].ToString();
                TCGP.MSTTCGP = row3["TAX_FILE_NUMBER"].ToString();
                TCGP.TNgay = ((DateTime)row3["DAY_START"]).ToString("yyyy-MM-dd");
                TCGP.DNgay = ((DateTime)row3["DAY_END"]).ToString("yyyy-MM-dd");
                TCGP.GChu = row3["COMMENTS"].ToString();
                tTCGPs.Add(TCGP);
            }

            List<ShareBusiness.Prints.TK.TCTN> tCTNs = new List<ShareBusiness.Prints.TK.TCTN>();
            DataTable dataTable3 = voucherManaer.ObjectList[4].DataTable.Copy();
            dataTable3.TableName = "TBL_TCTN";
            ds.Tables.Add(dataTable3);

            ShareBusiness.Prints.TK.TCTN TCTN = null;
            countrowsctsscer = 0;
            foreach (DataRow row3 in ds.Tables["TBL_TCTN"].Rows)
            {
                TCTN = new ShareBusiness.Prints.TK.TCTN();
                if (row3["PR_DETAIL_ID"].ToString() != string.Empty || row3["DESCRIPTION"].ToString() != string.Empty)
                {
                    countrowsctsscer++;
                }
                if (row3["PR_DETAIL_ID"].ToString() != string.Empty && row3["DESCRIPTION"].ToString() == string.Empty)
                {
                    // dòng thêm vào ko stt (nếu ko set 0 dòng thêm vào phía trên sẽ bỏ)
                    TCTN.STT = 0;
                }
                else
                {
                    TCTN.STT = (short)countrowsctsscer;
                }
                TCTN.TTCTN = row3["DESCRIPTION"].ToString();
                TCTN.MSTTCTN = row3["TAX_FILE_NUMBER"].ToString();
                TCTN.TNgay = ((DateTime)row3["DAY_START"]).ToString("yyyy-MM-dd");
                TCTN.DNgay = ((DateTime)row3["DAY_END"]).ToString("yyyy-MM-dd");
                TCTN.GChu = row3["COMMENTS"].ToString();
                tCTNs.Add(TCTN);
            }

            // TNSDung rows reuse the TTCGP and MSTTCGP property names but are filled from the
            // TBL_TNSD copy of ObjectList[5], and they also carry Seri.
            List<ShareBusiness.Prints.TK.TNSDung> tINXDs = new List<ShareBusiness.Prints.TK.TNSDung>();
            DataTable dataTable4 = voucherManaer.ObjectList[5].DataTable.Copy();
            dataTable4.TableName = "TBL_TNSD";
            ds.Tables.Add(dataTable4);

            ShareBusiness.Prints.TK.TNSDung TNSDung = null;
            countrowsctsscer = 0;
            foreach (DataRow row3 in ds.Tables["TBL_TNSD"].Rows)
            {
                TNSDung = new ShareBusiness.Prints.TK.TNSDung();
                if (row3["PR_DETAIL_ID"].ToString() != string.Empty || row3["DESCRIPTION"].ToString() != string.Empty)
                {
                    countrowsctsscer++;
                }
                if (row3["PR_DETAIL_ID"].ToString() != string.Empty && row3["DESCRIPTION"].ToString() == string.Empty)
                {
                    // dòng thêm vào ko stt (nếu ko set 0 dòng thêm vào phía trên sẽ bỏ)
                    TNSDung.STT = 0;
                }
                else
                {
                    TNSDung.STT = (short)countrowsctsscer;
                }
                TNSDung.TTCGP = row3["DESCRIPTION"].ToString();
                TNSDung.MSTTCGP = row3["TAX_FILE_NUMBER"].ToString();
                TNSDung.TNgay = ((DateTime)row3["DAY_START"]).ToString("yyyy-MM-dd");
                TNSDung.DNgay = ((DateTime)row3["DAY_END"]).ToString("yyyy-MM-dd");
                TNSDung.Seri = row3["SERIES"].ToString();
                TNSDung.GChu = row3["COMMENTS"].ToString();
                tINXDs.Add(TNSDung);
            }

            List<ShareBusiness.Prints.TK.DVHTPT> dVHTPTs = new List<ShareBusiness.Prints.TK.DVHTPT>();
            DataTable dataTable5 = voucherManaer.ObjectList[6].DataTable.Copy();
            dataTable5.TableName = "TBL_DVPT";
            ds.Tables.Add(dataTable5);

            ShareBusiness.Prints.TK.DVHTPT DVHTPT = null;
            countrowsctsscer = 0;
            foreach (DataRow row3 in ds.Tables["TBL_DVPT"].Rows)
            {
                DVHTPT = new ShareBusiness.Prints.TK.DVHTPT();
                if (row3["PR_DETAIL_ID"].ToString() != string.Empty || row3["DESCRIPTION"].ToString() != string.Empty)
                {
                    countrowsctsscer++;
                }
                if (row3["PR_DETAIL_ID"].ToString() != string.Empty && row3["DESCRIPTION"].ToString() == string.Empty)
                {
                    // dòng thêm vào ko stt (nếu ko set 0 dòng thêm vào phía trên sẽ bỏ)
                    DVHTPT.STT = 0;
                }
                else
                {
                    DVHTPT.STT = (short)countrowsctsscer;
                }
                DVHTPT.TDVHTPT = row3["DESCRIPTION"].ToString();
                DVHTPT.MSTDVHTPT = row3["TAX_FILE_NUMBER"].ToString();
                DVHTPT.TNgay = ((DateTime)row3["DAY_START"]).ToString("yyyy-MM-dd");
                DVHTPT.DNgay = ((DateTime)row3["DAY_END"]).ToString("yyyy-MM-dd");
                DVHTPT.GChu = row3["COMMENTS"].ToString();
                dVHTPTs.Add(DVHTPT);
            }

            // The flag groups and the five lists are attached by reference, so this object holds
            // every part gathered above.
            ShareBusiness.Prints.TK.NDTKhai NDTKhai = new ShareBusiness.Prints.TK.NDTKhai();
            NDTKhai.BRAVIRIADon = BRAVIRIADon;
            NDTKhai.HTGDLHDDT = HTGDLHDDT;
            NDTKhai.LHDSDung = LHDSDung;
            NDTKhai.PThuc = PThuc;
            NDTKhai.DSCTSSDung = dSCTSSDungs;
            NDTKhai.TTTCGP = tTCGPs;
            NDTKhai.TTTCTN = tCTNs;
            NDTKhai.TTTNSDung = tINXDs;
            NDTKhai.TTDVHTPT = dVHTPTs;

            // tạo phần tử DLTKhai  
            ShareBusiness.Prints.TK.DLTKhai DLTKhai = new ShareBusiness.Prints.TK.DLTKhai();
            DLTKhai.NDTKhai = NDTKhai;
            DLTKhai.TTChung = tT78_2024;

            // TKhai is the root: it wraps DLTKhai, which holds the content and the TTChung header
            // built at the start.
            ShareBusiness.Prints.TK.TKhai itm1 = new ShareBusiness.Prints.TK.TKhai();
            itm1.DLTKhai = DLTKhai;
            // CreateXML receives the declaration with filename and pr_key, and the signing call
            // below is given the same filename.
            CreateXML(itm1, filename, path, pr_key);
            string token_url = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
            string sign_url = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
            // The signing mode is "2" only when XML_TYPE is XMLTT78, and "1" for any other type.
            string DS_ADMIN = "1";
            if (printrow["XML_TYPE"].ToString() == "XMLTT78")
            {
                DS_ADMIN = "2";
            }
            else
            {
                DS_ADMIN = "1";
            }
            // When signing fails, the envelope step is skipped but filename2 is still returned, so
            // the return value alone does not show whether signing succeeded.
            if (GARRERIA.Base.Security.GARRERIACertificate.SignSavisTT78(GARRERIAMain, printrow["USER_SIGN"].ToString(), sign_url, pr_key, filename, filename2, printrow["PR_DETAIL_NAME_EN"].ToString(), printrow["XML_TYPE"].ToString(), "TKhai", DS_ADMIN))
            {
                string MTDiep_ED = string.Empty;
                XmlDocument xDocSign = new System.Xml.XmlDocument();
                // A null resolver stops Load from fetching external resources. Preserving
                // whitespace keeps the signed content exactly as written, since whitespace changes
                // can break a signature over it.
                xDocSign.XmlResolver = null;
                xDocSign.PreserveWhitespace = true;
                xDocSign.Load(filename2);
                ShareBusiness.Prints.TD.TTChung TTChung = new ShareBusiness.Prints.TD.TTChung();
                // The envelope version follows the same NEW or other rule as the declaration
                // version, using its own pair of settings.
                if (voucherManaer.mPrint_Receipt.GetValue("TK_FORM").ToString() == "NEW")
                {
                    TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_TKHAI").ToString();
                }
                else
                {
                    TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_TKHAI_TDTT").ToString();
                }
                // The sender code is "K" plus the trimmed MNGUI setting without hyphens; for
                // example, " 0100-123 " becomes "K0100123".
                TTChung.MNGui = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "");
                TTChung.MNNhan = "TCT";
                TTChung.MLTDiep = "100";
                // The message id is the sender code plus a new GUID in upper case without hyphens,
                // adding 32 hex characters, so each call produces a different id.
                MTDiep_ED = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "") + Guid.NewGuid().ToString().ToUpper().Trim().Replace("-", "");
                TTChung.MTDiep = MTDiep_ED;
                TTChung.MTDTChieu = String.Empty;
                TTChung.MST = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString().Trim();
                // SLuong is always one, matching the single declaration that this envelope
                // carries.
                TTChung.SLuong = Decimal.One;
                ShareBusiness.Prints.TD.DLieu dLieu = new ShareBusiness.Prints.TD.DLieu();

                // filename is reused for the envelope with an empty DLieu, after signing has
                // already produced filename2.
                CreateXML(new ShareBusiness.Prints.TD.TDiep { TTChung = TTChung, DLieu = dLieu }, filename, path);

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filename);

                // A new DLieu element is appended to the root. The signed document is then put
                // under the root's second child, so this depends on the order of the root's
                // children after loading, with TTChung first.
                XmlNode DLieu = xmlDoc.CreateNode(XmlNodeType.Element, "DLieu", null);
                xmlDoc.DocumentElement.AppendChild(DLieu);
                // ImportNode makes a deep copy owned by xmlDoc; a node from xDocSign cannot be
                // appended to xmlDoc directly.
                XmlNode XMLTTChungKy = xmlDoc.ImportNode(xDocSign.DocumentElement, true);
                xmlDoc.DocumentElement.ChildNodes[1].AppendChild(XMLTTChungKy);
                // Turning on whitespace preservation before Save stops the output from being
                // reindented, which keeps the imported signed content as it was.
                xmlDoc.PreserveWhitespace = true;
                // The envelope replaces the signed declaration in filename2, with that declaration
                // now nested inside it.
                xmlDoc.Save(filename2);
            }
            // The same filename2 path is returned whether or not the envelope step ran.
            return filename2;
        }
    }
}
