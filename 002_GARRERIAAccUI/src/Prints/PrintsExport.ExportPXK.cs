/*
 * Builds an XML document object tree for one voucher, signs a file through a certificate call, and
 * uploads the signed file. When the print row's XML_TYPE is XMLTT78, it reads the voucher header
 * (ObjectList[0], row 0) and the detail lines (ObjectList[1]) and copies the detail into a working
 * Rpt_Sale table. It adds columns, classifies each line as ITEM_CLASS_ID 01 or 02, flips signs on
 * receipts, and then turns each line into an HHDVu entry while counting wrapped text lines for
 * pagination. It then fills the TTChung, NDHDon and TTKhac parts, hands the resulting HDon to
 * CreateXML, and calls signing and Upload. Signing and Upload run for every XML_TYPE.
 */
using System;
using System.Net.Http;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing.Imaging;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using System.Xml.Serialization;
using GARRERIA.ShareBusiness.Prints.HD;
using System.Net.Http.Headers;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Diagnostics.Eventing.Reader;
using GARRERIA.ShareBusiness.Prints.PXK;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Newtonsoft.Json;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Returns true only when the signing call succeeds, after Upload has been called on
        /// filename2. filename is the file that CreateXML receives and that the signing call reads,
        /// and pr_key identifies the voucher in both calls. printrow must carry every column read
        /// below, and the voucher's header and detail tables must each have at least one row,
        /// because row 0 of each is read without checks.
        /// </summary>
        public static bool ExportPXK(
        GARRERIAMain GARRERIAMain, ManagerBase voucherManaer,
        string filename, string filename2, string path, string pr_key, string code, string form, string name, string report_name, DataRow printrow)
        {
            string thousand_symbol_in = string.Empty;
            DataSet ds_in = new DataSet();
            // The value is trimmed before the empty check, so a system variable set to a single
            // space trims to empty and is then restored to " ". This symbol and the decimal one
            // below go into every Functions.ConvertToString call in this method.
            thousand_symbol_in = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (thousand_symbol_in == "")
            {
                thousand_symbol_in = " ";
            }

            string decimal_symbol_in = string.Empty;
            // An empty or blank DECIMAL_SYMBOL setting falls back to a comma.
            decimal_symbol_in = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (decimal_symbol_in == "")
            {
                decimal_symbol_in = ",";
            }

            // sql1 is reused for two queries: the adjusted-voucher lookup and the replaced-voucher
            // lookup.
            string sql1 = string.Empty;
            // ds_PXK only receives the sorted, de-duplicated copy of the detail table; the later
            // steps work on Rpt_Sale inside ds_in.
            DataSet ds_PXK = new DataSet();

            // break1, page1 and page2 drive the row counting for class 01 lines; break2, page11
            // and page22 drive it for class 02 lines. All six stay 0 when IS_PAGE is false. Then
            // no text is wrapped, both running line counts stay 0, every line gets page 1, and
            // both page totals come out as 1.
            short break1 = 0;
            short page1 = 0;
            short page2 = 0;
            short break2 = 0;
            short page11 = 0;
            short page22 = 0;

            // Convert.ToBoolean on a DBNull cell throws, so IS_PAGE must hold a value. The six
            // settings are only read when it is true.
            if (Convert.ToBoolean(printrow["IS_PAGE"]))
            {
                break1 = Convert.ToInt16(printrow["CHAR_BREAK"]);
                page1 = Convert.ToInt16(printrow["NUM_ONE_PAGE"]);
                page2 = Convert.ToInt16(printrow["NUM_MULTI_PAGE"]);
                break2 = Convert.ToInt16(printrow["CHAR_BREAKVB"]);
                page11 = Convert.ToInt16(printrow["NUM_ONE_PAGEVB"]);
                page22 = Convert.ToInt16(printrow["NUM_MULTI_PAGEVB"]);
            }

            // Only the XMLTT78 type builds the document object here. For any other type this block
            // is skipped and the code goes straight to signing whatever is already at filename.
            if (printrow["XML_TYPE"].ToString() == "XMLTT78")
            {
                GARRERIA.ShareBusiness.Prints.PXK.NBan nb = new GARRERIA.ShareBusiness.Prints.PXK.NBan();
                // PR_DETAIL_NAME2 takes precedence when it is not empty; otherwise PR_DETAIL_NAME
                // is used. nb's tax number and address come from the print row, not from the
                // voucher.
                if (printrow["PR_DETAIL_NAME2"].ToString() == string.Empty)
                {
                    nb.Ten = printrow["PR_DETAIL_NAME"].ToString();
                }
                else
                {
                    nb.Ten = printrow["PR_DETAIL_NAME2"].ToString();
                }
                nb.MST = printrow["TAX_FILE_NUMBER"].ToString();
                nb.DChi = printrow["ADDRESS"].ToString();

                // These nb fields come from row 0 of the voucher header, which must exist. The
                // employee's display value is looked up through TableManager.GetRowValue in
                // HR_EMPLOYEE_INFO by EMPLOYEE_ID.
                nb.LDDNBo = voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();
                nb.HVTNXHang = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("HR_EMPLOYEE_INFO"), "HR_EMPLOYEE_INFO", voucherManaer.ObjectList[0].DataTable.Rows[0]["EMPLOYEE_ID"].ToString());
                nb.TNVChuyen = voucherManaer.ObjectList[0].DataTable.Rows[0]["DRIVER_NAME"].ToString();
                nb.PTVChuyen = voucherManaer.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();

                GARRERIA.ShareBusiness.Prints.PXK.NMua nm = new GARRERIA.ShareBusiness.Prints.PXK.NMua();
                // nm is filled entirely from the voucher header row, unlike nb, which mixes
                // print-row and header values.
                nm.Ten = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                nm.MST = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                nm.DChi = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
                nm.HVTNNHang = voucherManaer.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();

                List<GARRERIA.ShareBusiness.Prints.PXK.HHDVu> HHDVu_list = new List<GARRERIA.ShareBusiness.Prints.PXK.HHDVu>();

                // A copy is sorted, so the voucher's own detail table keeps its order.
                // ToTable(true) keeps only distinct rows across all columns, so two detail lines
                // identical in every column collapse into one.
                DataTable tbl_sale = voucherManaer.ObjectList[1].DataTable.Copy();
                tbl_sale.DefaultView.Sort = "LIST_ORDER ASC";
                DataTable tmp_sale = tbl_sale.DefaultView.ToTable(true);

                // Adding Additional Column
                DataColumn PAGEColumn = new DataColumn("PAGE", System.Type.GetType("System.Decimal"));
                // PAGE starts at 0 on every row. The two output loops overwrite it with the page
                // number each line falls on, and the DataViews after the loops filter on it.
                PAGEColumn.DefaultValue = (decimal)0;
                tmp_sale.Columns.Add(PAGEColumn);

                // main_tmp_sale is a separate copy stored in ds_PXK; Rpt_Sale is built from its
                // rows but does not share row objects with it.
                DataTable main_tmp_sale = tmp_sale.Copy();
                ds_PXK.Tables.Add(main_tmp_sale);

                // Copy all data into Rpt_Sale table
                DataTable Rpt_Sale = tmp_sale.Clone();
                // The table name matters because GroupTableAllowZero addresses the source and
                // target tables by name inside ds_in.
                Rpt_Sale.TableName = "Rpt_Sale";
                ds_in.Tables.Add(Rpt_Sale);
                foreach (DataRow dr in main_tmp_sale.Rows)
                {
                    DataRow sale_row = Rpt_Sale.NewRow();
                    // Rpt_Sale is a Clone of tmp_sale, so both schemas match and the cloned
                    // ItemArray fits column for column.
                    sale_row.ItemArray = (object[])dr.ItemArray.Clone();
                    Rpt_Sale.Rows.Add(sale_row);
                }

                // Expression column computed by ADO.NET from the row's current values. With AMOUNT
                // 1000 and QUANTITY 4 it reads 250, and with QUANTITY 0 it reads 0 rather than
                // dividing by zero. Because it is computed, it follows the later sign flip of
                // AMOUNT on receipt lines (1000 becomes -1000, giving -250).
                PAGEColumn = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
                Rpt_Sale.Columns.Add(PAGEColumn);
                // Commits the copied rows so the later AcceptChanges calls and DataViews with
                // CurrentRows see them as ordinary unchanged rows.
                Rpt_Sale.AcceptChanges();

                // Them cac cot thong tin ghi hinh thuc nhap/xuat
                PAGEColumn = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
                // ITEM_CLASS_ID decides which output branch a line takes: "02" goes to the second
                // branch, everything else to the first. The quantity and name columns start empty
                // or zero and are filled in the classification loop.
                PAGEColumn.DefaultValue = string.Empty;
                Rpt_Sale.Columns.Add(PAGEColumn);
                PAGEColumn = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
                PAGEColumn.DefaultValue = (decimal)0;
                Rpt_Sale.Columns.Add(PAGEColumn);
                PAGEColumn = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
                PAGEColumn.DefaultValue = (decimal)0;
                Rpt_Sale.Columns.Add(PAGEColumn);
                PAGEColumn = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
                PAGEColumn.DefaultValue = (decimal)0;
                Rpt_Sale.Columns.Add(PAGEColumn);
                PAGEColumn = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                PAGEColumn.DefaultValue = string.Empty;
                Rpt_Sale.Columns.Add(PAGEColumn);
                // These columns may already exist in the detail schema. Adding a column whose name
                // is already present would throw DuplicateNameException, so they are only added
                // when IndexOf reports them missing.
                if (Rpt_Sale.Columns.IndexOf("TO_ITEM_STATUS_ID") < 0)
                {
                    PAGEColumn = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                    PAGEColumn.DefaultValue = string.Empty;
                    Rpt_Sale.Columns.Add(PAGEColumn);
                }
                PAGEColumn = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                PAGEColumn.DefaultValue = string.Empty;
                Rpt_Sale.Columns.Add(PAGEColumn);
                if (Rpt_Sale.Columns.IndexOf("ITEM_SOURCE_ID") < 0)
                {
                    PAGEColumn = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                    PAGEColumn.DefaultValue = string.Empty;
                    Rpt_Sale.Columns.Add(PAGEColumn);
                }
                if (Rpt_Sale.Columns.IndexOf("COG_UNIT_PRICE") < 0)
                {
                    PAGEColumn = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
                    PAGEColumn.DefaultValue = (decimal)0;
                    Rpt_Sale.Columns.Add(PAGEColumn);
                }
                if (Rpt_Sale.Columns.IndexOf("COG_AMOUNT") < 0)
                {
                    PAGEColumn = new DataColumn("COG_AMOUNT", System.Type.GetType("System.Decimal"));
                    PAGEColumn.DefaultValue = (decimal)0;
                    Rpt_Sale.Columns.Add(PAGEColumn);
                }
                if (Rpt_Sale.Columns.IndexOf("COG_AMOUNT_ORIG") < 0)
                {
                    PAGEColumn = new DataColumn("COG_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
                    PAGEColumn.DefaultValue = (decimal)0;
                    Rpt_Sale.Columns.Add(PAGEColumn);
                }

                // Each Rpt_Sale row is enriched and normalised in place. Rows.Find needs the
                // DM_ITEM_STATUS, DM_ITEM and DM_ITEM_OP tables to have a primary key. When no row
                // matches, the name columns keep their empty default.
                if (voucherManaer != null)
                {
                    foreach (DataRow drt in Rpt_Sale.Rows)
                    {
                        // Both the source status and the target status are resolved through the
                        // same DM_ITEM_STATUS table.
                        DataRow dri = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(drt["ITEM_STATUS_ID"]);
                        if (dri != null)
                        {
                            drt["ITEM_STATUS_NAME"] = dri["ITEM_STATUS_NAME"];
                        }

                        DataRow di2 = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(drt["TO_ITEM_STATUS_ID"]);
                        if (di2 != null)
                        {
                            drt["TO_ITEM_STATUS_NAME"] = di2["ITEM_STATUS_NAME"];
                        }

                        // ITEM_CLASS_ID is first taken from the item master; the checks below can
                        // only force it to "01", never to "02".
                        DataRow di = voucherManaer.GetDm("DM_ITEM").Rows.Find(drt["ITEM_ID"]);
                        if (di != null)
                        {
                            drt["ITEM_CLASS_ID"] = di["ITEM_CLASS_ID"];
                        }

                        // A line keeps "02" only if its item's class is "02", its ITEM_OP_ID
                        // matches ITEM_OP_ID_VB, and it matches neither ITEM_OP_ID_XUATBAN nor
                        // METHOD_IE_SHELL_GAS. Failing any one of these sets it to "01".
                        if (drt["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            drt["ITEM_CLASS_ID"] = "01";
                        }

                        // The empty check on ITEM_OP_ID_XUATBAN means that an unset configuration
                        // never reclassifies lines.
                        if (Functions.InListAbsolute(drt["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()) && voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString() != string.Empty)
                        {
                            drt["ITEM_CLASS_ID"] = "01";
                        }

                        if (GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != "" && Functions.InListAbsolute(drt["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                        {
                            drt["ITEM_CLASS_ID"] = "01";
                        }
                        // Unlike the two checks above, there is no empty guard here. Whether an
                        // empty ITEM_OP_ID_VB list turns every line into "01" depends on how
                        // InListAbsolute treats an empty list.
                        if (!Functions.InListAbsolute(drt["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_VB").ToString()))
                        {
                            drt["ITEM_CLASS_ID"] = "01";
                        }

                        // Receipt lines, where OP_TYPE equals IssueReceive.RECEIVE, are recorded
                        // as negative movement. For example, QUANTITY_WH 5 with AMOUNT 100 gives
                        // QUANTITY_RECEIPT 5, QUANTITY_BALANCE -5 and AMOUNT -100. Any other line,
                        // including an op missing from DM_ITEM_OP, gives QUANTITY_ISSUE 5 and
                        // QUANTITY_BALANCE 5 with amounts unchanged.
                        DataRow cwk = voucherManaer.GetDm("DM_ITEM_OP").Rows.Find(drt["ITEM_OP_ID"]);
                        if (cwk != null && cwk["OP_TYPE"].ToString() == IssueReceive.RECEIVE)
                        {
                            // The (decimal) unboxing casts throw on DBNull, so these amount
                            // columns must hold values on every detail line.
                            drt["QUANTITY_RECEIPT"] = (decimal)drt["QUANTITY_WH"];
                            drt["QUANTITY_BALANCE"] = (decimal)drt["QUANTITY_WH"] * -1;
                            drt["AMOUNT"] = (decimal)drt["AMOUNT"] * -1;
                            drt["VAT_TAX_AMOUNT"] = (decimal)drt["VAT_TAX_AMOUNT"] * -1;
                            drt["TOTAL_AMOUNT"] = (decimal)drt["TOTAL_AMOUNT"] * -1;
                            drt["AMOUNT_ORIG"] = (decimal)drt["AMOUNT_ORIG"] * -1;
                            drt["VAT_TAX_AMOUNT_ORIG"] = (decimal)drt["VAT_TAX_AMOUNT_ORIG"] * -1;
                            drt["TOTAL_AMOUNT_ORIG"] = (decimal)drt["TOTAL_AMOUNT_ORIG"] * -1;
                            drt["DISCOUNT_AMOUNT"] = (decimal)drt["DISCOUNT_AMOUNT"] * -1;
                            drt["DISCOUNT_AMOUNT_ORIG"] = (decimal)drt["DISCOUNT_AMOUNT_ORIG"] * -1;
                        }
                        else
                        {
                            drt["QUANTITY_BALANCE"] = (decimal)drt["QUANTITY_WH"];
                            drt["QUANTITY_ISSUE"] = (decimal)drt["QUANTITY_WH"];
                        }

                        // Lines without their own ITEM_SOURCE_ID inherit the header's value, so
                        // the grouping below can use ITEM_SOURCE_ID as a key.
                        if (drt["ITEM_SOURCE_ID"].ToString() == string.Empty)
                        {
                            drt["ITEM_SOURCE_ID"] = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                        }
                    }
                    Rpt_Sale.AcceptChanges();
                }

                // Snapshot taken after classification and sign flips but before any grouping. The
                // totals use it when the voucher is not an adjustment.
                DataTable tbl_amount_in = Rpt_Sale.Copy();
                // When IS_SUM_WAREHOUSE_TRAN_OUTPUT is set, lines sharing all the listed key
                // columns are merged and the listed amount and quantity columns are summed. The
                // (bool) cast needs the configuration value to be a boxed bool.
                if ((bool)voucherManaer.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
                {
                    Functions.GroupTableAllowZero(ds_in, Rpt_Sale.TableName, Rpt_Sale.TableName,
                    "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE",
                    "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                    // The local variable is re-pointed at whatever table now carries the Rpt_Sale
                    // name in ds_in, so the steps below use the grouped rows.
                    Rpt_Sale = ds_in.Tables[Rpt_Sale.TableName];
                }

                // These columns are added after the optional grouping, so they exist on whichever
                // table Rpt_Sale now refers to.
                PAGEColumn = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
                PAGEColumn.DefaultValue = string.Empty;
                Rpt_Sale.Columns.Add(PAGEColumn);
                PAGEColumn = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
                PAGEColumn.DefaultValue = string.Empty;
                Rpt_Sale.Columns.Add(PAGEColumn);
                PAGEColumn = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
                PAGEColumn.DefaultValue = (decimal)0;
                Rpt_Sale.Columns.Add(PAGEColumn);
                PAGEColumn = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
                PAGEColumn.DefaultValue = string.Empty;
                Rpt_Sale.Columns.Add(PAGEColumn);
                PAGEColumn = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
                PAGEColumn.DefaultValue = string.Empty;
                Rpt_Sale.Columns.Add(PAGEColumn);
                Rpt_Sale.AcceptChanges();

                // Loads the voucher this one adjusts, found by the header's ADJUST_PR_KEY and
                // bound as the @PR_KEY parameter. A non-empty tmp_adjust marks this voucher as an
                // adjustment: it changes the line descriptions, the source of the totals and the
                // related-invoice block below. When no row matches, the voucher is treated as a
                // regular one.
                sql1 = "SELECT TOP 1 " + voucherManaer.ObjectList[0].TableName + ".PR_KEY, " + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_NO, TEMPLATE_SERIE"
                         + ", " + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_SERIE, " + voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_DATE,PRINTS_ID " +
                         " FROM " + voucherManaer.ObjectList[0].TableName + "   WHERE " + voucherManaer.ObjectList[0].TableName + ".PR_KEY = @PR_KEY  ";
                DbCommand cmd_adjust = GARRERIAMain.DbMain.GetSqlStringCommand(sql1);
                DbParameter adjust_key = cmd_adjust.CreateParameter();
                adjust_key.ParameterName = "@PR_KEY";
                adjust_key.Value = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_PR_KEY"].ToString();
                cmd_adjust.Parameters.Add(adjust_key);
                DataTable tmp_adjust = GARRERIAMain.DbMain.LoadDataTable(cmd_adjust, "TMP_ADJUST_VAT");


                // TBL_VAT receives sums per VAT_TAX_ID, VAT_TAX_RATE and ITEM_CLASS_ID in ds_in.
                Functions.GroupTableAllowZero(ds_in, Rpt_Sale.TableName, "TBL_VAT",
                    "VAT_TAX_ID, VAT_TAX_RATE,ITEM_CLASS_ID",
                    "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");

                // TBL_CHECK sums by ITEM_ID alone. The sign check after the totals relies on it
                // having exactly one row, meaning every line carries the same item.
                Functions.GroupTableAllowZero(ds_in, Rpt_Sale.TableName, "TBL_CHECK",
                    "ITEM_ID",
                    "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,EMPLOYEE_COMMISSION");

                GARRERIA.ShareBusiness.Prints.PXK.HHDVu HHDV = null;

                // line and line_vb number the class 01 and class 02 lines separately. page_line1
                // and page_line2 accumulate wrapped text lines, and page_tmp1 and page_tmp2 hold
                // the current page. hht keeps the last adjustment suffix built, across rows.
                int line = 0;
                int line_vb = 0;
                int page_tmp1 = 0;
                int page_tmp2 = 0;
                int page_line1 = 0;
                int page_line2 = 0;
                string hht = string.Empty;
                string hht2 = string.Empty;

                // Each Rpt_Sale row becomes one HHDVu in HHDVu_list in table order. Class 01 lines
                // carry their values in HHDVu fields; class 02 lines carry theirs in the TTKhac
                // entries.
                foreach (DataRow drt in Rpt_Sale.Rows)
                {
                    //show hang thuong

                    if (drt["ITEM_CLASS_ID"].ToString() != "02")
                    {
                        HHDV = new GARRERIA.ShareBusiness.Prints.PXK.HHDVu();

                        // TChat is 3 for op 11180101, 2 for the four listed op codes, and 1 for
                        // any other op.
                        if (drt["ITEM_OP_ID"].ToString() == "11180101")
                        {
                            HHDV.TChat = 3;
                        }
                        else if (drt["ITEM_OP_ID"].ToString() == "13000026" ||
                            drt["ITEM_OP_ID"].ToString() == "13000013" ||
                            drt["ITEM_OP_ID"].ToString() == "13000019" ||
                            drt["ITEM_OP_ID"].ToString() == "13000022") //Điều chuyển kho
                        {
                            HHDV.TChat = 2;
                        }
                        else
                        {
                            HHDV.TChat = 1;
                        }

                        // Only lines with a non-zero AMOUNT or a description advance the counter.
                        // For example, amounts 50, 0 with an empty description, and 20 give STT
                        // values 1, 0 and 2.
                        if (Convert.ToDecimal(drt["AMOUNT"]) != 0 || drt["DESCRIPTION"].ToString() != string.Empty)
                        {
                            line++;
                        }

                        if (Convert.ToDecimal(drt["AMOUNT"]) == 0 && drt["DESCRIPTION"].ToString() == string.Empty)
                        {
                            HHDV.STT = 0;
                        }
                        else
                        {
                            HHDV.STT = line;
                        }


                        HHDV.MHHDVu = drt["ITEM_ID"].ToString();
                        //Checking if this invoice is a adjustment then display more data on the invoice.
                        //If decrease in Amount, Quantity or Price
                        if (tmp_adjust.Rows.Count > 0)
                        {
                            // A line counts as a decrease when any of QUANTITY, AMOUNT, UNIT_PRICE
                            // or QUANTITY_WH is negative; otherwise the increase text is used.
                            // PadLeft(2) pads with spaces, so day 5 appears as " 5" here, whereas
                            // the date texts further down pad with '0'. The cast to DateTime
                            // requires VAT_TRAN_DATE on the adjusted voucher to be set.
                            if (Convert.ToDecimal(drt["QUANTITY"]) < 0 || (decimal)drt["AMOUNT"] < 0 ||
                               Convert.ToDecimal(drt["UNIT_PRICE"]) < 0 || Convert.ToDecimal(drt["QUANTITY_WH"]) < 0)
                            {
                                hht = " (Điều chỉnh giảm cho hóa đơn Mẫu số "
                                    + tmp_adjust.Rows[0]["TEMPLATE_SERIE"].ToString()
                                    + " ký hiệu " + tmp_adjust.Rows[0]["VAT_TRAN_SERIE"].ToString()
                                    + " số " + tmp_adjust.Rows[0]["VAT_TRAN_NO"].ToString()
                                    + " ngày " + ((DateTime)tmp_adjust.Rows[0]["VAT_TRAN_DATE"]).Day.ToString().PadLeft(2)
                                    + " tháng " + ((DateTime)tmp_adjust.Rows[0]["VAT_TRAN_DATE"]).Month.ToString().PadLeft(2)
                                    + " năm " + ((DateTime)tmp_adjust.Rows[0]["VAT_TRAN_DATE"]).Year
                                    + ")";
                            }
                            //If increase
                            else if (Convert.ToDecimal(drt["QUANTITY"]) >= 0 && Convert.ToDecimal(drt["AMOUNT"]) >= 0 &&
                               Convert.ToDecimal(drt["UNIT_PRICE"]) >= 0)
                            {
                                hht = " (Điều chỉnh tăng cho hóa đơn Mẫu số "
                                    + tmp_adjust.Rows[0]["TEMPLATE_SERIE"].ToString()
                                    + " ký hiệu " + tmp_adjust.Rows[0]["VAT_TRAN_SERIE"].ToString()
                                    + " số " + tmp_adjust.Rows[0]["VAT_TRAN_NO"].ToString()
                                    + " ngày " + ((DateTime)tmp_adjust.Rows[0]["VAT_TRAN_DATE"]).Day.ToString().PadLeft(2)
                                    + " tháng " + ((DateTime)tmp_adjust.Rows[0]["VAT_TRAN_DATE"]).Month.ToString().PadLeft(2)
                                    + " năm " + ((DateTime)tmp_adjust.Rows[0]["VAT_TRAN_DATE"]).Year
                                    + ")";
                            }

                            // The suffix is appended to the line's own DESCRIPTION. Only
                            // adjustments get it; regular vouchers use the plain description.
                            hht2 = drt["DESCRIPTION"].ToString() + hht;
                        }
                        else
                        {
                            hht2 = drt["DESCRIPTION"].ToString();
                        }

                        HHDV.THHDVu = hht2;

                        // Wrapped line count for the text printed on this line, which includes any
                        // adjustment suffix. With break1 20, a 45-character text adds 45/20 + 1 =
                        // 3 lines. A 40-character text, or an empty one, falls in the else branch
                        // and adds 1. With break1 0 nothing is added.
                        if (break1 != 0)
                        {
                            if ((HHDV.THHDVu.Length % break1) > 0)
                            {
                                page_line1 = page_line1 + Convert.ToInt16(HHDV.THHDVu.Length / break1) + 1;
                            }
                            else
                            {
                                page_line1 = page_line1 + 1;
                            }
                        }

                        // Page 1 holds everything up to page2 lines. After that the page number
                        // rises by one whenever the running total passes page2 times the current
                        // page. With page2 10 and running totals 4, 9, 13 and 22, the pages are 1,
                        // 1, 2 and 3.
                        if (page_line1 <= page2)
                        {
                            page_tmp1 = 1;
                        }
                        else if (page_line1 > page2 * page_tmp1)
                        {
                            page_tmp1 = page_tmp1 + 1;
                        }

                        // The page number is stored back on the row so the DataView after the loop
                        // can pick out the rows of one page.
                        drt["PAGE"] = page_tmp1;

                        List<GARRERIA.ShareBusiness.Prints.HD.TTin> TTKhac = new List<GARRERIA.ShareBusiness.Prints.HD.TTin>();
                        GARRERIA.ShareBusiness.Prints.HD.TTin TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();

                        // RowNum carries the line's page number, formatted with the configured
                        // separators.
                        TTK3.TTruong = "RowNum";
                        TTK3.KDLieu = "numeric";
                        TTK3.DLieu = Functions.ConvertToString(page_tmp1, decimal_symbol_in, thousand_symbol_in);
                        TTKhac.Add(TTK3);

                        // The warehouse unit UNIT_ID_WH is preferred; UNIT_ID is only used when
                        // UNIT_ID_WH is empty. Either code is resolved to its DM_UNIT value.
                        if (drt["UNIT_ID_WH"].ToString() == string.Empty)
                        {
                            HHDV.DVTinh = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", drt["UNIT_ID"].ToString());
                        }
                        else
                        {
                            HHDV.DVTinh = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", drt["UNIT_ID_WH"].ToString());
                        }

                        // For op 11180101 only, negative price, quantity and amount are printed as
                        // positive; other ops keep their sign. Price and quantity are rounded to 2
                        // decimals and the amount to whole units, so -1234.5 rounds to -1234
                        // (banker's rounding) and is shown as 1234.
                        if (drt["ITEM_OP_ID"].ToString() == "11180101" && System.Math.Round((decimal)drt["UNIT_PRICE"], 2) < 0)
                        {
                            HHDV.DGia = System.Math.Round(Convert.ToDecimal(drt["UNIT_PRICE"]), 2) * -1;
                        }
                        else
                        {
                            HHDV.DGia = System.Math.Round(Convert.ToDecimal(drt["UNIT_PRICE"]), 2);
                        }

                        if (drt["ITEM_OP_ID"].ToString() == "11180101" && System.Math.Round((decimal)drt["QUANTITY_WH"], 2) < 0)
                        {
                            HHDV.SLuong = System.Math.Round(Convert.ToDecimal(drt["QUANTITY_WH"]), 2) * -1;

                        }
                        else
                        {
                            HHDV.SLuong = System.Math.Round(Convert.ToDecimal(drt["QUANTITY_WH"]), 2);
                        }

                        if (drt["ITEM_OP_ID"].ToString() == "11180101" && System.Math.Round((decimal)drt["AMOUNT"], 0) < 0)
                        {
                            HHDV.ThRenbevan = System.Math.Round(Convert.ToDecimal(drt["AMOUNT"]), 0) * -1;
                        }
                        else
                        {
                            HHDV.ThRenbevan = System.Math.Round(Convert.ToDecimal(drt["AMOUNT"]), 0);

                        }

                        // Each class 01 entry gets its own TTKhac list holding just the RowNum
                        // entry.
                        HHDV.TTKhac = TTKhac;
                        HHDVu_list.Add(HHDV);
                    }
                    //------Show hang van ban
                    else
                    {
                        // Class 02 lines have fixed HHDVu fields: TChat 4, STT 0, empty code and
                        // unit, and zero price, quantity and amount. Their real values travel in
                        // the TTKhac entries built below.
                        HHDV = new GARRERIA.ShareBusiness.Prints.PXK.HHDVu();
                        HHDV.TChat = 4;
                        HHDV.STT = 0;
                        HHDV.MHHDVu = string.Empty;
                        hht2 = drt["DESCRIPTION"].ToString();

                        // Same wrapping rule as the class 01 branch, measured on DESCRIPTION with
                        // break2, and accumulated separately in page_line2.
                        if (break2 != 0)
                        {
                            if ((hht2.Length % break2) > 0)
                            {
                                page_line2 = page_line2 + Convert.ToInt16(hht2.Length / break2) + 1;
                            }
                            else
                            {
                                page_line2 = page_line2 + 1;
                            }
                        }
                        // Same paging rule as above, using page22 and page_tmp2.
                        if (page_line2 <= page22)
                        {
                            page_tmp2 = 1;
                        }
                        else if (page_line2 > page22 * page_tmp2)
                        {
                            page_tmp2 = page_tmp2 + 1;
                        }

                        drt["PAGE"] = page_tmp2;

                        List<GARRERIA.ShareBusiness.Prints.HD.TTin> TTKhac = new List<GARRERIA.ShareBusiness.Prints.HD.TTin>();
                        GARRERIA.ShareBusiness.Prints.HD.TTin TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();

                        TTK3.TTruong = "RowNumVB";
                        TTK3.KDLieu = "numeric";
                        TTK3.DLieu = Functions.ConvertToString(page_tmp2, decimal_symbol_in, thousand_symbol_in);
                        TTKhac.Add(TTK3);

                        HHDV.THHDVu = hht2;
                        HHDV.DVTinh = string.Empty;
                        HHDV.DGia = 0;
                        HHDV.SLuong = 0;
                        HHDV.ThRenbevan = 0;

                        TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();

                        // line_vb numbers class 02 lines independently of line, with the same
                        // non-zero-amount-or-description rule. A skipped line gets "0" in its STT
                        // entry.
                        if ((decimal)drt["AMOUNT"] != 0 || drt["DESCRIPTION"].ToString() != string.Empty)
                        {
                            line_vb++;
                        }

                        if ((decimal)drt["AMOUNT"] == 0 && drt["DESCRIPTION"].ToString() == string.Empty)
                        {
                            TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            TTK3.TTruong = "STT";
                            TTK3.KDLieu = "numeric";
                            TTK3.DLieu = "0";
                            TTKhac.Add(TTK3);
                        }
                        else
                        {
                            TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                            TTK3.TTruong = "STT";
                            TTK3.KDLieu = "numeric";
                            TTK3.DLieu = Functions.ConvertToString(line_vb, decimal_symbol_in, thousand_symbol_in);
                            TTKhac.Add(TTK3);
                        }

                        TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                        // The item code, description, warehouse unit code and its DM_UNIT value
                        // are passed as string entries. This unit lookup always uses UNIT_ID_WH,
                        // with no fallback to UNIT_ID.
                        TTK3.TTruong = "MVBinh";
                        TTK3.KDLieu = "string";
                        TTK3.DLieu = drt["ITEM_ID"].ToString();
                        TTKhac.Add(TTK3);

                        TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                        TTK3.TTruong = "TVBinh";
                        TTK3.KDLieu = "string";
                        TTK3.DLieu = drt["DESCRIPTION"].ToString();
                        TTKhac.Add(TTK3);

                        TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                        TTK3.TTruong = "DVTVB";
                        TTK3.KDLieu = "string";
                        TTK3.DLieu = drt["UNIT_ID_WH"].ToString();
                        TTKhac.Add(TTK3);

                        TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                        TTK3.TTruong = "TDVTVB";
                        TTK3.KDLieu = "string";
                        TTK3.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", drt["UNIT_ID_WH"].ToString());
                        TTKhac.Add(TTK3);

                        TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                        TTK3.TTruong = "DGiaVB";
                        TTK3.KDLieu = "numeric";
                        // Zero values are written as the literal "0" rather than going through
                        // ConvertToString. Non-zero prices and quantities are rounded to 2
                        // decimals.
                        if (Convert.ToDecimal(drt["UNIT_PRICE"]) != 0)
                        {
                            TTK3.DLieu = Functions.ConvertToString(System.Math.Round((decimal)drt["UNIT_PRICE"], 2), decimal_symbol_in, thousand_symbol_in);
                        }
                        else
                        {
                            TTK3.DLieu = "0";
                        }
                        TTKhac.Add(TTK3);

                        TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                        TTK3.TTruong = "SLGiao";
                        TTK3.KDLieu = "numeric";
                        // The delivered, received and balance quantities come from the
                        // QUANTITY_ISSUE, QUANTITY_RECEIPT and QUANTITY_BALANCE columns filled in
                        // the classification loop. A receipt line therefore shows SLNhan equal to
                        // its quantity and a negative SLTon.
                        if (Convert.ToDecimal(drt["QUANTITY_ISSUE"]) != 0)
                        {
                            TTK3.DLieu = Functions.ConvertToString(System.Math.Round((decimal)drt["QUANTITY_ISSUE"], 2), decimal_symbol_in, thousand_symbol_in);
                        }
                        else
                        {
                            TTK3.DLieu = "0";
                        }
                        TTKhac.Add(TTK3);

                        TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                        TTK3.TTruong = "SLNhan";
                        TTK3.KDLieu = "numeric";
                        if (Convert.ToDecimal(drt["QUANTITY_RECEIPT"]) != 0)
                        {
                            TTK3.DLieu = Functions.ConvertToString(System.Math.Round((decimal)drt["QUANTITY_RECEIPT"], 2), decimal_symbol_in, thousand_symbol_in);
                        }
                        else
                        {
                            TTK3.DLieu = "0";
                        }
                        TTKhac.Add(TTK3);

                        TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                        TTK3.TTruong = "SLTon";
                        TTK3.KDLieu = "numeric";
                        if (Convert.ToDecimal(drt["QUANTITY_BALANCE"]) != 0)
                        {
                            TTK3.DLieu = Functions.ConvertToString(System.Math.Round((decimal)drt["QUANTITY_BALANCE"], 2), decimal_symbol_in, thousand_symbol_in);
                        }
                        else
                        {
                            TTK3.DLieu = "0";
                        }
                        TTKhac.Add(TTK3);

                        TTK3 = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                        TTK3.TTruong = "ThRenbevanVB";
                        TTK3.KDLieu = "numeric";
                        // The amount is rounded to whole units, matching ThRenbevan in the class
                        // 01 branch.
                        if (Convert.ToDecimal(drt["AMOUNT"]) != 0)
                        {
                            TTK3.DLieu = Functions.ConvertToString(System.Math.Round((decimal)drt["AMOUNT"], 0), decimal_symbol_in, thousand_symbol_in);
                        }
                        else
                        {
                            TTK3.DLieu = "0";
                        }
                        TTKhac.Add(TTK3);

                        // The class 02 entry is added to the same HHDVu_list, so both kinds of
                        // line keep their Rpt_Sale order in the output.
                        HHDV.TTKhac = TTKhac;
                        HHDVu_list.Add(HHDV);
                    }
                }

                decimal tax15 = 0;
                decimal tax15VB = 0;
                decimal totalpay = 0;
                decimal totalpayVB = 0;

                // Loads the voucher this one replaces, found by REPLACE_PR_KEY. The query shape
                // matches the adjustment query, but the table name comes from DataTable.TableName.
                // A non-empty result fills the related-invoice block with TCHDon "1".
                sql1 = "SELECT TOP 1 " + voucherManaer.ObjectList[0].DataTable.TableName + ".PR_KEY, " + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_NO, TEMPLATE_SERIE"
                + ", " + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_SERIE, " + voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_DATE,PRINTS_ID " +
               " FROM " + voucherManaer.ObjectList[0].DataTable.TableName + "   WHERE " + voucherManaer.ObjectList[0].DataTable.TableName + ".PR_KEY = @PR_KEY  ";
                DbCommand cmd_replace = GARRERIAMain.DbMain.GetSqlStringCommand(sql1);
                DbParameter replace_key = cmd_replace.CreateParameter();
                replace_key.ParameterName = "@PR_KEY";
                replace_key.Value = voucherManaer.ObjectList[0].DataTable.Rows[0]["REPLACE_PR_KEY"].ToString();
                cmd_replace.Parameters.Add(replace_key);
                DataTable tmp_invoce_change = GARRERIAMain.DbMain.LoadDataTable(cmd_replace, "TMP_REPLACE_VAT");


                // Adjustments take their totals from Rpt_Sale, which may be grouped. Regular
                // vouchers take them from the ungrouped snapshot. Both already carry the receipt
                // sign flips. Every total is rounded to whole units, and totalpayVB sums
                // TOTAL_AMOUNT over all rows through SumColumn.
                if (tmp_adjust.Rows.Count > 0)
                {
                    tax15 = System.Math.Round(SumGas(Rpt_Sale, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                    tax15VB = System.Math.Round(SumShell(Rpt_Sale, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                    totalpay = System.Math.Round(SumGas(Rpt_Sale, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain), 0);
                    totalpayVB = System.Math.Round(SumColumn(Rpt_Sale, "TOTAL_AMOUNT"), 0);
                }
                else
                {
                    tax15 = System.Math.Round(SumGas(tbl_amount_in, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                    tax15VB = System.Math.Round(SumShell(tbl_amount_in, "AMOUNT", voucherManaer, GARRERIAMain), 0);
                    totalpay = System.Math.Round(SumGas(tbl_amount_in, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain), 0);
                    totalpayVB = System.Math.Round(SumColumn(tbl_amount_in, "TOTAL_AMOUNT"), 0);
                }
                // When every line shares one item and TBL_CHECK's ITEM_OP_ID is 11180101, all four
                // totals are printed as absolute values, matching the per-line flips for that op.
                if (ds_in.Tables["TBL_CHECK"].Rows.Count == 1 && ds_in.Tables["TBL_CHECK"].Rows[0]["ITEM_OP_ID"].ToString() == "11180101")
                {
                    if (tax15 < 0)
                    {
                        tax15 = tax15 * -1;
                    }

                    if (tax15VB < 0)
                    {
                        tax15VB = tax15VB * -1;
                    }

                    if (totalpay < 0)
                    {
                        totalpay = totalpay * -1;
                    }

                    if (totalpayVB < 0)
                    {
                        totalpayVB = totalpayVB * -1;
                    }
                }

                DataTable tbl_GoodsTMP = voucherManaer.ObjectList[1].DataTable;

                //Header
                GARRERIA.ShareBusiness.Prints.PXK.DLHDon DLHDon = new GARRERIA.ShareBusiness.Prints.PXK.DLHDon();

                // GetPrintsType is evaluated once per branch for the same PRINTS_ID and
                // PRINTS_SERIE.
                GARRERIA.ShareBusiness.Prints.PXK.TTChung TTChung = new GARRERIA.ShareBusiness.Prints.PXK.TTChung();

                //Template
                if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU1)
                {
                    // MAU1, MAU2 and MAU6 each take PBan from their own system variable; any other
                    // template type gets "2.0.0".
                    TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDGTGT").ToString();
                }
                else if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU2)
                {
                    TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDBH").ToString();
                }
                else if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
                {
                    TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_PXK").ToString();
                }
                else
                {
                    TTChung.PBan = "2.0.0";
                }

                // Template, series and invoice number come partly from the print row and partly
                // from the voucher header. NLap is the header's VAT_TRAN_DATE in yyyy-MM-dd form,
                // and the cast requires that date to be set.
                TTChung.THDon = printrow["PRINTS_NAME"].ToString();
                TTChung.KHMSHDon = printrow["TEMPLATE_PRINTS"].ToString();
                TTChung.SHDon = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                TTChung.NLap = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                TTChung.KHHDon = printrow["PRINTS_SERIE"].ToString();
                GARRERIA.ShareBusiness.Prints.invoiceData testss = new GARRERIA.ShareBusiness.Prints.invoiceData();
                // CURRENCY_ID and EXCHANGE_RATE are copied from the header; Convert.ToDecimal
                // throws if the rate cannot be converted.
                TTChung.DVTTe = voucherManaer.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                TTChung.TGia = Convert.ToDecimal(voucherManaer.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"]);

                GARRERIA.ShareBusiness.Prints.HD.TTHDLQuan tthdlq = new GARRERIA.ShareBusiness.Prints.HD.TTHDLQuan();

                string GChu1 = string.Empty;
                string LHDT = string.Empty;
                // A matched replaced voucher fills tthdlq with TCHDon "1", the replaced invoice's
                // template, series, number and date, and a GChu note built from the same values.
                if (tmp_invoce_change.Rows.Count > 0)
                {
                    GChu1 = "Hóa đơn thay thế cho hóa đơn số " + tmp_invoce_change.Rows[0]["VAT_TRAN_NO"].ToString()
                    + ", mẫu số " + tmp_invoce_change.Rows[0]["TEMPLATE_SERIE"].ToString()
                    + ",ký hiệu " + tmp_invoce_change.Rows[0]["VAT_TRAN_SERIE"].ToString()
                    + ", ngày " + Functions.ConvertDateToString((DateTime)tmp_invoce_change.Rows[0]["VAT_TRAN_DATE"]);

                    tthdlq.TCHDon = "1";

                    // LHDCLQuan is "3" when CheckLHDTT32 accepts the related voucher's PRINTS_ID,
                    // and "1" otherwise. The adjustment block below uses the same rule.
                    if (CheckLHDTT32(GARRERIAMain, tmp_invoce_change.Rows[0]["PRINTS_ID"].ToString()))
                    {
                        LHDT = "3";
                    }
                    else
                    {
                        LHDT = "1";
                    }
                    tthdlq.LHDCLQuan = LHDT;
                    tthdlq.KHMSHDCLQuan = tmp_invoce_change.Rows[0]["TEMPLATE_SERIE"].ToString();
                    tthdlq.KHHDCLQuan = tmp_invoce_change.Rows[0]["VAT_TRAN_SERIE"].ToString();
                    tthdlq.SHDCLQuan = tmp_invoce_change.Rows[0]["VAT_TRAN_NO"].ToString();
                    tthdlq.NLHDCLQuan = ((DateTime)tmp_invoce_change.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                    tthdlq.GChu = GChu1;
                }

                GARRERIA.ShareBusiness.Prints.HD.TToan tthltt = new GARRERIA.ShareBusiness.Prints.HD.TToan();

                // This block runs after the replacement block. If a voucher has both keys, the
                // adjustment values overwrite TCHDon and the reference fields, while the GChu note
                // from the replacement stays.
                if (tmp_adjust.Rows.Count > 0)
                {
                    tthdlq.TCHDon = "2";
                    if (CheckLHDTT32(GARRERIAMain, tmp_adjust.Rows[0]["PRINTS_ID"].ToString()))
                    {
                        LHDT = "3";
                    }
                    else
                    {
                        LHDT = "1";
                    }
                    tthdlq.LHDCLQuan = LHDT;
                    tthdlq.KHMSHDCLQuan = tmp_adjust.Rows[0]["TEMPLATE_SERIE"].ToString();
                    tthdlq.KHHDCLQuan = tmp_adjust.Rows[0]["VAT_TRAN_SERIE"].ToString();
                    tthdlq.SHDCLQuan = tmp_adjust.Rows[0]["VAT_TRAN_NO"].ToString();
                    tthdlq.NLHDCLQuan = ((DateTime)tmp_adjust.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                }

                // tthdlq is attached even when neither query matched, in which case it is a
                // freshly constructed, unfilled object.
                TTChung.TTHDLQuan = tthdlq;
                TTChung.MSTTCGP = "0101447725";

                DLHDon.TTChung = TTChung;

                //NDHDon
                GARRERIA.ShareBusiness.Prints.PXK.NDHDon NDHDon = new GARRERIA.ShareBusiness.Prints.PXK.NDHDon();
                //Nguoi ban ------------------

                NDHDon.NBan = nb;
                //Nguoi mua ----------------
                NDHDon.NMua = nm;

                //Chi Tiet            
                NDHDon.DSHHDVu = HHDVu_list;

                //Page
                int totalPage = 0;

                // With page1 8 and page2 15: 6 lines give 1 page and 12 give 2. 30 gives 30/15 = 2
                // (exact multiple). 32 leaves remainder 2, which is at most page1, giving 3. 40
                // leaves remainder 10, above page1, giving 4. If page2 is 0 and the count exceeds
                // page1, no branch matches and totalPage stays 0.
                if (page_line1 <= page1)
                {
                    totalPage = 1;
                }
                else if (page_line1 <= page2)
                {
                    totalPage = 2;
                }
                else if (page_line1 > page2 && page2 != 0)
                {
                    if (page_line1 % page2 == 0)
                    {
                        totalPage = Convert.ToInt16(page_line1 / page2);
                    }
                    else if (page_line1 % page2 <= page1)
                    {
                        totalPage = Convert.ToInt16(page_line1 / page2) + 1;
                    }
                    else
                    {
                        totalPage = Convert.ToInt16(page_line1 / page2) + 2;
                    }
                }

                DataViewRowState rowState = DataViewRowState.CurrentRows;

                // Selects the class 01 rows whose PAGE equals totalPage - 1. With totalPage 1 the
                // filter is PAGE = 0, and with totalPage 0 it is PAGE = -1; since the loop above
                // sets PAGE to at least 1 on every class 01 line, both return no rows.
                DataView MainPage = new DataView(Rpt_Sale, "PAGE = " + (totalPage - 1).ToString() + " AND ITEM_CLASS_ID <> '02'  ", "", rowState);
                int charCount3 = 0;
                DataTable tmpPage2 = MainPage.ToTable();

                foreach (DataRow drr2 in tmpPage2.Rows)
                {
                    if (break1 != 0)
                    {
                        // Unlike the main loop, this count uses the trimmed DESCRIPTION, so
                        // adjustment suffixes and surrounding spaces are not counted. The result
                        // goes out as NumRow.
                        if ((drr2["DESCRIPTION"].ToString().Trim().Length % break1) > 0)
                        {
                            charCount3 = charCount3 + Convert.ToInt16(drr2["DESCRIPTION"].ToString().Trim().Length / break1) + 1;
                        }
                        else
                        {
                            charCount3 = charCount3 + 1;
                        }
                    }
                }


                int total_page_vb = 0;
                // Same page-total rule as for class 01 lines, using page11 and page22 and the
                // class 02 running count.
                if (page_line2 <= page11)
                {
                    total_page_vb = 1;
                }
                else if (page_line2 <= page22)
                {
                    total_page_vb = 2;
                }
                else if (page_line2 > page22 && page22 != 0)
                {
                    if (page_line2 % page22 == 0)
                    {
                        total_page_vb = Convert.ToInt16(page_line2 / page22);
                    }
                    else if (page_line2 % page22 <= page11)
                    {
                        total_page_vb = Convert.ToInt16(page_line2 / page22) + 1;
                    }
                    else
                    {
                        total_page_vb = Convert.ToInt16(page_line2 / page22) + 2;
                    }
                }

                DataViewRowState rowState1 = DataViewRowState.CurrentRows;

                // Same selection for class 02 rows; its wrapped count goes out as NumRowVB.
                DataView MainPageVB = new DataView(Rpt_Sale, "PAGE = " + (total_page_vb - 1).ToString() + " AND ITEM_CLASS_ID = '02' ", "", rowState1);
                int charCount31 = 0;
                DataTable tmpPage21 = MainPageVB.ToTable();

                foreach (DataRow drr2 in tmpPage21.Rows)
                {
                    if (break2 != 0)
                    {
                        if ((drr2["DESCRIPTION"].ToString().Trim().Length % break2) > 0)
                        {
                            charCount31 = charCount31 + Convert.ToInt16(drr2["DESCRIPTION"].ToString().Trim().Length / break2) + 1;
                        }
                        else
                        {
                            charCount31 = charCount31 + 1;
                        }
                    }
                }

                string ptnhap2 = string.Empty;
                // When ITEM_SOURCE_ID_ON_HEADER is set, the source comes from the header;
                // otherwise it comes from the first detail line of the voucher's own detail table,
                // not from the sorted copy.
                if (Convert.ToBoolean(voucherManaer.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER")))
                {
                    ptnhap2 = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }
                else
                {
                    ptnhap2 = voucherManaer.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }

                // Date text built from the header's TRAN_DATE with localized labels and
                // zero-padded day and month, so day 7 becomes "07". It is emitted as NCTu.
                string NLChu = GARRERIAMain.MsgManager.Localize("MSG_DAY")
                                    + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).Day.ToString().PadLeft(2, '0') +
                                    " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH")
                                    + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR")
                                    + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).Year;

                // The same layout over VAT_TRAN_DATE, emitted as NLChu. NLChu3 below uses the
                // second set of labels and is emitted as NLChuE.
                string NLChu2 = GARRERIAMain.MsgManager.Localize("MSG_DAY")
                                    + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Day.ToString().PadLeft(2, '0') +
                                    " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH")
                                    + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR")
                                    + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Year;

                string NLChu3 = GARRERIAMain.MsgManager.Localize("MSG_DAY2")
                            + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Day.ToString().PadLeft(2, '0')
                            + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH2")
                            + " " + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Month.ToString().PadLeft(2, '0') + " "
                            + GARRERIAMain.MsgManager.Localize("MSG_YEAR2") + " "
                            + ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).Year;

                List<GARRERIA.ShareBusiness.Prints.HD.TTin> TTKhacOut = new List<GARRERIA.ShareBusiness.Prints.HD.TTin>();

                GARRERIA.ShareBusiness.Prints.HD.TTin TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "SumPage";
                TTK.KDLieu = "numeric";

                // SumPage is the larger of the two page totals, so whichever kind of line runs
                // longer sets the page count.
                if (totalPage >= total_page_vb)
                {
                    TTK.DLieu = Functions.ConvertToString(totalPage, decimal_symbol_in, thousand_symbol_in);
                }
                else
                {
                    TTK.DLieu = Functions.ConvertToString(total_page_vb, decimal_symbol_in, thousand_symbol_in);
                }

                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "SumRowNum";
                TTK.KDLieu = "numeric";
                // SumRowNum and SumRowNumVB are the running wrapped-line counts at the end of the
                // loop, not the number of detail rows.
                TTK.DLieu = Functions.ConvertToString(page_line1, decimal_symbol_in, thousand_symbol_in);
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "SumRowNumVB";
                TTK.KDLieu = "numeric";
                TTK.DLieu = Functions.ConvertToString(page_line2, decimal_symbol_in, thousand_symbol_in);
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NumRow";
                TTK.KDLieu = "numeric";
                TTK.DLieu = Functions.ConvertToString(charCount3, decimal_symbol_in, thousand_symbol_in);
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NumRowVB";
                TTK.KDLieu = "numeric";
                TTK.DLieu = Functions.ConvertToString(charCount31, decimal_symbol_in, thousand_symbol_in);
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NumRowOnePage";
                TTK.KDLieu = "numeric";
                // The page settings from the print row are passed through unchanged; they are all
                // 0 when IS_PAGE is false.
                TTK.DLieu = Functions.ConvertToString(page1, decimal_symbol_in, thousand_symbol_in);
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NumRowOnePageVB";
                TTK.KDLieu = "numeric";
                TTK.DLieu = Functions.ConvertToString(page11, decimal_symbol_in, thousand_symbol_in);
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NumRowMultiPage";
                TTK.KDLieu = "numeric";
                TTK.DLieu = Functions.ConvertToString(page2, decimal_symbol_in, thousand_symbol_in);
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NumRowMultiPageVB";
                TTK.KDLieu = "numeric";
                TTK.DLieu = Functions.ConvertToString(page22, decimal_symbol_in, thousand_symbol_in);
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NLChu";
                TTK.KDLieu = "string";
                // NLChu carries the VAT-date text NLChu2, not the TRAN_DATE text, which goes out
                // later as NCTu.
                TTK.DLieu = NLChu2;
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NLChuE";
                TTK.KDLieu = "string";
                TTK.DLieu = NLChu3;
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "IsIni";
                TTK.KDLieu = "string";
                // IsIni and IsPhathanh are fixed strings here, "false" and "true".
                TTK.DLieu = "false";
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "IsPhathanh";
                TTK.KDLieu = "string";
                TTK.DLieu = "true";
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "MTCHDon";
                TTK.KDLieu = "string";
                // MTCHDon is the code argument as passed in; the same value goes to Upload.
                TTK.DLieu = code;
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NgHang";
                TTK.KDLieu = "string";
                TTK.DLieu = ptnhap2;
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "PTNXuat";
                TTK.KDLieu = "string";
                // PTNXuat is the header's ITEM_OP_ID, while the lines carry their own op codes.
                TTK.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "Ten2";
                TTK.KDLieu = "string";
                TTK.DLieu = printrow["PR_DETAIL_NAME"].ToString();
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NgLap";
                TTK.KDLieu = "string";
                // The creator is the logged-in user's name, and DVi is that user's organization
                // resolved through DM_ORGANIZATION.
                TTK.DLieu = GARRERIAMain.UserInfo.UserName;
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "DVi";
                TTK.KDLieu = "string";
                TTK.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "CCu";
                TTK.KDLieu = "string";
                TTK.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "TCKy";
                TTK.KDLieu = "string";
                // TCKy is the print row's English name in upper case; the same unconverted value
                // is passed to the signing call.
                TTK.DLieu = printrow["PR_DETAIL_NAME_EN"].ToString().ToUpper();
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NKy";
                TTK.KDLieu = "date";
                // NKy is the server's current date in yyyy-MM-dd form, not a voucher date.
                TTK.DLieu = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd");
                TTKhacOut.Add(TTK);

                DateTime server_date = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date;
                // NKChu uses lower-cased localized labels, unlike the date texts above, with the
                // server date's day and month zero-padded.
                string NKChu = GARRERIAMain.MsgManager.Localize("MSG_DAY").ToLower()
                               + " " + server_date.Day.ToString().PadLeft(2, '0')
                               + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH").ToLower()
                               + " " + server_date.Month.ToString().PadLeft(2, '0') + " "
                               + GARRERIAMain.MsgManager.Localize("MSG_YEAR").ToLower() + " "
                               + server_date.Year;


                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NKChu";
                TTK.KDLieu = "string";
                TTK.DLieu = NKChu;
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "TRenbevan";
                TTK.KDLieu = "numeric";
                // TRenbevan is the rounded TOTAL_AMOUNT sum from SumGas.
                TTK.DLieu = Functions.ConvertToString(totalpay, decimal_symbol_in, thousand_symbol_in);
                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "TRenbevanVB";
                TTK.KDLieu = "numeric";
                // TRenbevanVB is the rounded AMOUNT sum from SumShell, and TTTToan is the rounded
                // TOTAL_AMOUNT over all rows. Zero totals are written as the literal "0".
                if (tax15VB != 0)
                {
                    TTK.DLieu = Functions.ConvertToString(tax15VB, decimal_symbol_in, thousand_symbol_in);
                }
                else
                {
                    TTK.DLieu = "0";
                }
                TTKhacOut.Add(TTK);


                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "TTTToan";
                TTK.KDLieu = "numeric";
                if (totalpayVB != 0)
                {
                    TTK.DLieu = Functions.ConvertToString(totalpayVB, decimal_symbol_in, thousand_symbol_in);
                }
                else
                {
                    TTK.DLieu = "0";
                }

                TTKhacOut.Add(TTK);

                TTK = new GARRERIA.ShareBusiness.Prints.HD.TTin();
                TTK.TTruong = "NCTu";
                TTK.KDLieu = "numeric";
                // NCTu carries the TRAN_DATE text built from localized labels.
                TTK.DLieu = NLChu;
                TTKhacOut.Add(TTK);

                // The document-level TTKhac list is separate from the per-line TTKhac lists built
                // in the detail loop.
                DLHDon.NDHDon = NDHDon;
                DLHDon.TTKhac = TTKhacOut;

                GARRERIA.ShareBusiness.Prints.PXK.HDon hdon = new GARRERIA.ShareBusiness.Prints.PXK.HDon();
                hdon.DLHDon = DLHDon;

                // MCCQT is attached only when EINV_FORM is exactly "YES"; otherwise hdon has no
                // such element.
                if (printrow["EINV_FORM"].ToString() == "YES")
                {
                    GARRERIA.ShareBusiness.Prints.MCCQT meCQuanThue = new GARRERIA.ShareBusiness.Prints.MCCQT();
                    hdon.MCCQT = meCQuanThue;
                }

                // The finished HDon is passed to CreateXML with filename, path and pr_key; the
                // signing step below reads filename.
                CreateXML(hdon, filename, path, pr_key);
            }
            //Lay duong dan tu System Table
            string token_url = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
            // The signing URL and sing_type are picked by XML_TYPE: "2" with SIGN_URL for XMLTT78,
            // "1" with SIGN_URL_TT32 for every other type.
            string sign_url = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
            string sing_type = "1";

            if (printrow["XML_TYPE"].ToString() == "XMLTT78")
            {
                sing_type = "2";
                sign_url = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
            }
            else
            {
                sing_type = "1"; //CLoud TT32
                sign_url = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL_TT32").ToString();
            }

            // The signing call receives the user from USER_SIGN, the URL, both file names, the
            // English name, the XML type, the root element name "HDon" and sing_type. Only on
            // success is filename2 uploaded with the code, report name and template. The method
            // then returns true; a failed signing skips the upload and returns false.
            if (GARRERIACertificate.SignSavisTT78(GARRERIAMain, printrow["USER_SIGN"].ToString(), sign_url, pr_key, filename, filename2, printrow["PR_DETAIL_NAME_EN"].ToString(), printrow["XML_TYPE"].ToString(), "HDon", sing_type))
            {
                Upload(GARRERIAMain, filename2, pr_key, code, report_name, printrow["TEMPLATE_PRINTS"].ToString());
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
