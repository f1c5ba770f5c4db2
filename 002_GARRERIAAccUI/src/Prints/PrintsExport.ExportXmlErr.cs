/*
 * Static helpers for invoice and declaration files, XML patching, and the lookups around them.
 * ExportXmlErr loads an invoice XML, finds its invoice-data element, overwrites one field or item
 * list by fixed child positions chosen by name, and saves to a second path. The query helpers each
 * bind string parameters through AddQueryParameter and read a value or table from DbMain, treating
 * null and DBNull alike as "no row". The CreateXML overloads serialize an object, strip the
 * declaration, the xsi/xsd namespace attributes and empty elements, then save.
 * Add_Pos_Notifications_log records a send attempt, and CallApiTCTPOST posts JSON and blocks for
 * the reply body.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.ShareBusiness.Prints.TD;
using GARRERIA.ShareBusiness.Prints.TK;
using Newtonsoft.Json;
using GARRERIAMain = GARRERIA.Base.Systems.GARRERIAMain;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        #region Methods
        /// <summary>
        /// Cap nhat file xml
        /// </summary>
        /// <param name="name"></param>
        /// <param name="number"></param>
        /// <param name="value"></param>
        /// <param name="dt"></param>
        /// <param name="InputFile"></param>
        /// <param name="OutputFile"></param>
        public static void ExportXmlErr(GARRERIAMain GARRERIAMain, string name, int number, string value, DataTable dt, string InputFile, string OutputFile)
        {
            // Load throws if InputFile is missing or not well-formed XML, before anything is
            // written to OutputFile.
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(InputFile);

            // The IS_NEW_XML branch below sets xReceipt again in both arms, so the element chosen
            // here is what the file falls back to only if that branch is removed.
            XmlNode xReceipt = xDoc.DocumentElement["InvoiceData"];
            // The system variable is unboxed straight to bool, so a value of any other type throws
            // here. The indexer matches the element's qualified name, so the prefixed name only
            // matches files whose element is written with that prefix; a miss leaves xReceipt null
            // and the first ChildNodes access throws.
            if ((bool) GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                xReceipt = xDoc.DocumentElement["inv:invoiceData"];
            else
                xReceipt = xDoc.DocumentElement["InvoiceData"];

            // Trim and upper-case make the match forgiving, so " itemName " selects the ITEMNAME
            // case. An unknown name falls through to default and the loaded file is saved
            // unchanged.
            string sItemName = name.Trim().ToUpper();
            switch (sItemName)
            {
                // Each scalar case writes value verbatim into one child picked by position, so the
                // layout of InputFile must keep its child order; an index past the end of
                // ChildNodes returns null and assigning InnerText throws.
                case "VATTRANDATE":
                    xReceipt.ChildNodes[2].InnerText = value; //vattrandate  - 2
                    break;
                case "STRINGVATTRANDATE":
                    xReceipt.ChildNodes[19].InnerText = value; //stringVATTranDate - 19
                    break;
                case "STRINGVATTRANDATE2":
                    xReceipt.ChildNodes[30].InnerText = value; //stringVATTranDate2 - 30
                    break;
                case "TOTALAMOUNTWITHOUTVATORIG":
                    xReceipt.ChildNodes[6].InnerText = value; //totalAmountWithoutVATOrig  - 6
                    break;
                case "TOTALAMOUNTWITHVATORIG":
                    xReceipt.ChildNodes[7].InnerText = value; //totalAmountWithVATOrig  - 7
                    break;
                case "STRINGTOTALAMOUNTORIG":
                    xReceipt.ChildNodes[10].InnerText = value; //stringTotalAmountOrig  - 10
                    break;
                case "SIGNDATE":
                    xReceipt.ChildNodes[32].InnerText = value; //SignDate  - 32
                    break;
                case "STRINGSIGNDATE":
                    xReceipt.ChildNodes[33].InnerText = value; //stringSignDate  - 33
                    break;
                case "ITEM":
                    for (int i = 0, l = 0; i < dt.Rows.Count; i++)
                    {
                        // Item line l must already exist in the template; with more goods rows
                        // than item lines the access throws and nothing is saved.
                        if (dt.Rows[i]["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            xReceipt.ChildNodes[16].ChildNodes[l].ChildNodes[0].InnerText =
                                dt.Rows[i]["ITEM_ID"].ToString();
                            xReceipt.ChildNodes[16].ChildNodes[l].ChildNodes[1].InnerText =
                                dt.Rows[i]["DESCRIPTION"].ToString();
                            xReceipt.ChildNodes[16].ChildNodes[l].ChildNodes[2].InnerText =
                                dt.Rows[i]["UNIT_ID"].ToString();
                            xReceipt.ChildNodes[16].ChildNodes[l].ChildNodes[3].InnerText =
                                dt.Rows[i]["UNIT_ID_WH"].ToString();
                            xReceipt.ChildNodes[16].ChildNodes[l].ChildNodes[4].InnerText =
                                dt.Rows[i]["LIST_ORDER"].ToString();
                            // Numeric fields use the invariant culture and four decimals, so 12.5
                            // becomes "12.5000" with a dot whatever the machine's locale; a DBNull
                            // cell formats as an empty string.
                            xReceipt.ChildNodes[16].ChildNodes[l].ChildNodes[5].InnerText =
                                String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                    dt.Rows[i]["QUANTITY"]);
                            xReceipt.ChildNodes[16].ChildNodes[l].ChildNodes[6].InnerText =
                                String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                    dt.Rows[i]["QUANTITY_WH"]);
                            xReceipt.ChildNodes[16].ChildNodes[l].ChildNodes[7].InnerText =
                                String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                    dt.Rows[i]["UNIT_PRICE"]);
                            xReceipt.ChildNodes[16].ChildNodes[l].ChildNodes[8].InnerText =
                                String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                    dt.Rows[i]["AMOUNT_ORIG"]);
                            xReceipt.ChildNodes[16].ChildNodes[l].ChildNodes[9].InnerText =
                                String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                    dt.Rows[i]["AMOUNT"]);
                            // l advances only after a line was written, keeping line numbers dense
                            // over the filtered rows.
                            l++;
                        }
                    }
                    break;
                case "ITEMVB":
                    // This mirrors ITEM for class "02" rows only, writing eleven fields into the
                    // lines under child 17, including the issue, receipt and balance quantities.
                    for (int i = 0, l = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["ITEM_CLASS_ID"].ToString() == "02")
                        {
                            // When the template has no line l, or the line lacks a field, the
                            // indexer yields null and the assignment throws, which sends control
                            // to the catch that builds the line instead.
                            try
                            {
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[0].InnerText =
                                    dt.Rows[i]["ITEM_ID"].ToString();
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[1].InnerText =
                                    dt.Rows[i]["DESCRIPTION"].ToString();
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[2].InnerText =
                                    dt.Rows[i]["UNIT_ID"].ToString();
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[3].InnerText =
                                    dt.Rows[i]["UNIT_ID_WH"].ToString();
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[4].InnerText =
                                    dt.Rows[i]["LIST_ORDER"].ToString();
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[5].InnerText =
                                    String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                        dt.Rows[i]["QUANTITY_ISSUE"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[6].InnerText =
                                    String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                        dt.Rows[i]["QUANTITY_RECEIPT"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[7].InnerText =
                                    String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                        dt.Rows[i]["QUANTITY_BALANCE"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[8].InnerText =
                                    String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                        dt.Rows[i]["UNIT_PRICE"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[9].InnerText =
                                    String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                        dt.Rows[i]["AMOUNT_ORIG"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[10].InnerText =
                                    String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}",
                                        dt.Rows[i]["AMOUNT"]);
                            }
                            catch
                            {
                                XmlNode xItem = null;
                                // The new ItemVBObject is appended at the end of child 17, and the
                                // child appends below address it as ChildNodes[l], so this relies
                                // on child 17 holding exactly l lines when the catch runs.
                                xItem = xDoc.CreateNode(XmlNodeType.Element, "ItemVBObject", null);
                                xReceipt.ChildNodes[17].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "Item_Id", null);
                                xItem.InnerText = dt.Rows[i]["ITEM_ID"].ToString();
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "Item_Name", null);
                                xItem.InnerText = dt.Rows[i]["DESCRIPTION"].ToString();
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "Unit_Id", null);
                                xItem.InnerText = dt.Rows[i]["UNIT_ID"].ToString();
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "Unit_Id_Wh", null);
                                xItem.InnerText = dt.Rows[i]["UNIT_ID_WH"].ToString();
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "List_Order", null);
                                xItem.InnerText = dt.Rows[i]["LIST_ORDER"].ToString();
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "Quantity_Issue", null);
                                xItem.InnerText = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}", dt.Rows[i]["QUANTITY_ISSUE"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "Quantity_Receipt", null);
                                xItem.InnerText = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}", dt.Rows[i]["QUANTITY_RECEIPT"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "Quantity_Balance", null);
                                xItem.InnerText = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}", dt.Rows[i]["QUANTITY_BALANCE"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "Unit_Price", null);
                                xItem.InnerText = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}", dt.Rows[i]["UNIT_PRICE"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "Amount_Orig", null);
                                xItem.InnerText = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}", dt.Rows[i]["AMOUNT_ORIG"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);

                                xItem = xDoc.CreateNode(XmlNodeType.Element, "Amount", null);
                                xItem.InnerText = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0000}", dt.Rows[i]["AMOUNT"]);
                                xReceipt.ChildNodes[17].ChildNodes[l].AppendChild(xItem);
                            }
                            // l counts each class "02" row once, whether its line was filled in
                            // place or built in the catch.
                            l++;
                        }

                    }

                    break;
                case "LISTORDER":
                    // This case walks the rows of dt whose ITEM_CLASS_ID is "02", counting them with l,
                    // and writes LIST_ORDER into child 4 of each line under node 17.
                    for (int i = 0, l = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["ITEM_CLASS_ID"].ToString() == "02")
                        {
                            xReceipt.ChildNodes[17].ChildNodes[l].ChildNodes[4].InnerText = dt.Rows[i]["LIST_ORDER"].ToString();
                            l++;
                        }
                    }

                    break;
                case "VATTRANNO":
                    xReceipt.ChildNodes[4].InnerText = value; //vatTranNo - 4
                    break;
                case "ISDELETE":
                    xReceipt.ChildNodes[26].InnerText = value; //ISDELETE - 26
                    break;
                case "ISREPLACE":
                    xReceipt.ChildNodes[24].InnerText = value; //isReplace - 24
                    break;
                case "COMMENTREP":
                    xReceipt.ChildNodes[25].InnerText = value; //commentRep - 25
                    break;
                    // The user name lives one level deeper, as child 12 of child 14.
                    case "USERNAME":
                    xReceipt.ChildNodes[14].ChildNodes[12].InnerText = value; //userNameCA - 14
                    break;
                case "ISCONVERT":
                    xReceipt.ChildNodes[0].InnerText = value; //isConvert - 0
                    break;
                case "CONVERTDATE":
                    xReceipt.ChildNodes[21].InnerText = value; //convertDate - 21
                    break;
                case "CONVERTNAME":
                    xReceipt.ChildNodes[20].InnerText = value; //convertName - 20
                    break;
                case "VATTAXAMOUNT":
                    // Tax amount and tax rate are children 2 and 0 of the first entry under child
                    // 18, so only that first tax entry is ever updated.
                    xReceipt.ChildNodes[18].ChildNodes[0].ChildNodes[2].InnerText = value; //vatTaxAmount - 18
                    break;
                case "TOTALAMOUNT":
                    xReceipt.ChildNodes[9].InnerText = value; //totalAmount - 9
                    break;
                case "VATTAXRATE":
                    xReceipt.ChildNodes[18].ChildNodes[0].ChildNodes[0].InnerText = value; //vatTaxRate - 18
                    break;
                case "TAXFILENUMBER":
                    xReceipt.ChildNodes[15].ChildNodes[1].InnerText = value; //taxFileNumber - 15
                    break;
                case "ITEMNAME":
                    // number -1 means every item line; any other number targets the single line
                    // and row with that index.
                    if (number == -1)
                    {
                        // This loop indexes item line i by row i directly, with no class filter,
                        // so it assumes dt rows and item lines under child 16 line up one to one.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // An empty value restores each line's name from the row's DESCRIPTION
                            // instead of writing a blank.
                            xReceipt.ChildNodes[16].ChildNodes[i].ChildNodes[1].InnerText = value != string.Empty ? value : Convert.ToString(dt.Rows[i]["DESCRIPTION"]);
                        }
                    }
                    else
                    {
                        // A number outside the rows of dt or the lines under child 16 throws
                        // before the file is saved.
                        xReceipt.ChildNodes[16].ChildNodes[number].ChildNodes[1].InnerText = value != string.Empty ? value : Convert.ToString(dt.Rows[number]["DESCRIPTION"]);
                    }
                    break;
                default: break;
            }

            // Every recognized or unrecognized name reaches this save, so OutputFile is always
            // written when no exception occurred; it may be the same path as InputFile.
            xDoc.Save(OutputFile);
        }

        /// <summary>
        /// Every query in this class binds its inputs here as String parameters rather than
        /// splicing them into the SQL text.
        /// </summary>
        private static void AddQueryParameter(DbCommand cmd, string name, string value)
        {
            DbParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.DbType = DbType.String;
            // A null value is sent as an empty string, so a null key becomes a lookup for "" and
            // never a NULL comparison.
            param.Value = value ?? string.Empty;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Returns REPORT_NAME of the first row matching pr_key, or an empty string when no row
        /// matches or the column is NULL.
        /// </summary>
        public static string GetReportName(GARRERIAMain GARRERIAMain, string pr_key)
        {
            string mCommand = "SELECT REPORT_NAME FROM PDF_FILE WHERE PR_KEY = @PR_KEY";

            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PR_KEY", pr_key);
            // ExecuteScalar yields the first column of the first row; with several rows for one
            // key the order is up to the database.
            object rowObject = GARRERIAMain.DbMain.ExecuteScalar(Cmd);
            if (rowObject != null && rowObject != DBNull.Value)
            {
                return rowObject.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// True when at least one PDF_FILE row has this key; the selected constant only serves as a
        /// non-null marker.
        /// </summary>
        public static bool CheckPdfFile(GARRERIAMain GARRERIAMain, string pr_key)
        {
            string mCommand = "SELECT 'TRUE' FROM PDF_FILE WHERE PR_KEY = @PR_KEY";

            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PR_KEY", pr_key);
            object rowObject = GARRERIAMain.DbMain.ExecuteScalar(Cmd);
            if (rowObject != null && rowObject != DBNull.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same existence test as CheckPdfFile, against PDF_FILE_CONVERT.
        /// </summary>
        public static bool CheckPdfFileConvert(GARRERIAMain GARRERIAMain, string pr_key)
        {
            string mCommand = "SELECT 'TRUE' FROM PDF_FILE_CONVERT WHERE PR_KEY = @PR_KEY";

            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PR_KEY", pr_key);
            object rowObject = GARRERIAMain.DbMain.ExecuteScalar(Cmd);
            if (rowObject != null && rowObject != DBNull.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loads every column of the matching PDF_FILE rows into a DataSet under the table name
        /// "PDF_FILE" and returns that table, which is empty when nothing matches.
        /// </summary>
        public static DataTable GetTablePdfFile(GARRERIAMain GARRERIAMain, string pr_key)
        {
            DataSet DS = new DataSet();
            string mCommand = "SELECT * FROM PDF_FILE WHERE PR_KEY = @PR_KEY";

            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PR_KEY", pr_key);
            GARRERIAMain.DbMain.LoadDataSet(Cmd, DS, "PDF_FILE");
            return DS.Tables["PDF_FILE"];
        }

        /// <summary>
        /// Same existence test as CheckPdfFile, against PDF_FILE_VALID.
        /// </summary>
        public static bool CheckPdfFileValid(GARRERIAMain GARRERIAMain, string pr_key)
        {
            string mCommand = "SELECT 'TRUE' FROM PDF_FILE_VALID WHERE PR_KEY = @PR_KEY";

            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PR_KEY", pr_key);
            object rowObject = GARRERIAMain.DbMain.ExecuteScalar(Cmd);
            if (rowObject != null && rowObject != DBNull.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ghi nhat ky gui email, sms
        /// </summary>
        /// <param name="mGARRERIAMain"></param>
        /// <param name="fr_key"></param>
        /// <param name="tran_id"></param>
        /// <param name="notifications_Id"></param>
        /// <param name="notifications_Type"></param>
        /// <param name="comments"></param>
        /// <param name="is_send_sms"></param>
        /// <param name="is_send_mail"></param>
        public static void Add_Pos_Notifications_log(GARRERIAMain mGARRERIAMain, Guid fr_key, string tran_id, string notifications_Id, string notifications_Type, string comments, bool is_send_sms, bool is_send_mail, string phone_send, string pr_detail_id, string mailTo, string mailCc, string mailBcc, string organization_id, string clientMachineName, string clientIP, string user_id)
        {
            // All failures below, including database errors from UpdateData, are logged and
            // swallowed, so the caller is never told that the log row was not saved.
            try
            {
                // Timestamps come from the database server's clock, so entries from different
                // client machines sort consistently.
                DateTime DATE_SENT = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(mGARRERIAMain);
                // The DATE_SENT column receives this midnight date part, and the TIME_SENT column
                // receives the full server timestamp.
                DateTime TIME_SENT = DATE_SENT.Date;

                // AddNew supplies a new row from the log object; its columns are filled below, and
                // it is saved only when UpdateData runs.
                ObjectBase mObj = new Pos_Notifications_Log(mGARRERIAMain, true);
                DataRow mrow = mObj.AddNew();
                mrow["FR_KEY"] = fr_key;
                mrow["TRAN_ID"] = tran_id;
                mrow["COMPUTER"] = clientMachineName;
                mrow["COMPUTER_IP"] = clientIP;
                mrow["NOTIFICATIONS_ID"] = notifications_Id;
                mrow["NOTIFICATIONS_TYPE"] = notifications_Type;
                // Comments of 1000 characters or more are cut to their first 999. A null comments
                // argument throws at Length, and the general catch logs it, so no row is saved.
                if (comments.Length >= 1000)
                {
                    comments = comments.Substring(0, 999);
                }
                mrow["COMMENTS"] = comments;
                mrow["IS_SEND_SMS"] = is_send_sms;
                mrow["IS_SEND_EMAIL"] = is_send_mail;
                mrow["DATE_SENT"] = TIME_SENT;
                mrow["TIME_SENT"] = DATE_SENT;
                mrow["PHONE_SEND"] = phone_send;
                mrow["PR_DETAIL_ID"] = pr_detail_id;
                mrow["SEND_TO"] = mailTo;
                mrow["SEND_CC"] = mailCc;
                mrow["SEND_BCC"] = mailBcc;
                mrow["ORGANIZATION_ID"] = organization_id;
                mrow["USER_ID"] = user_id;


                // EndEdit closes the row's edit before UpdateData writes the object's pending rows
                // to the database.
                mrow.EndEdit();
                mObj.UpdateData();
            }
            catch (GARRERIAException ex)
            {
                mLog.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                mLog.Error(ex.Message, ex);
            }
        }

        public static string GetVatCode(GARRERIAMain GARRERIAMain, string pr_key)
        {
            // TOP 1 returns a single VAT_CODE even when several rows share the key.
            string mCommand = "SELECT TOP 1 VAT_CODE FROM PDF_FILE WHERE pr_key  = @PR_KEY";
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PR_KEY", pr_key);
            object rowObject = GARRERIAMain.DbMain.ExecuteScalar(Cmd);
            if (rowObject != null && rowObject != DBNull.Value)
            {
                return Convert.ToString(rowObject);
            }
            return string.Empty;
        }

        /// <summary>
        /// Lấy PrintsType
        /// </summary>
        /// <param name="GARRERIAMain"></param>
        /// <param name="printsid"></param>
        /// <param name="printsserie"></param>
        /// <returns></returns>
        public static string GetPrintsType(GARRERIAMain GARRERIAMain, string printsid, string printsserie)
        {
            // Joins receipt headers to their detail rows on PR_KEY = FR_KEY and returns the first
            // PRINTS_TYPE_ID for the id and series pair, or an empty string when none exists.
            string mCommand = "SELECT TOP 1 PRINTS_TYPE_ID FROM PRINTS_RECEIPT INNER JOIN PRINTS_RECEIPT_DETAIL ON PRINTS_RECEIPT.PR_KEY = PRINTS_RECEIPT_DETAIL.FR_KEY WHERE PRINTS_ID  = @PRINTS_ID AND PRINTS_SERIE = @PRINTS_SERIE";
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PRINTS_ID", printsid);
            AddQueryParameter(Cmd, "@PRINTS_SERIE", printsserie);
            object rowObject = GARRERIAMain.DbMain.ExecuteScalar(Cmd);
            if (rowObject != null && rowObject != DBNull.Value)
            {
                return Convert.ToString(rowObject);
            }
            return string.Empty;
        }

        /// <summary>
        /// Hàm tạo file XML
        /// </summary>
        /// <param name="invoiceobj"></param>
        /// <param name="filename"></param>
        /// <param name="path"></param>
        public static void CreateXML(TDiep invoiceobj, string filename, string path)
        {
            // XmlSerializer writes the object's public members using its XML attributes.
            XmlDocument xmldocument = new XmlDocument();
            XmlSerializer xsmrequest = new XmlSerializer(invoiceobj.GetType());
            using (var xmlStream = new MemoryStream())
            {
                xsmrequest.Serialize(xmlStream, invoiceobj);
                xmlStream.Position = 0;
                xmldocument.Load(xmlStream);
                // The serializer's output begins with an XML declaration; removing the first child
                // drops it, so the saved file has no declaration of its own.
                xmldocument.RemoveChild(xmldocument.FirstChild);
                XmlElement docElement = xmldocument.DocumentElement;
                // The serializer adds xsi and xsd namespace declarations to the root element; both
                // are removed so only the object's own namespaces remain.
                docElement.Attributes.Remove(docElement.Attributes["xmlns:xsi"]);
                docElement.Attributes.Remove(docElement.Attributes["xmlns:xsd"]);
                XDocument xdoc = XDocument.Parse(xmldocument.InnerXml);
                // ToArray takes a snapshot of the empty elements first, because removing nodes
                // while Descendants is still enumerating would break the iteration. Only elements
                // empty at parse time go; a parent emptied by these removals stays.
                var Empty = (from e in xdoc.Descendants() where e.IsEmpty select e).ToArray();
                foreach (var e in Empty)
                {
                    e.Remove();
                }
                // The pruned XDocument is handed to ToXmlDocument, and the XmlDocument it returns
                // is what gets saved.
                xmldocument = ToXmlDocument(xdoc);
                // With PreserveWhitespace on, Save writes no added indentation, so the file holds
                // the XML on one line as built.
                xmldocument.PreserveWhitespace = true;
                xmldocument.Save(filename);
            }
        }
        /// <summary>
        /// Hàm tạo string xml theo bản tin
        /// </summary>
        /// <param name="listinput"></param>
        /// <returns></returns>
        public static string CallApiTCTPOST(GARRERIAMain GARRERIAMain, string listinput)
        {
            // The endpoint URL comes from the API_TCT system variable, trimmed of surrounding
            // spaces.
            var API_TCT = GARRERIAMain.SystemVars.GetSystemVar("API_TCT").ToString().Trim();
            var content = new StringContent(listinput, Encoding.UTF8);
            // StringContent starts as text/plain with a UTF-8 charset; only the media type is
            // replaced, so the header reads application/json with that charset.
            content.Headers.ContentType.MediaType = "application/json";
            HttpClient mHttp = new HttpClient();
            var token_tctString = "YOUR_TCT_API_TOKEN";
            mHttp.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token_tctString);

            // No-cache and no-store ask intermediaries not to serve or keep a cached copy of the
            // response.
            var noCache = new System.Net.Http.Headers.CacheControlHeaderValue { NoCache = true, NoStore = true };
            mHttp.DefaultRequestHeaders.CacheControl = noCache;
            // The call blocks on both .Result waits until the body arrives. The body is returned
            // whatever the HTTP status, so an error page comes back as if it were the answer, and
            // network failures surface as an AggregateException.
            var resultHttp = mHttp.PostAsync(API_TCT, content).Result.Content.ReadAsStringAsync().Result;
            return resultHttp;
        }
        /// <summary>
        /// Hàm kiểm tra xslfile dùng cho hiển thị thông tin CTS. Không ảnh hưởng đến nghiệp vụ định danh và xuất hóa đơn
        /// </summary>
        /// <param name="GARRERIAMain"></param>
        /// <param name="reportname"></param>
        /// <returns></returns>
        public static bool CheckExitsXslFile(GARRERIAMain GARRERIAMain, string reportname, string printsid, string printsserie)
        {
            // True only when a DM_INVOICE_FILE row matches all three of id, series and report
            // name.
            string mCommand = "SELECT 'TRUE' FROM DM_INVOICE_FILE WHERE PRINTS_ID  = @PRINTS_ID AND PRINTS_SERIE = @PRINTS_SERIE AND REPORT_NAME = @REPORT_NAME";
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PRINTS_ID", printsid);
            AddQueryParameter(Cmd, "@PRINTS_SERIE", printsserie);
            AddQueryParameter(Cmd, "@REPORT_NAME", reportname);
            object rowObject = GARRERIAMain.DbMain.ExecuteScalar(Cmd);
            if (rowObject != null && rowObject != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hàm tạo file XML
        /// </summary>
        /// <param name="invoiceobj"></param>
        /// <param name="filename"></param>
        /// <param name="path"></param>
        public static void CreateXML(TKhai invoiceobj, string filename, string path,string id)
        {
            XmlDocument xmldocument = new XmlDocument();
            XmlSerializer xsmrequest = new XmlSerializer(invoiceobj.GetType());
            
            using (var xmlStream = new MemoryStream())
            {
                xsmrequest.Serialize(xmlStream, invoiceobj);
                xmlStream.Position = 0;
                xmldocument.Load(xmlStream);
                // Drops the serializer's XML declaration, as in the other overload.
                xmldocument.RemoveChild(xmldocument.FirstChild);
                // After the declaration is gone, ChildNodes[0] is the root and its first child
                // gets the Id attribute. This holds because Load discards insignificant
                // whitespace, so the first child is an element. The attribute is added before
                // pruning, so that element keeps it.
                XmlNode xnode = xmldocument.ChildNodes[0].ChildNodes[0];
                XmlAttribute xAttribute = xmldocument.CreateAttribute("Id");
                xAttribute.Value = id;
                xnode.Attributes.Append(xAttribute);
                XmlElement docElement = xmldocument.DocumentElement;
                docElement.Attributes.Remove(docElement.Attributes["xmlns:xsi"]);
                docElement.Attributes.Remove(docElement.Attributes["xmlns:xsd"]);
                XDocument xdoc = XDocument.Parse(xmldocument.InnerXml);
                // As in the other overload, empty elements are removed from a snapshot so the
                // enumeration stays valid.
                var Empty = (from e in xdoc.Descendants() where e.IsEmpty select e).ToArray();
                foreach (var e in Empty)
                {
                    e.Remove();
                }
                xmldocument = ToXmlDocument(xdoc);
                XmlNode nodedvCKS = null;
                // The DSCKS element and its NNT child are appended after pruning, so these empty
                // placeholders survive in the saved file.
                nodedvCKS = xmldocument.CreateNode(XmlNodeType.Element, "DSCKS", null);
                xmldocument.DocumentElement.AppendChild(nodedvCKS);

                nodedvCKS = xmldocument.CreateNode(XmlNodeType.Element, "NNT", null);
                xmldocument.DocumentElement["DSCKS"].AppendChild(nodedvCKS);
                // Saved without added indentation, as in the other overload.
                xmldocument.PreserveWhitespace = true;
                xmldocument.Save(filename);               
            }
            
        }
        
        /// <summary>
        /// Hàm lấy tracking tra cứu
        /// </summary>
        /// <param name="GARRERIAMain"></param>
        /// <param name="pr_key"></param>
        /// <returns></returns>
        public static string GetMGDichTK(GARRERIAMain GARRERIAMain, string pr_key)
        {
            // Returns MA_GDICH for the matching TKHAI_FILE row, or an empty string when there is
            // none or the value is NULL.
            string mCommand = "SELECT MA_GDICH FROM TKHAI_FILE  WHERE pr_key = @PR_KEY";
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PR_KEY", pr_key);
            object rowObject = GARRERIAMain.DbMain.ExecuteScalar(Cmd);
            if (rowObject != null && rowObject != DBNull.Value)
            {
                return rowObject.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// hàm lấy status tờ khai
        /// </summary>
        /// <param name="GARRERIAMain"></param>
        /// <param name="pr_key"></param>
        /// <returns></returns>
        public static string GetStatusTK(GARRERIAMain GARRERIAMain, string pr_key)
        {
            // Returns STATUS from TKHAI_FILE as text, or an empty string when there is no row or
            // the value is NULL.
            string mCommand = "SELECT STATUS FROM TKHAI_FILE  WHERE pr_key = @PR_KEY";
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PR_KEY", pr_key);
            object rowObject = GARRERIAMain.DbMain.ExecuteScalar(Cmd);
            if (rowObject != null && rowObject != DBNull.Value)
            {
                return rowObject.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// hàm lấy status tờ khai so sánh
        /// </summary>
        /// <param name="GARRERIAMain"></param>
        /// <param name="pr_key"></param>
        /// <returns></returns>
        public static string GetStatusTBSS(GARRERIAMain GARRERIAMain, string pr_key)
        {
            // Same lookup as GetStatusTK, against TBSS_FILE.
            string mCommand = "SELECT STATUS FROM TBSS_FILE  WHERE pr_key = @PR_KEY";
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mCommand);
            AddQueryParameter(Cmd, "@PR_KEY", pr_key);
            object rowObject = GARRERIAMain.DbMain.ExecuteScalar(Cmd);
            if (rowObject != null && rowObject != DBNull.Value)
            {
                return rowObject.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Kiem tra ket qua co khong
        /// </summary>
        /// <param name="GARRERIAMain"></param>
        /// <param name="maGdich"></param>
        /// <returns></returns>
        public static DataTable CheckResultTK(GARRERIAMain GARRERIAMain, string maGdich)
        {
            string sCmd = string.Empty;

                // Every tracking row whose MTDTCHIEU equals the given code is returned. An empty
                // table means no result has been recorded for that transaction yet.
                sCmd =
                    "SELECT MLTDIEP,MTDTCHIEU, DATA_OUT,MODIFIED_DATE FROM EINVOICE_TRACKING_OUT  WHERE MTDTCHIEU = @MTDTCHIEU ";
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);
            AddQueryParameter(Cmd, "@MTDTCHIEU", maGdich);
            // The rows are loaded into a table named TMP_CHECK and returned to the caller.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(Cmd, "TMP_CHECK");
            return dt;

        }
        #endregion

    }
}
