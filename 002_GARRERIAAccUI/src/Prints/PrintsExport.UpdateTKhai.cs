/*
 * Checks the tax authority's latest reply for one transaction code and turns it into a receipt
 * status, a stored TKHAI_FILE row and, for some replies, a feedback message posted back through
 * the API. UpdateTKhai reads the result table from CheckResultTK and takes the newest row of the
 * first message type that has any rows: '103' first, then '102', then '-1' and '999'. For the
 * chosen reply it sets STATUS on the receipt, saves it, and calls UploadTKhai to replace the
 * TKHAI_FILE row for pr_key. For 103 and 102 replies it then builds a response file with
 * CreateTDPH, posts it with CallApiTCTPOST, and either returns or throws a GARRERIAException
 * carrying the reply's error code and description.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.Tools;
using GARRERIA.AccReport;

using System.Xml;
using Newtonsoft.Json;
using System.IO;
using GARRERIA.ShareBusiness.POS.HD;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// The status argument is compared with the code of each outcome, such as "103_1" or
        /// "102_4". When they are equal the branch is skipped, so a reply whose code the caller
        /// already passes in is not uploaded or posted a second time. These codes are the same
        /// strings UploadTKhai writes to TKHAI_FILE.STATUS. If the outcome value is not recognised
        /// or is skipped, the method ends without changes, apart from creating the temporary
        /// folder.
        /// </summary>
        public static void UpdateTKhai(GARRERIAMain GARRERIAMain, string maGDich, Prints_ReceiptManager voucherManaer, string pr_key, string status)
        {
            // The rows are filtered on MLTDIEP and sorted on MODIFIED_DATE, and their XML is read
            // from DATA_OUT, so the table returned by CheckResultTK must have all three columns.
            DataTable dt = CheckResultTK(GARRERIAMain, maGDich);

            #region 03.1-TD-TH Tiếp nhận, trả  kết quả xử lý hóa đơn điện tử có mã của CQT (đủ điều kiện cấp mã/không đủ điều kiện cấp mã)
            // Sorting newest first and reading only dv[0] means older replies of the same type are
            // ignored.
            DataView dv = new DataView(dt, "MLTDIEP = '103'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);

            // Each call gets its own GUID-named folder, and the response file name also starts
            // with a GUID and ends with today's date. Two calls on the same day therefore never
            // overwrite each other's file, for example "<guid>_2024-05-01.xml".
            string temp_path = getForderTemp() + System.Guid.NewGuid().ToString();
            string pathTBao = temp_path + "\\" + Guid.NewGuid().ToString() + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
            // The folder is created before any branch is chosen, so it exists even on paths that
            // never write pathTBao.
            CreateDirectory(temp_path);

            // Once any '103' row exists, the 102, -1 and 999 checks in the else are never reached.
            // This holds even when the 103 reply is skipped by its status guard.
            if (dv.Count > 0)
            {
                string xml = dv[0]["DATA_OUT"].ToString();
                XmlDocument xmlDocument = new XmlDocument();
                // LoadXml throws if DATA_OUT is not well-formed XML, and the method stops before
                // any status is changed.
                xmlDocument.LoadXml(xml);
                // The TTXNCQT value chooses the outcome: "1" marks the receipt POSTED and "2"
                // marks it NOTPOSTED.
                XmlNode childNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TTXNCQT");

                string base64 = string.Empty;
                if (childNode != null)
                {

                    if (childNode.InnerText == "1" && status != "103_1")
                    {
                        childNode = xmlDocument.SelectSingleNode("/TDiep/DLieu");
                        // InnerXml holds only the children of DLieu, not the DLieu tag itself.
                        // These children are encoded as UTF-8 and then base64, and UploadTKhai
                        // decodes them back into the bytes stored in TKHAI_FILE.DATA. This is the
                        // only outcome that stores data.
                        base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(childNode.InnerXml));
                        // Here the TKHAI_FILE row is written before the receipt status is saved.
                        // The other 103 and 102 branches save the status first.
                        UploadTKhai(GARRERIAMain, base64, pr_key, maGDich, "103_1");
                        voucherManaer.mPrint_Receipt.SetValue("STATUS", PrintsReceiptStatus.POSTED);
                        voucherManaer.UpdateData();

                        // A missing header node leaves its value empty rather than failing, so
                        // CreateTDPH may receive empty strings for the receiver code, message code
                        // or date.
                        childNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string mnNhan = string.Empty;
                        if (childNode != null)
                        {
                            mnNhan = childNode.InnerText;
                        }
                        childNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string mtdiep = string.Empty;
                        if (childNode != null)
                        {
                            mtdiep = childNode.InnerText;
                        }
                        string date = string.Empty;
                        // 103 replies take their date from STBao/NTBao, while 102 replies take it
                        // from DLTBao/TGNhan.
                        childNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/STBao/NTBao");
                        if (childNode != null)
                        {
                            date = childNode.InnerText;
                        }
                        // The numeric argument is 0 for accepted outcomes and 1 for rejected ones.
                        // The returned path is read back as the file to send, with pathTBao given
                        // as the place to write it.
                        string pathTDiepPhanHoi = CreateTDPH(GARRERIAMain, mnNhan, mtdiep, date, 0, pathTBao);

                        inputTCT inputTCT = new inputTCT();
                        // The whole response file is sent as one base64 string.
                        string base64XML = Convert.ToBase64String(File.ReadAllBytes(pathTDiepPhanHoi)).Replace("\r\n", "\n");
                        inputTCT.base64XML = base64XML;

                        string json = JsonConvert.SerializeObject(inputTCT);
                        // These replacements wrap nested object values in single-element arrays.
                        // For example, {"a":{"b":1},"c":2} becomes {"a":[{"b":1}],"c":2}. A body
                        // with no nested object, such as {"base64XML":"..."}, is left unchanged.
                        json = json.Replace(":{", ":[{").Replace("},", "}],");
                        CallApiTCTPOST(GARRERIAMain, json);

                        // Returning here ends the method, so no other message type is examined
                        // after an accepted 103 reply.
                        return;
                    }
                    else
                    if (childNode.InnerText == "2" && status != "103_2")
                    {
                        // base64 is still empty on this path, so UploadTKhai stores no data bytes
                        // for a rejected 103 reply.
                        voucherManaer.mPrint_Receipt.SetValue("STATUS", PrintsReceiptStatus.NOTPOSTED);
                        voucherManaer.UpdateData();
                        UploadTKhai(GARRERIAMain, base64, pr_key, maGDich, "103_2");

                        // The message is built as MLoi followed by "-" and MTa. For example, codes
                        // "X" and "Y" give "X-Y", only MTa "Y" gives "-Y", and neither one gives
                        // the fixed fallback text.
                        childNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/DSLDKCNhan/LDo/MLoi");
                        string errorCode = string.Empty;
                        if (childNode != null)
                        {
                            errorCode = childNode.InnerText;
                        }
                        childNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/DSLDKCNhan/LDo/MTa");
                        if (childNode != null)
                        {
                            errorCode += "-" + childNode.InnerText;
                        }
                        if (errorCode == string.Empty)
                        {
                            errorCode = "Có lỗi trong quá trình thực thi";
                        }

                        childNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string mnNhan = string.Empty;
                        if (childNode != null)
                        {
                            mnNhan = childNode.InnerText;
                        }
                        childNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string mtdiep = string.Empty;
                        if (childNode != null)
                        {
                            mtdiep = childNode.InnerText;
                        }
                        string date = string.Empty;
                        childNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/STBao/NTBao");
                        if (childNode != null)
                        {
                            date = childNode.InnerText;
                        }
                        // 1 marks this response as a reply to a rejected message, unlike the 0
                        // used on the accepted path.
                        string pathTDiepPhanHoi = CreateTDPH(GARRERIAMain, mnNhan, mtdiep, date, 1, pathTBao);

                        inputTCT inputTCT = new inputTCT();
                        string base64XML = Convert.ToBase64String(File.ReadAllBytes(pathTDiepPhanHoi)).Replace("\r\n", "\n");
                        inputTCT.base64XML = base64XML;

                        string json = JsonConvert.SerializeObject(inputTCT);
                        json = json.Replace(":{", ":[{").Replace("},", "}],");
                        CallApiTCTPOST(GARRERIAMain, json);

                        // The exception is raised only after the status is saved, the row is
                        // written and the response is posted. A caller that catches it sees the
                        // error, but all of these side effects are already done.
                        throw new GARRERIAException(errorCode);
                    }
                }
            }
            #endregion
            #region 02.1-TD-TH_Thông điệp tiếp nhận/kết quả xử lý hóa đơn cấu trúc mã từ máy tính tiền
            else
            {
                // 102 replies are used only when the result has no '103' rows at all.
                dv = new DataView(dt, "MLTDIEP = '102'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);

                if (dv.Count > 0)
                {
                    string xmlTDiep = dv[0]["DATA_OUT"].ToString();
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(xmlTDiep);
                    // THop can be "1" to "4". Outcomes 1 and 3 are handled as received and
                    // outcomes 2 and 4 as rejected, each with its own guard code.
                    XmlNode rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/THop");//status of receive
                    if (rootNode != null)
                    {
                        if (rootNode.InnerText == "1" && status != "102_1")
                        {
                            voucherManaer.mPrint_Receipt.SetValue("STATUS", PrintsReceiptStatus.RECEIVED);
                            voucherManaer.UpdateData();
                            // No payload is stored for 102 replies; only the status code and the
                            // receipt details are written.
                            UploadTKhai(GARRERIAMain, string.Empty, pr_key, maGDich, "102_1");

                            rootNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MNNhan");
                            string mnNhan = string.Empty;
                            if (rootNode != null)
                            {
                                mnNhan = rootNode.InnerText;
                            }
                            rootNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MTDiep");
                            string mtdiep = string.Empty;
                            if (rootNode != null)
                            {
                                mtdiep = rootNode.InnerText;
                            }
                            string date = string.Empty;
                            // The date passed to CreateTDPH for 102 replies is the receive time
                            // TGNhan.
                            rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGNhan");
                            if (rootNode != null)
                            {
                                date = rootNode.InnerText;
                            }
                            string pathTDiepPhanHoi = CreateTDPH(GARRERIAMain, mnNhan, mtdiep, date, 0, pathTBao);

                            inputTCT inputTCT = new inputTCT();
                            string base64XML = Convert.ToBase64String(File.ReadAllBytes(pathTDiepPhanHoi)).Replace("\r\n", "\n");
                            inputTCT.base64XML = base64XML;

                            string json = JsonConvert.SerializeObject(inputTCT);
                            json = json.Replace(":{", ":[{").Replace("},", "}],");
                            CallApiTCTPOST(GARRERIAMain, json);

                            return;
                        }
                        else
                        if (rootNode.InnerText == "2" && status != "102_2")
                        {
                            // Outcome 2 follows the same steps as outcome 4: NOTRECEIVED, error
                            // text from DSLDKCNhan/LDo, a response flagged 1, then an exception.
                            voucherManaer.mPrint_Receipt.SetValue("STATUS", PrintsReceiptStatus.NOTRECEIVED);
                            voucherManaer.UpdateData();
                            UploadTKhai(GARRERIAMain, string.Empty, pr_key, maGDich, "102_2");

                            rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/DSLDKCNhan/LDo/MLoi");
                            string errorCode = string.Empty;
                            if (rootNode != null)
                            {
                                errorCode = rootNode.InnerText;
                            }
                            rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/DSLDKCNhan/LDo/MTa");
                            if (rootNode != null)
                            {
                                errorCode += "-" + rootNode.InnerText;
                            }
                            if (errorCode == string.Empty)
                            {
                                errorCode = "Có lỗi trong quá trình thực thi";
                            }

                            rootNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MNNhan");
                            string mnNhan = string.Empty;
                            if (rootNode != null)
                            {
                                mnNhan = rootNode.InnerText;
                            }
                            rootNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MTDiep");
                            string mtdiep = string.Empty;
                            if (rootNode != null)
                            {
                                mtdiep = rootNode.InnerText;
                            }
                            string date = string.Empty;
                            rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGNhan");
                            if (rootNode != null)
                            {
                                date = rootNode.InnerText;
                            }
                            string pathTDiepPhanHoi = CreateTDPH(GARRERIAMain, mnNhan, mtdiep, date, 1, pathTBao);

                            inputTCT inputTCT = new inputTCT();
                            string base64XML = Convert.ToBase64String(File.ReadAllBytes(pathTDiepPhanHoi)).Replace("\r\n", "\n");
                            inputTCT.base64XML = base64XML;

                            string json = JsonConvert.SerializeObject(inputTCT);
                            json = json.Replace(":{", ":[{").Replace("},", "}],");
                            CallApiTCTPOST(GARRERIAMain, json);

                            // The API post above has already finished when this exception is
                            // raised.
                            throw new GARRERIAException(errorCode);
                        }
                        else
                        if (rootNode.InnerText == "3" && status != "102_3")
                        {
                            // Outcome 3 is handled like outcome 1: RECEIVED, a response flagged 0,
                            // then a normal return. It differs only in the guard code "102_3".
                            voucherManaer.mPrint_Receipt.SetValue("STATUS", PrintsReceiptStatus.RECEIVED);
                            voucherManaer.UpdateData();
                            UploadTKhai(GARRERIAMain, string.Empty, pr_key, maGDich, "102_3");

                            rootNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MNNhan");
                            string mnNhan = string.Empty;
                            if (rootNode != null)
                            {
                                mnNhan = rootNode.InnerText;
                            }
                            rootNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MTDiep");
                            string mtdiep = string.Empty;
                            if (rootNode != null)
                            {
                                mtdiep = rootNode.InnerText;
                            }
                            string date = string.Empty;
                            rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGNhan");
                            if (rootNode != null)
                            {
                                date = rootNode.InnerText;
                            }
                            // Flag 0 because outcome 3 counts as accepted.
                            string pathTDiepPhanHoi = CreateTDPH(GARRERIAMain, mnNhan, mtdiep, date, 0, pathTBao);

                            inputTCT inputTCT = new inputTCT();
                            string base64XML = Convert.ToBase64String(File.ReadAllBytes(pathTDiepPhanHoi)).Replace("\r\n", "\n");
                            inputTCT.base64XML = base64XML;

                            string json = JsonConvert.SerializeObject(inputTCT);
                            json = json.Replace(":{", ":[{").Replace("},", "}],");
                            CallApiTCTPOST(GARRERIAMain, json);

                            return;
                        }
                        else
                        if (rootNode.InnerText == "4" && status != "102_4")
                        {
                            // Outcome 4 mirrors outcome 2 but is recorded under "102_4".
                            voucherManaer.mPrint_Receipt.SetValue("STATUS", PrintsReceiptStatus.NOTRECEIVED);
                            voucherManaer.UpdateData();
                            UploadTKhai(GARRERIAMain, string.Empty, pr_key, maGDich, "102_4");

                            rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/DSLDKCNhan/LDo/MLoi");
                            string errorCode = string.Empty;
                            if (rootNode != null)
                            {
                                errorCode = rootNode.InnerText;
                            }
                            rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/DSLDKCNhan/LDo/MTa");
                            if (rootNode != null)
                            {
                                errorCode += "-" + rootNode.InnerText;
                            }
                            if (errorCode == string.Empty)
                            {
                                errorCode = "Có lỗi trong quá trình thực thi";
                            }

                            rootNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MNNhan");
                            string mnNhan = string.Empty;
                            if (rootNode != null)
                            {
                                mnNhan = rootNode.InnerText;
                            }
                            rootNode = xmlDocument.SelectSingleNode("/TDiep/TTChung/MTDiep");
                            string mtdiep = string.Empty;
                            if (rootNode != null)
                            {
                                mtdiep = rootNode.InnerText;
                            }
                            string date = string.Empty;
                            rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGNhan");
                            if (rootNode != null)
                            {
                                date = rootNode.InnerText;
                            }
                            // Flag 1 because outcome 4 counts as rejected.
                            string pathTDiepPhanHoi = CreateTDPH(GARRERIAMain, mnNhan, mtdiep, date, 1, pathTBao);

                            inputTCT inputTCT = new inputTCT();
                            string base64XML = Convert.ToBase64String(File.ReadAllBytes(pathTDiepPhanHoi)).Replace("\r\n", "\n");
                            inputTCT.base64XML = base64XML;

                            string json = JsonConvert.SerializeObject(inputTCT);
                            json = json.Replace(":{", ":[{").Replace("},", "}],");
                            CallApiTCTPOST(GARRERIAMain, json);

                            throw new GARRERIAException(errorCode);
                        }
                    }

                }
                #endregion
            #region 04. Thông điệp trả kết quả kiểm tra dữ liệu của CQT
                else
                {
                    // A '-1' row is checked before any '999' row and ends the call with an
                    // exception, even if a '999' reply also exists. It is stored with an empty
                    // status and has no guard, so every call that finds it writes the row again
                    // and throws.
                    dv = new DataView(dt, "MLTDIEP = '-1'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        UploadTKhai(GARRERIAMain, string.Empty, pr_key, maGDich, "");
                        throw new GARRERIAException("Lỗi định dạng thông điệp XML");
                    }

                    // 999 replies update only the receipt and TKHAI_FILE. Unlike 103 and 102, no
                    // response file is built and nothing is posted.
                    dv = new DataView(dt, "MLTDIEP = '999'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        string xmlTDiep = dv[0]["DATA_OUT"].ToString();
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.LoadXml(xmlTDiep);
                        // TTTNhan "0" means received and "1" means rejected. Any other value
                        // leaves everything unchanged.
                        XmlNode rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/TTTNhan");//status of receive
                        if (rootNode != null)
                        {
                            // Here the row is written before the receipt status is saved.
                            if (rootNode.InnerText == "0" && status != "999_0")
                            {
                                UploadTKhai(GARRERIAMain, string.Empty, pr_key, maGDich, "999_0");
                                voucherManaer.mPrint_Receipt.SetValue("STATUS", PrintsReceiptStatus.RECEIVED);
                                voucherManaer.UpdateData();
                                return;
                            }
                            else
                            if (rootNode.InnerText == "1" && status != "999_1")
                            {
                                UploadTKhai(GARRERIAMain, string.Empty, pr_key, maGDich, "999_1");
                                voucherManaer.mPrint_Receipt.SetValue("STATUS", PrintsReceiptStatus.NOTRECEIVED);
                                voucherManaer.UpdateData();

                                // Error details for 999 replies are read from DSLDo/LDo, not from
                                // DLTBao/DSLDKCNhan as in the other sections. The same "MLoi-MTa"
                                // rule and fallback text apply.
                                rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DSLDo/LDo/MLoi");
                                string errorCode = string.Empty;
                                if (rootNode != null)
                                {
                                    errorCode = rootNode.InnerText;
                                }
                                rootNode = xmlDocument.SelectSingleNode("/TDiep/DLieu/TBao/DSLDo/LDo/MTa");
                                if (rootNode != null)
                                {
                                    errorCode += "-" + rootNode.InnerText;
                                }
                                if (errorCode == string.Empty)
                                {
                                    errorCode = "Có lỗi trong quá trình thực thi";
                                }

                                // The exception is raised after the NOTRECEIVED status and the
                                // TKHAI_FILE row have been saved.
                                throw new GARRERIAException(errorCode);
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Replaces the single TKHAI_FILE row for pr_key with the receipt's transaction and detail
        /// fields, the transaction code, the status code and an optional payload. If pr_key matches
        /// no PRINTS_RECEIPT row, nothing is written and no error is raised.
        /// </summary>
        public static void UploadTKhai(GARRERIAMain GARRERIAMain, string base64, string pr_key, string ma_gdich, string status)
        {
            // bytes stays null when base64 is empty, which is the case for every UpdateTKhai call
            // except the accepted 103 outcome.
            Byte[] bytes = null;
            if (base64 != string.Empty)
            {
                bytes = Convert.FromBase64String(base64);
            }

            // GROUP BY PR_KEY with MAX on every other column reduces the result to one row per
            // key. The LEFT JOINs keep the receipt even when no SYS_TRAN or DM_PR_DETAIL row
            // matches, in which case TRAN_NAME or PR_DETAIL_NAME are null.
            string sql = "select PR_KEY,MAX(A.TRAN_ID) AS TRAN_ID,MAX(B.TRAN_NAME) AS TRAN_NAME, MAX(TRAN_NO) AS TRAN_NO, MAX(TRAN_DATE) AS TRAN_DATE,   MAX(A.PR_DETAIL_ID) AS PR_DETAIL_ID, MAX(C.PR_DETAIL_NAME) AS PR_DETAIL_NAME, MAX(A.TAX_FILE_NUMBER) AS TAX_FILE_NUMBER, MAX(A.CONTACT_PERSON) AS CONTACT_PERSON,  MAX(A.COMMENTS) AS COMMENTS  FROM PRINTS_RECEIPT A LEFT JOIN SYS_TRAN B ON A.TRAN_ID = B.TRAN_ID LEFT JOIN DM_PR_DETAIL C ON A.PR_DETAIL_ID = C.PR_DETAIL_ID  WHERE pr_key = @PR_KEY GROUP BY PR_KEY ";
            DbCommand commandMaster = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(commandMaster, "@PR_KEY", DbType.String, pr_key);
            DataTable tableMaster = GARRERIAMain.DbMain.LoadDataTable(commandMaster, "PRINTS_RECEIPT");
            // Only the first row is read, which is enough because the query returns at most one
            // row for a given key.
            if (tableMaster.Rows.Count > 0)
            {
                // Deleting before inserting leaves only one row per PR_KEY written by this method.
                // Each call overwrites the previous data and status, so a call without a payload
                // clears DATA that an earlier call stored.
                string sqlFile = "DELETE FROM TKHAI_FILE WHERE PR_KEY = @PR_KEY;  INSERT INTO TKHAI_FILE(PR_KEY, FILE_NAME, CONTENT_TYPE, DATA,TRAN_ID,TRAN_NAME,TRAN_NO,TRAN_DATE,PR_DETAIL_ID,PR_DETAIL_NAME,TAX_FILE_NUMBER,CONTACT_PERSON,COMMENTS,MA_GDICH, STATUS)  VALUES(@PR_KEY, @FILE_NAME, @CONTENT_TYPE, CONVERT(VARBINARY(MAX),@DATA),@TRAN_ID,@TRAN_NAME,@TRAN_NO,@TRAN_DATE,@PR_DETAIL_ID,@PR_DETAIL_NAME,@TAX_FILE_NUMBER,@CONTACT_PERSON,@COMMENTS,@MA_GDICH,@STATUS)";

                DbCommand commandFile = GARRERIAMain.DbMain.GetSqlStringCommand(sqlFile);
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@PR_KEY", DbType.String, pr_key);
                // File name and content type are always written as empty strings.
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@FILE_NAME", DbType.String, string.Empty);
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@CONTENT_TYPE", DbType.String, string.Empty);
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@DATA", DbType.Binary, bytes);
                // ToString turns null columns, such as an unmatched TRAN_NAME, into empty strings
                // instead of failing.
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@TRAN_ID", DbType.String, tableMaster.Rows[0]["TRAN_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@TRAN_NAME", DbType.String, tableMaster.Rows[0]["TRAN_NAME"].ToString());
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@TRAN_NO", DbType.String, tableMaster.Rows[0]["TRAN_NO"].ToString());
                // TRAN_DATE is cast directly rather than converted with ToString, so the receipt
                // must have a transaction date. A database null here makes the cast throw before
                // anything is written.
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@TRAN_DATE", DbType.DateTime, (DateTime)tableMaster.Rows[0]["TRAN_DATE"]);
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@PR_DETAIL_ID", DbType.String, tableMaster.Rows[0]["PR_DETAIL_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@PR_DETAIL_NAME", DbType.String, tableMaster.Rows[0]["PR_DETAIL_NAME"].ToString());
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@TAX_FILE_NUMBER", DbType.String, tableMaster.Rows[0]["TAX_FILE_NUMBER"].ToString());
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@CONTACT_PERSON", DbType.String, tableMaster.Rows[0]["CONTACT_PERSON"].ToString());
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@COMMENTS", DbType.String, tableMaster.Rows[0]["COMMENTS"].ToString());
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@MA_GDICH", DbType.String, ma_gdich);
                // The status code stored here, such as "102_1" or "999_0", is the same code that
                // UpdateTKhai's guards compare against. An empty string is stored for the '-1'
                // case.
                GARRERIAMain.DbMain.AddInParameter(commandFile, "@STATUS", DbType.String, status);
                GARRERIAMain.DbMain.ExecuteNonQuery(commandFile);
            }
        }
    }
}
