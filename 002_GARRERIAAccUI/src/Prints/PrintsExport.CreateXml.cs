/*
 * Builds an invoice data object from the voucher's header row (ObjectList[0]), its detail rows
 * (ObjectList[1]) and the print setup row, then passes it to CreateXML with the file name and
 * path. One of three layouts is chosen. The HD model (HDon with TTChung, NDHDon and TTKhac) is
 * used when XML_TYPE is XMLTT78. An invoiceData object is used when the IS_NEW_XML system variable
 * is true and the report is not RPT_HD01. An InvoiceDataObject is used in every other case. Each
 * path copies the details into a working table dt2 inside the rptreference DataSet, sets each
 * row's item class to "01" or "02", flips signs for receive operations, may group the rows, and
 * builds separate line entries for the two classes. A copy dt3, taken before grouping, feeds the
 * totals of an ordinary invoice; dt2 feeds them when the header's ADJUST_PR_KEY finds an earlier
 * invoice, and REPLACE_PR_KEY is looked up the same way for replacement references.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareBusiness.Prints.HD;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// All three paths read Rows[0] of both ObjectList[0] and ObjectList[1], so the voucher
        /// must have a header row and at least one detail row. pr_key reaches CreateXML only on the
        /// XMLTT78 path. vat_tran_no and vat_date are used only by the last path, which takes them
        /// in place of the header's own VAT fields. report_name only matters as the RPT_HD01
        /// exclusion. Is_Cancel adds an HDHuy entry, sets adjustmentType "4" or sets
        /// InvoiceData.Is_Cancel, depending on the path.
        /// </summary>
        public static void CreateXml(GARRERIAMain GARRERIAMain, ManagerBase voucherManaer, string filename, string path, string pr_key,string vat_tran_no,DateTime vat_date,string report_name,DataRow printrow,Boolean Is_Cancel)
        {
            string numSymbol = string.Empty;
            // Thousand separator passed to every Functions.ConvertToString call below. A blank or
            // space-only setting trims to "" and is replaced by a single space, so a separator is
            // always supplied.
            numSymbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (numSymbol == "") { numSymbol = " "; }

            string DigitSymbol = string.Empty;
            // Decimal separator for the same ConvertToString calls. An empty setting falls back to
            // a comma, which pairs with the space fallback above.
            DigitSymbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (DigitSymbol == "") { DigitSymbol = ","; }

            // Reused for each SQL lookup in turn: the adjusted invoice first, then the replaced
            // invoice.
            string query = string.Empty;

            // rptparent receives the sorted copy of the details. rptreference holds the working
            // table "Rpt_Sale" and the grouped tables that Functions.GroupTableAllowZero writes by
            // name, so later steps read results back from this DataSet rather than from local
            // variables.
            DataSet rptparent = new DataSet();
            DataSet rptreference = new DataSet();

            // Paging limits stay 0 unless IS_PAGE is set. With charbreak and vb_charbreak at 0 no
            // wrapped-line counting happens, drowcount and the VB counter only move through the
            // serial increments, and every item row gets page 1.
            Int16 charbreak = 0;
            Int16 numrowonepage = 0;
            Int16 nummultipage = 0;
            Int16 vb_charbreak = 0;
            Int16 numrowonepage_vb = 0;
            Int16 nummultipage_vb = 0;

            if (Convert.ToBoolean(printrow["IS_PAGE"]))
            {
                // Convert.ToInt16 throws for DBNull or for values outside the Int16 range, so all
                // six paging columns must hold small numbers whenever IS_PAGE is true.
                charbreak = Convert.ToInt16(printrow["CHAR_BREAK"]);
                numrowonepage = Convert.ToInt16(printrow["NUM_ONE_PAGE"]);
                nummultipage = Convert.ToInt16(printrow["NUM_MULTI_PAGE"]);
                vb_charbreak = Convert.ToInt16(printrow["CHAR_BREAKVB"]);
                numrowonepage_vb = Convert.ToInt16(printrow["NUM_ONE_PAGEVB"]);
                nummultipage_vb = Convert.ToInt16(printrow["NUM_MULTI_PAGEVB"]);
            }
            // XMLTT78 path. It builds the HD model and also computes per-row pages and totals of
            // wrapped lines for the template's TTKhac fields.
            if (printrow["XML_TYPE"].ToString() == "XMLTT78")
            {
                // Seller block comes entirely from the print setup row; nothing here reads the
                // voucher.
                GARRERIA.ShareBusiness.Prints.HD.NBan ban = new ShareBusiness.Prints.HD.NBan();
                ban.Ten = printrow["PR_DETAIL_NAME"].ToString();
                ban.MST = printrow["TAX_FILE_NUMBER"].ToString();
                ban.DChi = printrow["ADDRESS"].ToString();
                ban.SDThoai = printrow["PHONE"].ToString();
                ban.Fax = printrow["FAX"].ToString();
                ban.Website = printrow["WEBSITE"].ToString();
                ban.TNHang = printrow["BANK_NAME"].ToString();
                ban.STKNHang = printrow["BANK_ACCOUNT"].ToString();

                // Reads the SYS_TRAN row for the voucher's TranId. A missing row or any TRAN_CLASS
                // other than POS_SALE leaves MCHang and TCHang unassigned.
                DataRow Return = ObjectBase.GetRowByID(GARRERIAMain, "SYS_TRAN", "TRAN_ID", voucherManaer.TranId);
                if (Return != null && Return["TRAN_CLASS"].ToString() == "POS_SALE")
                {
                    // Takes the header's ORGANIZATION_ID as is for MCHang, and the value
                    // DM_ORGANIZATION gives for that same code for TCHang. Rows[0] must exist or
                    // the indexer throws.
                    ban.MCHang = voucherManaer.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString();
                    ban.TCHang = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", voucherManaer.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString());

                }
                // Fetches only PHONE, BANK_ACCOUNT, BANK_NAME, IDENTITY_NO and PASSPORT_NO for the
                // header's PR_DETAIL_ID. Name, tax number, address and contact come from the
                // header row itself, so they follow what was typed on the voucher.
                DataRow prdetailobj = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PHONE,BANK_ACCOUNT,BANK_NAME,IDENTITY_NO,PASSPORT_NO", "PR_DETAIL_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                GARRERIA.ShareBusiness.Prints.HD.NMua mua = new ShareBusiness.Prints.HD.NMua();
                mua.MKHang = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                mua.Ten = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                mua.MST = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                mua.DChi = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
                mua.HVTNMHang = voucherManaer.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                // When the partner row is found, phone, bank and identity fields are taken from
                // it; DCTDTu is not assigned on this branch.
                if (prdetailobj != null)
                {
                    string sphone = prdetailobj["PHONE"].ToString().Trim();
                    // A trimmed phone longer than 20 characters is cut to its first 19 and trimmed
                    // again. A 25-character number becomes at most 19 characters, and one of
                    // exactly 20 is kept whole.
                    if (sphone.Length > 20)
                    {
                        sphone = sphone.Substring(0, 19).Trim();
                    }
                    mua.SDThoai = sphone;
                    mua.STKNHang = prdetailobj["BANK_ACCOUNT"].ToString(); ;
                    mua.TNHang = prdetailobj["BANK_NAME"].ToString(); ;
                    mua.CCCDan = prdetailobj["IDENTITY_NO"].ToString(); ;
                    mua.SHChieu = prdetailobj["PASSPORT_NO"].ToString();
                }
                else
                {
                    // No partner row: every contact field, including DCTDTu, is set to an empty
                    // string.
                    mua.SDThoai = string.Empty;
                    mua.DCTDTu = string.Empty;
                    mua.STKNHang = string.Empty;
                    mua.TNHang = string.Empty;
                    mua.CCCDan = string.Empty;
                    mua.SHChieu = string.Empty;
                }
                
                List<HHDVu> itemlist = new List<HHDVu>();
                // Works on a copy so the voucher's own detail table is untouched by the sign flips
                // and column additions below.
                DataTable detailTable = voucherManaer.ObjectList[1].DataTable.Copy();
                detailTable.DefaultView.Sort = "LIST_ORDER ASC";
                // ToTable(true) keeps distinct rows in LIST_ORDER order, so two detail rows
                // identical in every column collapse into one line.
                DataTable newdt = detailTable.DefaultView.ToTable(true);
                // PAGE is added before the copies below, so dt1, dt2 and the later snapshot dt3
                // all carry it; existing rows get the default 0.
                DataColumn newcolumn = new DataColumn("PAGE", System.Type.GetType("System.Decimal"));
                newcolumn.DefaultValue = 0;
                newdt.Columns.Add(newcolumn);

                // dt1 keeps the raw values in rptparent. dt2 is an empty clone that gets converted
                // copies of the same rows.
                DataTable dt1 = newdt.Copy();
                rptparent.Tables.Add(dt1);

                DataTable dt2 = newdt.Clone();
                // Named Rpt_Sale so that GroupTableAllowZero, which works by table name inside
                // rptreference, can find it and write its result back under the same name.
                dt2.TableName = "Rpt_Sale";
                rptreference.Tables.Add(dt2);
                foreach (DataRow tmprow in dt1.Rows)
                {
                    DataRow r = dt2.NewRow();
                    // The ItemArray copy keeps every column value in the same order; the clone
                    // shares dt1's schema, so the positions match.
                    r.ItemArray = (object[])tmprow.ItemArray.Clone();

                    // UNIT_ID now holds the value TableManager.GetRowValue returns for that code
                    // from DM_UNIT. Grouping and the DVTinh field below use this converted value,
                    // not the code.
                    r["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", r["UNIT_ID"].ToString());

                    dt2.Rows.Add(r);
                    
                }
                // Computed column: AMOUNT / QUANTITY, or 0 when QUANTITY is 0 to avoid dividing by
                // zero. AMOUNT 1,000 and QUANTITY 4 give 250. As an expression column it follows
                // any later change to AMOUNT, such as the receive negation.
                newcolumn = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");

                dt2.Columns.Add(newcolumn);
                // Marks the copied rows Unchanged; the DataViews built later use CurrentRows,
                // which still includes them.
                dt2.AcceptChanges();

                // Starts empty for every row and is filled from DM_ITEM below; rows with no item
                // match keep "" until the normalization turns it into "01".
                newcolumn = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
                newcolumn.DefaultValue = string.Empty;
                dt2.Columns.Add(newcolumn);

                // Issue, receipt and balance quantities start at 0 for every existing row and are
                // derived from QUANTITY_WH in the loop below.
                newcolumn = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
                newcolumn.DefaultValue = 0;
                dt2.Columns.Add(newcolumn);

                newcolumn = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
                newcolumn.DefaultValue = 0;
                dt2.Columns.Add(newcolumn);

                newcolumn = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
                newcolumn.DefaultValue = 0;
                dt2.Columns.Add(newcolumn);

                newcolumn = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                newcolumn.DefaultValue = string.Empty;
                dt2.Columns.Add(newcolumn);

                // Added only when the detail table lacks it, so lookups and grouping can rely on
                // the column existing; a real value from the voucher is never overwritten.
                if (dt2.Columns.IndexOf("TO_ITEM_STATUS_ID") < 0)
                {
                    newcolumn = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);
                }

                newcolumn = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                newcolumn.DefaultValue = string.Empty;
                dt2.Columns.Add(newcolumn);

                // When missing, it is created empty here and then filled from the header's
                // ITEM_SOURCE_ID in the row loop.
                if (dt2.Columns.IndexOf("ITEM_SOURCE_ID") < 0)
                {
                    newcolumn = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);
                }

                // The three cost columns are listed in the grouping key and sum lists below, so
                // they must exist even when the voucher has none; missing ones default to 0.
                if (dt2.Columns.IndexOf("COG_UNIT_PRICE") < 0)
                {
                    newcolumn = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);
                }
                if (dt2.Columns.IndexOf("COG_AMOUNT") < 0)
                {
                    newcolumn = new DataColumn("COG_AMOUNT", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);
                }
                if (dt2.Columns.IndexOf("COG_AMOUNT_ORIG") < 0)
                {
                    newcolumn = new DataColumn("COG_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);
                }
                if (voucherManaer != null)
                {
                    // Per-row pass: copies status names, sets the item class used to split lines
                    // into the two kinds, derives issue/receipt/balance quantities, and fills
                    // ITEM_SOURCE_ID. Each Rows.Find call needs a primary key on the lookup table
                    // and returns null on no match.
                    foreach (DataRow tmprow in dt2.Rows)
                    {
                        // Both status lookups are optional: with no match, the name columns keep
                        // their empty default.
                        DataRow itemrow = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(tmprow["ITEM_STATUS_ID"]);
                        if (itemrow != null)
                        {
                            tmprow["ITEM_STATUS_NAME"] = itemrow["ITEM_STATUS_NAME"];
                        }

                        itemrow = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(tmprow["TO_ITEM_STATUS_ID"]);
                        if (itemrow != null)
                        {
                            tmprow["TO_ITEM_STATUS_NAME"] = itemrow["ITEM_STATUS_NAME"];
                        }

                        // ITEM_CLASS_ID starts from the item's class in DM_ITEM; the checks that
                        // follow can only change it to "01", never to "02".
                        itemrow = voucherManaer.GetDm("DM_ITEM").Rows.Find(tmprow["ITEM_ID"]);
                        if (itemrow != null)
                        {
                            tmprow["ITEM_CLASS_ID"] = itemrow["ITEM_CLASS_ID"];
                        }
                        

                        // Any class other than "02", including an empty one, becomes "01", so
                        // after this step only the two values remain.
                        if (tmprow["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            tmprow["ITEM_CLASS_ID"] = "01";
                        }

                        // Operations listed in the ITEM_OP_ID_XUATBAN config value are always
                        // treated as "01" lines, whatever the item's class.
                        if (Functions.InListAbsolute(tmprow["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()))
                        {
                            tmprow["ITEM_CLASS_ID"] = "01";
                        }

                        // The METHOD_IE_SHELL_GAS system variable is used only when non-empty; a
                        // listed operation also forces "01".
                        if (GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != string.Empty && Functions.InListAbsolute(tmprow["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                        {
                            tmprow["ITEM_CLASS_ID"] = "01";
                        }

                        // Only this path has this check: a row stays "02" only if its operation is
                        // in ITEM_OP_ID_VB. So a "02" row needs a "02" item, an operation in that
                        // list, and no match in the two lists above.
                        if (!Functions.InListAbsolute(tmprow["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_VB").ToString()))
                        {
                            tmprow["ITEM_CLASS_ID"] = "01";
                        }

                        // Receive operations (OP_TYPE equal to IssueReceive.RECEIVE) have their
                        // money columns negated and are booked as receipts. A receipt of 5 units
                        // worth 100 ends with QUANTITY_RECEIPT 5, QUANTITY_BALANCE -5 and AMOUNT
                        // -100. The (decimal) casts throw if any of these cells is DBNull.
                        DataRow ioprow = voucherManaer.GetDm("DM_ITEM_OP").Rows.Find(tmprow["ITEM_OP_ID"]);
                        if (ioprow != null && ioprow["OP_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE)
                        {
                            tmprow["QUANTITY_RECEIPT"] = (decimal)tmprow["QUANTITY_WH"];
                            tmprow["QUANTITY_BALANCE"] = (decimal)tmprow["QUANTITY_WH"] *-1;
                            tmprow["AMOUNT"] = (decimal)tmprow["AMOUNT"] * -1;
                            tmprow["VAT_TAX_AMOUNT"] = (decimal)tmprow["VAT_TAX_AMOUNT"] * -1;
                            tmprow["TOTAL_AMOUNT"] = (decimal)tmprow["TOTAL_AMOUNT"] * -1;

                            tmprow["AMOUNT_ORIG"] = (decimal)tmprow["AMOUNT_ORIG"] * -1;
                            tmprow["VAT_TAX_AMOUNT_ORIG"] = (decimal)tmprow["VAT_TAX_AMOUNT_ORIG"] * -1;
                            tmprow["TOTAL_AMOUNT_ORIG"] = (decimal)tmprow["TOTAL_AMOUNT_ORIG"] * -1;

                            tmprow["DISCOUNT_AMOUNT"] = (decimal)tmprow["DISCOUNT_AMOUNT"] * -1;
                            tmprow["DISCOUNT_AMOUNT_ORIG"] = (decimal)tmprow["DISCOUNT_AMOUNT_ORIG"] * -1;
                        }
                        else
                        {
                            // Any other operation, including one missing from DM_ITEM_OP, counts
                            // as an issue: issue and balance both equal QUANTITY_WH, and the
                            // amounts keep their sign.
                            tmprow["QUANTITY_BALANCE"] = (decimal)tmprow["QUANTITY_WH"];
                            tmprow["QUANTITY_ISSUE"] = (decimal)tmprow["QUANTITY_WH"];
                        }
                        // Lines with no source of their own inherit the header's ITEM_SOURCE_ID,
                        // so the grouping key below never mixes a blank source with the header's
                        // source.
                        if (tmprow["ITEM_SOURCE_ID"].ToString() == string.Empty)
                        {
                            tmprow["ITEM_SOURCE_ID"] = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                        }
                    }
                    dt2.AcceptChanges();

                }

                // Snapshot taken after classification and sign handling but before grouping and
                // before the promotion/job columns are added. The non-adjustment totals are
                // computed from this snapshot, so they count every original line.
                DataTable dt3 = dt2.Copy();


                if ((bool)voucherManaer.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
                {
                    // With IS_SUM_WAREHOUSE_TRAN_OUTPUT on, GroupTableAllowZero gets the key
                    // columns (source, item, description, unit, lot, prices, tax) and the
                    // quantity/amount columns to total, and writes to the same table name. The
                    // next line re-reads dt2 from rptreference, so every later step works on that
                    // table.
                    Functions.GroupTableAllowZero(rptreference, dt2.TableName, dt2.TableName, "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");

                    dt2 = rptreference.Tables[dt2.TableName];
                }
                // These columns are added after the optional grouping so they exist on whichever
                // table dt2 now refers to; dt3 does not get them.
                newcolumn = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
                newcolumn.DefaultValue = string.Empty;
                dt2.Columns.Add(newcolumn);

                newcolumn = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
                newcolumn.DefaultValue = string.Empty;
                dt2.Columns.Add(newcolumn);

                newcolumn = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
                newcolumn.DefaultValue = 0;
                dt2.Columns.Add(newcolumn);

                newcolumn = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
                newcolumn.DefaultValue = string.Empty;
                dt2.Columns.Add(newcolumn);

                newcolumn = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
                newcolumn.DefaultValue = string.Empty;
                dt2.Columns.Add(newcolumn);

                dt2.AcceptChanges();

                // Loads the invoice named by the header's ADJUST_PR_KEY (quotes doubled inside the
                // literal). A returned row means this voucher adjusts that invoice. That changes
                // the line notes, the sign handling of op 11180101 lines, which table feeds the
                // totals, and the related-invoice block.
                query = " SELECT TOP 1 " + voucherManaer.ObjectList[0].TableName + ".PR_KEY, " + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_NO, TEMPLATE_SERIE, " + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_SERIE, " + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_DATE,PRINTS_ID " +
                      " FROM " + voucherManaer.ObjectList[0].TableName + "  " +
                      "  WHERE " + voucherManaer.ObjectList[0].TableName + ".PR_KEY = '" + voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_PR_KEY"].ToString().Replace("'", "''") + "' " +
                      "";

                DataTable vatadjusttable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), "TMP_ADJUST_VAT");

                // TBL_VAT is produced from dt2 with keys VAT_TAX_ID, VAT_TAX_RATE and
                // ITEM_CLASS_ID; it is read later for the per-rate tax lines.
                Functions.GroupTableAllowZero(rptreference, dt2.TableName, "TBL_VAT", "VAT_TAX_ID, VAT_TAX_RATE,ITEM_CLASS_ID", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");

                // TBL_CHECK is produced with ITEM_ID as the only key. Its row count picks between
                // the single-item and the multi-item promotion handling below.
                Functions.GroupTableAllowZero(rptreference, dt2.TableName, "TBL_CHECK", "ITEM_ID", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");

                HHDVu hhdvu = null;
                // stt numbers "01" lines. drowcount and stt_vb accumulate wrapped-line counts for
                // the page maths. numpage/numpage_vb track the current page and allpage/allpage_vb
                // the totals computed after the loop.
                int stt = 0;
                int stt_vb = 0;
                int drowcount = 0;
                int numpage = 0;
                int numpage_vb = 0;
                int allpage = 0;
                int allpage_vb = 0;
                string comment = string.Empty;
                string comment_vb = string.Empty;

                // dt2 rows are visited in table order, which follows LIST_ORDER unless grouping
                // rebuilt the table. Each "01" row becomes a full HHDVu line; each "02" row
                // becomes a line whose values go into TTKhac entries.
                foreach (DataRow recdr in dt2.Rows)
                {
                    if (recdr["ITEM_CLASS_ID"].ToString() != "02")
                    {
                        hhdvu = new HHDVu();

                        // TChat is 3 for operation 11180101, 2 for the four listed operations, and
                        // 1 for any other; "02" rows get 4 further down.
                        if (recdr["ITEM_OP_ID"].ToString() == "11180101")
                        {
                            hhdvu.TChat = 3;
                        }
                        else if (recdr["ITEM_OP_ID"].ToString() == "13000026" || recdr["ITEM_OP_ID"].ToString() == "13000013" || recdr["ITEM_OP_ID"].ToString() == "13000019" || recdr["ITEM_OP_ID"].ToString() == "13000022")
                        {
                            hhdvu.TChat = 2;
                        }
                        else
                        {
                            hhdvu.TChat = 1;
                        }
                        
                        // A row advances the serial only when it has a non-zero AMOUNT or a
                        // description. Rows with AMOUNT 100, then 0 with no text, then a text-only
                        // line get STT 1, 0 and 2.
                        if (Convert.ToDecimal(recdr["AMOUNT"]) != 0 || recdr["DESCRIPTION"].ToString() != string.Empty)
                        {
                            stt++;
                        }

                        if (Convert.ToDecimal(recdr["AMOUNT"]) == 0 && recdr["DESCRIPTION"].ToString() == string.Empty)
                        {
                            hhdvu.STT = 0;
                        }
                        else
                        {
                            hhdvu.STT = stt;
                        }

                        hhdvu.MHHDVu = recdr["ITEM_ID"].ToString();
                        // On an adjustment, a note naming the adjusted invoice's number, template,
                        // series and date is appended to the description. The sign of the row's
                        // values picks the wording.
                        if (vatadjusttable.Rows.Count > 0)
                        {
                            // Any negative value among QUANTITY, AMOUNT, UNIT_PRICE or QUANTITY_WH
                            // picks the decrease note. Quantity -2 with amount 0 counts as a
                            // decrease even when the price is positive.
                            if (Convert.ToDecimal(recdr["QUANTITY"]) < 0 || Convert.ToDecimal(recdr["AMOUNT"]) < 0 || Convert.ToDecimal(recdr["UNIT_PRICE"]) < 0 || Convert.ToDecimal(recdr["QUANTITY_WH"]) < 0)
                            {
                                comment = " (Điều chỉnh giảm cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]) + ")";
                            }
                            else if (Convert.ToDecimal(recdr["QUANTITY"]) > 0 || Convert.ToDecimal(recdr["AMOUNT"]) > 0 || Convert.ToDecimal(recdr["UNIT_PRICE"]) > 0)
                            {
                                comment = " (Điều chỉnh tăng cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]) + ")";
                            }
                            else
                            {
                                comment = " (Điều chỉnh cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]) + ")";
                            }
                            // The description comes first and the note follows it, so an empty
                            // description leaves only the note (which starts with a space).
                            comment = recdr["DESCRIPTION"].ToString() + comment;
                        }
                        else
                        {
                            comment = recdr["DESCRIPTION"].ToString();
                        }
                        // Counts how many printed lines this text takes at charbreak characters
                        // per line: length / charbreak + 1 when there is a remainder, otherwise 1.
                        // With charbreak 40, 95 characters add 3 and 80 characters add 1. The
                        // count covers the appended note as well.
                        if (charbreak != 0)
                        {
                            if (comment.Length % charbreak > 0)
                            {
                                drowcount = drowcount + Convert.ToInt16((comment.Length / charbreak)) + 1;
                            }
                            else
                            {
                                drowcount += 1;
                            }
                        }
                        // numpage is 1 while the running line count fits within nummultipage.
                        // After that it moves up by one whenever the count passes nummultipage ×
                        // numpage. With 20 per page, counts 18, 23, 30 and 45 give pages 1, 2, 2
                        // and 3; a single long row moves the page by only one step.
                        if (drowcount <= nummultipage)
                        {
                            numpage = 1;
                        }
                        else
                        {
                            if (drowcount > nummultipage * numpage)
                            {
                                numpage += 1;
                            }
                        }
                        // The page number is written back to dt2 so the page views built after the
                        // loop can pick out the rows on a given page.
                        recdr["PAGE"] = numpage;


                        // Each "01" line carries its page as a RowNum entry in its TTKhac list,
                        // formatted with the chosen separators.
                        List<TTin> rowinfo = new List<TTin>();
                        TTin rowinfo1 = new TTin();
                        rowinfo1.TTruong = "RowNum";
                        rowinfo1.KDLieu = "numeric";
                        rowinfo1.DLieu = Functions.ConvertToString(numpage, DigitSymbol, numSymbol);
                        rowinfo.Add(rowinfo1);

                        hhdvu.THHDVu = comment;
                        
                        // The unit name comes from the warehouse unit when one is set, and from
                        // UNIT_ID otherwise. UNIT_ID was already replaced by a name above, so it is
                        // taken as it stands.
                        if (recdr["UNIT_ID_WH"].ToString() == string.Empty)
                        {
                            hhdvu.DVTinh = recdr["UNIT_ID"].ToString();
                        }
                        else
                        {
                            // A warehouse unit code is converted through DM_UNIT here, because,
                            // unlike UNIT_ID, it was not converted when the rows were copied.
                            hhdvu.DVTinh = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", recdr["UNIT_ID_WH"].ToString());
                        }

                        // For operation 11180101 on an invoice that is not an adjustment, a
                        // negative price (after rounding to 2 places) is written as positive. On
                        // an adjustment the sign is kept, so a decrease still shows as negative.
                        if (recdr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)recdr["UNIT_PRICE"],2) < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            hhdvu.DGia = Math.Round(Convert.ToDecimal(recdr["UNIT_PRICE"]),2) * -1;
                        }
                        else
                        {
                            hhdvu.DGia = Math.Round(Convert.ToDecimal(recdr["UNIT_PRICE"]),2);
                        }
                        // Same rule for the warehouse quantity. Math.Round uses banker's rounding,
                        // so 2.345 becomes 2.34 and 2.355 becomes 2.36.
                        if (recdr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)recdr["QUANTITY_WH"], 2) < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            hhdvu.SLuong = Math.Round(Convert.ToDecimal(recdr["QUANTITY_WH"]),2) * -1;
                        }
                        else
                        {
                            hhdvu.SLuong = Math.Round(Convert.ToDecimal(recdr["QUANTITY_WH"]),2);
                        }
                        // Amounts are rounded to whole units before the sign test; with banker's
                        // rounding -0.5 rounds to 0 and is left unflipped.
                        if (recdr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)recdr["AMOUNT"], 0) < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            hhdvu.ThRenbevan = Math.Round(Convert.ToDecimal(recdr["AMOUNT"]), 0) * -1;
                        }
                        else
                        {
                            hhdvu.ThRenbevan = Math.Round(Convert.ToDecimal(recdr["AMOUNT"]),0);
                        }

                        // The discount follows the same sign rule as the amount for operation
                        // 11180101 on a non-adjustment invoice.
                        if (recdr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)recdr["DISCOUNT_AMOUNT"],0) < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            hhdvu.STCKhau = Math.Round(Convert.ToDecimal(recdr["DISCOUNT_AMOUNT"]),0) * -1;
                        }

                        else
                        {
                            hhdvu.STCKhau = Math.Round(Convert.ToDecimal(recdr["DISCOUNT_AMOUNT"]),0);
                        }

                        // Tax rate label, decided by the trimmed VAT_TAX_ID: "99" gives KCT, "YY"
                        // KKKNT, "05A" KHAC:0.5%, "07" KHAC:7%, "00" 0%, and an empty ID an empty
                        // label. Any other ID uses its VAT_TAX_RATE, formatted with
                        // GARRERIAMain.TPSTVND decimals, followed by "%".
                        if (recdr["VAT_TAX_ID"].ToString().Trim() == "99")
                        {
                            hhdvu.TSuat = "KCT";
                        }
                        else if (recdr["VAT_TAX_ID"].ToString().Trim() == "YY")
                        {
                            hhdvu.TSuat = "KKKNT";
                        }
                        else if (recdr["VAT_TAX_ID"].ToString().Trim() == "05A")
                        {
                            hhdvu.TSuat = "KHAC:0.5%";
                        }
                        else if (recdr["VAT_TAX_ID"].ToString().Trim() == "07")
                        {
                            hhdvu.TSuat = "KHAC:7%";
                        }
                        else if (recdr["VAT_TAX_ID"].ToString().Trim() == "00")
                        {
                            hhdvu.TSuat = "0%";
                        }
                        else if (recdr["VAT_TAX_ID"].ToString().Trim() == string.Empty)
                        {
                            hhdvu.TSuat = "";
                        }
                        else
                        {
                            hhdvu.TSuat = Functions.ConvertToString(Convert.ToDecimal(recdr["VAT_TAX_RATE"]), DigitSymbol, numSymbol, GARRERIAMain.TPSTVND) + "%";
                        }
                        // Discount rate kept to 4 decimal places; the cast throws if DISCOUNT_RATE
                        // is DBNull.
                        hhdvu.TLCKhau = Math.Round((Decimal)recdr["DISCOUNT_RATE"],4);
                        // Thông tin khác
                        hhdvu.TTKhac = rowinfo;
                        itemlist.Add(hhdvu);
                    }
                    else
                    {
                        // "02" lines have no code, price, quantity or tax of their own in the HD
                        // line; their figures go into TTKhac entries with VB-suffixed names
                        // instead.
                        hhdvu = new HHDVu();
                        hhdvu.TChat = 4;
                        hhdvu.STT = 0;
                        hhdvu.MHHDVu = string.Empty;
                        comment = recdr["DESCRIPTION"].ToString();
                        // Same wrapped-line rule as for "01" lines but with vb_charbreak, counted
                        // into stt_vb. That counter also receives the serial increment below, so
                        // the page check and the STT value read the same running number.
                        if (vb_charbreak != 0)
                        {
                            if (comment.Length % vb_charbreak > 0)
                            {
                                stt_vb = stt_vb + Convert.ToInt16((comment.Length / vb_charbreak)) + 1;
                            }
                            else
                            {
                                stt_vb += 1;
                            }
                        }

                       
                        // Same page stepping as for "01" lines, against nummultipage_vb. Because
                        // the page is computed before the serial increment below, a row's own
                        // increment only counts from the next row on.
                        if (stt_vb <= nummultipage_vb)
                        {
                            numpage_vb = 1;
                        }
                        else
                        {
                            if (stt_vb > nummultipage_vb * numpage_vb)
                            {
                                numpage_vb += 1;
                            }
                        }


                        recdr["PAGE"] = numpage_vb;
                        List<TTin> rowinfo = new List<TTin>();
                        TTin rowinfo1 = new TTin();
                        // Page entry for a "02" line, named RowNumVB to keep it apart from the
                        // "01" pages.
                        rowinfo1.TTruong = "RowNumVB";
                        rowinfo1.KDLieu = "numeric";
                        rowinfo1.DLieu = Functions.ConvertToString(numpage_vb, DigitSymbol, numSymbol);
                        rowinfo.Add(rowinfo1);




                        // tên hàng hóa
                        hhdvu.THHDVu = comment;
                        // The HD numeric fields are zeroed and the tax label left empty so these
                        // lines add nothing to the main item columns.
                        hhdvu.DVTinh = string.Empty;
                        hhdvu.DGia = 0;
                        hhdvu.SLuong = 0;
                        hhdvu.ThRenbevan = 0;
                        hhdvu.STCKhau = 0;
                        hhdvu.TSuat = "";
                        hhdvu.TLCKhau = 0;

                        rowinfo1 = new TTin();
                        // stt_vb moves up only for rows with an amount or a description; a blank
                        // row writes STT "0" and leaves the counter as it was.
                        if ((Decimal)recdr["AMOUNT"] != 0 || recdr["DESCRIPTION"].ToString() != string.Empty)
                        {
                            stt_vb++;
                        }

                        if ((Decimal)recdr["AMOUNT"] == 0 && recdr["DESCRIPTION"].ToString() == string.Empty)
                        {
                            rowinfo1 = new TTin();
                            rowinfo1.TTruong = "STT";
                            rowinfo1.KDLieu = "numeric";
                            rowinfo1.DLieu = "0";
                            rowinfo.Add(rowinfo1);
                        }
                        else
                        {
                            rowinfo1 = new TTin();
                            rowinfo1.TTruong = "STT";
                            rowinfo1.KDLieu = "numeric";
                            rowinfo1.DLieu = Functions.ConvertToString(stt_vb, DigitSymbol, numSymbol);
                            rowinfo.Add(rowinfo1);
                        }

                        // Item code and description go into the MVBinh and TVBinh entries, since
                        // the HD line's own code field is left empty.
                        rowinfo1 = new TTin();
                        rowinfo1.TTruong = "MVBinh";
                        rowinfo1.KDLieu = "string";
                        rowinfo1.DLieu = recdr["ITEM_ID"].ToString();
                        rowinfo.Add(rowinfo1);

                        rowinfo1 = new TTin();
                        rowinfo1.TTruong = "TVBinh";
                        rowinfo1.KDLieu = "string";
                        rowinfo1.DLieu = recdr["DESCRIPTION"].ToString();
                        rowinfo.Add(rowinfo1);

                        // DVTVB carries the raw warehouse unit code and TDVTVB the value DM_UNIT
                        // gives for it, so a template can print either one.
                        rowinfo1 = new TTin();
                        rowinfo1.TTruong = "DVTVB";
                        rowinfo1.KDLieu = "string";
                        rowinfo1.DLieu = recdr["UNIT_ID_WH"].ToString();
                        rowinfo.Add(rowinfo1);

                        rowinfo1 = new TTin();
                        rowinfo1.TTruong = "TDVTVB";
                        rowinfo1.KDLieu = "string";
                        rowinfo1.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", recdr["UNIT_ID_WH"].ToString());
                        rowinfo.Add(rowinfo1);

                        // Price, issue, receipt, balance and amount are written as text through
                        // ConvertToString, using the sign they had after the receive negation.
                        rowinfo1 = new TTin();
                        rowinfo1.TTruong = "DGiaVB";
                        rowinfo1.KDLieu = "numeric";
                        rowinfo1.DLieu = Functions.ConvertToString((decimal)recdr["UNIT_PRICE"], DigitSymbol, numSymbol);
                        rowinfo.Add(rowinfo1);

                        rowinfo1 = new TTin();
                        rowinfo1.TTruong = "SLGiao";
                        rowinfo1.KDLieu = "numeric";
                        rowinfo1.DLieu = Functions.ConvertToString((decimal)recdr["QUANTITY_ISSUE"], DigitSymbol, numSymbol);
                        rowinfo.Add(rowinfo1);

                        rowinfo1 = new TTin();
                        rowinfo1.TTruong = "SLNhan";
                        rowinfo1.KDLieu = "numeric";
                        rowinfo1.DLieu = Functions.ConvertToString((decimal)recdr["QUANTITY_RECEIPT"], DigitSymbol, numSymbol);
                        rowinfo.Add(rowinfo1);

                        rowinfo1 = new TTin();
                        rowinfo1.TTruong = "SLTon";
                        rowinfo1.KDLieu = "numeric";
                        rowinfo1.DLieu = Functions.ConvertToString((decimal)recdr["QUANTITY_BALANCE"], DigitSymbol, numSymbol);
                        rowinfo.Add(rowinfo1);

                        rowinfo1 = new TTin();
                        rowinfo1.TTruong = "ThRenbevanVB";
                        rowinfo1.KDLieu = "numeric";
                        rowinfo1.DLieu = Functions.ConvertToString((decimal)recdr["AMOUNT"],DigitSymbol,numSymbol);
                        rowinfo.Add(rowinfo1);

                        // Thông tin khác
                        hhdvu.TTKhac = rowinfo;
                        itemlist.Add(hhdvu);

                    }


                }
                string nhomthuesuat = string.Empty;
                decimal discountvatamount = 0;
                string totalstring = string.Empty;
                string totalgasstring = string.Empty;
                decimal totalamountgas = 0;
                decimal totalgasvatamount = 0;
                decimal totalshellamount = 0;
                decimal totalmoney = 0;
                decimal totalvatamount = 0;
                DataTable vatreplacetable;
                decimal promotionamount;
                

                // Loads the invoice named by REPLACE_PR_KEY, with the same quote doubling. A
                // returned row adds a replacement reference in TTHDLQuan.
                query = " SELECT TOP 1 " + voucherManaer.ObjectList[0].DataTable.TableName + ".PR_KEY, " + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_NO, TEMPLATE_SERIE, " + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_SERIE, " + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_DATE,PRINTS_ID " +
                      " FROM " + voucherManaer.ObjectList[0].DataTable.TableName + "  " +
                      "  WHERE " + voucherManaer.ObjectList[0].DataTable.TableName + ".PR_KEY = '" + voucherManaer.ObjectList[0].DataTable.Rows[0]["REPLACE_PR_KEY"].ToString().Replace("'", "''") + "' " +
                      "";
                vatreplacetable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), "TMP_REPLACE_VAT");

                // Adjustment totals come from dt2, which may be grouped and keeps the signs; a
                // decrease therefore produces negative totals. Each total is rounded to whole
                // units.
                if (vatadjusttable.Rows.Count > 0)
                {
                    totalgasvatamount = Math.Round(SumGas(dt2, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                    totalshellamount = Math.Round(SumShell(dt2, "AMOUNT", voucherManaer, GARRERIAMain), 0);

                    totalamountgas = Math.Round(SumGas(dt2, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain), 0);
                    totalmoney = Math.Round(SumColumn(dt2, "TOTAL_AMOUNT"), 0);
                    totalvatamount = Math.Round(SumGas(dt2, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain), 0);
                    discountvatamount = Math.Round(SumColumn(dt2, "DISCOUNT_AMOUNT"), 0);
                    // diem chinh gia tri am
                    if (SumColumn(dt2, "TOTAL_AMOUNT") < 0)
                    {
                        totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt2, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"))).Replace("Âm", "Điều chỉnh giảm");
                    }
                    else
                    {
                        totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt2, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                    // The gas total in words gets the same replacement, based on the rounded
                    // totalamountgas.
                    if (totalamountgas < 0)
                    {
                        totalgasstring = new GARRERIAReadNumberVN().DocRenbevan(totalamountgas, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"))).Replace("Âm", "Điều chỉnh giảm");
                    }
                    else
                    {
                        totalgasstring = new GARRERIAReadNumberVN().DocRenbevan(totalamountgas, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }

                }
                else
                {
                    // Ordinary invoices total over dt3, the snapshot of every line taken before
                    // grouping, also rounded to whole units. The words come from the unrounded
                    // SumColumn result.
                    totalgasvatamount = Math.Round(SumGas(dt3, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                    totalshellamount = Math.Round(SumShell(dt3, "AMOUNT", voucherManaer, GARRERIAMain), 0);

                    totalamountgas = Math.Round(SumGas(dt3, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain), 0);
                    totalmoney = Math.Round(SumColumn(dt3, "TOTAL_AMOUNT"), 0);
                    totalvatamount = Math.Round(SumGas(dt3, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain), 0);
                    discountvatamount = Math.Round(SumColumn(dt3, "DISCOUNT_AMOUNT"), 0);
                    totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt3, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    totalgasstring = new GARRERIAReadNumberVN().DocRenbevan(totalamountgas, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));

                }

                // Promotion amount is added to the discount total in TTCKTMai. It comes from
                // TBL_CHECK rows with operation 11180101, plus EMPLOYEE_COMMISSION when
                // ADJUST_TYPE is CKTMERROR.
                promotionamount = 0;
                // With exactly one item code in TBL_CHECK, the promotion handling runs only if
                // that item's operation is 11180101; every total is then made positive unless this
                // is an adjustment.
                if (rptreference.Tables["TBL_CHECK"].Rows.Count == 1)
                {
                    if (rptreference.Tables["TBL_CHECK"].Rows[0]["ITEM_OP_ID"].ToString() == "11180101")
                    {
                        if (totalgasvatamount < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            totalgasvatamount = totalgasvatamount * -1;
                        }
                        if (totalshellamount < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            totalshellamount = totalshellamount * -1;
                        }
                        if (totalamountgas < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            totalamountgas = totalamountgas * -1;
                        }
                        if (totalmoney < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            totalmoney = totalmoney * -1;
                        }
                        if (totalvatamount < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            totalvatamount = totalvatamount * -1;
                        }
                        if (discountvatamount < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            discountvatamount = discountvatamount * -1;
                        }
                        // The total in words is rebuilt from the negated dt3 sum, so it matches
                        // the now-positive totalmoney.
                        if (SumColumn(dt3, "TOTAL_AMOUNT") < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt3, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }
                        if (totalamountgas < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            totalgasstring = new GARRERIAReadNumberVN().DocRenbevan(totalamountgas * -1, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }

                        // A negative promotion amount is added as its absolute value on a
                        // non-adjustment invoice; otherwise it is added with its sign. An AMOUNT
                        // of -50,000 adds 50,000.
                        if (rptreference.Tables["TBL_CHECK"].Rows[0]["ITEM_OP_ID"].ToString() == "11180101" && Convert.ToDecimal(rptreference.Tables["TBL_CHECK"].Rows[0]["AMOUNT"]) < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            promotionamount += Convert.ToDecimal(rptreference.Tables["TBL_CHECK"].Rows[0]["AMOUNT"]) * -1;
                        }
                        else if (rptreference.Tables["TBL_CHECK"].Rows[0]["ITEM_OP_ID"].ToString() == "11180101")
                        {
                            promotionamount += Convert.ToDecimal(rptreference.Tables["TBL_CHECK"].Rows[0]["AMOUNT"]);
                        }

                        // The commission is added on top when the header's ADJUST_TYPE equals
                        // PrintAdjust.CKTMERROR.
                        if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.CKTMERROR)
                        {
                            promotionamount += Convert.ToDecimal(rptreference.Tables["TBL_CHECK"].Rows[0]["EMPLOYEE_COMMISSION"]);
                        }

                    }
                }
                else
                {
                    // With zero or several item codes, the same rules apply per row: only 11180101
                    // rows add their amount, but with CKTMERROR every row adds its
                    // EMPLOYEE_COMMISSION, whatever its operation.
                    foreach (DataRow tmprow in rptreference.Tables["TBL_CHECK"].Rows)
                    {
                        if (tmprow["ITEM_OP_ID"].ToString() == "11180101" && Convert.ToDecimal(tmprow["AMOUNT"]) < 0 && vatadjusttable.Rows.Count == 0)
                        {
                            promotionamount += Convert.ToDecimal(tmprow["AMOUNT"]) * -1;
                        }
                        else if (tmprow["ITEM_OP_ID"].ToString() == "11180101")
                        {
                            promotionamount += Convert.ToDecimal(tmprow["AMOUNT"]);
                        }
                        if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.CKTMERROR)
                        {
                            promotionamount += Convert.ToDecimal(tmprow["EMPLOYEE_COMMISSION"]);
                        }
                    }
                }

                // One LTSuat entry per TBL_VAT group that is not "02". Tax and taxable amount are
                // rounded to whole units, and the label uses the same ID mapping as the lines.
                List<LTSuat> ltsuat = new List<ShareBusiness.Prints.HD.LTSuat>();
                foreach (DataRow recdr in rptreference.Tables["TBL_VAT"].Rows)
                {
                    if (recdr["ITEM_CLASS_ID"].ToString() != "02")
                    {
                        LTSuat lTSuat = new LTSuat();
                        if (recdr["VAT_TAX_ID"].ToString().Trim() == "99")
                        {
                            nhomthuesuat = "KCT";
                        }
                        else if (recdr["VAT_TAX_ID"].ToString().Trim() == "YY")
                        {
                            nhomthuesuat = "KKKNT";
                        }
                        else if (recdr["VAT_TAX_ID"].ToString().Trim() == "05A")
                        {
                            nhomthuesuat = "KHAC:0.5%";
                        }
                        else if (recdr["VAT_TAX_ID"].ToString().Trim() == "07")
                        {
                            nhomthuesuat = "KHAC:7%";
                        }
                        else if (recdr["VAT_TAX_ID"].ToString().Trim() == "00")
                        {
                            nhomthuesuat = "0%";
                        }
                        else if (recdr["VAT_TAX_ID"].ToString().Trim() == string.Empty)
                        {
                            nhomthuesuat = "";
                        }
                        else
                        {
                            nhomthuesuat = Functions.ConvertToString(Convert.ToDecimal(recdr["VAT_TAX_RATE"]), DigitSymbol, numSymbol, GARRERIAMain.TPSTVND) + "%";
                        }
                        lTSuat.TSuat = nhomthuesuat;
                        lTSuat.TThue = Math.Round(Convert.ToDecimal(recdr["VAT_TAX_AMOUNT"]), 0);
                        lTSuat.ThRenbevan = Math.Round(Convert.ToDecimal(recdr["AMOUNT"]), 0);
                        ltsuat.Add(lTSuat);
                    }
                }

                // The header block (TTChung) holds version, template, series, number, date,
                // payment method, currency and exchange rate; the body block (NDHDon) holds the
                // parties, lines and totals.
                GARRERIA.ShareBusiness.Prints.HD.DLHDon dlHDon = new DLHDon();

                GARRERIA.ShareBusiness.Prints.HD.TTChung ttc = new TTChung();
                GARRERIA.ShareBusiness.Prints.HD.NDHDon ndh = new NDHDon();
                // PBan comes from a per-template system variable for MAU1, MAU2 and MAU6 and is
                // "2.0.0" for any other template. GetPrintsType is called again for each test.
                if ((GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString())) == GARRERIA.ShareBusiness.Prints.TemplatePrints.MAU1)
                {
                    ttc.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDGTGT").ToString();
                }
                else if ((GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString())) == GARRERIA.ShareBusiness.Prints.TemplatePrints.MAU2)
                {
                    ttc.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDBH").ToString();
                }
                else if ((GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString())) == GARRERIA.ShareBusiness.Prints.TemplatePrints.MAU6)
                {
                    ttc.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_PXK").ToString();
                }
                else
                {
                    ttc.PBan = "2.0.0";
                }
                ttc.THDon = printrow["PRINTS_NAME"].ToString();
                ttc.KHMSHDon = printrow["TEMPLATE_PRINTS"].ToString();
                // Number and date come from the voucher header; NLap is written as yyyy-MM-dd
                // regardless of the user's date settings.
                ttc.SHDon = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                ttc.NLap = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                ttc.KHHDon = printrow["PRINTS_SERIE"].ToString();
                ttc.HTTToan = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());
                ttc.DVTTe = voucherManaer.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                // The exchange rate is rounded to a whole number with banker's rounding, so
                // 23,456.5 becomes 23,456.
                ttc.TGia = Math.Round(Convert.ToDecimal(voucherManaer.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"]), 0);

                GARRERIA.ShareBusiness.Prints.HD.TTHDLQuan TTHDLQuan = new GARRERIA.ShareBusiness.Prints.HD.TTHDLQuan();
                string comment_rep = string.Empty;
                string LHDTT = string.Empty;
                // Replacement reference: TCHDon "1" and a GChu note built from the replaced
                // invoice's number, template, series and date. LHDCLQuan is "3" when CheckLHDTT32
                // accepts that invoice's PRINTS_ID, else "1".
                if (vatreplacetable.Rows.Count > 0)
                {
                    comment_rep = "Hóa đơn thay thế cho hóa đơn số " + vatreplacetable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatreplacetable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatreplacetable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatreplacetable.Rows[0]["VAT_TRAN_DATE"]);
                    TTHDLQuan.TCHDon = "1";
                    if (CheckLHDTT32(GARRERIAMain, vatreplacetable.Rows[0]["PRINTS_ID"].ToString()))
                    {
                        LHDTT = "3";
                    }
                    else
                    {
                        LHDTT = "1";
                    }
                    TTHDLQuan.LHDCLQuan = LHDTT;
                    TTHDLQuan.KHMSHDCLQuan = vatreplacetable.Rows[0]["TEMPLATE_SERIE"].ToString();
                    TTHDLQuan.KHHDCLQuan = vatreplacetable.Rows[0]["VAT_TRAN_SERIE"].ToString();
                    TTHDLQuan.SHDCLQuan = vatreplacetable.Rows[0]["VAT_TRAN_NO"].ToString();
                    TTHDLQuan.NLHDCLQuan = ((DateTime)vatreplacetable.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                    TTHDLQuan.GChu = comment_rep;
                }
                TToan ttoan = new TToan();
                string comment_edit = string.Empty;
                // Adjustment reference: TCHDon "2". Running after the replacement block, it
                // overwrites that block's type and invoice fields when both lookups return a row,
                // though GChu stays as the replacement note.
                if (vatadjusttable.Rows.Count > 0)
                {
                    comment_edit = "Điều chỉnh cho ký hiệu mẫu số hóa đơn " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ", ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", số hóa đơn " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]);
                    TTHDLQuan.TCHDon = "2";
                    if (CheckLHDTT32(GARRERIAMain, vatadjusttable.Rows[0]["PRINTS_ID"].ToString()))
                    {
                        LHDTT = "3";
                    }
                    else
                    {
                        LHDTT = "1";
                    }
                    TTHDLQuan.LHDCLQuan = LHDTT;
                    TTHDLQuan.KHMSHDCLQuan = vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString();
                    TTHDLQuan.KHHDCLQuan = vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString();
                    TTHDLQuan.SHDCLQuan = vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString();
                    TTHDLQuan.NLHDCLQuan = ((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                }
                ttc.TTHDLQuan = TTHDLQuan;


                // Tổng tiền
                ttoan.TgTCThue = totalgasvatamount;
                // TgTTTBSo and TgTTTBChu both come from the gas TOTAL_AMOUNT, so the figure and
                // its words match.
                ttoan.TgTTTBSo = totalamountgas;
                ttoan.TgTTTBChu = totalgasstring;
                ttoan.TgTThue = totalvatamount;
                ttoan.TTCKTMai = discountvatamount + promotionamount;

                ttoan.THTTLTSuat = ltsuat;

                // Nội dung hóa đơn
                ndh.NBan = ban;
                // The buyer block built at the top and the line list built in the row loop are
                // attached here.
                ndh.NMua = mua;
                ndh.DSHHDVu = itemlist;
                ndh.TToan = ttoan;


                // Lấy tổng trang hóa đơn
                if (drowcount <= numrowonepage)
                {
                    // allpage is 1 while all wrapped lines fit on a single page (numrowonepage)
                    // and 2 while they fit within nummultipage. Past that it is the number of full
                    // nummultipage pages, plus 1 when the remainder fits in numrowonepage and plus
                    // 2 otherwise. With 10 and 20: 8 lines give 1, 15 give 2, 40 give 2, 45 give 3
                    // and 55 give 4. If no branch matches, allpage stays 0.
                    allpage = 1;
                }
                else if (drowcount <= nummultipage)
                {
                    allpage = 2;
                }
                else if (drowcount > nummultipage && nummultipage != 0)
                {
                    if (drowcount % nummultipage == 0)
                    {
                        allpage = Convert.ToInt16((drowcount / nummultipage));
                    }
                    else if (drowcount % nummultipage <= numrowonepage)
                    {
                        allpage = Convert.ToInt16((drowcount / nummultipage)) + 1;
                    }
                    else
                    {
                        allpage = Convert.ToInt16((drowcount / nummultipage)) + 2;
                    }
                }

                // Selects "01" rows whose PAGE equals allpage - 1. With allpage 3 that is page 2;
                // with allpage 1 the filter asks for page 0, which the loop above never assigns.
                DataView vat = new DataView(dt2, "PAGE = " + (allpage - 1) + " AND ITEM_CLASS_ID <> '02' ", "", DataViewRowState.CurrentRows);
                int numrow = 0;
                foreach (DataRow recdr in vat.ToTable().Rows)
                {
                    // Counts wrapped lines for those rows using the trimmed description only,
                    // without any adjustment note. The result is reported as NumRow.
                    if (charbreak != 0)
                    {
                        if (recdr["DESCRIPTION"].ToString().Trim().Length % charbreak > 0)
                        {
                            numrow = numrow + Convert.ToInt16((recdr["DESCRIPTION"].ToString().Trim().Length / charbreak)) + 1;
                        }
                        else
                        {
                            numrow += 1;
                        }
                    }
                }
                // Same page-total rule for "02" lines, using stt_vb with numrowonepage_vb and
                // nummultipage_vb.
                if (stt_vb <= numrowonepage_vb)
                {
                    allpage_vb = 1;
                }
                else if (stt_vb <= nummultipage_vb)
                {
                    allpage_vb = 2;
                }
                else if (stt_vb > nummultipage_vb && nummultipage_vb != 0)
                {
                    if (stt_vb % nummultipage_vb == 0)
                    {
                        allpage_vb = Convert.ToInt16((stt_vb / nummultipage_vb));
                    }
                    else if (stt_vb % nummultipage_vb <= numrowonepage_vb)
                    {
                        allpage_vb = Convert.ToInt16((stt_vb / nummultipage_vb)) + 1;
                    }
                    else
                    {
                        allpage_vb = Convert.ToInt16((stt_vb / nummultipage_vb)) + 2;
                    }
                }

                // Wrapped-line count for "02" rows on page allpage_vb - 1, reported as NumRowVB.
                DataView new_vb = new DataView(dt2, "PAGE = " + (allpage_vb - 1) + " AND ITEM_CLASS_ID = '02' ", "", DataViewRowState.CurrentRows);
                int numrow_vb = 0;
                foreach (DataRow recdr in new_vb.ToTable().Rows)
                {
                    if (vb_charbreak != 0)
                    {
                        if (recdr["DESCRIPTION"].ToString().Trim().Length % vb_charbreak > 0)
                        {
                            numrow_vb = numrow_vb + Convert.ToInt16((recdr["DESCRIPTION"].ToString().Trim().Length / vb_charbreak)) + 1;
                        }
                        else
                        {
                            numrow_vb += 1;
                        }
                    }
                }


                #region 
                string ItemSoureId = string.Empty;

                // ITEM_SOURCE_ID_ON_HEADER picks the header's source; otherwise the first detail
                // row's source is used.
                if ((bool)voucherManaer.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                {
                    ItemSoureId = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }
                else
                {
                    ItemSoureId = voucherManaer.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }

                DateTime date = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];

                // Date text built from localized day, month and year labels, with day and month
                // padded to two digits, so a day of 5 is written 05. The second string uses the
                // MSG_DAY2/MSG_MONTH2/MSG_YEAR2 labels.
                string nlchu = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + date.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + date.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + date.Year;
                string nlchuE = GARRERIAMain.MsgManager.Localize("MSG_DAY2") + " " + date.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH2") + " " + date.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR2") + " " + date.Year;

                List<TTin> ttkhac = new List<TTin>();
                TTin ttkhac1 = new TTin();
                ttkhac1.TTruong = "SumPage";
                ttkhac1.KDLieu = "numeric";
                // SumPage reports whichever page total is larger: 3 "01" pages and 2 "02" pages
                // give 3.
                if (allpage >= allpage_vb)
                {
                    ttkhac1.DLieu = Functions.ConvertToString(allpage, DigitSymbol, numSymbol);
                }
                else
                {
                    ttkhac1.DLieu = Functions.ConvertToString(allpage_vb, DigitSymbol, numSymbol);
                }
                ttkhac.Add(ttkhac1);



                // Running line totals and the configured page limits are passed through so the
                // template can lay out its pages.
                ttkhac1 = new TTin();
                ttkhac1.TTruong = "SumRowNum";
                ttkhac1.KDLieu = "numeric";
                ttkhac1.DLieu = Functions.ConvertToString(drowcount, DigitSymbol, numSymbol);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "SumRowNumVB";
                ttkhac1.KDLieu = "numeric";
                ttkhac1.DLieu = Functions.ConvertToString(stt_vb, DigitSymbol, numSymbol);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NumRow";
                ttkhac1.KDLieu = "numeric";
                ttkhac1.DLieu = Functions.ConvertToString(numrow, DigitSymbol, numSymbol);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NumRowVB";
                ttkhac1.KDLieu = "numeric";
                ttkhac1.DLieu = Functions.ConvertToString(numrow_vb, DigitSymbol, numSymbol);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NumRowOnePage";
                ttkhac1.KDLieu = "numeric";
                ttkhac1.DLieu = Functions.ConvertToString(numrowonepage, DigitSymbol, numSymbol);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NumRowOnePageVB";
                ttkhac1.KDLieu = "numeric";
                ttkhac1.DLieu = Functions.ConvertToString(numrowonepage_vb, DigitSymbol, numSymbol);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NumRowMultiPage";
                ttkhac1.KDLieu = "numeric";
                ttkhac1.DLieu = Functions.ConvertToString(nummultipage, DigitSymbol, numSymbol);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NumRowMultiPageVB";
                ttkhac1.KDLieu = "numeric";
                ttkhac1.DLieu = Functions.ConvertToString(nummultipage_vb, DigitSymbol, numSymbol);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NLChu";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = nlchu;
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NLChuE";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = nlchuE;
                ttkhac.Add(ttkhac1);

                // IsIni and IsPhathanh are always "false" and MTCHDon is empty on this path.
                ttkhac1 = new TTin();
                ttkhac1.TTruong = "IsIni";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = "false";
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "IsPhathanh";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = "false";
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "MTCHDon";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = "";
                ttkhac.Add(ttkhac1);

                // Warehouse code and its DM_WAREHOUSE value, the item source chosen above, and the
                // header operation code.
                ttkhac1 = new TTin();
                ttkhac1.TTruong = "MKho";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "TKho";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NgHang";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = ItemSoureId;
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "PTNXuat";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "Ten2";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = printrow["PR_DETAIL_NAME2"].ToString();
                ttkhac.Add(ttkhac1);

                // NgLap is the current user's name and DVi the value DM_ORGANIZATION gives for the
                // user's organization, not the voucher's.
                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NgLap";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = GARRERIAMain.UserInfo.UserName;
                ttkhac.Add(ttkhac1);

                // Shell amount and the total due, both rounded above and possibly made positive by
                // the single-item promotion rule.
                ttkhac1 = new TTin();
                ttkhac1.TTruong = "TRenbevanVB";
                ttkhac1.KDLieu = "numeric";
                ttkhac1.DLieu = Functions.ConvertToString(totalshellamount, DigitSymbol, numSymbol);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "TTTToan";
                ttkhac1.KDLieu = "numeric";
                ttkhac1.DLieu = Functions.ConvertToString(totalmoney, DigitSymbol, numSymbol);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "TTTToanChu";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = totalstring;
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "DVi";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                ttkhac.Add(ttkhac1);

                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NDCKhau";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS2"].ToString();
                ttkhac.Add(ttkhac1);


                // NDDChinh holds the adjustment note, or an empty string when no adjusted invoice
                // was found.
                ttkhac1 = new TTin();
                ttkhac1.TTruong = "NDDChinh";
                ttkhac1.KDLieu = "string";
                ttkhac1.DLieu = comment_edit;
                ttkhac.Add(ttkhac1);

                // HDHuy is added only for a cancelled invoice; otherwise the entry is absent
                // rather than "false".
                if (Is_Cancel)
                {
                    ttkhac1 = new TTin();
                    ttkhac1.TTruong = "HDHuy";
                    ttkhac1.KDLieu = "string";
                    ttkhac1.DLieu = "true";
                    ttkhac.Add(ttkhac1);
                }


                #endregion

                dlHDon.TTChung = ttc;
                dlHDon.NDHDon = ndh;

                // Thông tin khác
                dlHDon.TTKhac = ttkhac;

                HDon hdon = new GARRERIA.ShareBusiness.Prints.HD.HDon();
                hdon.DLHDon = dlHDon;
                // An MCCQT element is attached only when EINV_FORM is exactly "YES".
                if (printrow["EINV_FORM"].ToString() == "YES")
                {
                    GARRERIA.ShareBusiness.Prints.MCCQT mccqt = new ShareBusiness.Prints.MCCQT();
                    hdon.MCCQT = mccqt;
                }
                // pr_key is passed only on this path; the other two call CreateXML with the file
                // name and path alone.
                CreateXML(
                                hdon, filename, path, pr_key
                            );
            }
            else
            {
                // The (bool) cast throws if IS_NEW_XML is not stored as a boolean. RPT_HD01 always
                // falls to the last path even when the variable is true.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML") && report_name != "RPT_HD01")
                {
                    invoiceData invoice = new invoiceData();

                    // The partner ID and the voucher's PR_KEY are used as the record IDs of seller
                    // and invoice.
                    invoice.sellerAppRecordId = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                    invoice.invoiceAppRecordId = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_KEY"].ToString();
                    invoice.invoiceType = printrow["PRINTS_TYPE_ID"].ToString();
                    invoice.templateCode = printrow["TEMPLATE_PRINTS"].ToString();
                    invoice.invoiceSeries = printrow["PRINTS_SERIE"].ToString();
                    invoice.invoiceNumber = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                    invoice.invoiceName = printrow["PRINTS_NAME"].ToString();
                    invoice.invoiceIssuedDate = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                    // signedDate is the date from Functions.GetDateTimeServer, while submittedDate
                    // is the voucher's TRAN_DATE; both are yyyy-MM-dd.
                    invoice.signedDate = Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd");
                    invoice.submittedDate = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString("yyyy-MM-dd");
                    invoice.currencyCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                    invoice.exchangeRate = Functions.ConvertToString(voucherManaer.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"], DigitSymbol, numSymbol);

                    invoice.invoiceNote = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS2"].ToString();
                    
                    // "0" is the default; the replacement, adjustment and cancel checks further
                    // down overwrite it in that order, so the last one that applies wins.
                    invoice.adjustmentType = "0";
                    // The seller's legal name is upper-cased; the buyer's name is kept as typed.
                    invoice.sellerLegalName = printrow["PR_DETAIL_NAME"].ToString().ToUpper();
                    invoice.sellerTaxCode = printrow["TAX_FILE_NUMBER"].ToString();
                    invoice.sellerAddressLine = printrow["ADDRESS"].ToString();
                    invoice.sellerPhoneNumber = printrow["PHONE"].ToString();
                    invoice.sellerEmail = string.Empty;
                    invoice.sellerBankName = printrow["BANK_NAME"].ToString();
                    invoice.sellerBankAccount = printrow["BANK_ACCOUNT"].ToString();
                    invoice.sellerContactPersonName = printrow["PR_DETAIL_NAME2"].ToString();


                    // Only PHONE, EMAIL and BANK_ACCOUNT are fetched; a missing partner row leaves
                    // all three empty.
                    DataRow prdetailobj = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PHONE,EMAIL,BANK_ACCOUNT", "PR_DETAIL_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                    invoice.buyerDisplayName = string.Empty;
                    invoice.buyerLegalName = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                    invoice.buyerTaxCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                    invoice.buyerAddressLine = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();

                    if (prdetailobj != null)
                    {
                        invoice.buyerPhoneNumber = prdetailobj["PHONE"].ToString();
                        invoice.buyerEmail = prdetailobj["EMAIL"].ToString();
                        invoice.buyerBankAccount = prdetailobj["BANK_ACCOUNT"].ToString();
                    }
                    else
                    {
                        invoice.buyerPhoneNumber = string.Empty;
                        invoice.buyerEmail = string.Empty;
                        invoice.buyerBankAccount = string.Empty;
                    }
                    invoice.comments = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                    invoice.buyerCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();

                    GARRERIA.ShareBusiness.Prints.payment paymentobj = new ShareBusiness.Prints.payment();
                    paymentobj.paymentMethodName = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());
                    // Only the payment method is filled; the payment amount is left empty.
                    paymentobj.paymentAmount = string.Empty;

                    invoice.payments = paymentobj;
                    invoice.delivery = string.Empty;

                    #region
                    List<ShareBusiness.Prints.item> items = new List<ShareBusiness.Prints.item>();
                    List<ShareBusiness.Prints.itemVB> itemvbs = new List<ShareBusiness.Prints.itemVB>();
                    // Same preparation as the XMLTT78 path: a distinct, LIST_ORDER-sorted copy,
                    // converted units, the computed unit price and defaulted extra columns. No
                    // PAGE column is added, because this path does no paging.
                    DataTable detailTable = voucherManaer.ObjectList[1].DataTable.Copy();
                    detailTable.DefaultView.Sort = "LIST_ORDER ASC";
                    DataTable newdt = detailTable.DefaultView.ToTable(true);
                    DataTable dt1 = newdt.Copy();
                    rptparent.Tables.Add(dt1);

                    DataTable dt2 = newdt.Clone();
                    dt2.TableName = "Rpt_Sale";
                    rptreference.Tables.Add(dt2);
                    foreach (DataRow tmprow in dt1.Rows)
                    {
                        DataRow r = dt2.NewRow();
                        r.ItemArray = (object[])tmprow.ItemArray.Clone();

                        r["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", r["UNIT_ID"].ToString());

                        dt2.Rows.Add(r);
                    }
                    DataColumn newcolumn = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");

                    dt2.Columns.Add(newcolumn);
                    dt2.AcceptChanges();

                    newcolumn = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    if (dt2.Columns.IndexOf("TO_ITEM_STATUS_ID") < 0)
                    {
                        newcolumn = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                        newcolumn.DefaultValue = string.Empty;
                        dt2.Columns.Add(newcolumn);
                    }

                    newcolumn = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    if (dt2.Columns.IndexOf("ITEM_SOURCE_ID") < 0)
                    {
                        newcolumn = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                        newcolumn.DefaultValue = string.Empty;
                        dt2.Columns.Add(newcolumn);
                    }

                    if (dt2.Columns.IndexOf("COG_UNIT_PRICE") < 0)
                    {
                        newcolumn = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
                        newcolumn.DefaultValue = 0;
                        dt2.Columns.Add(newcolumn);
                    }
                    if (dt2.Columns.IndexOf("COG_AMOUNT") < 0)
                    {
                        newcolumn = new DataColumn("COG_AMOUNT", System.Type.GetType("System.Decimal"));
                        newcolumn.DefaultValue = 0;
                        dt2.Columns.Add(newcolumn);
                    }
                    if (dt2.Columns.IndexOf("COG_AMOUNT_ORIG") < 0)
                    {
                        newcolumn = new DataColumn("COG_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
                        newcolumn.DefaultValue = 0;
                        dt2.Columns.Add(newcolumn);
                    }
                    if (voucherManaer != null)
                    {
                        // Same per-row pass, except that there is no ITEM_OP_ID_VB check here, so
                        // a "02" item with any unlisted operation stays "02".
                        foreach (DataRow tmprow in dt2.Rows)
                        {
                            DataRow itemrow = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(tmprow["ITEM_STATUS_ID"]);
                            if (itemrow != null)
                            {
                                tmprow["ITEM_STATUS_NAME"] = itemrow["ITEM_STATUS_NAME"];
                            }

                            itemrow = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(tmprow["TO_ITEM_STATUS_ID"]);
                            if (itemrow != null)
                            {
                                tmprow["TO_ITEM_STATUS_NAME"] = itemrow["ITEM_STATUS_NAME"];
                            }

                            itemrow = voucherManaer.GetDm("DM_ITEM").Rows.Find(tmprow["ITEM_ID"]);
                            if (itemrow != null)
                            {
                                tmprow["ITEM_CLASS_ID"] = itemrow["ITEM_CLASS_ID"];
                            }
                            if (tmprow["ITEM_CLASS_ID"].ToString() != "02")
                            {
                                tmprow["ITEM_CLASS_ID"] = "01";
                            }

                            if (Functions.InListAbsolute(tmprow["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()))
                            {
                                tmprow["ITEM_CLASS_ID"] = "01";
                            }

                            if (GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != string.Empty && Functions.InListAbsolute(tmprow["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                            {
                                tmprow["ITEM_CLASS_ID"] = "01";
                            }

                            DataRow ioprow = voucherManaer.GetDm("DM_ITEM_OP").Rows.Find(tmprow["ITEM_OP_ID"]);
                            // Receive operations are negated and booked as receipts exactly as on
                            // the XMLTT78 path; the absolute-value pass below then removes those
                            // signs from dt2.
                            if (ioprow != null && ioprow["OP_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE)
                            {
                                tmprow["QUANTITY_RECEIPT"] = (decimal)tmprow["QUANTITY_WH"];
                                tmprow["QUANTITY_BALANCE"] = (decimal)tmprow["QUANTITY_WH"] * -1;
                                tmprow["AMOUNT"] = (decimal)tmprow["AMOUNT"] * -1;
                                tmprow["VAT_TAX_AMOUNT"] = (decimal)tmprow["VAT_TAX_AMOUNT"] * -1;
                                tmprow["TOTAL_AMOUNT"] = (decimal)tmprow["TOTAL_AMOUNT"] * -1;

                                tmprow["AMOUNT_ORIG"] = (decimal)tmprow["AMOUNT_ORIG"] * -1;
                                tmprow["VAT_TAX_AMOUNT_ORIG"] = (decimal)tmprow["VAT_TAX_AMOUNT_ORIG"] * -1;
                                tmprow["TOTAL_AMOUNT_ORIG"] = (decimal)tmprow["TOTAL_AMOUNT_ORIG"] * -1;

                                tmprow["DISCOUNT_AMOUNT"] = (decimal)tmprow["DISCOUNT_AMOUNT"] * -1;
                                tmprow["DISCOUNT_AMOUNT_ORIG"] = (decimal)tmprow["DISCOUNT_AMOUNT_ORIG"] * -1;
                            }
                            else
                            {
                                tmprow["QUANTITY_BALANCE"] = (decimal)tmprow["QUANTITY_WH"];
                                tmprow["QUANTITY_ISSUE"] = (decimal)tmprow["QUANTITY_WH"];
                            }

                            if (tmprow["ITEM_SOURCE_ID"].ToString() == string.Empty)
                            {
                                tmprow["ITEM_SOURCE_ID"] = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                            }
                        }
                        dt2.AcceptChanges();
                    }
                    // dt3 keeps the signed, ungrouped values and feeds the totals of a
                    // non-adjustment invoice.
                    DataTable dt3 = dt2.Copy();

                    if ((bool)voucherManaer.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
                    {
                        // Optional grouping, read back from rptreference under the Rpt_Sale name
                        // as before.
                        Functions.GroupTableAllowZero(rptreference, dt2.TableName, dt2.TableName, "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");

                        dt2 = rptreference.Tables[dt2.TableName];
                    }

                    newcolumn = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    dt2.AcceptChanges();

                    // Counts rows whose class differs from the VB_ITEM_CLASS system variable; this
                    // decides how many blank rows are added below.
                    int count = 0;
                    foreach (var row in dt2.Rows)
                    {
                        if (((DataRow)row)["ITEM_CLASS_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString().Trim())
                        {
                            count++;
                        }
                    }
                    // Adjusted-invoice lookup, done before the sign pass. Only the existence of a
                    // row and its four reference fields are used afterwards.
                    query = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE  FROM " + voucherManaer.ObjectList[0].TableName + " WHERE PR_KEY = '" + voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_PR_KEY"].ToString().Replace("'", "''") + "' ";
                    DataTable vatadjusttable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), "TMP_ADJUST_VAT");

                    // Makes every price, amount and quantity column of dt2 non-negative, so the
                    // line items of this path never carry a minus sign. An amount of -1,200 is
                    // written as 1,200.
                    foreach (DataRow recdr in dt2.Rows)
                    {

                        if ((decimal)recdr["UNIT_PRICE"] < 0)
                        {
                            recdr["UNIT_PRICE"] = (decimal)recdr["UNIT_PRICE"] * -1;
                        }
                        if ((decimal)recdr["UNIT_PRICE_ORIG"] < 0)
                        {
                            recdr["UNIT_PRICE_ORIG"] = (decimal)recdr["UNIT_PRICE_ORIG"] * -1;
                        }
                        if ((decimal)recdr["AMOUNT"] < 0)
                        {
                            recdr["AMOUNT"] = (decimal)recdr["AMOUNT"] * -1;
                        }
                        if ((decimal)recdr["AMOUNT_ORIG"] < 0)
                        {
                            recdr["AMOUNT_ORIG"] = (decimal)recdr["AMOUNT_ORIG"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY"] < 0)
                        {
                            recdr["QUANTITY"] = (decimal)recdr["QUANTITY"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_WH"] < 0)
                        {
                            recdr["QUANTITY_WH"] = (decimal)recdr["QUANTITY_WH"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_EXTRA"] < 0)
                        {
                            recdr["QUANTITY_EXTRA"] = (decimal)recdr["QUANTITY_EXTRA"] * -1;
                        }
                        if ((decimal)recdr["VAT_TAX_AMOUNT"] < 0)
                        {
                            recdr["VAT_TAX_AMOUNT"] = (decimal)recdr["VAT_TAX_AMOUNT"] * -1;
                        }
                        if ((decimal)recdr["VAT_TAX_AMOUNT_ORIG"] < 0)
                        {
                            recdr["VAT_TAX_AMOUNT_ORIG"] = (decimal)recdr["VAT_TAX_AMOUNT_ORIG"] * -1;
                        }
                        if ((decimal)recdr["TOTAL_AMOUNT"] < 0)
                        {
                            recdr["TOTAL_AMOUNT"] = (decimal)recdr["TOTAL_AMOUNT"] * -1;
                        }
                        if ((decimal)recdr["AMOUNT_ORIG"] < 0)
                        {
                            recdr["TOTAL_AMOUNT_ORIG"] = (decimal)recdr["TOTAL_AMOUNT_ORIG"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_EXTRA"] < 0)
                        {
                            recdr["QUANTITY_EXTRA"] = (decimal)recdr["QUANTITY_EXTRA"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_ISSUE"] < 0)
                        {
                            recdr["QUANTITY_ISSUE"] = (decimal)recdr["QUANTITY_ISSUE"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_RECEIPT"] < 0)
                        {
                            recdr["QUANTITY_RECEIPT"] = (decimal)recdr["QUANTITY_RECEIPT"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_BALANCE"] < 0)
                        {
                            recdr["QUANTITY_BALANCE"] = (decimal)recdr["QUANTITY_BALANCE"] * -1;
                        }
                    }




                    DataRow vatrow = null;
                    // TOTAL_GAS_LINE must be stored as an Int32; the unboxing cast throws for any
                    // other type.
                    int total_gas_line = (Int32)voucherManaer.GetConfigValue("TOTAL_GAS_LINE");
                    if (count < total_gas_line)
                    {
                        // Pads the line list up to TOTAL_GAS_LINE rows. With 5 configured and 2
                        // counted, three blank "01" rows are added. Their amount is 0 and their
                        // description is DBNull, so they get line number 0.
                        for (int j = 1; j <= (total_gas_line - count); j++)
                        {
                            vatrow = dt2.NewRow();
                            vatrow["ITEM_CLASS_ID"] = "01";

                            // The rate from the first detail row is assigned first and then
                            // overwritten with 0 a few lines down, so blank rows end with rate 0.
                            vatrow["VAT_TAX_RATE"] = voucherManaer.ObjectList[1].GetFirstRowValue("VAT_TAX_RATE");
                            vatrow["LIST_ORDER"] = 0;
                            vatrow["UNIT_PRICE"] = 0;
                            vatrow["QUANTITY"] = 0;
                            vatrow["QUANTITY_WH"] = 0;
                            vatrow["AMOUNT"] = 0;
                            vatrow["AMOUNT_ORIG"] = 0;
                            vatrow["QUANTITY_EXTRA"] = 0;
                            vatrow["QUANTITY_ISSUE"] = 0;
                            vatrow["QUANTITY_RECEIPT"] = 0;
                            vatrow["QUANTITY_BALANCE"] = 0;
                            vatrow["VAT_TAX_RATE"] = 0;
                            vatrow["VAT_TAX_AMOUNT"] = 0;


                            vatrow.EndEdit();
                            dt2.Rows.Add(vatrow);
                            // Each blank row is added after the absolute-value pass and after
                            // count, so its zeros are not changed and the padding does not repeat.
                            dt2.AcceptChanges();
                        }
                    }

                    ShareBusiness.Prints.item itemobj = null;
                    ShareBusiness.Prints.itemVB itemvbobj = null;
                    int numstt = 0;
                    int numstt_vb = 0;
                    foreach (DataRow recdr in dt2.Rows)
                    {
                        if (recdr["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            itemobj = new ShareBusiness.Prints.item();


                            // Số thứ tự
                            if ((decimal)recdr["AMOUNT"] != 0 || recdr["DESCRIPTION"].ToString() != string.Empty)
                            {
                                numstt++;
                            }

                            if ((decimal)recdr["AMOUNT"] == 0 && recdr["DESCRIPTION"].ToString() == string.Empty)
                            {
                                itemobj.lineNumber = 0;
                            }
                            else
                            {
                                itemobj.lineNumber = numstt;
                            }


                            itemobj.itemCode = recdr["ITEM_ID"].ToString();

                            itemobj.itemName = recdr["DESCRIPTION"].ToString();
                            itemobj.unitCode = recdr["UNIT_ID"].ToString();

                            itemobj.unitCodeWh = recdr["UNIT_ID_WH"].ToString();
                            itemobj.unitName = recdr["UNIT_ID"].ToString();

                            itemobj.unitPrice = (decimal)recdr["UNIT_PRICE"];
                            // When the header has no receiving warehouse, the quantity is the
                            // warehouse quantity; with one, it is the voucher QUANTITY. quantityWh
                            // always carries QUANTITY_WH.
                            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["warehouse_id_receive"].ToString() == string.Empty)
                            {
                                itemobj.quantity = (decimal)recdr["QUANTITY_WH"];
                            }
                            else
                            {
                                itemobj.quantity = (decimal)recdr["QUANTITY"];
                            }
                            
                            itemobj.quantityWh = (decimal)recdr["QUANTITY_WH"];
                            itemobj.itemTotalAmountWithoutVat = (decimal)recdr["AMOUNT"];
                            itemobj.vatPercentage = (decimal)recdr["VAT_TAX_RATE"];
                            itemobj.vatAmount = (decimal)recdr["VAT_TAX_AMOUNT"];

                            // promotion is always zero on this path; no promotion amount is
                            // computed here.
                            itemobj.promotion = decimal.Zero;
                            items.Add(itemobj);
                        }
                        else
                        {
                            // "02" rows become itemVB entries carrying issue, receipt and balance
                            // quantities, all non-negative after the sign pass.
                            itemvbobj = new ShareBusiness.Prints.itemVB();

                            // Số thứ tự
                            if ((decimal)recdr["AMOUNT"] != 0 || recdr["DESCRIPTION"].ToString() != string.Empty)
                            {
                                numstt_vb++;
                            }

                            if ((decimal)recdr["AMOUNT"] == 0 && recdr["DESCRIPTION"].ToString() == string.Empty)
                            {
                                itemvbobj.lineNumber = 0;
                            }
                            else
                            {
                                itemvbobj.lineNumber = numstt_vb;
                            }


                            itemvbobj.itemCode = recdr["ITEM_ID"].ToString();

                            itemvbobj.itemName = recdr["DESCRIPTION"].ToString();
                            itemvbobj.unitCode = recdr["UNIT_ID"].ToString();
                            itemvbobj.unitName = recdr["UNIT_ID"].ToString();
                            itemvbobj.unitPrice = (decimal)recdr["UNIT_PRICE"];
                            itemvbobj.quantityIssue = (decimal)recdr["QUANTITY_ISSUE"];
                            itemvbobj.quantityReceipt = (decimal)recdr["QUANTITY_RECEIPT"];
                            itemvbobj.quantityBalance = (decimal)recdr["QUANTITY_BALANCE"];
                            itemvbobj.itemTotalAmountWithoutVat = (decimal)recdr["AMOUNT"];

                            itemvbs.Add(itemvbobj);
                        }


                    }

                    invoice.items = items;
                    invoice.itemsVB = itemvbs;
                    #endregion

                    #region
                    decimal totalgasvatamount = 0;
                    decimal totalshellamount = 0;
                    decimal totalvatamount = 0;
                    decimal totalmoney = 0;
                    string totalstring = string.Empty;
                    decimal totalamountgas = 0;

                    // Lấy thông tin hóa đơn thay thế/điều chỉnh
                    query = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE  FROM " + voucherManaer.ObjectList[0].DataTable.TableName + " WHERE PR_KEY = '" + voucherManaer.ObjectList[0].DataTable.Rows[0]["REPLACE_PR_KEY"].ToString().Replace("'", "''") + "' ";
                    // Replaced-invoice lookup; it is used only for adjustmentType "2" and its
                    // comment.
                    DataTable vatreplacetable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), "TMP_REPLACE_VAT");

                    #region
                    invoiceTaxBreakdown taxBreakdown = new invoiceTaxBreakdown();
                    List<invoiceTaxBreakdown> taxBreakdowns = new List<invoiceTaxBreakdown>();
                    string vatTaxRate = "";
                    // For an adjustment, every total comes from dt2, which has already been made
                    // non-negative per row (and may be grouped). Each sum is negated if still
                    // negative, so every total is ≥ 0 and unrounded.
                    if (vatadjusttable.Rows.Count > 0)
                    {
                        if (SumGas(dt2, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalgasvatamount = SumGas(dt2, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalgasvatamount = SumGas(dt2, "AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumShell(dt2, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalshellamount = SumShell(dt2, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalshellamount = SumShell(dt2, "AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumGas(dt2, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalamountgas = SumGas(dt2, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalamountgas = SumGas(dt2, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumColumn(dt2, "TOTAL_AMOUNT") < 0)
                        {
                            totalmoney = SumColumn(dt2, "TOTAL_AMOUNT") * -1;
                        }
                        else
                        {
                            totalmoney = SumColumn(dt2, "TOTAL_AMOUNT");
                        }
                        if (SumGas(dt2, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalvatamount = SumGas(dt2, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalvatamount = SumGas(dt2, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumColumn(dt2, "TOTAL_AMOUNT") < 0)
                        {
                            totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt2, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }
                        else
                        {
                            totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt2, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }
                        
                    }
                    else
                    {
                        // For an ordinary invoice, totals come from the signed snapshot dt3 and
                        // are turned positive only at the sum level. A sum of -1,500 becomes
                        // 1,500, while mixed signs net out before the flip.
                        if (SumGas(dt3, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalgasvatamount = SumGas(dt3, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalgasvatamount = SumGas(dt3, "AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumShell(dt3, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalshellamount = SumShell(dt3, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalshellamount = SumShell(dt3, "AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumGas(dt3, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalamountgas = SumGas(dt3, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalamountgas = SumGas(dt3, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumColumn(dt3, "TOTAL_AMOUNT") < 0)
                        {
                            totalmoney = SumColumn(dt3, "TOTAL_AMOUNT") * -1;
                        }
                        else
                        {
                            totalmoney = SumColumn(dt3, "TOTAL_AMOUNT");
                        }
                        if (SumGas(dt3, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalvatamount = SumGas(dt3, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalvatamount = SumGas(dt3, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumColumn(dt3, "TOTAL_AMOUNT") < 0)
                        {
                            totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt3, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }
                        else
                        {
                            totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt3, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }
                        
                    }
                    // Only the first matching row decides the single tax rate: a non-zero rate
                    // gives the formatted rate, a zero rate with ID "99" gives "/", and anything
                    // else, including no matching row, gives "0".
                    DataView vat = new DataView(dt2, "ITEM_CLASS_ID <> '02'  AND VAT_TAX_ID <> ''", "", DataViewRowState.CurrentRows);
                    if (vat.Count > 0)
                    {
                        if ((decimal)vat[0]["VAT_TAX_RATE"] != 0)
                        {

                            vatTaxRate = Functions.ConvertToString((decimal)vat[0]["VAT_TAX_RATE"], DigitSymbol, numSymbol, GARRERIAMain.TPSTVND);
                        }
                        else if (vat[0]["VAT_TAX_ID"].ToString().Trim() == "99")
                        {
                            vatTaxRate = "/";
                        }
                        else
                        {
                            vatTaxRate = "0";
                        }
                    }
                    else
                    {
                        vatTaxRate = "0";
                    }

                    // Exactly one tax breakdown is reported, using the gas amount as the taxable
                    // base and the gas VAT total.
                    taxBreakdown.vatPercentage = vatTaxRate;
                    taxBreakdown.vatTaxableAmount = totalgasvatamount;
                    taxBreakdown.vatTaxAmount = totalvatamount;
                    taxBreakdowns.Add(taxBreakdown);
                    invoice.invoiceTaxBreakdowns = taxBreakdowns;
                    invoice.sumOfTotalLineAmountWithoutVAT = totalgasvatamount;
                    invoice.totalAmountWithoutVAT = totalgasvatamount;
                    invoice.totalVATAmount = totalvatamount;
                    // The totals with VAT and in foreign currency both take the gas TOTAL_AMOUNT
                    // sum; totalAmount is the sum over all lines.
                    invoice.totalAmountWithVAT = totalamountgas;
                    invoice.totalAmountWithVATFrn = totalamountgas;
                    invoice.totalAmount = totalmoney;
                    invoice.totalAmountWithVATInWords = totalstring;
                    invoice.discountAmount = decimal.Zero;
                    invoice.isDiscountAmtPos = false;
                    #endregion

                    invoice.userDefines = GARRERIAMain.UserInfo.UserName;
                    invoice.sellerLegalName2 = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                    invoice.buyerContactPersonName = voucherManaer.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString(); 
                    invoice.warehouseCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                    invoice.warehouseName = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                    
                    invoice.totalAmountShell = totalshellamount;
                    invoice.signName = string.Empty;
                    string itemsoureid = string.Empty;
                    // Same header-or-first-detail choice for the item source as on the XMLTT78
                    // path.
                    if ((bool)voucherManaer.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                    {
                        itemsoureid = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                    }
                    else
                    {
                        itemsoureid = voucherManaer.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                    }
                    invoice.itemSoureId = itemsoureid;
                    // Ngày
                    DateTime date = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    // submittedDateString uses TRAN_DATE, while the two invoiceIssuedDateString
                    // values below use VAT_TRAN_DATE.
                    string nlchu = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + date.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + date.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + date.Year;
                    invoice.submittedDateString = nlchu;
                    invoice.itemopCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                   
                    invoice.shippingmethodName = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_SHIPPING_METHOD"), "DM_SHIPPING_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["SHIPPING_METHOD_ID"].ToString());
                    invoice.IsConvert = false;
                    invoice.IsIni = false;
                    invoice.IsPhathanh = false;
                    DateTime vatdate = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];
                    string vatnlchu = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + vatdate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + vatdate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + vatdate.Year;
                    invoice.invoiceIssuedDateString = vatnlchu;
                    invoice.convertName = string.Empty;
                    invoice.convertDate = string.Empty;
                    string vatnlchuE = GARRERIAMain.MsgManager.Localize("MSG_DAY2") + " " + vatdate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH2") + " " + vatdate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR2") + " " + vatdate.Year;
                    invoice.invoiceIssuedDateString2 = vatnlchuE;
                    string comment_rep = string.Empty;
                    // A replaced invoice sets adjustmentType "2" and the replacement comment; an
                    // adjustment found next overwrites both.
                    if (vatreplacetable.Rows.Count > 0)
                    {
                        invoice.adjustmentType = "2";
                        comment_rep = "Hóa đơn thay thế cho hóa đơn số " + vatreplacetable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatreplacetable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatreplacetable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatreplacetable.Rows[0]["VAT_TRAN_DATE"]);
                        invoice.adjustComment = comment_rep;
                    }
                    string comment_edit = string.Empty;
                    if (vatadjusttable.Rows.Count > 0)
                    {
                        invoice.adjustmentType = "3";
                        // ADJUST_TYPE picks the note: ASC or PRICE_ASC gives the increase note,
                        // DESC or PRICE_DESC the decrease note, and TAXINFO the tax-code note. For
                        // TAXINFO and any other type, the amount in words is replaced by "/".
                        if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.ASC || voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.PRICE_ASC)
                        {
                            comment_edit = "Điều chỉnh tăng cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]);
                        }
                        else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.DESC || voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.PRICE_DESC)
                        {
                            comment_edit = "Điều chỉnh giảm cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]);
                        }
                        else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.TAXINFO)
                        {
                            comment_edit = "Điều chỉnh mã số thuế cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]);
                            invoice.totalAmountWithVATInWords = "/";
                        }
                        else
                        {
                            comment_edit = "Điều chỉnh thông tin cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]);
                            invoice.totalAmountWithVATInWords = "/";
                        }
                        invoice.adjustComment = comment_edit;
                    }
                    invoice.verificationCode = string.Empty;
                    invoice.printForm = string.Empty;
                    invoice.vehicleCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();
                    // DRIVER_NAME is read only when the header table has that column; otherwise an
                    // empty name is sent.
                    if (voucherManaer.ObjectList[0].DataTable.Columns.IndexOf("DRIVER_NAME") >= 0)
                    {
                        invoice.driverName = voucherManaer.ObjectList[0].DataTable.Rows[0]["DRIVER_NAME"].ToString();
                    }
                    else
                    {
                        invoice.driverName = string.Empty;
                    }
                    DateTime signeddate = Functions.GetDateTimeServer(GARRERIAMain).Date;
                    // The signed-date text uses lower-cased localized labels with the same
                    // two-digit padding.
                    string signeddatestring = GARRERIAMain.MsgManager.Localize("MSG_DAY").ToLower() + " " + signeddate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH").ToLower() + " " + signeddate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR").ToLower() + " " + signeddate.Year;
                    invoice.signedDateString = signeddatestring;
                    invoice.sellerFax = printrow["FAX"].ToString();
                    // Cancellation is checked last, so a cancelled invoice reports "4" even when
                    // it also replaces or adjusts another one.
                    if (Is_Cancel)
                    {
                        invoice.adjustmentType = "4";
                    }
                    #endregion

                    CreateXML(
                                new GARRERIA.ShareBusiness.POS.invoice()
                                {
                                    invoiceData = invoice
                                }, filename, path
                            );
                }
                else
                {
                    // Last path: builds the seller, buyer, line, tax and reference objects of an
                    // InvoiceDataObject.
                    GARRERIA.ShareBusiness.Prints.NorroNiabject seller = new ShareBusiness.Prints.NorroNiabject();
                    seller.Pr_Detail_Name = printrow["PR_DETAIL_NAME"].ToString().ToUpper();
                    seller.Tax_File_Number = printrow["TAX_FILE_NUMBER"].ToString();
                    seller.Address = printrow["ADDRESS"].ToString();
                    seller.Phone = printrow["PHONE"].ToString();
                    seller.Fax = printrow["FAX"].ToString();
                    seller.Website = printrow["WEBSITE"].ToString();
                    seller.Bank_Name = printrow["BANK_NAME"].ToString();
                    seller.Bank_Account = printrow["BANK_ACCOUNT"].ToString();
                    seller.Pr_Detail_Name2 = printrow["PR_DETAIL_NAME2"].ToString();
                    seller.Organization_Name = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                    seller.User_Name = GARRERIAMain.UserInfo.UserName;
                    // Phone, fax and bank fields come from the partner row when it exists and are
                    // empty otherwise; each field is checked against null separately.
                    DataRow prdetailobj = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PHONE,FAX,BANK_ACCOUNT,BANK_NAME", "PR_DETAIL_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                    GARRERIA.ShareBusiness.Prints.BuyerObject buyer = new ShareBusiness.Prints.BuyerObject();
                    buyer.Name = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                    buyer.Tax_File_Number = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                    buyer.Address = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
                    if (prdetailobj != null)
                    {
                        buyer.Phone = prdetailobj["PHONE"].ToString();
                    }
                    else
                    {
                        buyer.Phone = string.Empty;
                    }
                    if (prdetailobj != null)
                    {
                        buyer.Fax = prdetailobj["FAX"].ToString();
                    }
                    else
                    {
                        buyer.Fax = string.Empty;
                    }
                    buyer.Contact_Person = voucherManaer.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                    buyer.Payment_Method_Name = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());
                    if (prdetailobj != null)
                    {
                        buyer.Bank_Account = prdetailobj["BANK_ACCOUNT"].ToString();
                    }
                    else
                    {
                        buyer.Bank_Account = string.Empty;
                    }
                    if (prdetailobj != null)
                    {
                        buyer.Bank_Name = prdetailobj["BANK_NAME"].ToString();
                    }
                    else
                    {
                        buyer.Bank_Name = string.Empty;
                    }
                    buyer.Comments = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                    buyer.Warehouse_Id = voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                    buyer.Warehouse_Name = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                    buyer.Id = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                    string item_source_id = string.Empty;
                    // Item source chosen from the header or the first detail row by
                    // ITEM_SOURCE_ID_ON_HEADER, as on the other paths.
                    if ((bool)voucherManaer.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER")) {
                        item_source_id = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                    } else {
                        item_source_id = voucherManaer.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                    }
                    buyer.Item_Source_Id = item_source_id;
                    // Format Ngày xuất hóa đơn
                    DateTime date = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    // Date text uses TRAN_DATE with localized labels and two-digit day and month.
                    string nlchu = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + date.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + date.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + date.Year;
                    buyer.String_Tran_Date = nlchu;
                    buyer.Item_Op_Id = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                    buyer.Shipping_Method_Name = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_SHIPPING_METHOD"), "DM_SHIPPING_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["SHIPPING_METHOD_ID"].ToString());
                    #region
                    List<ShareBusiness.Prints.ItemObject> items = new List<ShareBusiness.Prints.ItemObject>();
                    List<ShareBusiness.Prints.ItemVBObject> itemvbs = new List<ShareBusiness.Prints.ItemVBObject>();
                    // Same working-table preparation as the invoiceData path, with no PAGE column.
                    DataTable detailTable = voucherManaer.ObjectList[1].DataTable.Copy();
                    detailTable.DefaultView.Sort = "LIST_ORDER ASC";
                    DataTable newdt = detailTable.DefaultView.ToTable(true);
                    DataTable dt1 = newdt.Copy();
                    rptparent.Tables.Add(dt1);

                    DataTable dt2 = newdt.Clone();
                    dt2.TableName = "Rpt_Sale";
                    rptreference.Tables.Add(dt2);
                    foreach (DataRow tmprow in dt1.Rows)
                    {
                        DataRow r = dt2.NewRow();
                        r.ItemArray = (object[])tmprow.ItemArray.Clone();

                        r["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", r["UNIT_ID"].ToString());

                        dt2.Rows.Add(r);
                    }
                    DataColumn newcolumn = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");

                    dt2.Columns.Add(newcolumn);
                    dt2.AcceptChanges();

                    newcolumn = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    if (dt2.Columns.IndexOf("TO_ITEM_STATUS_ID") < 0)
                    {
                        newcolumn = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                        newcolumn.DefaultValue = string.Empty;
                        dt2.Columns.Add(newcolumn);
                    }

                    if (dt2.Columns.IndexOf("ITEM_SOURCE_ID") < 0)
                    {
                        newcolumn = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                        newcolumn.DefaultValue = string.Empty;
                        dt2.Columns.Add(newcolumn);
                    }

                    if (dt2.Columns.IndexOf("COG_UNIT_PRICE") < 0)
                    {
                        newcolumn = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
                        newcolumn.DefaultValue = 0;
                        dt2.Columns.Add(newcolumn);
                    }
                    if (dt2.Columns.IndexOf("COG_AMOUNT") < 0)
                    {
                        newcolumn = new DataColumn("COG_AMOUNT", System.Type.GetType("System.Decimal"));
                        newcolumn.DefaultValue = 0;
                        dt2.Columns.Add(newcolumn);
                    }
                    if (dt2.Columns.IndexOf("COG_AMOUNT_ORIG") < 0)
                    {
                        newcolumn = new DataColumn("COG_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
                        newcolumn.DefaultValue = 0;
                        dt2.Columns.Add(newcolumn);
                    }
                    if (voucherManaer != null)
                    {
                        // Per-row pass without the ITEM_OP_ID_VB check, matching the invoiceData
                        // path.
                        foreach (DataRow tmprow in dt2.Rows)
                        {
                            DataRow itemrow = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(tmprow["ITEM_STATUS_ID"]);
                            if (itemrow != null)
                            {
                                tmprow["ITEM_STATUS_NAME"] = itemrow["ITEM_STATUS_NAME"];
                            }

                            itemrow = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(tmprow["TO_ITEM_STATUS_ID"]);
                            if (itemrow != null)
                            {
                                tmprow["TO_ITEM_STATUS_NAME"] = itemrow["ITEM_STATUS_NAME"];
                            }

                            itemrow = voucherManaer.GetDm("DM_ITEM").Rows.Find(tmprow["ITEM_ID"]);
                            if (itemrow != null)
                            {
                                tmprow["ITEM_CLASS_ID"] = itemrow["ITEM_CLASS_ID"];
                            }

                            
                            if (tmprow["ITEM_CLASS_ID"].ToString() != "02")
                            {
                                tmprow["ITEM_CLASS_ID"] = "01";
                            }

                            if (Functions.InListAbsolute(tmprow["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()))
                            {
                                tmprow["ITEM_CLASS_ID"] = "01";
                            }

                            if (GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != string.Empty && Functions.InListAbsolute(tmprow["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                            {
                                tmprow["ITEM_CLASS_ID"] = "01";
                            }

                            DataRow ioprow = voucherManaer.GetDm("DM_ITEM_OP").Rows.Find(tmprow["ITEM_OP_ID"]);
                            if (ioprow != null && ioprow["OP_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE)
                            {
                                tmprow["QUANTITY_RECEIPT"] = (decimal)tmprow["QUANTITY_WH"];
                                tmprow["QUANTITY_BALANCE"] = (decimal)tmprow["QUANTITY_WH"] * -1;
                                tmprow["AMOUNT"] = (decimal)tmprow["AMOUNT"] * -1;
                                tmprow["VAT_TAX_AMOUNT"] = (decimal)tmprow["VAT_TAX_AMOUNT"] * -1;
                                tmprow["TOTAL_AMOUNT"] = (decimal)tmprow["TOTAL_AMOUNT"] * -1;

                                tmprow["AMOUNT_ORIG"] = (decimal)tmprow["AMOUNT_ORIG"] * -1;
                                tmprow["VAT_TAX_AMOUNT_ORIG"] = (decimal)tmprow["VAT_TAX_AMOUNT_ORIG"] * -1;
                                tmprow["TOTAL_AMOUNT_ORIG"] = (decimal)tmprow["TOTAL_AMOUNT_ORIG"] * -1;

                                tmprow["DISCOUNT_AMOUNT"] = (decimal)tmprow["DISCOUNT_AMOUNT"] * -1;
                                tmprow["DISCOUNT_AMOUNT_ORIG"] = (decimal)tmprow["DISCOUNT_AMOUNT_ORIG"] * -1;
                            }
                            else
                            {
                                tmprow["QUANTITY_BALANCE"] = (decimal)tmprow["QUANTITY_WH"];
                                tmprow["QUANTITY_ISSUE"] = (decimal)tmprow["QUANTITY_WH"];
                            }

                            if (tmprow["ITEM_SOURCE_ID"].ToString() == string.Empty)
                            {
                                tmprow["ITEM_SOURCE_ID"] = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                            }
                        }
                        dt2.AcceptChanges();

                    }
                    // Signed, ungrouped snapshot used for ordinary-invoice totals.
                    DataTable dt3 = dt2.Copy();

                    if ((bool)voucherManaer.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
                    {
                        Functions.GroupTableAllowZero(rptreference, dt2.TableName, dt2.TableName, "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");

                        dt2 = rptreference.Tables[dt2.TableName];
                    }

                    newcolumn = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
                    newcolumn.DefaultValue = 0;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    newcolumn = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
                    newcolumn.DefaultValue = string.Empty;
                    dt2.Columns.Add(newcolumn);

                    dt2.AcceptChanges();

                    // Non-VB row count that decides the padding below.
                    int count = 0;
                    foreach (var row in dt2.Rows)
                    {
                        if (((DataRow)row)["ITEM_CLASS_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString().Trim())
                        {
                            count++;
                        }
                    }
                    // Adjusted-invoice lookup, done before the sign pass as on the invoiceData
                    // path.
                    query = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE  FROM " + voucherManaer.ObjectList[0].TableName + " WHERE PR_KEY = '" + voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_PR_KEY"].ToString().Replace("'", "''") + "' ";
                    DataTable vatadjusttable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), "TMP_ADJUST_VAT");
                    // Line values in dt2 are made non-negative before the line objects are built.
                    foreach (DataRow recdr in dt2.Rows)
                    {

                        if ((decimal)recdr["UNIT_PRICE"] < 0)
                        {
                            recdr["UNIT_PRICE"] = (decimal)recdr["UNIT_PRICE"] * -1;
                        }
                        if ((decimal)recdr["UNIT_PRICE_ORIG"] < 0)
                        {
                            recdr["UNIT_PRICE_ORIG"] = (decimal)recdr["UNIT_PRICE_ORIG"] * -1;
                        }
                        if ((decimal)recdr["AMOUNT"] < 0)
                        {
                            recdr["AMOUNT"] = (decimal)recdr["AMOUNT"] * -1;
                        }
                        if ((decimal)recdr["AMOUNT_ORIG"] < 0)
                        {
                            recdr["AMOUNT_ORIG"] = (decimal)recdr["AMOUNT_ORIG"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY"] < 0)
                        {
                            recdr["QUANTITY"] = (decimal)recdr["QUANTITY"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_WH"] < 0)
                        {
                            recdr["QUANTITY_WH"] = (decimal)recdr["QUANTITY_WH"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_EXTRA"] < 0)
                        {
                            recdr["QUANTITY_EXTRA"] = (decimal)recdr["QUANTITY_EXTRA"] * -1;
                        }
                        if ((decimal)recdr["VAT_TAX_AMOUNT"] < 0)
                        {
                            recdr["VAT_TAX_AMOUNT"] = (decimal)recdr["VAT_TAX_AMOUNT"] * -1;
                        }
                        if ((decimal)recdr["VAT_TAX_AMOUNT_ORIG"] < 0)
                        {
                            recdr["VAT_TAX_AMOUNT_ORIG"] = (decimal)recdr["VAT_TAX_AMOUNT_ORIG"] * -1;
                        }
                        if ((decimal)recdr["TOTAL_AMOUNT"] < 0)
                        {
                            recdr["TOTAL_AMOUNT"] = (decimal)recdr["TOTAL_AMOUNT"] * -1;
                        }
                        if ((decimal)recdr["AMOUNT_ORIG"] < 0)
                        {
                            recdr["TOTAL_AMOUNT_ORIG"] = (decimal)recdr["TOTAL_AMOUNT_ORIG"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_EXTRA"] < 0)
                        {
                            recdr["QUANTITY_EXTRA"] = (decimal)recdr["QUANTITY_EXTRA"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_ISSUE"] < 0)
                        {
                            recdr["QUANTITY_ISSUE"] = (decimal)recdr["QUANTITY_ISSUE"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_RECEIPT"] < 0)
                        {
                            recdr["QUANTITY_RECEIPT"] = (decimal)recdr["QUANTITY_RECEIPT"] * -1;
                        }
                        if ((decimal)recdr["QUANTITY_BALANCE"] < 0)
                        {
                            recdr["QUANTITY_BALANCE"] = (decimal)recdr["QUANTITY_BALANCE"] * -1;
                        }
                    }


                    DataRow vatrow = null;

                    // Pads to TOTAL_GAS_LINE with blank "01" rows; here VAT_TAX_RATE keeps the
                    // first detail row's rate and VAT_TAX_AMOUNT is not set.
                    int total_gas_line = (Int32)voucherManaer.GetConfigValue("TOTAL_GAS_LINE");
                    if (count < total_gas_line)
                    {
                        for (int j = 1; j <= (total_gas_line - count); j++)
                        {
                            vatrow = dt2.NewRow();
                            vatrow["ITEM_CLASS_ID"] = "01";

                            vatrow["VAT_TAX_RATE"] = voucherManaer.ObjectList[1].GetFirstRowValue("VAT_TAX_RATE");
                            vatrow["LIST_ORDER"] = 0;
                            vatrow["UNIT_PRICE"] = 0;
                            vatrow["QUANTITY"] = 0;
                            vatrow["QUANTITY_WH"] = 0;
                            vatrow["AMOUNT"] = 0;
                            vatrow["AMOUNT_ORIG"] = 0;
                            vatrow["QUANTITY_EXTRA"] = 0;
                            vatrow["QUANTITY_ISSUE"] = 0;
                            vatrow["QUANTITY_RECEIPT"] = 0;
                            vatrow["QUANTITY_BALANCE"] = 0;

                            vatrow.EndEdit();
                            dt2.Rows.Add(vatrow);
                            dt2.AcceptChanges();
                        }
                    }

                    ShareBusiness.Prints.ItemObject itemobj = null;
                    ShareBusiness.Prints.ItemVBObject itemvbobj = null;
                    int index = 0;
                    int indexvb = 0;
                    foreach (DataRow recdr in dt2.Rows)
                    {
                        if (recdr["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            itemobj = new GARRERIA.ShareBusiness.Prints.ItemObject();

                            // index and indexvb number the two line kinds separately; blank rows
                            // get List_Order 0.
                            if ((decimal)recdr["AMOUNT"] != 0 || recdr["DESCRIPTION"].ToString() != string.Empty)
                            {
                                index++;
                            }

                            if ((decimal)recdr["AMOUNT"] == 0 && recdr["DESCRIPTION"].ToString() == string.Empty)
                            {
                                itemobj.List_Order = 0;
                            }
                            else
                            {
                                itemobj.List_Order = index;
                            }

                            // ItemObject carries both unit fields, both quantities and both amount
                            // columns, all non-negative after the sign pass.
                            itemobj.Item_Id = recdr["ITEM_ID"].ToString();
                            itemobj.Item_Name = recdr["DESCRIPTION"].ToString();
                            itemobj.Unit_Id_Wh = recdr["UNIT_ID_WH"].ToString();
                            itemobj.Unit_Id = recdr["UNIT_ID"].ToString();
                            itemobj.Unit_Price = (decimal)recdr["UNIT_PRICE"];
                            itemobj.Quantity_Wh = (decimal)recdr["QUANTITY_WH"];
                            itemobj.Quantity = (decimal)recdr["QUANTITY"];
                            itemobj.Amount = (decimal)recdr["AMOUNT"];
                            itemobj.Amount_Orig = (decimal)recdr["AMOUNT_ORIG"];
                            items.Add(itemobj);
                        }
                        else
                        {
                            // ItemVBObject carries issue, receipt and balance quantities in place
                            // of the sold quantity.
                            itemvbobj = new GARRERIA.ShareBusiness.Prints.ItemVBObject();
                            if ((decimal)recdr["AMOUNT"] != 0 || recdr["DESCRIPTION"].ToString() != string.Empty)
                            {
                                indexvb++;
                            }

                            if ((decimal)recdr["AMOUNT"] == 0 && recdr["DESCRIPTION"].ToString() == string.Empty)
                            {
                                itemvbobj.List_Order = 0;
                            }
                            else
                            {
                                itemvbobj.List_Order = indexvb;
                            }

                            itemvbobj.Item_Id = recdr["ITEM_ID"].ToString();
                            itemvbobj.Item_Name = recdr["DESCRIPTION"].ToString();
                            itemvbobj.Unit_Id_Wh = recdr["UNIT_ID_WH"].ToString();
                            itemvbobj.Unit_Id = recdr["UNIT_ID"].ToString();
                            itemvbobj.Unit_Price = (decimal)recdr["UNIT_PRICE"];
                            itemvbobj.Quantity_Issue = (decimal)recdr["QUANTITY_ISSUE"];
                            itemvbobj.Quantity_Receipt = (decimal)recdr["QUANTITY_RECEIPT"];
                            itemvbobj.Quantity_Balance = (decimal)recdr["QUANTITY_BALANCE"];
                            itemvbobj.Amount = (decimal)recdr["AMOUNT"];
                            itemvbobj.Amount_Orig = (decimal)recdr["AMOUNT_ORIG"];
                            itemvbs.Add(itemvbobj);
                        }


                    }
                    #endregion

                    #region
                    string itemtypes = string.Empty;
                    decimal totalgasvatamount = 0;
                    decimal totalshellamount = 0;
                    decimal totalvatamount = 0;

                    decimal totalmoney = 0;
                    string totalstring = string.Empty;
                    decimal totalamountgas = 0;
                    // Replaced-invoice lookup; it decides Is_Rep and the replacement comment.
                    query = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE  FROM " + voucherManaer.ObjectList[0].DataTable.TableName + " WHERE PR_KEY = '" + voucherManaer.ObjectList[0].DataTable.Rows[0]["REPLACE_PR_KEY"].ToString().Replace("'", "''") + "' ";
                    DataTable vatreplacetable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), "TMP_REPLACE_VAT");
                    // Same non-negative totals as on the invoiceData path: dt2 for an adjustment
                    // and dt3 otherwise, each negated if the sum is negative.
                    if (vatadjusttable.Rows.Count > 0)
                    {
                        if (SumGas(dt2, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalgasvatamount = SumGas(dt2, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalgasvatamount = SumGas(dt2, "AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumShell(dt2, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalshellamount = SumShell(dt2, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalshellamount = SumShell(dt2, "AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumGas(dt2, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalamountgas = SumGas(dt2, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalamountgas = SumGas(dt2, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumColumn(dt2, "TOTAL_AMOUNT") < 0)
                        {
                            totalmoney = SumColumn(dt2, "TOTAL_AMOUNT") * -1;
                        }
                        else
                        {
                            totalmoney = SumColumn(dt2, "TOTAL_AMOUNT");
                        }
                        if (SumGas(dt2, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalvatamount = SumGas(dt2, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalvatamount = SumGas(dt2, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumColumn(dt2, "TOTAL_AMOUNT") < 0)
                        {
                            totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt2, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }
                        else
                        {
                            totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt2, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }

                    }
                    else
                    {
                        if (SumGas(dt3, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalgasvatamount = SumGas(dt3, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalgasvatamount = SumGas(dt3, "AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumShell(dt3, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalshellamount = SumShell(dt3, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalshellamount = SumShell(dt3, "AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumGas(dt3, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalamountgas = SumGas(dt3, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalamountgas = SumGas(dt3, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumColumn(dt3, "TOTAL_AMOUNT") < 0)
                        {
                            totalmoney = SumColumn(dt3, "TOTAL_AMOUNT") * -1;
                        }
                        else
                        {
                            totalmoney = SumColumn(dt3, "TOTAL_AMOUNT");
                        }
                        if (SumGas(dt3, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                        {
                            totalvatamount = SumGas(dt3, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                        }
                        else
                        {
                            totalvatamount = SumGas(dt3, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain);
                        }
                        if (SumColumn(dt3, "TOTAL_AMOUNT") < 0)
                        {
                            totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt3, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }
                        else
                        {
                            totalstring = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dt3, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }

                    }
                    

                    // Single tax label picked from the first "01" row with a tax ID, with the same
                    // "/" and "0" fallbacks as the invoiceData path.
                    DataView vat = new DataView(dt2, "ITEM_CLASS_ID <> '02' AND VAT_TAX_ID <> ''", "", DataViewRowState.CurrentRows);
                    if (vat.Count > 0)
                    {
                        if ((decimal)vat[0]["VAT_TAX_RATE"] != 0)
                        {

                            itemtypes = Functions.ConvertToString((decimal)vat[0]["VAT_TAX_RATE"], DigitSymbol, numSymbol, GARRERIAMain.TPSTVND);
                        }
                        else if (vat[0]["VAT_TAX_ID"].ToString().Trim() == "99")
                        {
                            itemtypes = "/";
                        }
                        else
                        {
                            itemtypes = "0";
                        }
                    }
                    else
                    {
                        itemtypes = "0";
                    }

                    List<ShareBusiness.Prints.TaxObject> taxes = new List<ShareBusiness.Prints.TaxObject>();
                    ShareBusiness.Prints.TaxObject taxobj = new ShareBusiness.Prints.TaxObject();
                    taxobj.Vat_Tax_Rate = itemtypes;
                    // The VAT total is sent as formatted text, not as a number.
                    taxobj.Vat_Tax_Amount = Functions.ConvertToString(totalvatamount, DigitSymbol, numSymbol);
                    taxes.Add(taxobj);

                    InvoiceDataObject InvoiceData = new InvoiceDataObject();
                        InvoiceData.Prints_Id = printrow["PRINTS_ID"].ToString();
                        InvoiceData.Template_Prints = printrow["TEMPLATE_PRINTS"].ToString();
                        // Number and date come from the method parameters, not from the header
                        // row; the date is formatted with ConvertDateToString.
                        InvoiceData.Vat_Tran_No = vat_tran_no;
                        InvoiceData.Vat_Tran_Date = Functions.ConvertDateToString(vat_date);
                        InvoiceData.Vat_Tran_Serie = printrow["PRINTS_SERIE"].ToString();
                        InvoiceData.Seller = seller;
                        InvoiceData.Buyer = buyer;
                        InvoiceData.Item = items;
                        InvoiceData.ItemVB = itemvbs;
                        InvoiceData.Tax = taxes;
                        // All totals are converted to text with the chosen separators; the amount
                        // in words is used as built.
                        InvoiceData.totalAmountGasWithoutVAT = Functions.ConvertToString(totalgasvatamount, DigitSymbol, numSymbol);
                        InvoiceData.totalAmountGasWithVAT = Functions.ConvertToString(totalamountgas, DigitSymbol, numSymbol);
                        InvoiceData.totalAmountShell = Functions.ConvertToString(totalshellamount, DigitSymbol, numSymbol);
                        InvoiceData.totalAmount = Functions.ConvertToString(totalmoney, DigitSymbol, numSymbol);
                        InvoiceData.String_Total_Amount = totalstring;
                        // Looks up the template file row for this report, template and series.
                        // Is_Logo and Is_Background are set only when a row is found, and each is
                        // true only when its data cell holds a value.
                        string sql = "SELECT * FROM DM_INVOICE_FILE WHERE REPORT_NAME = '" + printrow["REPORT_NAME"].ToString().Replace("'", "''") + "' AND PRINTS_ID = '" + printrow["PRINTS_ID"].ToString().Replace("'", "''") + "' AND PRINTS_SERIE = '" + printrow["PRINTS_SERIE"].ToString().Replace("'", "''") + "'";
                        
                        DataTable bgdt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "DM_INVOICE_FILE");
                        if (bgdt != null && bgdt.Rows.Count > 0)
                        {
                            if (bgdt.Rows[0]["LOGO_DATA"] != null && bgdt.Rows[0]["LOGO_DATA"] != DBNull.Value)
                            {
                                InvoiceData.Is_Logo = true;
                            }
                            else
                            {
                                InvoiceData.Is_Logo = false;
                            }

                            if (bgdt.Rows[0]["BGR_DATA"] != null && bgdt.Rows[0]["BGR_DATA"] != DBNull.Value)
                            {
                                InvoiceData.Is_Background = true;
                            }
                            else
                            {
                                InvoiceData.Is_Background = false;
                            }
                        }
                        InvoiceData.Is_Convert = false;
                        InvoiceData.Is_Ini = false;
                        InvoiceData.Is_Phathanh = false;
                        // Date texts use the vat_date parameter: the first with MSG_DAY labels,
                        // the second (String_Vat_Tran_Date2) with the MSG_DAY2 set.
                        DateTime vatdate = vat_date;
                        string vatnlchu = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + vatdate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + vatdate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + vatdate.Year;
                        InvoiceData.String_Vat_Tran_Date = vatnlchu;
                        InvoiceData.Converter_Name = string.Empty;
                        InvoiceData.Convert_Date = string.Empty;
                        string comment_rep = string.Empty;
                        // A replaced invoice sets Is_Rep and the replacement comment; without one,
                        // Comment_Rep stays empty.
                        if (vatreplacetable.Rows.Count > 0)
                        {
                            InvoiceData.Is_Rep = true;
                            comment_rep = "Hóa đơn thay thế cho hóa đơn số " + vatreplacetable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatreplacetable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatreplacetable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatreplacetable.Rows[0]["VAT_TRAN_DATE"]); ;
                        }
                        else
                        {
                            InvoiceData.Is_Rep = false;
                        }

                        vatnlchu = GARRERIAMain.MsgManager.Localize("MSG_DAY2") + " " + vatdate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH2") + " " + vatdate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR2") + " " + vatdate.Year;
                        InvoiceData.String_Vat_Tran_Date2 = vatnlchu;
                        InvoiceData.Comment_Rep = comment_rep;
                        string comment_edit = string.Empty;
                        // Is_Edit follows the adjusted-invoice lookup. The note is chosen by
                        // ADJUST_TYPE as on the invoiceData path, and TAXINFO or any other type
                        // puts "/" in place of the amount in words.
                        if (vatadjusttable.Rows.Count > 0)
                        {
                            InvoiceData.Is_Edit = true;
                            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.ASC || voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.PRICE_ASC)
                            {
                                comment_edit = "Điều chỉnh tăng cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]);
                            }
                            else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.DESC || voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.PRICE_DESC)
                            {
                                comment_edit = "Điều chỉnh giảm cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]);
                            }
                            else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == PrintAdjust.TAXINFO)
                            {
                                comment_edit = "Điều chỉnh mã số thuế cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]);
                                InvoiceData.String_Total_Amount = "/";
                            }
                            else
                            {
                                comment_edit = "Điều chỉnh thông tin cho hóa đơn số " + vatadjusttable.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + vatadjusttable.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + vatadjusttable.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)vatadjusttable.Rows[0]["VAT_TRAN_DATE"]);
                                InvoiceData.String_Total_Amount = "/";
                            }
                        }
                        else
                        {
                            InvoiceData.Is_Edit = false;
                        }

                        InvoiceData.Comment_Edit = comment_edit;
                        InvoiceData.Is_Del = false;
                        // The cancel flag is passed as given; Is_Del is always false.
                        InvoiceData.Is_Cancel = Is_Cancel;
                        InvoiceData.Verification_code = string.Empty;
                        InvoiceData.Vehicle_ID = voucherManaer.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();
                        if (voucherManaer.ObjectList[0].DataTable.Columns.IndexOf("DRIVER_NAME") >= 0)
                        {
                            InvoiceData.Driver_Name = voucherManaer.ObjectList[0].DataTable.Rows[0]["DRIVER_NAME"].ToString();
                        }
                        else
                        {
                            InvoiceData.Driver_Name = string.Empty;
                        }
                        // Sign_Date and String_Sign_Date each call Functions.GetDateTimeServer, so
                        // both rest on the date that call returns.
                        InvoiceData.Sign_Date = GARRERIA.Base.Utilities.Functions.ConvertDateToString(Functions.GetDateTimeServer(GARRERIAMain).Date);
                        DateTime signeddate = Functions.GetDateTimeServer(GARRERIAMain).Date;
                        string signeddatestring = GARRERIAMain.MsgManager.Localize("MSG_DAY").ToLower() + " " + signeddate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH").ToLower() + " " + signeddate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR").ToLower() + " " + signeddate.Year;
                        InvoiceData.String_Sign_Date = signeddatestring;
                        InvoiceData.Sign_Name = string.Empty;
                        InvoiceData.Comments = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS2"].ToString();
                        // The finished object is wrapped in a Prints.invoice and passed with the
                        // file name and path; pr_key is not used here.
                        CreateXML(
                            new GARRERIA.ShareBusiness.Prints.invoice()
                            {
                                InvoiceData = InvoiceData
                            }, filename, path
                        );
                    
                    #endregion
                }
            }

        }
    }
}
