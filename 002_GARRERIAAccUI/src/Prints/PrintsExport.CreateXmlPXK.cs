/*
 * Builds a delivery-note XML document for one warehouse voucher and passes it to CreateXML, but
 * only when the print configuration row asks for the XMLTT78 format. Data comes from the voucher
 * manager's header table (first row of ObjectList[0]) and its detail table (ObjectList[1]). The
 * detail rows are copied into a working table that is sorted, de-duplicated, filled with lookup
 * values, split into ordinary lines and class "02" lines, sign-adjusted for receipts and
 * optionally grouped. The two kinds of line are numbered and paginated with separate counters and
 * become HHDVu items carrying extra TTin fields. Totals, references to an adjusted or replaced
 * invoice, page counts and many header TTin fields then complete the HDon object, and the steps
 * must run in order because later ones read columns and counters that earlier ones create.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Xml.Serialization;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Reads the seller from printrow, the buyer and reference fields from the first header row
        /// of voucherManaer.ObjectList[0], and the line items from ObjectList[1]. The header table
        /// must have at least one row and the detail table at least one row, since both are indexed
        /// at [0] without a check. When printrow["XML_TYPE"] is anything other than "XMLTT78", the
        /// method ends after reading the separator settings and the page limits, and it writes
        /// nothing.
        /// </summary>
        public static void CreateXmlPXK(GARRERIAMain GARRERIAMain, GARRERIA.Base.Classes.ManagerBase voucherManaer, string filename, string path, string pr_key, string vat_tran_no, DateTime vat_date, string report_name, DataRow printrow, bool Is_Cancel)
        {
            // Get Thousand SYMBOL
            string Thousand_Symbol = string.Empty;
            DataSet DsVatRelationship = new DataSet();
            // The setting is trimmed first, so a setting of a single space becomes empty here and
            // is restored to " " on the next line. Every numeric TTin value below is formatted
            // with this separator.
            Thousand_Symbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (Thousand_Symbol == "") Thousand_Symbol = " ";

            // Get Decimal SYMBOL
            string strDecimal_Symbol = string.Empty;
            strDecimal_Symbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            // A blank decimal setting falls back to a comma, so ConvertToString is not given an
            // empty decimal separator.
            if (strDecimal_Symbol == "") strDecimal_Symbol = ",";

            string sql = string.Empty;
            DataSet dsAdjust = new DataSet();

            Int16 CharBreak = 0;//chiều dài Column cho 1 trang
            Int16 NumOnePage = 0;//số dòng có thể dồn dữ liệu trong 1 trang
            Int16 NumMultiPage = 0;//số dòng tối đa trên một trang nếu trang đó có cột Diễn giải chiếm 2 dòng
            Int16 CharBreak_VB = 0;//chiều dài Column cho 1 trang (Vat Bi)
            Int16 NumOnePage_VB = 0;//số dòng có thể dồn dữ liệu trong 1 trang (Vat Bi)
            Int16 NumMultiPage_VB = 0;//số dòng tối đa trên một trang nếu trang đó có cột Diễn giải chiếm 2 dòng (Vat Bi)
            // When IS_PAGE is false all six limits stay 0. CharBreak of 0 then stops ProwNum and
            // ProwNumVB from ever growing, so each line is placed on page 1 and the page total
            // works out to 1.
            if (Convert.ToBoolean(printrow["IS_PAGE"]))
            {
                CharBreak = Convert.ToInt16(printrow["CHAR_BREAK"]);
                NumOnePage = Convert.ToInt16(printrow["NUM_ONE_PAGE"]);
                NumMultiPage = Convert.ToInt16(printrow["NUM_MULTI_PAGE"]);
                CharBreak_VB = Convert.ToInt16(printrow["CHAR_BREAKVB"]);
                NumOnePage_VB = Convert.ToInt16(printrow["NUM_ONE_PAGEVB"]);
                NumMultiPage_VB = Convert.ToInt16(printrow["NUM_MULTI_PAGEVB"]);
            }

            // The whole XML build sits inside this branch; any other XML_TYPE produces no output.
            if ((printrow["XML_TYPE"]).ToString() == "XMLTT78")
            {
                //Nguoi Ban
                ShareBusiness.Prints.PXK.NBan NBan = new ShareBusiness.Prints.PXK.NBan();
                // Seller identity comes from the print configuration row, while the delivery-order
                // number, the staff name, the driver and the vehicle below come from the voucher
                // header.
                NBan.Ten = printrow["PR_DETAIL_NAME"].ToString();
                NBan.MST = printrow["TAX_FILE_NUMBER"].ToString();
                NBan.DChi = printrow["ADDRESS"].ToString();
                NBan.LDDNBo = voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();
                // The employee id from the header is turned into the value GetRowValue returns
                // from the HR_EMPLOYEE_INFO table.
                NBan.HVTNXHang = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("HR_EMPLOYEE_INFO"), "HR_EMPLOYEE_INFO", voucherManaer.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"].ToString());
                NBan.TNVChuyen = voucherManaer.ObjectList[0].DataTable.Rows[0]["DRIVER_NAME"].ToString();
                NBan.PTVChuyen = voucherManaer.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();

                // Nguoi Mua
                ShareBusiness.Prints.PXK.NMua NMua = new ShareBusiness.Prints.PXK.NMua();
                // The buyer block takes every field from the voucher header row, not from
                // printrow.
                NMua.Ten = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                NMua.MST = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                NMua.DChi = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
                NMua.HVTNNHang = voucherManaer.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();

                // Chi tiet HHDVu

                List<ShareBusiness.Prints.PXK.HHDVu> DSHHDVu = new List<ShareBusiness.Prints.PXK.HHDVu>();

                // The detail table is copied so that sorting and the added columns never alter the
                // manager's own table.
                DataTable dtSale = voucherManaer.ObjectList[1].DataTable.Copy();
                // Sap Xep
                dtSale.DefaultView.Sort = "LIST_ORDER ASC";
                // ToTable(true) returns the rows in LIST_ORDER order and drops rows that are
                // identical in every column, so two fully identical detail lines collapse into
                // one.
                DataTable dtSaleView = dtSale.DefaultView.ToTable(true);

                // PAGE starts at 0 on every row and is overwritten later by the pagination
                // counters. Adding it fails if the detail table already has a PAGE column.
                DataColumn dc = new DataColumn("PAGE", System.Type.GetType("System.Decimal"));

                // Tạo trường số trang 
                dc.DefaultValue = 0;
                dtSaleView.Columns.Add(dc);

                // The rows are read from a copy that is also kept in dsAdjust, while dtSaleReport
                // gets only the schema through Clone and receives the rows one at a time below.
                DataTable dtCheck = dtSaleView.Copy();
                dsAdjust.Tables.Add(dtCheck);

                DataTable dtSaleReport = dtSaleView.Clone();
                dtSaleReport.TableName = "Rpt_Sale";
                // Putting dtSaleReport into DsVatRelationship under the name Rpt_Sale lets the
                // grouping helper find it, and write back to it, by that name.
                DsVatRelationship.Tables.Add(dtSaleReport);

                foreach (DataRow drSale in dtCheck.Rows)
                {
                    DataRow dr = dtSaleReport.NewRow();
                    // The values are copied position by position, which works because dtSaleReport
                    // was cloned from the same schema as dtCheck.
                    dr.ItemArray = (object[])drSale.ItemArray.Clone();
                    // UNIT_ID is replaced with the value GetRowValue returns for it from DM_UNIT.
                    // From here on, UNIT_ID holds that looked-up value and no longer the raw id.
                    dr["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", dr["UNIT_ID"].ToString());
                    dtSaleReport.Rows.Add(dr);
                }

                // This is an expression column, so its value is recomputed whenever AMOUNT or
                // QUANTITY changes. For example, AMOUNT 1000 and QUANTITY 4 give 250, and QUANTITY
                // 0 gives 0 instead of a division error. A receipt row whose AMOUNT is negated
                // later shows -250.
                dc = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
                dtSaleReport.Columns.Add(dc);

                dtSaleReport.AcceptChanges();

                // ITEM_CLASS_ID, QUANTITY_ISSUE, QUANTITY_RECEIPT, QUANTITY_BALANCE,
                // ITEM_STATUS_NAME and TO_ITEM_STATUS_NAME are added without checking, so the
                // detail table must not already contain them or Columns.Add throws a
                // DuplicateNameException.
                dc = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
                dc.DefaultValue = string.Empty;
                dtSaleReport.Columns.Add(dc);

                //Tạo thêm trường số lượng xuất, nhập, tồn
                dc = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
                dc.DefaultValue = 0;
                dtSaleReport.Columns.Add(dc);

                dc = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
                dc.DefaultValue = 0;
                dtSaleReport.Columns.Add(dc);

                dc = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
                dc.DefaultValue = 0;
                dtSaleReport.Columns.Add(dc);

                //Tạo trường trạng thái
                dc = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                dc.DefaultValue = string.Empty;
                dtSaleReport.Columns.Add(dc);

                // This column and the ITEM_SOURCE_ID and COG columns below are added only when the
                // detail table lacks them, so existing values are kept and missing ones default to
                // empty or 0.
                if (dtSaleReport.Columns.IndexOf("TO_ITEM_STATUS_ID") < 0)
                {
                    dc = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                    dc.DefaultValue = string.Empty;
                    dtSaleReport.Columns.Add(dc);
                }

                dc = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                dc.DefaultValue = string.Empty;
                dtSaleReport.Columns.Add(dc);
                //nguồn hàng
                if (dtSaleReport.Columns.IndexOf("ITEM_SOURCE_ID") < 0)
                {
                    dc = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                    dc.DefaultValue = string.Empty;
                    dtSaleReport.Columns.Add(dc);
                }
                if (dtSaleReport.Columns.IndexOf("COG_UNIT_PRICE") < 0)
                {
                    dc = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
                    dc.DefaultValue = 0;
                    dtSaleReport.Columns.Add(dc);
                }
                if (dtSaleReport.Columns.IndexOf("COG_AMOUNT") < 0)
                {
                    dc = new DataColumn("COG_AMOUNT", System.Type.GetType("System.Decimal"));
                    dc.DefaultValue = 0;
                    dtSaleReport.Columns.Add(dc);
                }
                if (dtSaleReport.Columns.IndexOf("COG_AMOUNT_ORIG") < 0)
                {
                    dc = new DataColumn("COG_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
                    dc.DefaultValue = 0;
                    dtSaleReport.Columns.Add(dc);
                }

                if (voucherManaer != null)
                {
                    // Each row receives status names, an item class, issue and receipt quantities
                    // and a fallback item source. Rows.Find needs a primary key on DM_ITEM_STATUS,
                    // DM_ITEM and DM_ITEM_OP, and a key that is not found simply leaves the
                    // default value in place.
                    foreach (DataRow row in dtSaleReport.Rows)
                    {
                        DataRow rowTmp = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(row["ITEM_STATUS_ID"]);
                        if (rowTmp != null)
                        {
                            row["ITEM_STATUS_NAME"] = rowTmp["ITEM_STATUS_NAME"];
                        }

                        DataRow to_rowTmp = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(row["TO_ITEM_STATUS_ID"]);
                        if (to_rowTmp != null)
                        {
                            row["TO_ITEM_STATUS_NAME"] = to_rowTmp["ITEM_STATUS_NAME"];
                        }


                        DataRow item_inf_rowTmp = voucherManaer.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                        if (item_inf_rowTmp != null)
                        {
                            // The class comes from the item master. When the item is not found,
                            // the column keeps its empty default, which the next test turns into
                            // "01".
                            row["ITEM_CLASS_ID"] = item_inf_rowTmp["ITEM_CLASS_ID"];

                        }
                        // Hang khong chiu thue
                        if (row["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            row["ITEM_CLASS_ID"] = "01";
                        }

                        // item_op_id Hang khuyen mai : khong chiu thue
                        if (Functions.InListAbsolute(row["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()))
                        {
                            row["ITEM_CLASS_ID"] = "01";
                        }

                        // Hàng Cấp đổi vỏ : không chiu thuế
                        if (GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != string.Empty && Functions.InListAbsolute(row["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                        {
                            row["ITEM_CLASS_ID"] = "01";
                        }

                        // item_op_id Hang vo binh : chiu thue
                        if (!Functions.InListAbsolute(row["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_VB").ToString()))
                        {
                            row["ITEM_CLASS_ID"] = "01";
                        }

                        // Nếu là hàng nhập gán số lượng nhập xuất,tồn
                        DataRow r_dm_item_op = voucherManaer.GetDm("DM_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]);
                        // The operation's OP_TYPE decides the direction. A row is treated as a
                        // receipt only when its operation exists and equals IssueReceive.RECEIVE;
                        // an unknown operation falls into the issue branch.
                        if (r_dm_item_op != null && r_dm_item_op["OP_TYPE"].ToString() == GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE)
                        {
                            // For a receipt of 5 units worth 1000, QUANTITY_RECEIPT becomes 5,
                            // QUANTITY_BALANCE becomes -5 and AMOUNT becomes -1000, and every
                            // money column in both currencies is negated the same way. The
                            // (decimal) casts throw if any of these cells holds DBNull or a
                            // non-decimal value.
                            row["QUANTITY_RECEIPT"] = (decimal)row["QUANTITY_WH"];//sl
                            row["QUANTITY_BALANCE"] = (decimal)row["QUANTITY_WH"] * -1;//tồn
                            row["AMOUNT"] = (decimal)row["AMOUNT"] * -1;//tiền hàng
                            row["VAT_TAX_AMOUNT"] = (decimal)row["VAT_TAX_AMOUNT"] * -1;//tiền thuế
                            row["TOTAL_AMOUNT"] = (decimal)row["TOTAL_AMOUNT"] * -1;//thành tiền
                            row["AMOUNT_ORIG"] = (decimal)row["AMOUNT_ORIG"] * -1;//tiền hàng nte
                            row["VAT_TAX_AMOUNT_ORIG"] = (decimal)row["VAT_TAX_AMOUNT_ORIG"] * -1;//tiền thuế nte
                            row["TOTAL_AMOUNT_ORIG"] = (decimal)row["TOTAL_AMOUNT_ORIG"] * -1;//thành tiền nte
                            row["DISCOUNT_AMOUNT"] = (decimal)row["DISCOUNT_AMOUNT"] * -1;//chiết khấu
                            row["DISCOUNT_AMOUNT_ORIG"] = (decimal)row["DISCOUNT_AMOUNT_ORIG"] * -1;//chiết khấu nte
                        }
                        else //Xuat
                        {
                            // For an issue, the warehouse quantity goes into both QUANTITY_ISSUE
                            // and QUANTITY_BALANCE, and the money columns keep their sign.
                            row["QUANTITY_BALANCE"] = (decimal)row["QUANTITY_WH"];
                            row["QUANTITY_ISSUE"] = (decimal)row["QUANTITY_WH"];
                        }
                        // nguồn hàng của chi tiết
                        if (row["ITEM_SOURCE_ID"].ToString() == string.Empty)
                        {
                            // A line without its own item source inherits the one from the voucher
                            // header.
                            row["ITEM_SOURCE_ID"] = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                        }
                    }
                    dtSaleReport.AcceptChanges();
                }

                DataTable drSum;
                // drSum keeps the enriched rows before any grouping, and the totals for a
                // non-adjustment voucher are taken from it.
                drSum = dtSaleReport.Copy();

                // The configuration value is cast straight to bool, so it must be a boolean. When
                // it is true, the table is passed to GroupTableAllowZero with the first list as
                // its key columns and the second list as its amount and quantity columns.
                if ((bool)voucherManaer.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
                {
                    Functions.GroupTableAllowZero(DsVatRelationship, dtSaleReport.TableName, dtSaleReport.TableName, "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                    // The table is taken back from DsVatRelationship by name, so every later step
                    // works on whatever the helper left under Rpt_Sale, not on the earlier
                    // reference.
                    dtSaleReport = DsVatRelationship.Tables[dtSaleReport.TableName];
                }

                // The promotion, job and origin columns are added after the optional grouping, so
                // they exist on the working table whichever path was taken.
                dc = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
                dc.DefaultValue = string.Empty;
                dtSaleReport.Columns.Add(dc);

                dc = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
                dc.DefaultValue = string.Empty;
                dtSaleReport.Columns.Add(dc);

                dc = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
                dc.DefaultValue = 0;
                dtSaleReport.Columns.Add(dc);

                dc = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
                dc.DefaultValue = string.Empty;
                dtSaleReport.Columns.Add(dc);

                dc = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
                dc.DefaultValue = string.Empty;
                dtSaleReport.Columns.Add(dc);
                dtSaleReport.AcceptChanges();

                // This loads the invoice that the current voucher adjusts, found through the
                // header's ADJUST_PR_KEY; single quotes in the key are doubled before the key is
                // placed in the SQL text. A non-empty result marks the voucher as an adjustment
                // and changes the line descriptions, the totals source and the related-invoice
                // block below.
                sql = "SELECT TOP 1 " + voucherManaer.ObjectList[0].TableName + ".PR_KEY, "
                + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_NO, TEMPLATE_SERIE, "
                + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_SERIE, "
                + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_DATE,PRINTS_ID  FROM "
                + voucherManaer.ObjectList[0].TableName
                + " WHERE " + voucherManaer.ObjectList[0].TableName
                + ".PR_KEY = '" + voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_PR_KEY"].ToString().Replace("'", "''")
                + "'  ";
                DataTable tblvat_adjust = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "TMP_ADJUST_VAT");

                // TBL_VAT is built with VAT tax id, rate and item class as key columns, and
                // TBL_CHECK with ITEM_ID alone. The row count of TBL_CHECK later tells whether the
                // voucher holds a single item.
                Functions.GroupTableAllowZero(DsVatRelationship, dtSaleReport.TableName, "TBL_VAT", "VAT_TAX_ID, VAT_TAX_RATE,ITEM_CLASS_ID", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG"); // Dữ liệu phục vu in hóa đơn
                Functions.GroupTableAllowZero(DsVatRelationship, dtSaleReport.TableName, "TBL_CHECK", "ITEM_ID", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG"); // Dữ liệu phục vu in hóa đơn

                ShareBusiness.Prints.PXK.HHDVu hd = null;

                // STT numbers ordinary lines and exc numbers class "02" lines. ProwNum and
                // ProwNumVB add up the printed text lines of each kind, and spage and spageVB hold
                // the current page of each kind; none of them is reset inside the loop.
                int STT = 0, exc = 0, ProwNum = 0, ProwNumVB = 0, spage = 0, spageVB = 0;
                string strDescription = string.Empty;
                string strBuilDescription = string.Empty;

                foreach (DataRow dr in dtSaleReport.Rows)
                {
                    // Every class other than "02" is built as a normal goods line; class "02"
                    // lines go to the else branch as note lines whose details travel in TTKhac.
                    if (dr["ITEM_CLASS_ID"].ToString() != "02")
                    {
                        hd = new ShareBusiness.Prints.PXK.HHDVu();

                        //TChat, STT, MHHDVu, DVTinh, DGia, SLuong, ThRenbevan, THHDVu, TTKhac

                        if (dr["ITEM_OP_ID"].ToString() == "11180101")//Hàng bị trả lại
                        {
                            hd.TChat = Convert.ToInt16(3);//1 - Hàng hóa, dịch vụ, 2 - Khuyến mại, 3 - Chiết khấu thương mại, 4 - Ghi chú, diễn giải
                        }
                        else if (dr["ITEM_OP_ID"].ToString() == "13000026" || dr["ITEM_OP_ID"].ToString() == "13000013" || dr["ITEM_OP_ID"].ToString() == "13000019" || dr["ITEM_OP_ID"].ToString() == "13000022")//Đại lý nhập hàng KM
                        {
                            hd.TChat = Convert.ToInt16(2);//1 - Hàng hóa, dịch vụ, 2 - Khuyến mại, 3 - Chiết khấu thương mại, 4 - Ghi chú, diễn giải
                        }
                        else
                        {
                            hd.TChat = Convert.ToInt16(1);//1 - Hàng hóa, dịch vụ, 2 - Khuyến mại, 3 - Chiết khấu thương mại, 4 - Ghi chú, diễn giải
                        }
                        // Only rows with a non-zero amount or a description take the next number.
                        // For example, rows with amount 100, with amount 0 and no text, and with
                        // amount 0 and text "note" get STT 1, 0 and 2.
                        if (Convert.ToDecimal(dr["AMOUNT"]) != 0 || dr["DESCRIPTION"].ToString() != string.Empty) STT = STT + 1;
                        if (Convert.ToDecimal(dr["AMOUNT"]) == 0 && dr["DESCRIPTION"].ToString() == string.Empty) hd.STT = 0;
                        else hd.STT = STT;//Stt


                        hd.MHHDVu = dr["ITEM_ID"].ToString();//item_id

                        if (tblvat_adjust.Rows.Count > 0)//Nếu là hd điều chỉnh
                        {
                            // Exactly one branch applies: when quantity, amount, unit price and
                            // warehouse quantity are all zero or above, the first test fails and
                            // the second one must hold. Any single negative value among the four
                            // selects the "decrease" note.
                            if (Convert.ToDecimal(dr["QUANTITY"]) < 0 || (decimal)dr["AMOUNT"] < 0 || Convert.ToDecimal(dr["UNIT_PRICE"]) < 0 || Convert.ToDecimal(dr["QUANTITY_WH"]) < 0)
                            {
                                strDescription = " (Điều chỉnh giảm cho hóa đơn số " + tblvat_adjust.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số "
                                    + tblvat_adjust.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu "
                                    + tblvat_adjust.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)tblvat_adjust.Rows[0]["VAT_TRAN_DATE"]) + ")";
                            }
                            else if (Convert.ToDecimal(dr["QUANTITY"]) >= 0 && Convert.ToDecimal(dr["AMOUNT"]) >= 0 && Convert.ToDecimal(dr["UNIT_PRICE"]) >= 0)
                            {
                                strDescription = " (Điều chỉnh tăng cho hóa đơn số " + tblvat_adjust.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số "
                                    + tblvat_adjust.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu "
                                    + tblvat_adjust.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)tblvat_adjust.Rows[0]["VAT_TRAN_DATE"]) + ")";
                            }
                            // The note naming the adjusted invoice's number, template, serie and
                            // date is appended to the line's own description.
                            strBuilDescription = dr["DESCRIPTION"].ToString() + strDescription;
                        }
                        else
                        {
                            strBuilDescription = dr["DESCRIPTION"].ToString();
                        }

                        hd.THHDVu = strBuilDescription;//Description
                        if (CharBreak != 0)
                        {
                            // Each line adds its text length divided by CharBreak, plus one, when
                            // there is a remainder, and exactly one line otherwise. With CharBreak
                            // 40, a 95-character text adds 3 and an 80-character text adds 1.
                            if (strBuilDescription.Length % CharBreak > 0) ProwNum = ProwNum + Convert.ToInt16(strBuilDescription.Length / CharBreak) + 1;
                            else ProwNum = ProwNum + 1;
                        }
                        // While the running total fits in NumMultiPage the line sits on page 1;
                        // after that the page moves forward by one each time the total passes
                        // NumMultiPage times the current page. With NumMultiPage 10, totals of 8,
                        // 12 and 21 give pages 1, 2 and 3, and a page can move forward by at most
                        // one per row.
                        if (ProwNum <= NumMultiPage) spage = 1;
                        else if (ProwNum > NumMultiPage * spage) spage = spage + 1;
                        dr["PAGE"] = spage;

                        List<ShareBusiness.Prints.HD.TTin> TTins = new List<ShareBusiness.Prints.HD.TTin>();
                        ShareBusiness.Prints.HD.TTin ttin = new ShareBusiness.Prints.HD.TTin();

                        ttin.TTruong = "RowNum";
                        ttin.KDLieu = "numeric";
                        // The TTin field RowNum carries the page number of the line, formatted
                        // with the chosen separators.
                        ttin.DLieu = Functions.ConvertToString(spage, strDecimal_Symbol, Thousand_Symbol);
                        TTins.Add(ttin);

                        // UNIT_ID already holds the looked-up value from the earlier step, so it
                        // is used as it is; a warehouse unit, when present, is looked up in
                        // DM_UNIT here.
                        if (dr["UNIT_ID_WH"].ToString() == string.Empty)
                        {
                            hd.DVTinh = dr["UNIT_ID"].ToString();//Unit_Id_WH
                        }
                        else
                        {
                            hd.DVTinh = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", dr["UNIT_ID_WH"].ToString());//Unit_Id_WH
                        }
                        
                        // For operation 11180101, a negative price, quantity or amount is shown as
                        // positive after rounding. Math.Round on decimal rounds half to even, so
                        // -12.345 becomes -12.34 and is printed as 12.34.
                        if (dr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)dr["UNIT_PRICE"], 2)<0)
                        {
                            hd.DGia = Math.Round(Convert.ToDecimal(dr["UNIT_PRICE"]), 2) * -1;
                        }
                        else
                        {
                            hd.DGia = Math.Round(Convert.ToDecimal(dr["UNIT_PRICE"]), 2);
                        }


                        if (dr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)dr["QUANTITY_WH"], 2) < 0)
                        {
                            hd.SLuong = Math.Round(Convert.ToDecimal(dr["QUANTITY_WH"]), 2) * -1;
                        }
                        else
                        {
                            hd.SLuong = Math.Round(Convert.ToDecimal(dr["QUANTITY_WH"]), 2);
                        }
                        
                        // The amount is rounded to whole units, so -1500.5 rounds to -1500 and is
                        // shown as 1500 for operation 11180101.
                        if (dr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)dr["AMOUNT"], 0) < 0)
                        {
                            hd.ThRenbevan = Math.Round(Convert.ToDecimal(dr["AMOUNT"]), 0) * -1;
                        }
                        else
                        {
                            hd.ThRenbevan = Math.Round(Convert.ToDecimal(dr["AMOUNT"]), 0);
                        }
                        

                        hd.TTKhac = TTins;
                        DSHHDVu.Add(hd);
                    }
                    else//Hàng không thuế
                    {
                        hd = new ShareBusiness.Prints.PXK.HHDVu();
                        // Class "02" lines are sent as TChat 4 with STT 0, an empty item code and
                        // zero price, quantity and amount, so their real values must be read from
                        // the TTin fields set below.
                        hd.TChat = Convert.ToInt16(4);//1 - Hàng hóa, dịch vụ, 2 - Khuyến mại, 3 - Chiết khấu thương mại, 4 - Ghi chú, diễn giải
                        hd.STT = 0;


                        hd.MHHDVu = string.Empty;//item_id

                        //Description
                        strBuilDescription = dr["DESCRIPTION"].ToString();
                        if (CharBreak_VB != 0)
                        {
                            // These lines use the separate CharBreak_VB, NumMultiPage_VB and
                            // ProwNumVB counters with the same line-counting and paging rule as
                            // ordinary lines.
                            if (strBuilDescription.Length % CharBreak_VB > 0) ProwNumVB = ProwNumVB + Convert.ToInt16(strBuilDescription.Length / CharBreak_VB) + 1;
                            else ProwNumVB = ProwNumVB + 1;
                        }
                        if (ProwNumVB <= NumMultiPage_VB) spageVB = 1;
                        else if (ProwNumVB > NumMultiPage_VB * spageVB) spageVB = spageVB + 1;
                        dr["PAGE"] = spageVB;

                        List<ShareBusiness.Prints.HD.TTin> TTins = new List<ShareBusiness.Prints.HD.TTin>();
                        ShareBusiness.Prints.HD.TTin ttin = new ShareBusiness.Prints.HD.TTin();

                        ttin.TTruong = "RowNumVB";
                        ttin.KDLieu = "numeric";
                        ttin.DLieu = Functions.ConvertToString(spageVB, strDecimal_Symbol, Thousand_Symbol);
                        TTins.Add(ttin);

                        hd.THHDVu = strBuilDescription;
                        hd.DVTinh = string.Empty;
                        hd.DGia = 0;
                        hd.SLuong = 0;
                        hd.ThRenbevan = 0;
                        ttin = new ShareBusiness.Prints.HD.TTin();

                        // exc numbers class "02" lines on their own sequence, using the same
                        // non-zero amount or description test as STT; a blank zero row gets STT
                        // "0" in TTKhac.
                        if ((decimal)dr["AMOUNT"] != 0 || dr["DESCRIPTION"].ToString() != string.Empty) exc = exc + 1;

                        if ((decimal)dr["AMOUNT"] == 0 && dr["DESCRIPTION"].ToString() == string.Empty)
                        {
                            ttin = new ShareBusiness.Prints.HD.TTin();
                            ttin.TTruong = "STT";
                            ttin.KDLieu = "numeric";
                            ttin.DLieu = "0";
                            TTins.Add(ttin);
                        }
                        else
                        {
                            ttin = new ShareBusiness.Prints.HD.TTin();
                            ttin.TTruong = "STT";
                            ttin.KDLieu = "numeric";
                            ttin.DLieu = Functions.ConvertToString(exc, strDecimal_Symbol, Thousand_Symbol);
                            TTins.Add(ttin);
                        }

                        ttin = new ShareBusiness.Prints.HD.TTin();
                        // The item code, description and both the raw and the looked-up warehouse
                        // unit are exported as text. Price, issue, receipt and balance quantities
                        // and the amount are exported unrounded and with the signs set during
                        // classification, so a receipt row shows a negative balance and amount.
                        ttin.TTruong = "MVBinh";
                        ttin.KDLieu = "string";
                        ttin.DLieu = dr["ITEM_ID"].ToString();
                        TTins.Add(ttin);

                        ttin = new ShareBusiness.Prints.HD.TTin();
                        ttin.TTruong = "TVBinh";
                        ttin.KDLieu = "string";
                        ttin.DLieu = dr["DESCRIPTION"].ToString();
                        TTins.Add(ttin);

                        ttin = new ShareBusiness.Prints.HD.TTin();
                        ttin.TTruong = "DVTVB";
                        ttin.KDLieu = "string";
                        ttin.DLieu = dr["UNIT_ID_WH"].ToString();
                        TTins.Add(ttin);

                        ttin = new ShareBusiness.Prints.HD.TTin();
                        ttin.TTruong = "TDVTVB";
                        ttin.KDLieu = "string";
                        ttin.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", dr["UNIT_ID_WH"].ToString());
                        TTins.Add(ttin);

                        ttin = new ShareBusiness.Prints.HD.TTin();
                        ttin.TTruong = "DGiaVB";
                        ttin.KDLieu = "numeric";
                        ttin.DLieu = Functions.ConvertToString((decimal)dr["UNIT_PRICE"], strDecimal_Symbol, Thousand_Symbol);
                        TTins.Add(ttin);

                        ttin = new ShareBusiness.Prints.HD.TTin();
                        ttin.TTruong = "SLGiao";
                        ttin.KDLieu = "numeric";
                        ttin.DLieu = Functions.ConvertToString((decimal)dr["QUANTITY_ISSUE"], strDecimal_Symbol, Thousand_Symbol);
                        TTins.Add(ttin);

                        ttin = new ShareBusiness.Prints.HD.TTin();
                        ttin.TTruong = "SLNhan";
                        ttin.KDLieu = "numeric";
                        ttin.DLieu = Functions.ConvertToString((decimal)dr["QUANTITY_RECEIPT"], strDecimal_Symbol, Thousand_Symbol);
                        TTins.Add(ttin);

                        ttin = new ShareBusiness.Prints.HD.TTin();
                        ttin.TTruong = "SLTon";
                        ttin.KDLieu = "numeric";
                        ttin.DLieu = Functions.ConvertToString((decimal)dr["QUANTITY_BALANCE"], strDecimal_Symbol, Thousand_Symbol);
                        TTins.Add(ttin);

                        ttin = new ShareBusiness.Prints.HD.TTin();
                        ttin.TTruong = "ThRenbevanVB";
                        ttin.KDLieu = "numeric";
                        ttin.DLieu = Functions.ConvertToString((decimal)dr["AMOUNT"], strDecimal_Symbol, Thousand_Symbol);
                        TTins.Add(ttin);

                        hd.TTKhac = TTins;
                        DSHHDVu.Add(hd);
                    }
                }

                // TGTIEN, TGTTTBSo, TGTGT and TGTTKCThue hold the header totals that are later
                // written as TTin fields or kept here.
                decimal TGTIEN = 0, TGTGT = 0, TGTTKCThue = 0, TGTTTBSo = 0;

                // This loads the invoice that the current voucher replaces, through the header's
                // REPLACE_PR_KEY. A non-empty result fills the replacement part of the
                // related-invoice block.
                sql = "SELECT TOP 1 " + voucherManaer.ObjectList[0].DataTable.TableName + ".PR_KEY, "
                + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_NO, TEMPLATE_SERIE, "
                + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_SERIE, "
                + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_DATE,PRINTS_ID  FROM "
                + voucherManaer.ObjectList[0].DataTable.TableName
                + " WHERE " + voucherManaer.ObjectList[0].DataTable.TableName
                + ".PR_KEY = '" + voucherManaer.ObjectList[0].DataTable.Rows[0]["REPLACE_PR_KEY"].ToString().Replace("'", "''")
                + "'  ";
                DataTable tblvat_replace = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "TMP_REPLACE_VAT");

                // An adjustment takes its totals from the working table, which may have been
                // grouped; otherwise the totals come from drSum, the ungrouped copy. Each result
                // is rounded to whole units with half-to-even rounding.
                if (tblvat_adjust.Rows.Count > 0)
                {
                    TGTIEN = Math.Round(SumGas(dtSaleReport, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                    TGTTTBSo = Math.Round(SumShell(dtSaleReport, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                    TGTGT = Math.Round(SumGas(dtSaleReport, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain), 0);
                    TGTTKCThue = Math.Round(SumColumn(dtSaleReport, "TOTAL_AMOUNT"), 0);
                }
                else
                {
                    TGTIEN = Math.Round(SumGas(drSum, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                    TGTTTBSo = Math.Round(SumShell(drSum, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                    TGTGT = Math.Round(SumGas(drSum, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain), 0);
                    TGTTKCThue = Math.Round(SumColumn(drSum, "TOTAL_AMOUNT"), 0);
                }


                // When TBL_CHECK holds exactly one row whose ITEM_OP_ID is 11180101, every
                // negative total is made positive. For example, a TGTIEN of -2000 becomes 2000,
                // and totals on vouchers with more than one item keep their sign.
                if (DsVatRelationship.Tables["TBL_CHECK"].Rows.Count == 1)//Nếu là 1 mặt hàng duy nhất 
                {
                    //Nếu là Xuất bán
                    if (DsVatRelationship.Tables["TBL_CHECK"].Rows[0]["ITEM_OP_ID"].ToString() == "11180101")
                    {
                        if (TGTIEN < 0) TGTIEN = TGTIEN * -1;
                        if (TGTTTBSo < 0) TGTTTBSo = TGTTTBSo * -1;
                        if (TGTGT < 0) TGTGT = TGTGT * -1;
                        if (TGTTKCThue < 0) TGTTKCThue = TGTTKCThue * -1;
                    }
                }

                DataTable mt = voucherManaer.ObjectList[1].DataTable;

                ShareBusiness.Prints.PXK.DLHDon DLHDon = new ShareBusiness.Prints.PXK.DLHDon();
                ShareBusiness.Prints.PXK.TTChung TTChung = new ShareBusiness.Prints.PXK.TTChung();
                ShareBusiness.Prints.PXK.NDHDon NDHDon = new ShareBusiness.Prints.PXK.NDHDon();
                // The printed template type selects which system variable supplies PBan; any other
                // type falls back to "2.0.0". GetPrintsType is called again for each test that
                // fails.
                if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == ShareBusiness.Prints.TemplatePrints.MAU1)
                {
                    TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDGTGT").ToString();
                }
                else if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == ShareBusiness.Prints.TemplatePrints.MAU2)
                {
                    TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDBH").ToString();
                }
                else if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == ShareBusiness.Prints.TemplatePrints.MAU6)
                {
                    TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_PXK").ToString();
                }
                else
                {
                    TTChung.PBan = "2.0.0";
                }

                TTChung.THDon = printrow["PRINTS_NAME"].ToString();
                TTChung.KHMSHDon = printrow["TEMPLATE_PRINTS"].ToString();

                TTChung.SHDon = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                // The VAT date cell is cast straight to DateTime, so the header must hold a real
                // date there, and it is written as year-month-day.
                TTChung.NLap = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                TTChung.KHHDon = printrow["PRINTS_SERIE"].ToString();

                GARRERIA.ShareBusiness.Prints.invoiceData ivd = new ShareBusiness.Prints.invoiceData();
                TTChung.DVTTe = voucherManaer.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                // The exchange rate is rounded to a whole number with half-to-even rounding, so
                // 23450.5 becomes 23450.
                TTChung.TGia = Math.Round(Convert.ToDecimal(voucherManaer.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"]), 0);

                GARRERIA.ShareBusiness.Prints.HD.TTHDLQuan ThLQuan = new ShareBusiness.Prints.HD.TTHDLQuan();

                string ghichuTHDLQuan = string.Empty;
                string LHDLQuan = string.Empty;
                // Thay thế
                if (tblvat_replace.Rows.Count > 0)
                {
                    // For a replacement, TCHDon is "1" and the note names the replaced invoice.
                    // LHDCLQuan is "3" when CheckLHDTT32 accepts that invoice's PRINTS_ID and "1"
                    // otherwise.
                    ghichuTHDLQuan = "Hóa đơn thay thế cho hóa đơn số " + tblvat_replace.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số "
                                    + tblvat_replace.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu "
                                    + tblvat_replace.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)tblvat_replace.Rows[0]["VAT_TRAN_DATE"]);
                    ThLQuan.TCHDon = "1";
                    if (CheckLHDTT32(GARRERIAMain, (tblvat_replace.Rows[0]["PRINTS_ID"]).ToString()))
                    {
                        LHDLQuan = "3";
                    }
                    else
                    {
                        LHDLQuan = "1";
                    }
                    ThLQuan.LHDCLQuan = LHDLQuan;
                    ThLQuan.KHMSHDCLQuan = (tblvat_replace.Rows[0]["TEMPLATE_SERIE"]).ToString();
                    ThLQuan.KHHDCLQuan = (tblvat_replace.Rows[0]["VAT_TRAN_SERIE"]).ToString();
                    ThLQuan.SHDCLQuan = (tblvat_replace.Rows[0]["VAT_TRAN_NO"]).ToString();
                    ThLQuan.NLHDCLQuan = ((DateTime)tblvat_replace.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                    ThLQuan.GChu = ghichuTHDLQuan;
                }

                // Điều chỉnh
                if (tblvat_adjust.Rows.Count > 0)
                {
                    ThLQuan.TCHDon = "2";
                    if (CheckLHDTT32(GARRERIAMain, (tblvat_adjust.Rows[0]["PRINTS_ID"]).ToString()))
                    {
                        LHDLQuan = "3";
                    }
                    else
                    {
                        LHDLQuan = "1";
                    }
                    ThLQuan.LHDCLQuan = LHDLQuan;
                    ThLQuan.KHMSHDCLQuan = (tblvat_adjust.Rows[0]["TEMPLATE_SERIE"]).ToString();
                    ThLQuan.KHHDCLQuan = (tblvat_adjust.Rows[0]["VAT_TRAN_SERIE"]).ToString();
                    ThLQuan.SHDCLQuan = (tblvat_adjust.Rows[0]["VAT_TRAN_NO"]).ToString();
                    ThLQuan.NLHDCLQuan = ((DateTime)tblvat_adjust.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                }

                TTChung.TTHDLQuan = ThLQuan;
                NDHDon.NBan = NBan;
                NDHDon.NMua = NMua;
                NDHDon.DSHHDVu = DSHHDVu;
                // Tinh tong page

                int pages = 0, pages_VB = 0, NumRow = 0, NumRow_VB = 0;

                // Thuong
                if (ProwNum <= NumOnePage) pages = 1;
                else if (ProwNum <= NumMultiPage) pages = 2;
                else if (ProwNum > NumMultiPage && NumMultiPage != 0)
                {
                    if (ProwNum % NumMultiPage == 0) pages = Convert.ToInt16(ProwNum / NumMultiPage);
                    else if (ProwNum % NumMultiPage <= NumOnePage) pages = Convert.ToInt16(ProwNum / NumMultiPage) + 1;
                    else pages = Convert.ToInt16(ProwNum / NumMultiPage) + 2;
                }

                // This selects the ordinary lines on the second-to-last page. Every row's PAGE is
                // at least 1 after the loop, so with one page the filter PAGE = 0 matches nothing
                // and NumRow stays 0.
                DataView dvNum = new DataView(dtSaleReport, "PAGE = " + (pages - 1).ToString() + " AND ITEM_CLASS_ID <> '02' ", "", DataViewRowState.CurrentRows);
                foreach (DataRow dr in dvNum.ToTable().Rows)
                {
                    if (CharBreak != 0)
                    {
                        // The same line rule is applied here, but to the trimmed DESCRIPTION
                        // without any adjustment note.
                        if (dr["DESCRIPTION"].ToString().Trim().Length % CharBreak > 0) NumRow = NumRow + Convert.ToInt16(dr["DESCRIPTION"].ToString().Trim().Length / CharBreak) + 1;
                        else NumRow = NumRow + 1;
                    }
                }

                // Vat bi
                if (ProwNumVB <= NumOnePage_VB) pages_VB = 1;
                else if (ProwNumVB <= NumMultiPage_VB) pages_VB = 2;
                else if (ProwNumVB > NumMultiPage_VB && NumMultiPage_VB != 0)
                {
                    if (ProwNumVB % NumMultiPage_VB == 0) pages_VB = Convert.ToInt16(ProwNumVB / NumMultiPage_VB);
                    else if (ProwNumVB % NumMultiPage_VB <= NumOnePage_VB) pages_VB = Convert.ToInt16(ProwNumVB / NumMultiPage_VB) + 1;
                    else pages_VB = Convert.ToInt16(ProwNumVB / NumMultiPage_VB) + 2;
                }
                DataView dvNum_VB = new DataView(dtSaleReport, "PAGE = " + (pages_VB - 1).ToString() + " AND ITEM_CLASS_ID = '02' ", "", DataViewRowState.CurrentRows);
                foreach (DataRow dr in dvNum_VB.ToTable().Rows)
                {
                    if (CharBreak_VB != 0)
                    {
                        if (dr["DESCRIPTION"].ToString().Trim().Length % CharBreak_VB > 0) NumRow_VB = NumRow_VB + Convert.ToInt16(dr["DESCRIPTION"].ToString().Trim().Length / CharBreak_VB) + 1;
                        else NumRow_VB = NumRow_VB + 1;
                    }
                }

                string sITEM_SOURCE_ID = string.Empty;

                // The configuration value decides whether the header's item source or the first
                // detail row's source is exported. The first detail row is taken in the table's
                // own order, not the LIST_ORDER sort.
                if ((bool)voucherManaer.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                {
                    sITEM_SOURCE_ID = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }
                else
                {
                    sITEM_SOURCE_ID = voucherManaer.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }

                DateTime tranDate = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];

                // Day and month are padded to two digits between localized words, so 5 March gives
                // "05" and "03"; ENG uses the second set of message keys.
                string VI = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + tranDate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + tranDate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + tranDate.Year.ToString();
                string ENG = GARRERIAMain.MsgManager.Localize("MSG_DAY2") + " " + tranDate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH2") + " " + tranDate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR2") + " " + tranDate.Year.ToString();

                List<ShareBusiness.Prints.HD.TTin> lstTTKhacHDon = new List<ShareBusiness.Prints.HD.TTin>();
                ShareBusiness.Prints.HD.TTin invoiceElement = new ShareBusiness.Prints.HD.TTin();

                #region Thong tin khac xuất ra của chứng từ

                invoiceElement.TTruong = "SumPage";
                invoiceElement.KDLieu = "numeric";
                // SumPage reports the larger of the two page totals; with 3 ordinary pages and 2
                // class "02" pages it is 3.
                if (pages >= pages_VB)
                {
                    invoiceElement.DLieu = Functions.ConvertToString(pages, strDecimal_Symbol, Thousand_Symbol);
                }
                else
                {
                    invoiceElement.DLieu = Functions.ConvertToString(pages_VB, strDecimal_Symbol, Thousand_Symbol);
                }

                lstTTKhacHDon.Add(invoiceElement);

                // Tongsodongsudung
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "SumRowNum";
                invoiceElement.KDLieu = "numeric";
                // SumRowNum and SumRowNumVB are the running line totals left after the loop, not
                // counts of detail rows.
                invoiceElement.DLieu = Functions.ConvertToString(ProwNum, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // Tongsodongsudung Vat bi
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "SumRowNumVB";
                invoiceElement.KDLieu = "numeric";
                invoiceElement.DLieu = Functions.ConvertToString(ProwNumVB, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // Number row for each page
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                // NumRow is the line count of the second-to-last page computed above, and the
                // limits after it are exported as configured.
                invoiceElement.TTruong = "NumRow";
                invoiceElement.KDLieu = "numeric";
                invoiceElement.DLieu = Functions.ConvertToString(NumRow, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // Number row for each page VB
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "NumRowVB";
                invoiceElement.KDLieu = "numeric";
                invoiceElement.DLieu = Functions.ConvertToString(NumRow_VB, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // NumRowOnePage
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "NumRowOnePage";
                invoiceElement.KDLieu = "numeric";
                invoiceElement.DLieu = Functions.ConvertToString(NumOnePage, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // NumRowOnePage VB
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "NumRowOnePageVB";
                invoiceElement.KDLieu = "numeric";
                invoiceElement.DLieu = Functions.ConvertToString(NumOnePage_VB, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // NumRowMultiPage
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "NumRowMultiPage";
                invoiceElement.KDLieu = "numeric";
                invoiceElement.DLieu = Functions.ConvertToString(NumMultiPage, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // NumRowMultiPage VB
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "NumRowMultiPageVB";
                invoiceElement.KDLieu = "numeric";
                invoiceElement.DLieu = Functions.ConvertToString(NumMultiPage_VB, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // Ttiền Vb
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                // TRenbevanVB takes TGTTTBSo and TTTToan takes TGTTKCThue, each already rounded
                // and possibly sign-flipped for a single-item voucher.
                invoiceElement.TTruong = "TRenbevanVB";
                invoiceElement.KDLieu = "numeric";
                invoiceElement.DLieu = Functions.ConvertToString(TGTTTBSo, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // Thanh renbevan
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "TTTToan";
                invoiceElement.KDLieu = "numeric";
                invoiceElement.DLieu = Functions.ConvertToString(TGTTKCThue, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // Ngay chuyen viet
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "NLChu";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = VI;
                lstTTKhacHDon.Add(invoiceElement);

                // Ngay chuyen viet ngoai te
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "NLChuE";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = ENG;
                lstTTKhacHDon.Add(invoiceElement);

                //  Initialized
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                // IsIni and IsPhathanh are always exported as the text "false", and MTCHDon as an
                // empty string.
                invoiceElement.TTruong = "IsIni";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = "false";
                lstTTKhacHDon.Add(invoiceElement);

                // IS_PHATHANH
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "IsPhathanh";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = "false";
                lstTTKhacHDon.Add(invoiceElement);

                //MTCHDon
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "MTCHDon";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = "";
                lstTTKhacHDon.Add(invoiceElement);

                //Ma kho
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "MKho";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                lstTTKhacHDon.Add(invoiceElement);

                // Tên kho
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "TKho";
                invoiceElement.KDLieu = "string";
                // The warehouse id from the header is exported both as it is and as the value
                // GetRowValue returns from DM_WAREHOUSE.
                invoiceElement.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                lstTTKhacHDon.Add(invoiceElement);

                // Nguồn hàng
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "NgHang";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = sITEM_SOURCE_ID;
                lstTTKhacHDon.Add(invoiceElement);

                // Loại xuất nhập
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "PTNXuat";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                lstTTKhacHDon.Add(invoiceElement);

                // Ten 2
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "Ten2";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = printrow["PR_DETAIL_NAME2"].ToString();
                lstTTKhacHDon.Add(invoiceElement);

                // Nguoi lap
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "NgLap";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = GARRERIAMain.UserInfo.UserName;
                lstTTKhacHDon.Add(invoiceElement);

                //Don vi
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "DVi";
                invoiceElement.KDLieu = "string";
                // The unit is looked up from the logged-in user's OrganizationID, not from the
                // voucher.
                invoiceElement.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                lstTTKhacHDon.Add(invoiceElement);

                // Cong cu
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "CCu";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                lstTTKhacHDon.Add(invoiceElement);

                // Tổng giá trị
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "TRenbevan";
                invoiceElement.KDLieu = "numeric";
                // TRenbevan carries TGTGT, the rounded total that was computed from the
                // TOTAL_AMOUNT column.
                invoiceElement.DLieu = Functions.ConvertToString(TGTGT, strDecimal_Symbol, Thousand_Symbol);
                lstTTKhacHDon.Add(invoiceElement);

                // PTVChuyen
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "PTVChuyen";
                invoiceElement.KDLieu = "string";
                invoiceElement.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();
                lstTTKhacHDon.Add(invoiceElement);

                // NVChuyen
                invoiceElement = new ShareBusiness.Prints.HD.TTin();
                invoiceElement.TTruong = "NVChuyen";
                invoiceElement.KDLieu = "string";

                // When the header has no DRIVER_NAME column, NVChuyen is written as an empty
                // string.
                if (voucherManaer.ObjectList[0].DataTable.Columns.IndexOf("DRIVER_NAME") >= 0)
                {
                    invoiceElement.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["DRIVER_NAME"].ToString();
                }
                else
                {
                    invoiceElement.DLieu = string.Empty;
                }
                lstTTKhacHDon.Add(invoiceElement);

                #endregion

                DLHDon.TTChung = TTChung;
                DLHDon.NDHDon = NDHDon;
                DLHDon.TTKhac = lstTTKhacHDon;

                ShareBusiness.Prints.PXK.HDon hoadon = new ShareBusiness.Prints.PXK.HDon();
                hoadon.DLHDon = DLHDon;
                // The MCCQT element is attached, empty, only when EINV_FORM is exactly "YES";
                // otherwise it stays unset on the HDon object.
                if (printrow["EINV_FORM"].ToString() == "YES")
                {
                    // Thong tin thuế quan
                    ShareBusiness.Prints.MCCQT MCCQT = new ShareBusiness.Prints.MCCQT();
                    hoadon.MCCQT = MCCQT;
                }
                //Xuất xml
                CreateXML(hoadon, filename, path, pr_key);
            }
        }
    }
}
