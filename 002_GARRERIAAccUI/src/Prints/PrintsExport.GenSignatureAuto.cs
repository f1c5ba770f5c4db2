/*
 * Builds an e-invoice document from the voucher held by voucherManaer and the print settings row
 * printrow, then signs the file and, when signing reports success, passes the signed file to
 * Upload. For the "XMLTT78" type, it copies the voucher's detail lines into a Rpt_Sale table and
 * splits them into an ordinary goods section and a class "02" section. It flips signs on receipt
 * lines, optionally groups the lines, and derives per-line page numbers, totals and a VAT-rate
 * summary. The IS_SYNTHETIC DataSet carries Rpt_Sale and the grouped TBL_VAT between these steps,
 * so classification and sign changes must finish before either grouping runs. Header values, any
 * related adjusted or replaced invoice, and a list of extra TTin fields go into an HDon tree that
 * CreateXML writes. The signing call runs for every XML_TYPE, but this method writes the document
 * only in the "XMLTT78" branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;


using System.Windows.Forms;



using GARRERIA.Base.Utilities;

using System.Xml.Serialization;
using System.IO.Compression;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareBusiness.Prints.HD;
using System.Net.Http;
using GARRERIA.TransportBusiness;
using iTextSharp.text.pdf;
using iTextSharp.text;

using GARRERIA.POSBusiness;


namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// filename and path go to CreateXML, and filename2 is the name handed to Upload after
        /// signing. code becomes the MTCHDon extra field and is also passed to Upload, and
        /// vattranno becomes the invoice number SHDon. ObjectList[0] is read as the voucher header
        /// and ObjectList[1] as its detail lines; both are indexed at Rows[0], so each needs at
        /// least one row.
        /// </summary>
        public static void GenSignatureAuto(GARRERIAMain GARRERIAMain, ManagerBase voucherManaer, string filename, string filename2, string path, string pr_key, string code, string form, string name, string report_name, DataRow printrow, string vattranno)
        {
            
                
                // The separators come from system variables. An empty THOUSAND_SYMBOL falls back
                // to a single space and an empty DECIMAL_SYMBOL to a comma, so the ConvertToString
                // calls below always receive a non-empty separator pair.
                string thousand_symbol = string.Empty;
                // đã sửa theo phòng tài chính thuế gửi ký dấu ' '--
                DataSet IS_SYNTHETIC = new DataSet();
                thousand_symbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
                if (thousand_symbol == "") thousand_symbol = " ";
                string decimal_symbol = string.Empty;
                decimal_symbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
                if (decimal_symbol == "") decimal_symbol = ",";
                string sqlReferNoCheckAdjust = string.Empty;
                // tmpReferNoCheck only ever receives a copy of the sorted detail table;
                // sqlReferNoCheckAdjust is reused for both related-invoice queries.
                DataSet tmpReferNoCheck = new DataSet();
                // Paging limits, all 0 unless printrow enables paging. CHAR_BREAK acts as
                // characters per printed line, and NUM_ONE_PAGE and NUM_MULTI_PAGE are the line
                // capacities used by the page formulas. The VB set plays the same roles for class
                // "02" rows. With IS_PAGE false, every line count stays 0, every row gets page 1,
                // and both total page counts come out as 1.
                short intCharBrk = 0;
                short intOnePage = 0;
                short intMultiPage = 0;
                short intCharBrkVB = 0;
                short intOnePageVB = 0;
                short intMultiPageVB = 0;
                // Convert.ToBoolean and Convert.ToInt16 throw on DBNull or on text they cannot
                // parse, and ToInt16 throws OverflowException outside -32768..32767, so these
                // printrow columns must hold valid values whenever IS_PAGE is true.
                if (Convert.ToBoolean(printrow["IS_PAGE"]))
                {
                    intCharBrk = Convert.ToInt16(printrow["CHAR_BREAK"]);
                    intOnePage = Convert.ToInt16(printrow["NUM_ONE_PAGE"]);
                    intMultiPage = Convert.ToInt16(printrow["NUM_MULTI_PAGE"]);
                    intCharBrkVB = Convert.ToInt16(printrow["CHAR_BREAKVB"]);
                    intOnePageVB = Convert.ToInt16(printrow["NUM_ONE_PAGEVB"]);
                    intMultiPageVB = Convert.ToInt16(printrow["NUM_MULTI_PAGEVB"]);
                }

                //Cac loai XML
                if (printrow["XML_TYPE"].ToString() == "XMLTT78")
                {
                    // Seller (NBan) data comes entirely from the print settings row, not from the
                    // voucher, so changing the seller on an invoice means changing printrow's
                    // source.
                    GARRERIA.ShareBusiness.Prints.HD.NBan xnBan = new GARRERIA.ShareBusiness.Prints.HD.NBan();
                    xnBan.Ten = printrow["PR_DETAIL_NAME"].ToString();
                    xnBan.MST = printrow["TAX_FILE_NUMBER"].ToString();
                    xnBan.DChi = printrow["ADDRESS"].ToString();
                    xnBan.SDThoai = printrow["PHONE"].ToString();
                    xnBan.Fax = printrow["FAX"].ToString();
                    xnBan.Website = printrow["WEBSITE"].ToString();
                    xnBan.TNHang = printrow["BANK_NAME"].ToString();
                    xnBan.STKNHang = printrow["BANK_ACCOUNT"].ToString();
                    /*11/08/2021 bổ sung trường số điện thoại, số tài khoản ngân hàng, tên ngân hàng cho đối tượng hóa đơn*/
                    var crtCustomer = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PHONE,BANK_ACCOUNT,BANK_NAME", "PR_DETAIL_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                    /*Người mua hàng*/
                    GARRERIA.ShareBusiness.Prints.HD.NMua nMua = new GARRERIA.ShareBusiness.Prints.HD.NMua();
                    // Buyer code, name, tax number, address and contact person are read from the
                    // first header row, while phone and bank data come from the catalogue lookup
                    // above.
                    nMua.MKHang = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                    nMua.Ten = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                    nMua.MST = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                    nMua.DChi = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
                    nMua.HVTNMHang = voucherManaer.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                    //add SĐT TK ngân hàng tên ngân hàng 
                    if (crtCustomer != null)
                    {
                        string cusPhone = crtCustomer["PHONE"].ToString().Trim();
                        if (cusPhone.Length > 20)
                        {
                            cusPhone = cusPhone.Substring(0, 19).Trim();
                        }
                        nMua.SDThoai = cusPhone;
                        nMua.STKNHang = crtCustomer["BANK_ACCOUNT"].ToString();
                        nMua.TNHang = crtCustomer["BANK_NAME"].ToString();
                    }
                    else
                    {
                        nMua.SDThoai = string.Empty;
                        nMua.DCTDTu = string.Empty;
                        nMua.STKNHang = string.Empty;
                        nMua.TNHang = string.Empty;
                    }
                    /*End*/ 
                    /*Danh Sách Hàng Hóa Dịch Vụ*/
                    List<GARRERIA.ShareBusiness.Prints.HD.HHDVu> dshhdVu = new List<GARRERIA.ShareBusiness.Prints.HD.HHDVu>();
                    /*Tạo bảng tạm tblTmpSales để xử lý những ngoại lệ phục vụ cho thể hiện hóa đơn*/
                    DataTable StmpData = new DataTable();
                    // The work is done on a copy so the voucher's own detail table is not touched
                    // by the sign flips and extra columns below. Sorting by LIST_ORDER and then
                    // calling ToTable(true) yields rows in list order, with rows that are equal in
                    // every column collapsed to one.
                    StmpData = voucherManaer.ObjectList[1].DataTable.Copy();
                    StmpData.DefaultView.Sort = "LIST_ORDER ASC";
                    DataTable temporigin = StmpData.DefaultView.ToTable(true);
                    /*Bổ sung trường đếm số trang*/
                    DataColumn colcounpage = new DataColumn("PAGE", Type.GetType("System.Decimal"));
                    colcounpage.DefaultValue = 0;
                    temporigin.Columns.Add(colcounpage);
                    // tblTmpSales is a further copy because temporigin stays standalone, while
                    // this copy is added to tmpReferNoCheck; a DataTable can belong to only one
                    // DataSet.
                    DataTable tblTmpSales = temporigin.Copy();
                    tmpReferNoCheck.Tables.Add(tblTmpSales);
                    /*End*/
                    DataTable rptSales = tblTmpSales.Clone();
                    rptSales.TableName = "Rpt_Sale";
                    IS_SYNTHETIC.Tables.Add(rptSales);
                    foreach (DataRow row in tblTmpSales.Rows)
                    {
                        DataRow newrow = rptSales.NewRow();
                        newrow.ItemArray = row.ItemArray.Clone() as object[];
                        // After this assignment, UNIT_ID holds the looked-up unit text rather than
                        // the code, and that text is what DVTinh shows when UNIT_ID_WH is empty.
                        newrow["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", newrow["UNIT_ID"].ToString());
                        rptSales.Rows.Add(newrow);
                    }
                    // Expression column computed from each row. For AMOUNT 100000 and QUANTITY 4
                    // it yields 25000, and the IIF selects 0 when QUANTITY is 0.
                    DataColumn RPTINVOICE69_NO_VAT_TAX = new DataColumn("UNIT_PRICE_NO_VAT", Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
                    rptSales.Columns.Add(RPTINVOICE69_NO_VAT_TAX);
                    // AcceptChanges marks the copied rows as unchanged before further columns and
                    // edits are applied.
                    rptSales.AcceptChanges();
                    /*Bổ sung trường xử lý các hóa đơn từ chứng từ xuất bán*/
                    DataColumn colissueitem = new DataColumn("ITEM_CLASS_ID", Type.GetType("System.String"));
                    colissueitem.DefaultValue = string.Empty;
                    rptSales.Columns.Add(colissueitem);
                    DataColumn QUANTITY_ISSUE = new DataColumn("QUANTITY_ISSUE", Type.GetType("System.Decimal"));
                    QUANTITY_ISSUE.DefaultValue = 0;
                    rptSales.Columns.Add(QUANTITY_ISSUE);
                    DataColumn QUANTITY_RECEIPT = new DataColumn("QUANTITY_RECEIPT", Type.GetType("System.Decimal"));
                    QUANTITY_RECEIPT.DefaultValue = 0;
                    rptSales.Columns.Add(QUANTITY_RECEIPT);
                    DataColumn QUANTITY_BALANCE = new DataColumn("QUANTITY_BALANCE", Type.GetType("System.Decimal"));
                    QUANTITY_BALANCE.DefaultValue = 0;
                    rptSales.Columns.Add(QUANTITY_BALANCE);

                    DataColumn ITEM_STATUS_NAME = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                    ITEM_STATUS_NAME.DefaultValue = string.Empty;
                    rptSales.Columns.Add(ITEM_STATUS_NAME);
                    /*Bổ xung cột ITEM_STATUS_ID*/
                    if (!rptSales.Columns.Contains("TO_ITEM_STATUS_ID"))
                    {
                        DataColumn ITEM_STATUS_ID = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                        ITEM_STATUS_ID.DefaultValue = string.Empty;
                        rptSales.Columns.Add(ITEM_STATUS_ID);
                    }
                    /*End*/
                    DataColumn TO_ITEM_STATUS_NAME = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                    TO_ITEM_STATUS_NAME.DefaultValue = string.Empty;
                    rptSales.Columns.Add(TO_ITEM_STATUS_NAME);
                    if (!rptSales.Columns.Contains("ITEM_SOURCE_ID"))
                    {
                        DataColumn ITEM_SOURCE_ID = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                        ITEM_SOURCE_ID.DefaultValue = string.Empty;
                        rptSales.Columns.Add(ITEM_SOURCE_ID);
                    }
                    if (!rptSales.Columns.Contains("COG_UNIT_PRICE"))
                    {
                        DataColumn COG_UNIT_PRICE = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
                        COG_UNIT_PRICE.DefaultValue = 0;
                        rptSales.Columns.Add(COG_UNIT_PRICE);
                    }
                    if (!rptSales.Columns.Contains("COG_AMOUNT"))
                    {
                        DataColumn COG_AMOUNT = new DataColumn("COG_AMOUNT", System.Type.GetType("System.Decimal"));
                        COG_AMOUNT.DefaultValue = 0;
                        rptSales.Columns.Add(COG_AMOUNT);
                    }
                    if (!rptSales.Columns.Contains("COG_AMOUNT_ORIG"))
                    {
                        DataColumn COG_AMOUNT_ORIG = new DataColumn("COG_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
                        COG_AMOUNT_ORIG.DefaultValue = 0;
                        rptSales.Columns.Add(COG_AMOUNT_ORIG);
                    }
                    // This loop classifies each row into the goods section ("01") or the special
                    // section ("02"), fills the status names, converts QUANTITY_WH into issue,
                    // receipt and balance quantities, and negates money columns on receipt lines.
                    if (voucherManaer != null)
                    {
                        foreach (DataRow StmpRow in rptSales.Rows)
                        {
                            // Rows.Find needs a primary key on the DM_ITEM_STATUS catalogue. When
                            // no match is found, the status name keeps its default empty string.
                            DataRow rowstatus = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(StmpRow["ITEM_STATUS_ID"]);
                            if (rowstatus != null)
                            {
                                StmpRow["ITEM_STATUS_NAME"] = rowstatus["ITEM_STATUS_NAME"];
                            }
                            DataRow TO_ITEM_STATUS = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(StmpRow["TO_ITEM_STATUS_ID"]);
                            if (TO_ITEM_STATUS != null)
                            {
                                StmpRow["TO_ITEM_STATUS_NAME"] = TO_ITEM_STATUS["ITEM_STATUS_NAME"];
                            }
                            // ITEM_CLASS_ID starts from the item catalogue; if the item is not
                            // found, it stays "" and is turned into "01" just below.
                            DataRow rowopitem = voucherManaer.GetDm("DM_ITEM").Rows.Find(StmpRow["ITEM_ID"]);
                            if (rowopitem != null)
                            {
                                StmpRow["ITEM_CLASS_ID"] = rowopitem["ITEM_CLASS_ID"];
                            }
                            // Class rules in order: anything not "02" becomes "01". Then a row is
                            // forced to "01" if its ITEM_OP_ID is in ITEM_OP_ID_XUATBAN, in a
                            // non-empty METHOD_IE_SHELL_GAS list, or not in ITEM_OP_ID_VB. For
                            // example, an item of class "02" whose op is listed only in
                            // ITEM_OP_ID_VB stays "02", and the same item under an op also listed
                            // in ITEM_OP_ID_XUATBAN becomes "01".
                            if (StmpRow["ITEM_CLASS_ID"].ToString() != "02")
                            {
                                StmpRow["ITEM_CLASS_ID"] = "01";
                            }
                            /*Nghiệp vụ xuất bán hàng thì không thể hiện hàng hóa trong bảng vật phẩm*/
                            if (Functions.InListAbsolute(StmpRow["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()))
                            {
                                StmpRow["ITEM_CLASS_ID"] = "01";
                            }
                            //Hàm trả lại cho đại lý vật chứa gas
                            if (GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != string.Empty && Functions.InListAbsolute(StmpRow["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                            {
                                StmpRow["ITEM_CLASS_ID"] = "01";
                            }
                            /*End*/
                            /*Nghiệp vụ xuất bán vật phẩm*/
                            if (!Functions.InListAbsolute(StmpRow["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_VB").ToString()))
                            {
                                StmpRow["ITEM_CLASS_ID"] = "01";
                            }
                            /*End*/
                            DataRow rowstatusop = voucherManaer.GetDm("DM_ITEM_OP").Rows.Find(StmpRow["ITEM_OP_ID"]);
                            // Receipt-type operations (OP_TYPE equal to IssueReceive.RECEIVE)
                            // become negative lines. For QUANTITY_WH 3, QUANTITY_RECEIPT is 3,
                            // QUANTITY_BALANCE is -3, and every amount, tax and discount column
                            // changes sign. Any other op, or an op missing from DM_ITEM_OP, is
                            // treated as an issue.
                            if (rowstatusop != null && rowstatusop["OP_TYPE"].ToString() == ShareBusiness.Acc.IssueReceive.RECEIVE)
                            {
                                // The (decimal) casts require these columns to hold decimal
                                // values; DBNull or another numeric type throws
                                // InvalidCastException here.
                                StmpRow["QUANTITY_RECEIPT"] = (decimal)StmpRow["QUANTITY_WH"];
                                StmpRow["QUANTITY_BALANCE"] = (decimal)StmpRow["QUANTITY_WH"] * (-1);

                                StmpRow["AMOUNT"] = (decimal)StmpRow["AMOUNT"] * (-1);
                                StmpRow["VAT_TAX_AMOUNT"] = (decimal)StmpRow["VAT_TAX_AMOUNT"] * (-1);
                                StmpRow["TOTAL_AMOUNT"] = (decimal)StmpRow["TOTAL_AMOUNT"] * (-1);
                                StmpRow["AMOUNT_ORIG"] = (decimal)StmpRow["AMOUNT_ORIG"] * (-1);
                                StmpRow["VAT_TAX_AMOUNT_ORIG"] = (decimal)StmpRow["VAT_TAX_AMOUNT_ORIG"] * (-1);
                                StmpRow["TOTAL_AMOUNT_ORIG"] = (decimal)StmpRow["TOTAL_AMOUNT_ORIG"] * (-1);
                                StmpRow["DISCOUNT_AMOUNT"] = (decimal)StmpRow["DISCOUNT_AMOUNT"] * (-1);
                                StmpRow["DISCOUNT_AMOUNT_ORIG"] = (decimal)StmpRow["DISCOUNT_AMOUNT_ORIG"] * (-1);
                            }
                            else
                            {
                                // For an issue line with QUANTITY_WH 5, both QUANTITY_ISSUE and
                                // QUANTITY_BALANCE become 5, so summing balance over an issue of 5
                                // and a receipt of 3 gives 2.
                                StmpRow["QUANTITY_BALANCE"] = (decimal)StmpRow["QUANTITY_WH"];
                                StmpRow["QUANTITY_ISSUE"] = (decimal)StmpRow["QUANTITY_WH"];
                            }
                            //bổ sung ITEM_SOURCE_ID vào rpt
                            if (StmpRow["ITEM_SOURCE_ID"].ToString() == string.Empty)
                            {
                                // Lines without their own ITEM_SOURCE_ID take the header's value,
                                // so grouping by ITEM_SOURCE_ID below does not split lines that
                                // differ only by an empty source.
                                StmpRow["ITEM_SOURCE_ID"] = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                            }
                        }   //duyệt danh sách hàng hóa
                        // Accepting the edits makes the classified, sign-adjusted rows the
                        // baseline that tmpissue and the grouping calls copy from.
                        rptSales.AcceptChanges();
                    }
                    // Snapshot taken after classification and sign changes but before the optional
                    // grouping. When the voucher does not adjust an earlier invoice, the totals
                    // are summed from this ungrouped copy.
                    DataTable tmpissue = rptSales.Copy();
                    // The config value is cast straight to bool, so it must be stored as a
                    // boolean; a null or string value throws here.
                    if ((bool)voucherManaer.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
                    {
                        //hàm tạm tính lại số lượng = SL giao - SL nhận
                        Functions.GroupTableAllowZero(IS_SYNTHETIC, rptSales.TableName, rptSales.TableName, "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                        // The table is fetched again by name so rptSales points to whatever table
                        // IS_SYNTHETIC now stores as Rpt_Sale; every later step reads this
                        // reference.
                        rptSales = IS_SYNTHETIC.Tables[rptSales.TableName];
                    }
                    /*Xử lý hóa đơn điều chỉnh tăng giảm*/
                    DataColumn PROMOTION_ITEM_ID = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
                    PROMOTION_ITEM_ID.DefaultValue = string.Empty;
                    rptSales.Columns.Add(PROMOTION_ITEM_ID);
                    DataColumn PROMOTION_ITEM_NAME = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
                    PROMOTION_ITEM_NAME.DefaultValue = string.Empty;
                    rptSales.Columns.Add(PROMOTION_ITEM_NAME);

                    DataColumn PROMOTION_QUANTITY = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
                    PROMOTION_QUANTITY.DefaultValue = 0;
                    rptSales.Columns.Add(PROMOTION_QUANTITY);

                    //bổ sung job name vào mẫu in
                    DataColumn col261 = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
                    col261.DefaultValue = string.Empty;
                    rptSales.Columns.Add(col261);


                    DataColumn ITEM_SOURCE_ID1 = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
                    ITEM_SOURCE_ID1.DefaultValue = string.Empty;
                    rptSales.Columns.Add(ITEM_SOURCE_ID1);
                    rptSales.AcceptChanges();

                    // Finds the invoice this voucher adjusts: TOP 1 header row whose PR_KEY equals
                    // the header's ADJUST_PR_KEY, sent as the @PR_KEY parameter. A non-empty
                    // result switches on adjusting mode, which adds increase or decrease notes to
                    // line descriptions, sums totals from rptSales and sets TCHDon "2".
                    sqlReferNoCheckAdjust = "SELECT TOP 1 " + voucherManaer.ObjectList[0].TableName + ".PR_KEY, " + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_NO, TEMPLATE_SERIE, " + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_SERIE, " + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_DATE,PRINTS_ID "
                    + " FROM " + voucherManaer.ObjectList[0].TableName 
                    + "  WHERE " + voucherManaer.ObjectList[0].TableName + ".PR_KEY = @PR_KEY  ";
                    DataTable checkReferVatNo;
                    System.Data.Common.DbCommand cmdAdjust = GARRERIAMain.DbMain.GetSqlStringCommand(sqlReferNoCheckAdjust);
                    System.Data.Common.DbParameter prmAdjust = cmdAdjust.CreateParameter();
                    prmAdjust.ParameterName = "@PR_KEY";
                    prmAdjust.Value = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_PR_KEY"].ToString();
                    cmdAdjust.Parameters.Add(prmAdjust);
                    checkReferVatNo = GARRERIAMain.DbMain.LoadDataTable(cmdAdjust, "TMP_ADJUST_VAT");
                    /*Bổ xung ITEM_CLASS_ID */
                    GARRERIA.Base.Utilities.Functions.GroupTableAllowZero(IS_SYNTHETIC, rptSales.TableName, "TBL_VAT", "VAT_TAX_ID, VAT_TAX_RATE,ITEM_CLASS_ID", "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                    // Phiếu xuất
                    GARRERIA.ShareBusiness.Prints.HD.HHDVu hhdVu = null;
                    // Running state for the line loop: goods and special-section line numbers,
                    // their printed-line totals, and the current page for each section.
                    // tongSoTrang and soTrang3 are the total page counts computed after the loop.
                    int goodsLineNo = 0;
                    int goodsRowCount = 0;
                    int containerRowCount = 0;
                    int containerLineNo = 0;
                    int soTrang = 0;
                    int soTrang2 = 0;
                    int tongSoTrang = 0;
                    int soTrang3 = 0;
                    string adjustnote = string.Empty;
                    string thisnote = string.Empty;

                    // ADDrownum is a reusable holder; each field gets a fresh TTin before being
                    // added, so list entries never share an object.
                    GARRERIA.ShareBusiness.Prints.HD.TTin ADDrownum;
                    foreach (DataRow row in rptSales.Rows)
                    {
                    
                        //Tạo hàng hóa thông thường
                        if (row["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            hhdVu = new GARRERIA.ShareBusiness.Prints.HD.HHDVu();
                            // TChat is chosen by exact ITEM_OP_ID: 3 for one listed code, 2 for
                            // any of four listed codes, and 1 for everything else, including an
                            // empty op.
                            if (row["ITEM_OP_ID"].ToString() == "11180101")
                            {
                                hhdVu.TChat = 3;
                            }
                            else if (row["ITEM_OP_ID"].ToString() == "13000026" || row["ITEM_OP_ID"].ToString() == "13000013" || row["ITEM_OP_ID"].ToString() == "13000019" || row["ITEM_OP_ID"].ToString() == "13000022")
                            {
                                hhdVu.TChat = 2;
                            }
                            else
                            {
                                hhdVu.TChat = 1;
                            }
                            // Only rows with an amount or a description get a running STT. A row
                            // with zero amount and an empty description gets STT 0 and does not
                            // advance goodsLineNo.
                            if (Convert.ToDecimal(row["AMOUNT"]) != 0 || row["DESCRIPTION"].ToString() != string.Empty)
                            {
                                goodsLineNo++;
                            }
                            if (Convert.ToDecimal(row["AMOUNT"]) == 0 && row["DESCRIPTION"].ToString() == string.Empty)
                            {
                                hhdVu.STT = 0;
                            }
                            else
                            {
                                hhdVu.STT = goodsLineNo;
                            }
                            hhdVu.MHHDVu = row["ITEM_ID"].ToString();
                            // In adjusting mode, a row with any of QUANTITY, AMOUNT, UNIT_PRICE or
                            // QUANTITY_WH negative gets the decrease note, and otherwise the
                            // increase note. The note names the adjusted invoice's number,
                            // template, serie and date and is appended to the row's description.
                            if (checkReferVatNo.Rows.Count > 0)
                            {
                                if (Convert.ToDecimal(row["QUANTITY"]) < 0 || (decimal)row["AMOUNT"] < 0 || Convert.ToDecimal(row["UNIT_PRICE"]) < 0 || Convert.ToDecimal(row["QUANTITY_WH"]) < 0)
                                {
                                    // The (DateTime) cast requires VAT_TRAN_DATE on the adjusted
                                    // invoice to be non-null; DBNull throws here.
                                    adjustnote = " (Điều chỉnh giảm cho hóa đơn số " + checkReferVatNo.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + checkReferVatNo.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + checkReferVatNo.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)checkReferVatNo.Rows[0]["VAT_TRAN_DATE"]) + ")";
                                }
                                else if (Convert.ToDecimal(row["QUANTITY"]) >= 0 && Convert.ToDecimal(row["AMOUNT"]) >= 0 && Convert.ToDecimal(row["UNIT_PRICE"]) >= 0)
                                {
                                    adjustnote = " (Điều chỉnh tăng cho hóa đơn số " + checkReferVatNo.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + checkReferVatNo.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + checkReferVatNo.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + Functions.ConvertDateToString((DateTime)checkReferVatNo.Rows[0]["VAT_TRAN_DATE"]) + ")";
                                }
                                // adjustnote == ok thì ghi lại diễn giải // level nhiều group
                                thisnote = row["DESCRIPTION"].ToString() + adjustnote;
                            }
                            else
                            {
                                // Without an adjusted invoice, the description is used unchanged,
                                // so the notes only ever appear in adjusting mode.
                                thisnote = row["DESCRIPTION"].ToString();
                            }
                            //tách diễn giải ra 2-3 dòng
                            hhdVu.THHDVu = thisnote;
                            if (intCharBrk != 0)
                            {
                                if (thisnote.Length % intCharBrk > 0)
                                {
                                    // This converts a description length into printed lines. For
                                    // example, with intCharBrk 40 a 95-character text adds 95/40 +
                                    // 1 = 3 lines. A length that is an exact multiple adds one
                                    // line. When intCharBrk is 0, goodsRowCount never grows and every row
                                    // stays on page 1.
                                    goodsRowCount += Convert.ToInt16(thisnote.Length / intCharBrk) + 1;
                                }
                                else
                                {
                                    goodsRowCount++;
                                }
                            }
                            //Tính tổng số trang hàng hóa
                            if (goodsRowCount <= intMultiPage)
                            {
                                soTrang = 1;
                            }
                            else
                            {
                                // soTrang moves forward by at most one page per row. A single long
                                // description therefore cannot push a row two pages ahead. For
                                // example, with intMultiPage 20 and goodsRowCount going from 18 to 45 on
                                // one row, soTrang goes from 1 to 2 only.
                                if (goodsRowCount > (intMultiPage * soTrang))
                                {
                                    soTrang++;
                                }
                            }
                            /*Xử lý số trang từng dòng và hiển thị*/
                            row["PAGE"] = soTrang;
                            /*Bổ sung trường rownum*/
                            List<GARRERIA.ShareBusiness.Prints.HD.TTin> TrtKhac = new List<GARRERIA.ShareBusiness.Prints.HD.TTin>();
                            GARRERIA.ShareBusiness.Prints.HD.TTin itemrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            itemrownum.TTruong = "RowNum";
                            itemrownum.KDLieu = "numeric";
                            itemrownum.DLieu = Functions.ConvertToString(soTrang, decimal_symbol, thousand_symbol);
                            TrtKhac.Add(itemrownum);
                            /*End*/
                            if (row["UNIT_ID_WH"].ToString() == string.Empty)
                            {
                                hhdVu.DVTinh = row["UNIT_ID"].ToString();
                            }
                            else
                            {
                                hhdVu.DVTinh = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", row["UNIT_ID_WH"].ToString());
                            }
                            // Price, quantity, amount and discount are rounded to whole numbers
                            // with Math.Round's default to-even midpoint rule, so 2.5 becomes 2
                            // and 3.5 becomes 4.
                            hhdVu.DGia = Math.Round(Convert.ToDecimal(row["UNIT_PRICE"]), 0);
                            hhdVu.SLuong = Math.Round(Convert.ToDecimal(row["QUANTITY_WH"]), 0);
                            hhdVu.ThRenbevan = Math.Round(Convert.ToDecimal(row["AMOUNT"]), 0);
                            hhdVu.STCKhau = Math.Round(Convert.ToDecimal(row["DISCOUNT_AMOUNT"]), 0);
                            // The tax-rate label depends on the trimmed VAT_TAX_ID: "99", "YY",
                            // "05A", "07" and "00" map to fixed labels, an empty id gives an empty
                            // label, and any other id uses the numeric VAT_TAX_RATE. The same
                            // mapping is repeated for the VAT summary below, so both must change
                            // together.
                            if (row["VAT_TAX_ID"].ToString().Trim() == "99")
                            {
                                hhdVu.TSuat = "KCT";
                            }
                            else if (row["VAT_TAX_ID"].ToString().Trim() == "YY")
                            {
                                hhdVu.TSuat = "KKKNT";
                            }
                            else if (row["VAT_TAX_ID"].ToString().Trim() == "05A")
                            {
                                hhdVu.TSuat = "KHAC:0.5%";
                            }//bổ xung
                            else if (row["VAT_TAX_ID"].ToString().Trim() == "07")
                            {
                                hhdVu.TSuat = "KHAC:7%";
                            }
                            else if (row["VAT_TAX_ID"].ToString().Trim() == "00")
                            {
                                hhdVu.TSuat = "0%";
                            }
                            else if (row["VAT_TAX_ID"].ToString().Trim() == string.Empty)
                            {
                                hhdVu.TSuat = "";
                            }
                            else
                            {
                                // Any other id formats VAT_TAX_RATE with the chosen separators and
                                // GARRERIAMain.TPSTVND and appends "%", so the label follows the
                                // stored rate rather than the id text.
                                hhdVu.TSuat = GARRERIA.Base.Utilities.Functions.ConvertToString(Convert.ToDecimal(row["VAT_TAX_RATE"]), decimal_symbol, thousand_symbol, GARRERIAMain.TPSTVND) + "%";// VAT_TAX_ID không có kí tự đừng chèn vào
                            }
                            // The discount rate is rounded to a whole number like the other line
                            // amounts, so a rate of 2.5 is emitted as 2.
                            hhdVu.TLCKhau = Math.Round(Convert.ToDecimal(row["DISCOUNT_RATE"]), 0);
                            hhdVu.TTKhac = TrtKhac;
                            dshhdVu.Add(hhdVu);
                        }
                        else
                        {
                            // Special-section branch for class "02" rows. The standard line fields
                            // are zeroed or emptied, STT stays 0, and the real values travel as
                            // named TTin extra fields that the template reads instead.
                            hhdVu = new GARRERIA.ShareBusiness.Prints.HD.HHDVu();
                            hhdVu.TChat = 4;
                            hhdVu.STT = 0;
                            hhdVu.MHHDVu = string.Empty;
                            // The plain description, without any adjustment note, is both the
                            // printed name and the text measured for line counting in this
                            // section.
                            thisnote = row["DESCRIPTION"].ToString();
                            // Line counting uses the VB character limit; for example, with
                            // intCharBrkVB 30 a 70-character description adds 70/30 + 1 = 3 lines,
                            // and a 60-character one adds 1.
                            if (intCharBrkVB != 0)
                            {
                                if (thisnote.Length % intCharBrkVB > 0)
                                {
                                    containerRowCount += Convert.ToInt16(thisnote.Length / intCharBrkVB) + 1;
                                }
                                else
                                {
                                    containerRowCount++;
                                }
                            }
                            //Tính tổng số trang vật phẩm
                            if (containerRowCount <= intMultiPageVB)
                            {
                                soTrang2 = 1;
                            }
                            else
                            {
                                if (containerRowCount > (intMultiPageVB * soTrang2))
                                {
                                    soTrang2++;
                                }
                            }
                            /*Xử lý số trang từng dòng và hiển thị*/
                            row["PAGE"] = soTrang2;
                            /*Bổ sung trường rownum*/
                            List<GARRERIA.ShareBusiness.Prints.HD.TTin> TrtKhac = new List<GARRERIA.ShareBusiness.Prints.HD.TTin>();
                            // RowNumVB carries this row's special-section page number, matching
                            // RowNum in the goods branch.
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            ADDrownum.TTruong = "RowNumVB";
                            ADDrownum.KDLieu = "numeric";
                            ADDrownum.DLieu = Functions.ConvertToString(soTrang2, decimal_symbol, thousand_symbol);
                            TrtKhac.Add(ADDrownum);
                            /*End*/
                            hhdVu.THHDVu = thisnote;
                            hhdVu.DVTinh = string.Empty;
                            hhdVu.DGia = decimal.Zero;
                            hhdVu.SLuong = decimal.Zero;
                            hhdVu.ThRenbevan = decimal.Zero;
                            hhdVu.STCKhau = decimal.Zero;
                            hhdVu.TSuat = "";
                            hhdVu.TLCKhau = decimal.Zero;
                            //Bổ sung các trường vào hóa đơn vật phẩm
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            // The special-container section keeps its own numbering in containerLineNo,
                            // written as the "STT" extra field rather than hhdVu.STT, which stays
                            // 0.
                            if ((decimal)row["AMOUNT"] != 0 || row["DESCRIPTION"].ToString() != string.Empty)
                            {
                                containerLineNo++;
                            }
                            if ((decimal)row["AMOUNT"] == decimal.Zero && row["DESCRIPTION"].ToString() == string.Empty)
                            {
                                ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                                ADDrownum.TTruong = "STT";
                                ADDrownum.KDLieu = "numeric";
                                ADDrownum.DLieu = "0";
                                TrtKhac.Add(ADDrownum);
                            }
                            else
                            {
                                ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                                ADDrownum.TTruong = "STT";
                                ADDrownum.KDLieu = "numeric";
                                ADDrownum.DLieu = Functions.ConvertToString(containerLineNo, decimal_symbol, thousand_symbol);
                                TrtKhac.Add(ADDrownum);
                            }
                            // MVBinh and TVBinh repeat the item code and description, since MHHDVu
                            // is left empty for these lines.
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            ADDrownum.TTruong = "MVBinh";
                            ADDrownum.KDLieu = "string";
                            ADDrownum.DLieu = row["ITEM_ID"].ToString();
                            TrtKhac.Add(ADDrownum);
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            ADDrownum.TTruong = "TVBinh";
                            ADDrownum.KDLieu = "string";
                            ADDrownum.DLieu = row["DESCRIPTION"].ToString();
                            TrtKhac.Add(ADDrownum);
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            // DVTVB is the raw warehouse unit code, while TDVTVB is its display
                            // text from DM_UNIT; an empty code still goes through the lookup.
                            ADDrownum.TTruong = "DVTVB";
                            ADDrownum.KDLieu = "string";
                            ADDrownum.DLieu = row["UNIT_ID_WH"].ToString();
                            TrtKhac.Add(ADDrownum);
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            ADDrownum.TTruong = "TDVTVB";
                            ADDrownum.KDLieu = "string";
                            ADDrownum.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", row["UNIT_ID_WH"].ToString());
                            TrtKhac.Add(ADDrownum);
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            ADDrownum.TTruong = "DGiaVB";
                            ADDrownum.KDLieu = "numeric";
                            // The casts require decimal values in UNIT_PRICE, QUANTITY_ISSUE,
                            // QUANTITY_RECEIPT, QUANTITY_BALANCE and AMOUNT. After grouping,
                            // SLGiao, SLNhan and SLTon show the summed issued, received and net
                            // quantities for the key.
                            ADDrownum.DLieu = Functions.ConvertToString(Math.Round((decimal)row["UNIT_PRICE"], 0), decimal_symbol, thousand_symbol);
                            TrtKhac.Add(ADDrownum);
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            ADDrownum.TTruong = "SLGiao";
                            ADDrownum.KDLieu = "numeric";
                            ADDrownum.DLieu = Functions.ConvertToString(Math.Round((decimal)row["QUANTITY_ISSUE"], 0), decimal_symbol, thousand_symbol);
                            TrtKhac.Add(ADDrownum);
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            ADDrownum.TTruong = "SLNhan";
                            ADDrownum.KDLieu = "numeric";
                            ADDrownum.DLieu = Functions.ConvertToString(Math.Round((decimal)row["QUANTITY_RECEIPT"], 0), decimal_symbol, thousand_symbol);
                            TrtKhac.Add(ADDrownum);
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            ADDrownum.TTruong = "SLTon";
                            ADDrownum.KDLieu = "numeric";
                            ADDrownum.DLieu = Functions.ConvertToString(Math.Round((decimal)row["QUANTITY_BALANCE"], 0), decimal_symbol, thousand_symbol);
                            TrtKhac.Add(ADDrownum);
                            ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            ADDrownum.TTruong = "ThRenbevanVB";
                            ADDrownum.KDLieu = "numeric";
                            ADDrownum.DLieu = Functions.ConvertToString(Math.Round((decimal)row["AMOUNT"], 0), decimal_symbol, thousand_symbol);
                            TrtKhac.Add(ADDrownum);
                            hhdVu.TTKhac = TrtKhac;
                            dshhdVu.Add(hhdVu);
                            /*End*/
                        }
                    }
                    /*End*/
                    /*Biến dùng để chèn các dạng hóa đơn VB*/
                    string VBType = string.Empty;
                    decimal TgTCThue = default(decimal);
                    decimal thRenbevan = default(decimal);
                    decimal TgTThue = default(decimal);
                    decimal TgTTTBSo = default(decimal);
                    decimal tongTToan = default(decimal);
                    string TgTTTBChu = string.Empty;
                    string tthdCLQuan = string.Empty;
                    decimal TTCKTMai = default(decimal);
                    //Lấy các giá trị cho hóa đơn gốc
                    /*Tổ chức mảng cho thuế xuất*/
                    // Tổng tiền VAT + VAT
                    //Làm tròn số Tổng thành tiền 
                    sqlReferNoCheckAdjust = "SELECT TOP 1 " + voucherManaer.ObjectList[0].DataTable.TableName + ".PR_KEY, " + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_NO, TEMPLATE_SERIE, " + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_SERIE, " + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_DATE,PRINTS_ID "
                    + " FROM " + voucherManaer.ObjectList[0].DataTable.TableName 
                    + "  WHERE " + voucherManaer.ObjectList[0].DataTable.TableName + ".PR_KEY = @PR_KEY  ";
                    DataTable checkReferVatThaythe;

                    System.Data.Common.DbCommand cmdReplace = GARRERIAMain.DbMain.GetSqlStringCommand(sqlReferNoCheckAdjust);
                    System.Data.Common.DbParameter prmReplace = cmdReplace.CreateParameter();
                    prmReplace.ParameterName = "@PR_KEY";
                    prmReplace.Value = voucherManaer.ObjectList[0].DataTable.Rows[0]["REPLACE_PR_KEY"].ToString();
                    cmdReplace.Parameters.Add(prmReplace);
                    checkReferVatThaythe = GARRERIAMain.DbMain.LoadDataTable(cmdReplace, "TMP_REPLACE_VAT");
                    // Adjusting vouchers take totals from rptSales, which may be grouped and
                    // carries the adjustment signs. Other vouchers use tmpissue, the ungrouped
                    // snapshot, so the choice of table depends only on whether an adjusted invoice
                    // was found.
                    if (checkReferVatNo.Rows.Count > 0)
                    {

                        TgTCThue = Math.Round(SumGas(rptSales, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                        thRenbevan = Math.Round(SumShell(rptSales, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                        TgTTTBSo = Math.Round(SumGas(rptSales, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain), 0);
                        tongTToan = Math.Round(SumColumn(rptSales, "TOTAL_AMOUNT"), 0);
                        TgTThue = Math.Round(SumGas(rptSales, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain), 0);
                        TTCKTMai = Math.Round(SumColumn(rptSales, "DISCOUNT_AMOUNT"), 0);
                        // A negative adjusting total is read out in words, and the word "Âm" in
                        // that text is replaced with "Điều chỉnh giảm". For example, a total of
                        // -150000 is written as a decrease wording instead of a negative amount.
                        if (SumColumn(rptSales, "TOTAL_AMOUNT") < 0)
                        {
                            // The amount-in-words call receives the unrounded sum, with the
                            // decimal count taken from the DECIMAL_AMOUNT system variable, which
                            // must convert to an unsigned 16-bit value.
                            TgTTTBChu = new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(SumColumn(rptSales, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"))).Replace("Âm", "Điều chỉnh giảm");
                        }
                        else
                        {
                            TgTTTBChu = new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(SumColumn(rptSales, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }
                        // tthdCLQuan is the words for the rounded SumGas total, and TgTTTBChu is
                        // the words for the all-rows total. They differ whenever rows outside the
                        // SumGas selection carry amounts.
                        if (TgTTTBSo < 0)
                        {
                            tthdCLQuan = new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(TgTTTBSo, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"))).Replace("Âm", "Điều chỉnh giảm");
                        }
                        else
                        {
                            tthdCLQuan = new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(TgTTTBSo, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }
                    }
                    else
                    {
                        TgTCThue = Math.Round(SumGas(tmpissue, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                        thRenbevan = Math.Round(SumShell(tmpissue, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                        TgTTTBSo = Math.Round(SumGas(tmpissue, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain), 0);
                        tongTToan = Math.Round(SumColumn(tmpissue, "TOTAL_AMOUNT"), 0);
                        TgTThue = Math.Round(SumGas(tmpissue, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain), 0);
                        TTCKTMai = Math.Round(SumColumn(tmpissue, "DISCOUNT_AMOUNT"), 0);
                        // In the non-adjusting branch no "Âm" replacement is made, so a negative
                        // total here keeps the plain negative wording.
                        TgTTTBChu = new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(SumColumn(tmpissue, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        tthdCLQuan = new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(TgTTTBSo, GARRERIAMain.MainCurrency, Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                    /*Phần HD vật phẩm chúng tôi lấy lại bảng tạm này thể hiện các loại dịch vụ của hàng hóa*/
                    List<LTSuat> dataVATThueXuat = new List<LTSuat>();
                    foreach (DataRow iRow in IS_SYNTHETIC.Tables["TBL_VAT"].Rows)
                    {
                        /*Chỉ hiển thị thông tin hàng hóa trong bảng thuế*/
                        if (iRow["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            GARRERIA.ShareBusiness.Prints.HD.LTSuat thue = new GARRERIA.ShareBusiness.Prints.HD.LTSuat();
                            if (iRow["VAT_TAX_ID"].ToString().Trim() == "99")
                            {
                                VBType = "KCT";
                            }
                            else if (iRow["VAT_TAX_ID"].ToString().Trim() == "YY")
                            {
                                VBType = "KKKNT";
                            }
                            else if (iRow["VAT_TAX_ID"].ToString().Trim() == "05A")
                            {
                                VBType = "KHAC:0.5%";
                            }//bổ xung
                            else if (iRow["VAT_TAX_ID"].ToString().Trim() == "07")
                            {
                                VBType = "KHAC:7%";
                            }
                            else if (iRow["VAT_TAX_ID"].ToString().Trim() == "00")
                            {
                                VBType = "0%";
                            }
                            else if (iRow["VAT_TAX_ID"].ToString().Trim() == string.Empty)
                            {
                                VBType = "";
                            }
                            else
                            {
                                VBType = GARRERIA.Base.Utilities.Functions.ConvertToString(Convert.ToDecimal(iRow["VAT_TAX_RATE"]), decimal_symbol, thousand_symbol, GARRERIAMain.TPSTVND) + "%";
                            }
                            thue.TSuat = VBType;
                            thue.TThue = Math.Round(Convert.ToDecimal(iRow["VAT_TAX_AMOUNT"]), 0);
                            thue.ThRenbevan = Math.Round(Convert.ToDecimal(iRow["AMOUNT"]), 0);
                            dataVATThueXuat.Add(thue);
                        }
                    }
                    /*End hàm xử lý thuế*/
                    DLHDon dlHDon = new DLHDon();
                    /*0102 UPDATE 11/08/2021*/
                    GARRERIA.ShareBusiness.Prints.HD.TTChung TTChung = new GARRERIA.ShareBusiness.Prints.HD.TTChung();
                    // The XML version PBan depends on the template type from GetPrintsType, which
                    // is called up to three times with the same arguments. MAU1, MAU2 and MAU6
                    // read their version from separate system variables; any other type gets
                    // "2.0.0".
                    if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == GARRERIA.ShareBusiness.Prints.TemplatePrints.MAU1)
                    {
                        TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDGTGT").ToString();
                    }
                    else if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == GARRERIA.ShareBusiness.Prints.TemplatePrints.MAU2)
                    {
                        TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDBH").ToString();
                    }
                    else if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == GARRERIA.ShareBusiness.Prints.TemplatePrints.MAU6)
                    {
                        TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_PXK").ToString();
                    }
                    else
                    {
                            TTChung.PBan = "2.0.0";
                     }
                    TTChung.THDon = printrow["PRINTS_NAME"].ToString();
                    TTChung.KHMSHDon = printrow["TEMPLATE_PRINTS"].ToString();
                    // The invoice number comes from the vattranno argument rather than the voucher
                    // row, while the issue date is the header's VAT_TRAN_DATE formatted as
                    // yyyy-MM-dd.
                    TTChung.SHDon = vattranno;
                    TTChung.NLap = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                    TTChung.KHHDon = printrow["PRINTS_SERIE"].ToString();
                    // The payment method is written as its DM_PAYMENT_METHOD display value looked
                    // up from the header's PAYMENT_METHOD_ID.
                    TTChung.HTTToan = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());
                    invoiceData invoice = new invoiceData();
                   
                    // 29/07/2021 Chỉ lấy tỉ giá từ mã tiền
                    TTChung.DVTTe = voucherManaer.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                    // The exchange rate is rounded to a whole number, so 23456.7 is emitted as
                    // 23457 and a rate of 1 stays 1.
                    TTChung.TGia = Math.Round(Convert.ToDecimal(voucherManaer.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"]),0);
                    /*End 12/08/2021 bổ sung hồi đoái*/

                    /*Xử lý giá trị  cho hóa đơn lquan*/
                    GARRERIA.ShareBusiness.Prints.HD.TTHDLQuan tthdLQuan = new GARRERIA.ShareBusiness.Prints.HD.TTHDLQuan();
                    string adjustPrKey = string.Empty;
                    string adjustserial = string.Empty;
                    // Replacement case: TCHDon is "1", and GChu receives the readable replacement
                    // note built from the replaced invoice's number, template, serie and date.
                    if (checkReferVatThaythe.Rows.Count > 0)
                    {
                        adjustPrKey = "Hóa đơn thay thế cho hóa đơn số " + checkReferVatThaythe.Rows[0]["VAT_TRAN_NO"].ToString() + ", mẫu số " + checkReferVatThaythe.Rows[0]["TEMPLATE_SERIE"].ToString() + ",ký hiệu " + checkReferVatThaythe.Rows[0]["VAT_TRAN_SERIE"].ToString() + ", ngày " + GARRERIA.Base.Utilities.Functions.ConvertDateToString((DateTime)checkReferVatThaythe.Rows[0]["VAT_TRAN_DATE"]);
                        tthdLQuan.TCHDon = "1";
                        // LHDCLQuan is "3" when CheckLHDTT32 returns true for the old invoice's
                        // PRINTS_ID, and "1" otherwise; the adjusting block below applies the same
                        // rule.
                        if (CheckLHDTT32(GARRERIAMain, checkReferVatThaythe.Rows[0]["PRINTS_ID"].ToString()))
                        {
                            adjustserial = "3";
                        }
                        else
                        {
                            adjustserial = "1";
                        }
                        tthdLQuan.LHDCLQuan = adjustserial;
                        tthdLQuan.KHMSHDCLQuan = checkReferVatThaythe.Rows[0]["TEMPLATE_SERIE"].ToString();
                        tthdLQuan.KHHDCLQuan = checkReferVatThaythe.Rows[0]["VAT_TRAN_SERIE"].ToString();
                        tthdLQuan.SHDCLQuan = checkReferVatThaythe.Rows[0]["VAT_TRAN_NO"].ToString();
                        tthdLQuan.NLHDCLQuan = ((DateTime)checkReferVatThaythe.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                        tthdLQuan.GChu = adjustPrKey;
                    }
                    /*End*/
                    GARRERIA.ShareBusiness.Prints.HD.TToan tToan = new GARRERIA.ShareBusiness.Prints.HD.TToan();
                    // This block runs after the replacement block. If a voucher has both an
                    // adjusted and a replaced invoice, TCHDon, LHDCLQuan and the number, serie,
                    // template and date fields end up describing the adjusted one, while GChu
                    // keeps the replacement note.
                    if (checkReferVatNo.Rows.Count > 0)
                    {
                        tthdLQuan.TCHDon = "2";
                        if (CheckLHDTT32(GARRERIAMain, checkReferVatNo.Rows[0]["PRINTS_ID"].ToString()))
                        {
                            adjustserial = "3";
                        }
                        else
                        {
                            adjustserial = "1";
                        }
                        tthdLQuan.LHDCLQuan = adjustserial;
                        tthdLQuan.KHMSHDCLQuan = checkReferVatNo.Rows[0]["TEMPLATE_SERIE"].ToString();
                        tthdLQuan.KHHDCLQuan = checkReferVatNo.Rows[0]["VAT_TRAN_SERIE"].ToString();
                        tthdLQuan.SHDCLQuan = checkReferVatNo.Rows[0]["VAT_TRAN_NO"].ToString();
                        tthdLQuan.NLHDCLQuan = ((DateTime)checkReferVatNo.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd"); 
                    }
                    // tthdLQuan is attached even when neither lookup found a row, in which case
                    // its fields keep whatever defaults the TTHDLQuan type gives them.
                    TTChung.TTHDLQuan = tthdLQuan;

                    tToan.TgTCThue = TgTCThue;
                    tToan.TgTTTBSo = TgTTTBSo;
                    // The totals block takes tthdCLQuan, the words for the rounded SumGas total,
                    // and the all-rows wording TgTTTBChu is carried separately in the TTTToanChu
                    // extra field.
                    tToan.TgTTTBChu = tthdCLQuan;
                    tToan.TgTThue = TgTThue;
                    tToan.TTCKTMai = TTCKTMai;
                    tToan.THTTLTSuat = dataVATThueXuat;
                    GARRERIA.ShareBusiness.Prints.HD.NDHDon nDHDon = new GARRERIA.ShareBusiness.Prints.HD.NDHDon();

                    nDHDon.NBan = xnBan;
                    nDHDon.NMua = nMua;
                    nDHDon.DSHHDVu = dshhdVu;
                    nDHDon.TToan = tToan;
                    // Cách tính toán số trang
                    // Nếu số dòng < 2 => 1 trang chính
                    // Nếu 2 < số dòng <= 6 (multipage) => 2 trang
                    // else { if (numRow % soTrangDong == 0) soTrangAn = numRow / soTrangDong; ...}
                    if (goodsRowCount <= intOnePage)
                    {
                        tongSoTrang = 1;
                    }
                    else if (goodsRowCount <= intMultiPage)
                    {
                        tongSoTrang = 2;
                    }
                    else if (goodsRowCount > intMultiPage && intMultiPage != 0)
                    {
                        if (goodsRowCount % intMultiPage == 0)
                        {
                            tongSoTrang = Convert.ToInt16(goodsRowCount / intMultiPage);
                        }
                        else if (goodsRowCount % intMultiPage <= intOnePage)
                        {
                            tongSoTrang = Convert.ToInt16(goodsRowCount / intMultiPage) + 1;
                        }
                        else
                        {
                            tongSoTrang = Convert.ToInt16(goodsRowCount / intMultiPage) + 2;
                        }
                    }

                    /*Bổ sung hàm xử lý XML*/
                    DataView PART1_VIEW = new DataView(rptSales, "PAGE = " + (tongSoTrang - 1) + " AND ITEM_CLASS_ID <> '02' ", "", DataViewRowState.CurrentRows);
                    int maxrow = 0;
                    foreach (DataRow iRow in PART1_VIEW.ToTable().Rows)
                    {

                        // maxrow measures the trimmed description only, so it excludes any
                        // adjustment note that was counted in goodsRowCount.
                        if (intCharBrk != 0)
                        {
                            if (iRow["DESCRIPTION"].ToString().Trim().Length % intCharBrk > 0)
                            {
                                maxrow += (Convert.ToInt16(iRow["DESCRIPTION"].ToString().Trim().Length / intCharBrk) + 1);
                            }
                            else
                            {
                                maxrow++;
                            }
                        }

                    }
                    // Same page formula as for goods, using the special-container counters. For
                    // example, with intOnePageVB 5 and intMultiPageVB 12, containerRowCount 30 leaves 6, which
                    // is more than 5, so 30/12 + 2 = 4 pages.
                    if (containerRowCount <= intOnePageVB)
                    {
                        soTrang3 = 1;
                    }
                    else if (containerRowCount <= intMultiPageVB)
                    {
                        soTrang3 = 2;
                    }
                    else if (containerRowCount > intMultiPageVB && intMultiPageVB != 0)
                    {
                        if (containerRowCount % intMultiPageVB == 0)
                        {
                            soTrang3 = Convert.ToInt16(containerRowCount / intMultiPageVB);
                        }
                        else if (containerRowCount % intMultiPageVB <= intOnePageVB)
                        {
                            soTrang3 = Convert.ToInt16(containerRowCount / intMultiPageVB) + 1;
                        }
                        else
                        {
                            soTrang3 = Convert.ToInt16(containerRowCount / intMultiPageVB) + 2;
                        }
                    }
                    /*End*/
                    DataView PART2_VIEW = new DataView(rptSales, "PAGE = " + (soTrang3 - 1) + " AND ITEM_CLASS_ID = '02' ", "", DataViewRowState.CurrentRows);
                    int maxrowvb = 0;
                    foreach (DataRow iRow in PART2_VIEW.ToTable().Rows)
                    {
                        if (intCharBrkVB != 0)
                        {
                            if (iRow["DESCRIPTION"].ToString().Trim().Length % intCharBrkVB > 0)
                            {
                                maxrowvb += (Convert.ToInt16(iRow["DESCRIPTION"].ToString().Trim().Length / intCharBrkVB) + 1);
                            }
                            else
                            {
                                maxrowvb++;
                            }
                        }
                    }
                    /*END*/
                    /*Xử lý thêm vào hóa đơn*/
                    string refvoucherno = string.Empty;
                    // NgHang takes ITEM_SOURCE_ID from the header when ITEM_SOURCE_ID_ON_HEADER is
                    // true, and otherwise from the first detail row of the voucher's own table.
                    // The config value must be a stored boolean.
                    if ((bool)voucherManaer.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                    {
                        refvoucherno = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                    }
                    else
                    {
                        refvoucherno = voucherManaer.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                    }
                    // The issue date in words pads day and month to two digits between localized
                    // labels; for example, day 5 and month 3 appear as "05" and "03". nlbl uses
                    // the second set of labels for NLChuE.
                    DateTime vatdate = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];
                    string nl = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + vatdate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + vatdate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + vatdate.Year.ToString();
                    string nlbl = GARRERIAMain.MsgManager.Localize("MSG_DAY2") + " " + vatdate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH2") + " " + vatdate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR2") + " " + vatdate.Year.ToString();
                    List<GARRERIA.ShareBusiness.Prints.HD.TTin> AddInfo = new List<GARRERIA.ShareBusiness.Prints.HD.TTin>();
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "SumPage";
                    ADDrownum.KDLieu = "numeric";
                    // SumPage reports the larger of the two section page totals, so a document
                    // whose special section needs more pages than its goods section shows the
                    // special-section count.
                    if (tongSoTrang >= soTrang3)
                    {
                        ADDrownum.DLieu = Functions.ConvertToString(tongSoTrang, decimal_symbol, thousand_symbol);
                    }
                    else
                    {
                        ADDrownum.DLieu = Functions.ConvertToString(soTrang3, decimal_symbol, thousand_symbol);
                    }
                    AddInfo.Add(ADDrownum);
                    /*END*/
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    // SumRowNum and SumRowNumVB report the full printed-line counts of each
                    // section, and NumRow and NumRowVB report only the lines on each section's
                    // last page.
                    ADDrownum.TTruong = "SumRowNum";
                    ADDrownum.KDLieu = "numeric";
                    ADDrownum.DLieu = Functions.ConvertToString(goodsRowCount, decimal_symbol, thousand_symbol);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "SumRowNumVB";
                    ADDrownum.KDLieu = "numeric";
                    ADDrownum.DLieu = Functions.ConvertToString(containerRowCount, decimal_symbol, thousand_symbol);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "NumRow";
                    ADDrownum.KDLieu = "numeric";
                    ADDrownum.DLieu = Functions.ConvertToString(maxrow, decimal_symbol, thousand_symbol);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "NumRowVB";
                    ADDrownum.KDLieu = "numeric";
                    ADDrownum.DLieu = Functions.ConvertToString(maxrowvb, decimal_symbol, thousand_symbol);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    // The configured paging limits are also emitted, so the template receives the
                    // same capacities that produced the page numbers above.
                    ADDrownum.TTruong = "NumRowOnePage";
                    ADDrownum.KDLieu = "numeric";
                    ADDrownum.DLieu = Functions.ConvertToString(intOnePage, decimal_symbol, thousand_symbol);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "NumRowOnePageVB";
                    ADDrownum.KDLieu = "numeric";
                    ADDrownum.DLieu = Functions.ConvertToString(intOnePageVB, decimal_symbol, thousand_symbol);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "NumRowMultiPage";
                    ADDrownum.KDLieu = "numeric";
                    ADDrownum.DLieu = Functions.ConvertToString(intMultiPage, decimal_symbol, thousand_symbol);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "NumRowMultiPageVB";
                    ADDrownum.KDLieu = "numeric";
                    ADDrownum.DLieu = Functions.ConvertToString(intMultiPageVB, decimal_symbol, thousand_symbol);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "NLChu";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = nl;
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "NLChuE";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = nlbl;
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    // IsIni and IsPhathanh are fixed strings, "false" and "true", written as
                    // string-typed fields rather than booleans.
                    ADDrownum.TTruong = "IsIni";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = "false";
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "IsPhathanh";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = "true";
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    // MTCHDon carries the code argument unchanged, and the warehouse fields give
                    // both the header's WAREHOUSE_ID and its DM_WAREHOUSE display value.
                    ADDrownum.TTruong = "MTCHDon";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = code;
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "MKho";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "TKho";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "NgHang";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = refvoucherno;
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "PTNXuat";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "Ten2";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = printrow["PR_DETAIL_NAME2"].ToString();
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    // NgLap is the logged-in user's name, and DVi is the display value of the
                    // user's organization from DM_ORGANIZATION, not the voucher's.
                    ADDrownum.TTruong = "NgLap";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = GARRERIAMain.UserInfo.UserName;
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "DVi";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "CCu";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "TCKy";
                    ADDrownum.KDLieu = "string";
                    // TCKy is PR_DETAIL_NAME_EN from the print settings row in upper case, and the
                    // same unchanged value is passed to the signing call below.
                    ADDrownum.DLieu = printrow["PR_DETAIL_NAME_EN"].ToString().ToUpper();
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "NKy";
                    ADDrownum.KDLieu = "date";
                    // The signing date comes from the server clock via GetDateTimeServer, not from
                    // the voucher. It is sent as yyyy-MM-dd in NKy and as lower-case localized
                    // words in NKChu.
                    ADDrownum.DLieu = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd");
                    AddInfo.Add(ADDrownum);
                    DateTime daynow = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date;
                    string nldc = GARRERIAMain.MsgManager.Localize("MSG_DAY").ToLower() + " " + daynow.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH").ToLower() + " " + daynow.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR").ToLower() + " " + daynow.Year.ToString();
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "NKChu";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = nldc;
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    // TRenbevanVB is the rounded SumShell amount, while TTTToan and TTTToanChu
                    // give the rounded all-rows total and its wording.
                    ADDrownum.TTruong = "TRenbevanVB";
                    ADDrownum.KDLieu = "numeric";
                    ADDrownum.DLieu = Functions.ConvertToString(thRenbevan, decimal_symbol, thousand_symbol);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "TTTToan";
                    ADDrownum.KDLieu = "numeric";
                    ADDrownum.DLieu = Functions.ConvertToString(tongTToan, decimal_symbol, thousand_symbol);
                    AddInfo.Add(ADDrownum);
                    ADDrownum = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                    ADDrownum.TTruong = "TTTToanChu";
                    ADDrownum.KDLieu = "string";
                    ADDrownum.DLieu = TgTTTBChu;
                    AddInfo.Add(ADDrownum);

                    // Assembly order: general header, content (seller, buyer, lines, totals) and
                    // invoice-level extra fields are placed in DLHDon, which becomes the HDon root
                    // passed to CreateXML.
                    dlHDon.TTChung = TTChung;
                    dlHDon.NDHDon = nDHDon;
                    dlHDon.TTKhac = AddInfo;
                    GARRERIA.ShareBusiness.Prints.HD.HDon hdon = new GARRERIA.ShareBusiness.Prints.HD.HDon();
                    hdon.DLHDon = dlHDon;
                    // When printrow's EINV_FORM is exactly "YES", an MCCQT object created with its
                    // default values is attached to the root; any other value leaves it unset.
                    if (printrow["EINV_FORM"].ToString() == "YES")
                    {
                        GARRERIA.ShareBusiness.Prints.MCCQT mCCQT = new GARRERIA.ShareBusiness.Prints.MCCQT();
                        hdon.MCCQT = mCCQT;
                    }
                    // Writes the assembled HDon under path using filename; the signing step below
                    // then works from filename.
                    CreateXML(hdon, filename, path, pr_key);
                }  
            string ky = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
            // SIGN_URL is read as text from system variables and passed to the signing call as its
            // endpoint argument.
            string mabos = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
            string loai = "1";
            // The signing type is "2" for XMLTT78 documents and "1" for every other XML_TYPE;
            // "HDon" names the root element handed to the signer.
            if (printrow["XML_TYPE"].ToString() == "XMLTT78")
            {
                loai = "2";
            }
            else
            {
                loai = "1";
            }

            // Signing receives both file names, the signer from printrow's USER_SIGN, pr_key and
            // the XML type. Upload runs only when the call returns true, and it receives filename2
            // together with code, report_name and the TEMPLATE_PRINTS value.
            if (GARRERIA.Base.Security.GARRERIACertificate.SignSavisTT78(GARRERIAMain, printrow["USER_SIGN"].ToString(), mabos, pr_key, filename, filename2, printrow["PR_DETAIL_NAME_EN"].ToString(), printrow["XML_TYPE"].ToString(), "HDon", loai))
            {
                //Hóa đơn mới đã xong. 1. Ký thì trả về XML lẫn chuỗi mã hóa. 2. Lưu lại rồi mới lên thuế.
                //Upload XML EHD mới lên thuế
                Upload(GARRERIAMain, filename2, pr_key, code, report_name, printrow["TEMPLATE_PRINTS"].ToString());
            }
        }
    }
}
