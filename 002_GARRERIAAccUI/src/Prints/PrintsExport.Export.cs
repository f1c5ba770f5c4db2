/*
 * Builds an electronic invoice XML file from the voucher held in a ManagerBase, has it signed
 * through GARRERIACertificate, and uploads the signed file. The print settings row chooses one of
 * three shapes. XML_TYPE "XMLTT78" fills the HD object tree. The IS_NEW_XML system variable,
 * unless the report is RPT_HD01, fills invoiceData. Every other case fills InvoiceDataObject. Each
 * shape reads header values from the first row of ObjectList[0] and line values from
 * ObjectList[1], then copies the lines into a working table named Rpt_Sale inside a local DataSet,
 * enriches, classifies and totals them, and passes the result to CreateXML. Signing starts only
 * after that call, and Upload runs only when signing reports success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
using HD = GARRERIA.ShareBusiness.Prints.HD;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Returns true only when signing succeeds, after Upload has been called with filename2;
        /// returns false when signing fails. Nothing in the method catches exceptions, so a failed
        /// cast, lookup, conversion or database call ends the export with an exception and no
        /// signing. filename and path go to CreateXML, and filename and filename2 both go to
        /// signing. code is written as MTCHDon or as the verification code, and form as the print
        /// form. voucherManaer must hold a header row in ObjectList[0], and the stock lookups later
        /// read the first row of ObjectList[1], so at least one line row is required.
        /// </summary>
        public static bool Export(GARRERIAMain GARRERIAMain, ManagerBase voucherManaer, string filename, string filename2, string path, string pr_key, string code, string form, string name, string report_name,DataRow printrow)
        {
            string THOUSAND_SYMBOL = string.Empty;
            DataSet Rpt_Data_Main = new DataSet();
            // Every later Functions.ConvertToString call uses this separator pair. A blank
            // THOUSAND_SYMBOL falls back to a single space and a blank DECIMAL_SYMBOL falls back
            // to a comma, so an empty setting never reaches the formatter.
            THOUSAND_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (THOUSAND_SYMBOL == "")
            {
                THOUSAND_SYMBOL = " ";
            }
            string DECIMAL_SYMBOL = string.Empty;
            DECIMAL_SYMBOL = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (DECIMAL_SYMBOL == "")
            {
                DECIMAL_SYMBOL = ",";
            }
            string strSQLCommand = string.Empty;
            System.Data.DataSet dsTemp = new DataSet();
            // Paging limits come in two sets. The first is for ordinary lines; the VB-suffixed set
            // is for lines whose ITEM_CLASS_ID stays "02". All six stay 0 unless IS_PAGE is true.
            // With CHAR_BREAK at 0 no line counting happens, the cumulative counts stay 0, and
            // each page calculation below takes its first case, so every line gets page 1 and the
            // total page count is 1.
            short CHAR_BREAK = 0;
            short NUM_ONE_PAGE = 0;
            short NUM_MULTI_PAGE = 0;
            short CHAR_BREAKVB = 0;
            short NUM_ONE_PAGEVB = 0; 
            short NUM_MULTI_PAGEVB = 0;
            // With IS_PAGE true, all six columns must hold whole numbers within the Int16 range.
            // Convert.ToInt16 throws OverflowException for values outside -32768..32767 and
            // InvalidCastException for DBNull.
            if (Convert.ToBoolean(printrow["IS_PAGE"]))
            {
                CHAR_BREAK = System.Convert.ToInt16(printrow["CHAR_BREAK"]);
                NUM_ONE_PAGE = System.Convert.ToInt16(printrow["NUM_ONE_PAGE"]);
                NUM_MULTI_PAGE = System.Convert.ToInt16(printrow["NUM_MULTI_PAGE"]);
                CHAR_BREAKVB = System.Convert.ToInt16(printrow["CHAR_BREAKVB"]);
                NUM_ONE_PAGEVB = System.Convert.ToInt16(printrow["NUM_ONE_PAGEVB"]);
                NUM_MULTI_PAGEVB = System.Convert.ToInt16(printrow["NUM_MULTI_PAGEVB"]);
            }
            // Chooses the XML shape. Only this branch computes per-line page numbers, tax-rate
            // summaries and the extension list of TTin values. The other two branches share a
            // simpler line preparation that ends with absolute values and blank padding rows.
            if (printrow["XML_TYPE"].ToString() == "XMLTT78")
            {
                #region Invoice For Tax Code 78

                #region "NBan"
                HD.NBan nBan = new HD.NBan();
                // PR_DETAIL_NAME2 wins whenever it is non-empty. PR_DETAIL_NAME is used only when
                // the second name is an empty string, and a DBNull value counts as empty because
                // its ToString is "".
                if (printrow["PR_DETAIL_NAME2"].ToString() == string.Empty)
                {
                    nBan.Ten = printrow["PR_DETAIL_NAME"].ToString();
                }
                else
                {
                    nBan.Ten = printrow["PR_DETAIL_NAME2"].ToString();
                }
                
                // These values come straight from the print settings row, not from the voucher, so
                // changing the partner on the voucher does not change them.
                nBan.MST = printrow["TAX_FILE_NUMBER"].ToString();
                nBan.DChi = printrow["ADDRESS"].ToString();
                nBan.SDThoai = printrow["PHONE"].ToString();
                nBan.Fax = printrow["FAX"].ToString();
                nBan.Website = printrow["WEBSITE"].ToString();
                nBan.STKNHang = printrow["BANK_ACCOUNT"].ToString();
                nBan.TNHang = printrow["BANK_NAME"].ToString();
                // Looks up the transaction definition for the voucher's TranId. Only when its
                // TRAN_CLASS is "POS_SALE" do MCHang and TCHang get filled. For every other class,
                // or when no row is found, both are left unassigned here.
                DataRow drInfo = ObjectBase.GetRowByID(GARRERIAMain, "SYS_TRAN", "TRAN_ID", voucherManaer.TranId);
                if (drInfo != null)
                {
                    if (drInfo["TRAN_CLASS"].ToString()=="POS_SALE")
                    {
                        nBan.MCHang = voucherManaer.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString();
                        // TCHang is the value TableManager.GetRowValue returns from
                        // DM_ORGANIZATION for the ORGANIZATION_ID on the header row. MCHang holds
                        // the raw identifier, and TCHang holds the looked-up value.
                        nBan.TCHang = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", voucherManaer.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString());
                    }
                }
                #endregion

                #region "NMua"
                // Reads only the listed columns of the DM_PR_DETAIL row whose PR_DETAIL_ID matches
                // the header. The result can be null, which the code below handles by writing
                // empty strings.
                DataRow drSingleTax = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PHONE,BANK_ACCOUNT,BANK_NAME, PASSPORT_NO, IDENTITY_NO", "PR_DETAIL_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                HD.NMua nMua = new HD.NMua();
                // Identity, tax number, address, unit relationship and contact come from the
                // voucher header itself. Only phone, bank, identity and passport numbers need the
                // DM_PR_DETAIL lookup.
                nMua.MKHang = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                nMua.Ten = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                nMua.MST = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                nMua.DChi = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
                nMua.MDVQHNSach = voucherManaer.ObjectList[0].DataTable.Rows[0]["UNIT_RELATIONSHIP_ID"].ToString();
                nMua.HVTNMHang = voucherManaer.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                if (drSingleTax != null)
                {
                    // The phone is trimmed, then cut when longer than 20 characters.
                    // Substring(0,19) keeps 19 characters, not 20, and trims again, so a
                    // 24-character value becomes its first 19 characters minus any trailing
                    // spaces.
                    string stPhone = drSingleTax["PHONE"].ToString().Trim();
                    if (stPhone.Length > 20)
                    {
                        stPhone = stPhone.Substring(0,19).Trim();
                    }
                    nMua.SDThoai = stPhone;
                    nMua.STKNHang = drSingleTax["BANK_ACCOUNT"].ToString();
                    nMua.TNHang = drSingleTax["BANK_NAME"].ToString();
                    nMua.CCCDan = drSingleTax["IDENTITY_NO"].ToString();
                    nMua.SHChieu = drSingleTax["PASSPORT_NO"].ToString();
                }
                else
                {
                    // Without a DM_PR_DETAIL row every lookup-based field becomes an empty string,
                    // so the serialized NMua never carries nulls for them.
                    nMua.SDThoai = string.Empty;
                    nMua.DCTDTu = string.Empty;
                    nMua.STKNHang = string.Empty;
                    nMua.TNHang = string.Empty;
                    nMua.CCCDan = string.Empty;
                    nMua.SHChieu = string.Empty;
                }
                #endregion

                #region "DSHHDVu "

                // Collects one HD.HHDVu per working row, in the order of the working table. Rows
                // of class "02" are included as TChat 4 entries.
                List<HD.HHDVu> listDSHHDVu = new List<HD.HHDVu>();

                // Copies the detail table so the sort, the distinct pass and every later edit
                // leave the voucher's own rows untouched. DataView.ToTable(true) with no column
                // names keeps all columns and merges rows that are identical in every column into
                // one.
                DataTable dt = voucherManaer.ObjectList[1].DataTable.Copy();
                dt.DefaultView.Sort = "LIST_ORDER ASC";
                DataTable DtResult = dt.DefaultView.ToTable(true);

                // PAGE is added before the copy into dsTemp and before the Clone, so both tables
                // carry it. The loop below writes each line's page number into this column, and
                // the last-page filter later reads it.
                DataColumn dtc = new DataColumn("PAGE", System.Type.GetType("System.Decimal"));
                dtc.DefaultValue = 0;
                DtResult.Columns.Add(dtc);
                // dtrptsale is an empty Clone, so its columns match the copy in dsTemp position
                // for position. It is added to Rpt_Data_Main under the name Rpt_Sale because
                // GroupTableAllowZero finds its source table by name inside that DataSet.
                dsTemp.Tables.Add(DtResult.Copy());
                DataTable dtrptsale = DtResult.Clone();
                dtrptsale.TableName = "Rpt_Sale";
                Rpt_Data_Main.Tables.Add(dtrptsale);
                // Copies the values by position through ItemArray. This works only because both
                // tables share the same column order from DtResult.
                foreach (DataRow dumRow in dsTemp.Tables[0].Rows)
                {
                    DataRow rowRptSale = dtrptsale.NewRow();
                    rowRptSale.ItemArray = ((object[])(dumRow.ItemArray.Clone()));
                    dtrptsale.Rows.Add(rowRptSale);
                }

                // Expression column that DataTable keeps up to date, for example AMOUNT 1,000,000
                // and QUANTITY 4 give 250,000. The IIF yields 0 when QUANTITY is 0.
                DataColumn column = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
                dtrptsale.Columns.Add(column);
                dtrptsale.AcceptChanges();
                // The columns added without a check are assumed to be absent from the detail
                // table. DataColumnCollection.Add throws DuplicateNameException when a column with
                // the same name already exists.
                column = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("ITEM_TYPE_ID", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("VIN", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("ENGINE_NUMBER", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                // TO_ITEM_STATUS_ID, ITEM_SOURCE_ID and the COG columns may already come from the
                // detail table, so each is added only when IndexOf returns -1. This keeps any
                // values the voucher already holds.
                if (dtrptsale.Columns.IndexOf("TO_ITEM_STATUS_ID") < 0)
                {
                    column = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dtrptsale.Columns.Add(column);
                }
                column = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                if (dtrptsale.Columns.IndexOf("ITEM_SOURCE_ID") < 0)
                {
                    column = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dtrptsale.Columns.Add(column);
                }
                if (dtrptsale.Columns.IndexOf("COG_UNIT_PRICE") < 0)
                {
                    column = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    dtrptsale.Columns.Add(column);
                }
                if (dtrptsale.Columns.IndexOf("COG_AMOUNT") < 0)
                {
                    column = new DataColumn("COG_AMOUNT", System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    dtrptsale.Columns.Add(column);
                }
                if (dtrptsale.Columns.IndexOf("COG_AMOUNT_ORIG") < 0)
                {
                    column = new DataColumn("COG_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    dtrptsale.Columns.Add(column);
                }
                // Enriches and classifies each working row. Rows.Find needs a primary key on
                // DM_ITEM_STATUS, DM_ITEM and DM_ITEM_OP and throws MissingPrimaryKeyException
                // without one. A key with no match returns null, and that is simply skipped.
                if (voucherManaer != null)
                {
                    foreach (DataRow rowSale in dtrptsale.Rows)
                    {
                        // Status names are looked up for both the source and the target status id.
                        // When a row's id matches nothing, its name stays at the default "".
                        DataRow drIssue = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(rowSale["ITEM_STATUS_ID"]);
                        if (drIssue != null)
                        {
                            rowSale["ITEM_STATUS_NAME"] = drIssue["ITEM_STATUS_NAME"];
                        }
                        DataRow drReceive = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(rowSale["TO_ITEM_STATUS_ID"]);
                        if (drReceive != null)
                        {
                            rowSale["TO_ITEM_STATUS_NAME"] = drReceive["ITEM_STATUS_NAME"];
                        }
                        // Class, type, VIN and engine number are copied from the item catalogue.
                        // ITEM_TYPE_ID and VIN feed the TTin entries built later for car and
                        // shipping lines.
                        DataRow drItemClass = voucherManaer.GetDm("DM_ITEM").Rows.Find(rowSale["ITEM_ID"]);
                        if (drItemClass != null)
                        {
                            rowSale["ITEM_CLASS_ID"] = drItemClass["ITEM_CLASS_ID"];
                            rowSale["ITEM_TYPE_ID"] = drItemClass["ITEM_TYPE_ID"];
                            rowSale["VIN"] = drItemClass["VIN"];
                            rowSale["ENGINE_NUMBER"] = drItemClass["ENGINE_NUMBER"];
                        }
                        // Any class other than "02", including the default "" for unknown items,
                        // becomes "01". The next three checks can still turn an "02" row into
                        // "01".
                        if (rowSale["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            rowSale["ITEM_CLASS_ID"] = "01";
                        }
                        // A row of class "02" returns to "01" when Functions.InListAbsolute
                        // matches its ITEM_OP_ID against the ITEM_OP_ID_XUATBAN list. The test
                        // applies only when that config value is non-empty.
                        if (Functions.InListAbsolute(rowSale["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()) && voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()!=string.Empty)
                        {
                            rowSale["ITEM_CLASS_ID"] = "01";
                        }
                        // A second override uses the METHOD_IE_SHELL_GAS system variable and is
                        // skipped when the variable is empty.
                        if (GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != string.Empty)
                        {
                            if (Functions.InListAbsolute(rowSale["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                            {
                                rowSale["ITEM_CLASS_ID"] = "01";
                            }
                        }
                        // A third override applies when the op is not matched in ITEM_OP_ID_VB. So
                        // in this branch a row keeps "02" only if the catalogue says "02", its op
                        // is matched in ITEM_OP_ID_VB, and it is matched in neither of the two
                        // lists above.
                        if (!Functions.InListAbsolute(rowSale["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_VB").ToString()))
                        {
                            rowSale["ITEM_CLASS_ID"] = "01";
                        }
                        // For ops whose OP_TYPE equals IssueReceive.RECEIVE, QUANTITY_WH goes to
                        // QUANTITY_RECEIPT, its negative goes to QUANTITY_BALANCE, and every
                        // amount column is negated. For example, a receipt of 5 worth 500 ends
                        // with RECEIPT 5, BALANCE -5 and AMOUNT -500. The unboxing casts require
                        // non-null decimal values in these columns.
                        DataRow drItemOp = voucherManaer.GetDm("DM_ITEM_OP").Rows.Find(rowSale["ITEM_OP_ID"]);
                        if (drItemOp != null && drItemOp["OP_TYPE"].ToString() == IssueReceive.RECEIVE)
                        {
                            rowSale["QUANTITY_RECEIPT"] = (decimal)rowSale["QUANTITY_WH"];
                            rowSale["QUANTITY_BALANCE"] = (decimal)rowSale["QUANTITY_WH"] * -1;
                            rowSale["AMOUNT"] = (decimal)rowSale["AMOUNT"] * -1;
                            rowSale["VAT_TAX_AMOUNT"] = (decimal)rowSale["VAT_TAX_AMOUNT"] * -1;
                            rowSale["TOTAL_AMOUNT"] = (decimal)rowSale["TOTAL_AMOUNT"] * -1;
                            rowSale["AMOUNT_ORIG"] = (decimal)rowSale["AMOUNT_ORIG"] * -1;
                            rowSale["VAT_TAX_AMOUNT_ORIG"] = (decimal)rowSale["VAT_TAX_AMOUNT_ORIG"] * -1;
                            rowSale["TOTAL_AMOUNT_ORIG"] = (decimal)rowSale["TOTAL_AMOUNT_ORIG"] * -1;
                            rowSale["DISCOUNT_AMOUNT"] = (decimal)rowSale["DISCOUNT_AMOUNT"] * -1;
                            rowSale["DISCOUNT_AMOUNT_ORIG"] = (decimal)rowSale["DISCOUNT_AMOUNT_ORIG"] * -1;
                        }
                        else
                        {
                            // Every row that is not a receipt, including one whose op is missing
                            // from DM_ITEM_OP, counts its warehouse quantity as both issued and
                            // remaining balance. Its amounts keep their sign.
                            rowSale["QUANTITY_BALANCE"] = (decimal)rowSale["QUANTITY_WH"];
                            rowSale["QUANTITY_ISSUE"] = (decimal)rowSale["QUANTITY_WH"];
                        }
                        // Rows with no source fall back to the header's ITEM_SOURCE_ID, so
                        // grouping by ITEM_SOURCE_ID below does not split lines on a blank value.
                        if (rowSale["ITEM_SOURCE_ID"].ToString() == string.Empty)
                        {
                            rowSale["ITEM_SOURCE_ID"] = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                        }
                    }
                    // Commits the edits so every row is in the Unchanged state before the snapshot
                    // and the grouping.
                    dtrptsale.AcceptChanges();
                }
                // Snapshot taken after the sign changes but before any grouping. The totals for a
                // voucher that adjusts no other invoice are computed from this copy, not from the
                // possibly grouped table.
                DataTable dtCopy = dtrptsale.Copy();
                // When IS_SUM_WAREHOUSE_TRAN_OUTPUT is true, rows that share every key column are
                // summed into one row under the same table name. dtrptsale is then re-read from
                // Rpt_Data_Main, so all later steps work on the grouped result. The cast throws if
                // the config value is not a boolean.
                if ((bool)voucherManaer.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
                {
                    Functions.GroupTableAllowZero(Rpt_Data_Main, dtrptsale.TableName, dtrptsale.TableName,
                    "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE",
                    "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                    dtrptsale = Rpt_Data_Main.Tables[dtrptsale.TableName];
                }
                // These columns are added after the optional grouping, so they exist whichever
                // table dtrptsale now refers to.
                column = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                dtrptsale.AcceptChanges();
                // Reads the invoice this voucher adjusts, matching PR_KEY against the header's
                // ADJUST_PR_KEY. The table name is concatenated into the SQL, while the key
                // travels as a parameter. A non-empty result switches the line descriptions,
                // totals wording, sign handling and TTHDLQuan into adjustment mode.
                strSQLCommand = "SELECT TOP 1 " + voucherManaer.ObjectList[0].TableName + ".PR_KEY, " +
                                voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_NO, TEMPLATE_SERIE, " +
                                voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_SERIE, " +
                                voucherManaer.ObjectList[0].TableName + ".VAT_TRAN_DATE,PRINTS_ID " +
                                " FROM " + voucherManaer.ObjectList[0].TableName +
                                "  WHERE " + voucherManaer.ObjectList[0].TableName + ".PR_KEY = @PR_KEY";
                DbCommand cmdAdjust = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
                AddParameter(cmdAdjust, "@PR_KEY", voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_PR_KEY"].ToString());
                DataTable dtAdjMaster =
                    GARRERIAMain.DbMain.LoadDataTable(cmdAdjust, "TMP_ADJUST_VAT");
                // TBL_VAT sums the working rows by tax id, tax rate and class. It drives the
                // THTTLTSuat list, where class "02" groups are skipped.
                Functions.GroupTableAllowZero(Rpt_Data_Main, dtrptsale.TableName, "TBL_VAT",
                    "VAT_TAX_ID, VAT_TAX_RATE,ITEM_CLASS_ID",
                    "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                // TBL_CHECK sums the rows by item and op. Its row count and ITEM_OP_ID values
                // decide whether totals are shown unsigned and how TCKhau1 is built.
                Functions.GroupTableAllowZero(Rpt_Data_Main, dtrptsale.TableName, "TBL_CHECK",
                    "ITEM_ID, ITEM_OP_ID",
                    "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                HD.HHDVu hhdvu = null;
                // listorder numbers ordinary lines and dem_xullymem_vinbinh numbers class "02"
                // lines. The sotrang pair holds the current page, the tongtrang pair the final
                // page count, and the dem_so_dong pair the cumulative printed line count for each
                // kind.
                int listorder = 0, dem_xullymem_vinbinh = 0, sotrang_hanghoa = 0, sotrang_vinbinh = 0;
                int tongtrang_hanghoa = 0, tongtrang_vinbinh = 0;
                int dem_so_dong_xuong_hang_mem_hang_hoa = 0, dem_so_dong_xuong_hang_mem_vin_binh = 0;
                string strDescAdj = string.Empty, strDescAdjItem = string.Empty;
                foreach (DataRow dr in dtrptsale.Rows)
                {
                    // Ordinary lines become full HHDVu entries. Lines that stay class "02" take
                    // the else branch, which zeroes the standard fields and carries their values
                    // in TTKhac instead.
                    if (dr["ITEM_CLASS_ID"].ToString() != "02")
                    {
                        hhdvu = new HD.HHDVu();
                        //xu ly cho tung mat hang hoa 
                        List<HD.TTin> listTtin = new List<HD.TTin>();
                        // Car or motor items carry two TTin entries, VIN under "SKhung" and
                        // ENGINE_NUMBER under "SMay", both with LHHDTrung "1". They take TChat 5
                        // whatever their op.
                        if (dr["ITEM_TYPE_ID"].ToString() == ItemType.CARMOTOR)
                        {
                            hhdvu.TChat = 5; //E5, Dong xu ly mo rong du lieu tren to khai
                            HD.TTin ttin = new HD.TTin();
                            ttin.LHHDTrung = "1"; //1:So khung; 2:So BKS
                            ttin.TTruong = "SKhung"; //T3
                            ttin.DLieu = dr["VIN"].ToString(); //T7, So khung cua phuong renbevan
                            listTtin.Add(ttin);
                            ttin = new HD.TTin();
                            ttin.LHHDTrung = "1"; //1:So khung; 2:So BKS
                            ttin.TTruong = "SMay"; //T3
                            ttin.DLieu = dr["ENGINE_NUMBER"].ToString(); //T7, So may cua phuong renbevan
                            listTtin.Add(ttin);
                        }
                        else if (dr["ITEM_TYPE_ID"].ToString() == ItemType.SHIPPING)
                        {
                            // Shipping items carry the header's VEHICLE_ID under "BKSPTVChuyen"
                            // with LHHDTrung "2". Item type is tested before op code, so a
                            // shipping item with op "11180101" still gets TChat 5.
                            hhdvu.TChat = 5; //E5, Dong xu ly mo rong du lieu tren to khai
                            HD.TTin ttin = new HD.TTin();
                            ttin.LHHDTrung = "2"; //1:So khung; 2:So BKS
                            ttin.TTruong = "BKSPTVChuyen"; //T3
                            ttin.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();
                            listTtin.Add(ttin);
                        }
                        else if (dr["ITEM_OP_ID"].ToString() == "11180101")
                        {
                            // Op "11180101" gets TChat 3. The same op code later makes negative
                            // prices, quantities, amounts and totals print as positive when no
                            // adjustment row exists.
                            hhdvu.TChat = 3;
                        }
                        else if (dr["ITEM_OP_ID"].ToString() == "13000026" || dr["ITEM_OP_ID"].ToString() == "13000013" || dr["ITEM_OP_ID"].ToString() == "13000019" || dr["ITEM_OP_ID"].ToString() == "13000022")
                        {
                            // Four op codes map to TChat 2; every remaining line gets 1.
                            hhdvu.TChat = 2;
                        }
                        else
                        {
                            hhdvu.TChat = 1; // 1:Hang hoa, dich vu; 2: thong tin khuyen mai; 3: CK; 4:Ghi chu
                        }
                        // Only lines with a non-zero AMOUNT or a non-empty DESCRIPTION use up a
                        // number. A blank line gets STT 0 without moving the counter, so amounts
                        // 100, 0 with no description, then 50 number as 1, 0, 2.
                        if (System.Convert.ToDecimal(dr["AMOUNT"]) != 0 || dr["DESCRIPTION"].ToString()!=string.Empty)
                        {
                            listorder++;
                        }
                        if (System.Convert.ToDecimal(dr["AMOUNT"]) == 0 && dr["DESCRIPTION"].ToString() == string.Empty)
                        {
                            hhdvu.STT = 0;
                        }
                        else
                        {
                            hhdvu.STT = listorder;
                        }   
                        hhdvu.MHHDVu = dr["ITEM_ID"].ToString();
                        // In adjustment mode each line's description gets a note naming the
                        // adjusted invoice's template, series, number and date. A negative
                        // quantity, amount, unit price or warehouse quantity selects the first
                        // text. Otherwise any positive quantity, amount or unit price selects the
                        // second. All-zero lines get the neutral third text.
                        if (dtAdjMaster.Rows.Count > 0)
                        {
                            if (System.Convert.ToDecimal(dr["QUANTITY"]) < 0 || (decimal)dr["AMOUNT"] < 0 || System.Convert.ToDecimal(dr["UNIT_PRICE"]) < 0 || System.Convert.ToDecimal(dr["QUANTITY_WH"]) < 0)
                            {
                                // The casts need VAT_TRAN_DATE to be a non-null DateTime on the
                                // adjusted invoice. PadLeft(2) pads with a space, so day 5 prints
                                // as " 5", unlike the zero-padded dates built later.
                                strDescAdj = " (Điều chỉnh giảm cho hóa đơn Mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + " ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + " số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + " ngày " + ((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]).Day.ToString().PadLeft(2) + " tháng " + ((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]).Month.ToString().PadLeft(2) + " năm " + ((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]).Year + ")";
                            }
                            else if (System.Convert.ToDecimal(dr["QUANTITY"]) > 0 || System.Convert.ToDecimal(dr["AMOUNT"]) > 0 || System.Convert.ToDecimal(dr["UNIT_PRICE"]) > 0)
                            {
                                strDescAdj = " (Điều chỉnh tăng cho hóa đơn Mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + " ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + " số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + " ngày " + ((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]).Day.ToString().PadLeft(2) + " tháng " + ((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]).Month.ToString().PadLeft(2) + " năm " + ((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]).Year + ")";
                            }
                            else
                            {
                                strDescAdj = " (Điều chỉnh cho hóa đơn Mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + " ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + " số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + " ngày " + ((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]).Day.ToString().PadLeft(2) + " tháng " + ((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]).Month.ToString().PadLeft(2) + " năm " + ((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]).Year + ")";
                            }
                            // strDescAdjItem is both the printed name and the text whose length
                            // drives the line count below, so the adjustment note adds printed
                            // lines.
                            strDescAdjItem = dr["DESCRIPTION"].ToString() + strDescAdj; //ghi chu hang hoa
                        }
                        else
                        {
                            strDescAdjItem = dr["DESCRIPTION"].ToString();
                        }
                        hhdvu.THHDVu = strDescAdjItem;
                        // Estimates printed lines as length / CHAR_BREAK + 1 when there is a
                        // remainder, otherwise 1. With CHAR_BREAK 40, a 95-character text adds
                        // 95/40 + 1 = 3 lines, and an empty text adds 1. The count is cumulative
                        // over all ordinary lines.
                        if (CHAR_BREAK != 0)
                        {
                            if (strDescAdjItem.Length % CHAR_BREAK > 0)
                            {
                                 dem_so_dong_xuong_hang_mem_hang_hoa = dem_so_dong_xuong_hang_mem_hang_hoa + System.Convert.ToInt16(strDescAdjItem.Length / CHAR_BREAK) + 1;
                            }
                            else
                            {
                                 dem_so_dong_xuong_hang_mem_hang_hoa++;
                            }
                        }
                        // The page number advances by at most one per row. With NUM_MULTI_PAGE 20,
                        // cumulative counts 18, 23 and 41 give pages 1, 2 (23 > 20*1) and 3 (41 >
                        // 20*2). sotrang starts at 0, so a first row already beyond the limit
                        // still gets page 1.
                        if (dem_so_dong_xuong_hang_mem_hang_hoa <= NUM_MULTI_PAGE)
                        {
                            sotrang_hanghoa = 1;
                        }
                        else if (dem_so_dong_xuong_hang_mem_hang_hoa > NUM_MULTI_PAGE * sotrang_hanghoa)
                        {
                            sotrang_hanghoa = sotrang_hanghoa + 1;
                        }

                        // Stores the page in the working row so the last-page filter after the
                        // loop can select this row by page number.
                        dr["PAGE"] = sotrang_hanghoa;
                        
                        // Each ordinary line carries its page number under "RowNum", formatted
                        // with the configured separators.
                        List<HD.TTin> listTtinOther = new List<HD.TTin>();
                        HD.TTin ttinOther = new HD.TTin();
                        ttinOther.TTruong = "RowNum"; //T6 Thong tin truong du lieu mo rong
                        ttinOther.KDLieu = "numeric"; //T6, Thong tin kieu du lieu
                        ttinOther.DLieu = Functions.ConvertToString(sotrang_hanghoa, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                        listTtinOther.Add(ttinOther);
                        // The unit text is the DM_UNIT value for UNIT_ID_WH when that column is
                        // filled, otherwise for UNIT_ID.
                        if (dr["UNIT_ID_WH"].ToString() == string.Empty)
                        {
                            hhdvu.DVTinh = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", dr["UNIT_ID"].ToString()); //T4
                        }
                        else
                        {
                            hhdvu.DVTinh = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", dr["UNIT_ID_WH"].ToString());
                        }
                        // For op "11180101" lines outside adjustment mode, a negative rounded
                        // value is printed as positive; in adjustment mode the sign is kept. Price
                        // and quantity round to 2 decimals, amount and discount to 0. Math.Round
                        // on decimal rounds halves to even, so -150000.5 becomes -150000 and then
                        // 150000.
                        if (dr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)dr["UNIT_PRICE"], 2) < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            hhdvu.DGia = Math.Round(System.Convert.ToDecimal(dr["UNIT_PRICE"]), 2) * -1;//T5, Don gia ban hang chua thue
                        }
                        else
                        {
                            hhdvu.DGia = Math.Round(System.Convert.ToDecimal(dr["UNIT_PRICE"]), 2);//T5, Don gia ban hang chua thue
                        }
                        if (dr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)dr["QUANTITY_WH"],2) < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            hhdvu.SLuong = Math.Round(System.Convert.ToDecimal(dr["QUANTITY_WH"]), 2) * -1;
                        }
                        else
                        {
                            hhdvu.SLuong = Math.Round(System.Convert.ToDecimal(dr["QUANTITY_WH"]), 2);
                        }
                        if (dr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)dr["AMOUNT"], 0) < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            hhdvu.ThRenbevan = Math.Round(System.Convert.ToDecimal(dr["AMOUNT"]), 0) * -1; //T6, Thanh renbevan hang hoa chua bao gom thue GTGT
                        }
                        else
                        {
                            hhdvu.ThRenbevan = Math.Round(System.Convert.ToDecimal(dr["AMOUNT"]), 0); //T6, Thanh renbevan hang hoa chua bao gom thue GTGT
                        }
                        if (dr["ITEM_OP_ID"].ToString() == "11180101" && Math.Round((decimal)dr["DISCOUNT_AMOUNT"],0) < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            hhdvu.STCKhau = Math.Round(System.Convert.ToDecimal(dr["DISCOUNT_AMOUNT"]), 0) * -1; //T6, So renbevan chiet khau
                        }
                        else
                        {
                            hhdvu.STCKhau = Math.Round(System.Convert.ToDecimal(dr["DISCOUNT_AMOUNT"]), 0); //T6, So renbevan chiet khau
                        }
                        // Maps tax ids to the printed rate: "99" to KCT, "YY" to KKKNT, "05A" and
                        // "07" to fixed KHAC text, "00" to 0%. A blank id leaves TSuat empty. Any
                        // other id formats VAT_TAX_RATE with TPSTVND decimals and appends "%". The
                        // same mapping is repeated for the tax summary.
                        if (dr["VAT_TAX_ID"].ToString().Trim() == "99")
                        {
                            hhdvu.TSuat = "KCT";//E4, KCT
                        }
                        else if (dr["VAT_TAX_ID"].ToString().Trim() == "YY") //YY: Not pay tax (sepcify reason)
                        {
                            hhdvu.TSuat = "KKKNT";//E4, KKKNT
                        }
                        else if (dr["VAT_TAX_ID"].ToString().Trim() == "05A") // KHAC:0.5%
                        {
                            hhdvu.TSuat = "KHAC:0.5%";//E4, KHAC:0.5%
                        }
                        else if (dr["VAT_TAX_ID"].ToString().Trim() == "07") // KHAC:7%
                        {
                            hhdvu.TSuat = "KHAC:7%";//E4, KHAC:7%
                        }
                        else if (dr["VAT_TAX_ID"].ToString().Trim() == "00")
                        {
                            hhdvu.TSuat = "0%";//E4, 0%
                        }
                        else if (dr["VAT_TAX_ID"].ToString().Trim() == string.Empty)
                        {
                            hhdvu.TSuat = "";//E4,E4.1
                        }
                        else
                        {
                            // Convert.ToDecimal throws on a DBNull VAT_TAX_RATE, so every line
                            // with an unlisted, non-blank tax id needs a rate.
                            hhdvu.TSuat = Functions.ConvertToString(System.Convert.ToDecimal(dr["VAT_TAX_RATE"]), DECIMAL_SYMBOL, THOUSAND_SYMBOL, GARRERIAMain.TPSTVND) + "%";//E4, 10%
                        }
                        // The line's DISCOUNT_RATE is rounded to a whole number, with halves going
                        // to even.
                        hhdvu.TLCKhau = Math.Round(System.Convert.ToDecimal(dr["DISCOUNT_RATE"]), 0); //T6, Ty le chiet khau cua phieu
                        hhdvu.TTKhac = listTtinOther;
                        hhdvu.TTHHDTrung = listTtin;
                        listDSHHDVu.Add(hhdvu);
                    }
                    else
                    {
                        // Class "02" lines get TChat 4, STT 0, no code and zeroed standard values.
                        // Their own number, code, name, unit, price, quantities and amount travel
                        // as TTin entries in TTKhac.
                        hhdvu = new HD.HHDVu();
                        hhdvu.TChat = 4; // 1:Hang hoa, dich vu; 2: thong tin khuyen mai; 3: CK; 4:Ghi chu
                        hhdvu.STT = 0;
                        hhdvu.MHHDVu = string.Empty;
                        strDescAdjItem = dr["DESCRIPTION"].ToString();

                        // Same line estimate as for ordinary lines, but with CHAR_BREAKVB, kept in
                        // a separate cumulative count. The printed text here is the raw
                        // DESCRIPTION, which never gets an adjustment note.
                        if (CHAR_BREAKVB != 0)
                        {
                            if (strDescAdjItem.Length % CHAR_BREAKVB > 0)
                            {
                                dem_so_dong_xuong_hang_mem_vin_binh = dem_so_dong_xuong_hang_mem_vin_binh + System.Convert.ToInt16(strDescAdjItem.Length / CHAR_BREAKVB) + 1;
                            }
                            else
                            {
                                dem_so_dong_xuong_hang_mem_vin_binh++;
                            }
                        }
                        // Same page advance rule with NUM_MULTI_PAGEVB. The result is stored in
                        // PAGE and also written as "RowNumVB".
                        if (dem_so_dong_xuong_hang_mem_vin_binh <= NUM_MULTI_PAGEVB)
                        {
                            sotrang_vinbinh = 1;
                        }
                        else if (dem_so_dong_xuong_hang_mem_vin_binh > NUM_MULTI_PAGEVB * sotrang_vinbinh)
                        {
                            sotrang_vinbinh = sotrang_vinbinh + 1;
                        }
                        dr["PAGE"] = sotrang_vinbinh;

                        List<HD.TTin> listTtinOther = new List<HD.TTin>();
                        HD.TTin ttin = new HD.TTin();
                        ttin.TTruong = "RowNumVB"; //T6 Thong tin truong du lieu mo rong
                        ttin.KDLieu = "numeric"; //T6, Thong tin kieu du lieu
                        ttin.DLieu = Functions.ConvertToString(sotrang_vinbinh, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                        listTtinOther.Add(ttin);
                        hhdvu.THHDVu = strDescAdjItem;
                        hhdvu.DVTinh = string.Empty;
                        hhdvu.DGia = 0;
                        hhdvu.SLuong = 0;
                        hhdvu.ThRenbevan = 0;
                        hhdvu.STCKhau = 0;
                        hhdvu.TSuat = "";
                        hhdvu.TLCKhau = 0;
                        ttin = new HD.TTin();
                        // Numbers class "02" lines separately from ordinary ones, using the same
                        // skip rule for zero-amount, no-description rows. The number is written
                        // under "STT", and a blank row writes "0".
                        if ((decimal)dr["AMOUNT"] != 0 || dr["DESCRIPTION"].ToString()!=string.Empty)
                        {
                            dem_xullymem_vinbinh++;
                        }
                        if ((decimal)dr["AMOUNT"] == 0 && dr["DESCRIPTION"].ToString() == string.Empty)
                        {
                            ttin = new HD.TTin();
                            ttin.TTruong = "STT";
                            ttin.KDLieu = "numeric";
                            ttin.DLieu = "0";
                            listTtinOther.Add(ttin);
                        }
                        else
                        {
                            ttin = new HD.TTin();
                            ttin.TTruong = "STT";
                            ttin.KDLieu = "numeric";
                            ttin.DLieu = Functions.ConvertToString(dem_xullymem_vinbinh, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                            listTtinOther.Add(ttin);
                        }
                        ttin = new HD.TTin();
                        ttin.TTruong = "MVBinh";
                        ttin.KDLieu = "string";
                        ttin.DLieu = dr["ITEM_ID"].ToString();
                        listTtinOther.Add(ttin);
                        ttin = new HD.TTin();
                        ttin.TTruong = "TVBinh";
                        ttin.KDLieu = "string";
                        ttin.DLieu = dr["DESCRIPTION"].ToString();
                        listTtinOther.Add(ttin);
                        ttin = new HD.TTin();
                        ttin.TTruong = "DVTVB";
                        ttin.KDLieu = "string";
                        // DVTVB holds the raw UNIT_ID_WH code, while TDVTVB holds the DM_UNIT
                        // value for that code.
                        ttin.DLieu = dr["UNIT_ID_WH"].ToString();
                        listTtinOther.Add(ttin);
                        ttin = new HD.TTin();
                        ttin.TTruong = "TDVTVB";
                        ttin.KDLieu = "string";
                        ttin.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", dr["UNIT_ID_WH"].ToString());
                        listTtinOther.Add(ttin);
                        ttin = new HD.TTin();
                        ttin.TTruong = "DGiaVB";
                        ttin.KDLieu = "numeric";
                        // Zero values are written as the literal "0" rather than through the
                        // formatter. Non-zero prices and quantities are rounded to 2 decimals, and
                        // the amount to 0 further down, before formatting.
                        if (System.Convert.ToDecimal(dr["UNIT_PRICE"]) != 0)
                        {
                            ttin.DLieu = Functions.ConvertToString(Math.Round((decimal)dr["UNIT_PRICE"], 2), DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                        }
                        else
                        {
                            ttin.DLieu = "0";
                        }
                        listTtinOther.Add(ttin);
                        ttin = new HD.TTin();
                        ttin.TTruong = "SLGiao";
                        ttin.KDLieu = "numeric";
                        if (System.Convert.ToDecimal(dr["QUANTITY_ISSUE"]) != 0)
                        {
                            ttin.DLieu = Functions.ConvertToString(Math.Round((decimal)dr["QUANTITY_ISSUE"], 2), DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                        }
                        else
                        {
                            ttin.DLieu = "0";
                        }
                        listTtinOther.Add(ttin);
                        ttin = new HD.TTin();
                        ttin.TTruong = "SLNhan";
                        ttin.KDLieu = "numeric";
                        // QUANTITY_RECEIPT is non-zero only on receipt-type rows. On issue rows
                        // SLGiao and SLTon both show QUANTITY_WH.
                        if (System.Convert.ToDecimal(dr["QUANTITY_RECEIPT"]) != 0)
                        {
                            ttin.DLieu = Functions.ConvertToString(Math.Round((decimal)dr["QUANTITY_RECEIPT"], 2), DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                        }
                        else
                        {
                            ttin.DLieu = "0";
                        }
                        listTtinOther.Add(ttin);
                        ttin = new HD.TTin();
                        ttin.TTruong = "SLTon";
                        ttin.KDLieu = "numeric";
                        if (System.Convert.ToDecimal(dr["QUANTITY_BALANCE"]) != 0)
                        {
                            ttin.DLieu = Functions.ConvertToString(Math.Round((decimal)dr["QUANTITY_BALANCE"], 2), DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                        }
                        else
                        {
                            ttin.DLieu = "0";
                        }
                        listTtinOther.Add(ttin);
                        ttin = new HD.TTin();
                        ttin.TTruong = "ThRenbevanVB";
                        ttin.KDLieu = "numeric";
                        // The class "02" amount keeps whatever sign the receipt handling gave it,
                        // because the op "11180101" unsigning is never applied to these lines.
                        if (System.Convert.ToDecimal(dr["AMOUNT"]) != 0)
                        {
                            ttin.DLieu = Functions.ConvertToString(Math.Round((decimal)dr["AMOUNT"], 0), DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                        }
                        else
                        {
                            ttin.DLieu = "0";
                        }
                        listTtinOther.Add(ttin);
                        hhdvu.TTKhac = listTtinOther;
                        listDSHHDVu.Add(hhdvu);
                    }
                }
                #endregion

                #region "TToan"
                
                // Invoice totals: amounts without tax, total with tax and its text form, tax, and
                // discount. They are taken from the grouped table in adjustment mode and from the
                // pre-grouping snapshot otherwise.
                string strTemplate = string.Empty;
                HD.TToan tToan = new HD.TToan();
                decimal dec_TgTCThue = 0, dec_TgTTTBSo = 0, dec_TgTThue = 0;
                string strTgTTTBChu = string.Empty, strTgTTTBChu2 = string.Empty;
                decimal decGetSumShell = 0, decGetSumShell2 = 0, TCKhau = 0;
                DataTable dtReplaceTax = new DataTable();
                // Reads the invoice this voucher replaces, using REPLACE_PR_KEY, and also fetches
                // PRINTS_ID so CheckLHDTT32 can classify it. An empty result means no replacement.
                strSQLCommand = "SELECT TOP 1 " + voucherManaer.ObjectList[0].DataTable.TableName + ".PR_KEY, " +
                voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_NO, TEMPLATE_SERIE, " +
                voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_SERIE, " +
                voucherManaer.ObjectList[0].DataTable.TableName + ".VAT_TRAN_DATE,PRINTS_ID " +
                                " FROM " + voucherManaer.ObjectList[0].DataTable.TableName +
                                "  WHERE " + voucherManaer.ObjectList[0].DataTable.TableName + ".PR_KEY = @PR_KEY";
                DbCommand cmdReplace = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
                AddParameter(cmdReplace, "@PR_KEY", voucherManaer.ObjectList[0].DataTable.Rows[0]["REPLACE_PR_KEY"].ToString());
                dtReplaceTax =
                    GARRERIAMain.DbMain.LoadDataTable(cmdReplace, "TMP_REPLACE_VAT");
                // In adjustment mode the sums come from dtrptsale. SumGas, SumShell and SumColumn
                // results are rounded to whole units with halves to even. Signs are kept so a
                // decrease shows as a negative total.
                if (dtAdjMaster.Rows.Count > 0)
                {   
                    dec_TgTCThue = Math.Round(SumGas(dtrptsale,"AMOUNT",voucherManaer,GARRERIAMain),0);
                    decGetSumShell = Math.Round(SumShell(dtrptsale, "AMOUNT",voucherManaer,GARRERIAMain), 0);
                    dec_TgTTTBSo = Math.Round(SumGas(dtrptsale,"TOTAL_AMOUNT",voucherManaer,GARRERIAMain), 0);
                    decGetSumShell2 = Math.Round(SumColumn(dtrptsale, "TOTAL_AMOUNT"), 0);
                    dec_TgTThue = Math.Round(SumGas(dtrptsale,"VAT_TAX_AMOUNT",voucherManaer,GARRERIAMain), 0);
                    TCKhau = Math.Round(SumColumn(dtrptsale, "DISCOUNT_AMOUNT"), 0);
                    if (SumColumn(dtrptsale, "TOTAL_AMOUNT") < 0)
                    {
                        // For a negative total, the text from DocRenbevan has its "Âm" replaced by
                        // the decrease wording. A non-negative total gets the increase wording as
                        // a prefix. strTgTTTBChu2 spells the unrounded SumColumn total, and
                        // strTgTTTBChu spells the rounded SumGas total.
                        strTgTTTBChu2 = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtrptsale, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"))).Replace("Âm", "Điều chỉnh giảm");
                    }
                    else
                    {
                        strTgTTTBChu2 = "Điều chỉnh tăng " + new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtrptsale, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                    if (dec_TgTTTBSo < 0)
                    {
                        strTgTTTBChu = new GARRERIAReadNumberVN().DocRenbevan(dec_TgTTTBSo, GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"))).Replace("Âm","Điều chỉnh giảm");   
                    }
                    else
                    {
                        strTgTTTBChu = "Điều chỉnh tăng " + new GARRERIAReadNumberVN().DocRenbevan(dec_TgTTTBSo, GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                }
                else
                {
                    // Outside adjustment mode the same sums use dtCopy. This copy holds the
                    // receipt sign changes but no grouping, so grouping never alters the totals.
                    dec_TgTCThue = Math.Round(SumGas(dtCopy,"AMOUNT",voucherManaer,GARRERIAMain),0);
                    decGetSumShell = Math.Round(SumShell(dtCopy, "AMOUNT",voucherManaer,GARRERIAMain), 0);
                    dec_TgTTTBSo = Math.Round(SumGas(dtCopy,"TOTAL_AMOUNT",voucherManaer,GARRERIAMain), 0);
                    decGetSumShell2 = Math.Round(SumColumn(dtCopy, "TOTAL_AMOUNT"), 0);
                    dec_TgTThue = Math.Round(SumGas(dtCopy,"VAT_TAX_AMOUNT",voucherManaer,GARRERIAMain), 0);
                    TCKhau = Math.Round(SumColumn(dtCopy, "DISCOUNT_AMOUNT"), 0);
                    strTgTTTBChu2 = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtCopy, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    strTgTTTBChu = new GARRERIAReadNumberVN().DocRenbevan(dec_TgTTTBSo, GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                }

                // TCKhau1 holds the amount of op "11180101" lines, and it is added to the discount
                // total written as TTCKTMai.
                decimal TCKhau1 = 0;
                // With exactly one TBL_CHECK row and op "11180101" outside adjustment mode, every
                // negative total is shown as positive and both text totals are spelled again from
                // the positive value. Any other single op leaves the totals signed and TCKhau1 at
                // 0.
                if (Rpt_Data_Main.Tables["TBL_CHECK"].Rows.Count==1)
                {
                    if (Rpt_Data_Main.Tables["TBL_CHECK"].Rows[0]["ITEM_OP_ID"].ToString() == "11180101")
                    {
                        if (dec_TgTCThue < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            dec_TgTCThue = dec_TgTCThue * -1;
                        }
                        if (decGetSumShell < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            decGetSumShell = decGetSumShell * -1;
                        }
                        if (dec_TgTTTBSo < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            dec_TgTTTBSo = dec_TgTTTBSo * -1;
                        }
                        if (decGetSumShell2 < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            decGetSumShell2 = decGetSumShell2 * -1;
                        }
                        if (dec_TgTThue < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            dec_TgTThue = dec_TgTThue * -1;
                        }
                        if (TCKhau < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            TCKhau = TCKhau * -1;
                        }
                        // The text total is recomputed from dtCopy. That matches the earlier
                        // source, because this path runs only outside adjustment mode.
                        if (SumColumn(dtCopy, "TOTAL_AMOUNT") < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            strTgTTTBChu2 = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtCopy, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }
                        if (dec_TgTTTBSo < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            strTgTTTBChu = new GARRERIAReadNumberVN().DocRenbevan(dec_TgTTTBSo * -1, GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                        }

                        // Outside adjustment mode a negative amount is added as positive. In
                        // adjustment mode its sign is kept, so a -50,000 line adds 50,000 in the
                        // first case and -50,000 in the second.
                        if (Rpt_Data_Main.Tables["TBL_CHECK"].Rows[0]["ITEM_OP_ID"].ToString() == "11180101" && System.Convert.ToDecimal(Rpt_Data_Main.Tables["TBL_CHECK"].Rows[0]["AMOUNT"]) < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            TCKhau1 = TCKhau1 + (System.Convert.ToDecimal(Rpt_Data_Main.Tables["TBL_CHECK"].Rows[0]["AMOUNT"]) * -1);
                        }
                        else if (Rpt_Data_Main.Tables["TBL_CHECK"].Rows[0]["ITEM_OP_ID"].ToString() == "11180101")
                        {
                            TCKhau1 = TCKhau1 + System.Convert.ToDecimal(Rpt_Data_Main.Tables["TBL_CHECK"].Rows[0]["AMOUNT"]);
                        }
                        // For ADJUST_TYPE CKTMERROR the row's EMPLOYEE_COMMISSION is added too.
                        // Here that happens only when the single row's op is "11180101".
                        if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString()==GARRERIA.ShareBusiness.Prints.PrintAdjust.CKTMERROR)
                        {
                            TCKhau1 = TCKhau1 + System.Convert.ToDecimal(Rpt_Data_Main.Tables["TBL_CHECK"].Rows[0]["EMPLOYEE_COMMISSION"]);
                        }
                    }
                }
                else
                {
                    // With zero or several TBL_CHECK rows, every "11180101" row adds its amount
                    // under the same sign rule. With CKTMERROR every row, whatever its op, adds
                    // its EMPLOYEE_COMMISSION. No rows leaves TCKhau1 at 0.
                    foreach (DataRow drRows in Rpt_Data_Main.Tables["TBL_CHECK"].Rows)
                    {
                        if (drRows["ITEM_OP_ID"].ToString() == "11180101" && System.Convert.ToDecimal(drRows["AMOUNT"]) < 0 && dtAdjMaster.Rows.Count == 0)
                        {
                            TCKhau1 = TCKhau1 + (System.Convert.ToDecimal(drRows["AMOUNT"]) * -1);
                        }
                        else if (drRows["ITEM_OP_ID"].ToString() == "11180101")
                        {
                            TCKhau1 = TCKhau1 + System.Convert.ToDecimal(drRows["AMOUNT"]);
                        }  
                        if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.CKTMERROR)
                        {
                            TCKhau1 = TCKhau1 + System.Convert.ToDecimal(drRows["EMPLOYEE_COMMISSION"]);
                        }                       
                    }
                }

                // One LTSuat per TBL_VAT group that is not class "02", using the same rate mapping
                // as the lines. Tax and taxable amount are rounded to whole units.
                List<HD.LTSuat> listTToanLTSuat = new List<HD.LTSuat>();
                foreach (DataRow drVAT in Rpt_Data_Main.Tables["TBL_VAT"].Rows)
                {
                    if (drVAT["ITEM_CLASS_ID"].ToString() != "02")
                    {
                        HD.LTSuat lTSuat = new HD.LTSuat();

                        if (drVAT["VAT_TAX_ID"].ToString().Trim() == "99")
                        {
                            strTemplate = "KCT";
                        }
                        else if (drVAT["VAT_TAX_ID"].ToString().Trim() == "YY") //YY: Not pay tax (sepcify reason)
                        {
                            strTemplate = "KKKNT";
                        }
                        else if (drVAT["VAT_TAX_ID"].ToString().Trim() == "05A")
                        {
                            strTemplate = "KHAC:0.5%";
                        }
                        else if (drVAT["VAT_TAX_ID"].ToString().Trim() == "07")
                        {
                            strTemplate = "KHAC:7%";
                        }
                        else if (drVAT["VAT_TAX_ID"].ToString().Trim() == "00")
                        {
                            strTemplate = "0%";
                        }
                        else if (drVAT["VAT_TAX_ID"].ToString().Trim() == string.Empty)
                        {
                            strTemplate = "";
                        }
                        else
                        {
                            strTemplate = Functions.ConvertToString(System.Convert.ToDecimal(drVAT["VAT_TAX_RATE"]), DECIMAL_SYMBOL, THOUSAND_SYMBOL, GARRERIAMain.TPSTVND) + "%";
                        }
                       lTSuat.TSuat = strTemplate;
                       // The taxable amount and tax are unsigned only in the case that also
                       // unsigned the totals: a single TBL_CHECK row with op "11180101" and no
                       // adjustment row. Otherwise the summed signs are kept.
                       if (Rpt_Data_Main.Tables["TBL_CHECK"].Rows.Count == 1)
                       {
                           if (Rpt_Data_Main.Tables["TBL_CHECK"].Rows[0]["ITEM_OP_ID"].ToString() == "11180101")
                           {
                               if (System.Convert.ToDecimal(drVAT["VAT_TAX_AMOUNT"]) < 0 && dtAdjMaster.Rows.Count == 0)
                               {
                                   lTSuat.TThue = Math.Round((System.Convert.ToDecimal(drVAT["VAT_TAX_AMOUNT"]) * -1), 0);
                               }
                               else
                               {
                                   lTSuat.TThue = Math.Round((System.Convert.ToDecimal(drVAT["VAT_TAX_AMOUNT"])), 0);
                               }
                               if (System.Convert.ToDecimal(drVAT["AMOUNT"]) < 0 && dtAdjMaster.Rows.Count == 0)
                               {
                                   lTSuat.ThRenbevan = Math.Round((System.Convert.ToDecimal(drVAT["AMOUNT"]) * -1), 0);
                               }
                               else
                               {
                                   lTSuat.ThRenbevan = Math.Round((System.Convert.ToDecimal(drVAT["AMOUNT"])), 0);
                               }
                           }
                           else
                           {
                               lTSuat.TThue = Math.Round((System.Convert.ToDecimal(drVAT["VAT_TAX_AMOUNT"])), 0);
                               lTSuat.ThRenbevan = Math.Round((System.Convert.ToDecimal(drVAT["AMOUNT"])), 0);
                           }
                       }
                       else
                       {
                            lTSuat.TThue = Math.Round((System.Convert.ToDecimal(drVAT["VAT_TAX_AMOUNT"])), 0);
                            lTSuat.ThRenbevan = Math.Round((System.Convert.ToDecimal(drVAT["AMOUNT"])), 0);
                       }
                       listTToanLTSuat.Add(lTSuat);
                    }
                }
                #endregion

                #region "TTChung"
                _ = voucherManaer.ObjectList[1].DataTable;
                HD.DLHDon dLHDon = new HD.DLHDon();
                HD.TTChung tTChung = new HD.TTChung();
                HD.NDHDon nDHDon = new HD.NDHDon();
                // PBan comes from the system variable that matches the template kind GetPrintsType
                // reports for this print id and series, and "2.0.0" for any other kind. The lookup
                // runs once per comparison.
                if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU1)
                {
                    tTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDGTGT").ToString();
                }
                else if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU2)
                {
                    tTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDBH").ToString();
                }
                else if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
                {
                    tTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_PXK").ToString();
                }
                else
                {
                    tTChung.PBan = "2.0.0";
                }
                // Header identifiers come from the print settings row, while the number, date,
                // payment method, currency and rate come from the voucher header.
                tTChung.THDon = printrow["PRINTS_NAME"].ToString();
                tTChung.KHMSHDon = printrow["TEMPLATE_PRINTS"].ToString();
                tTChung.SHDon = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                // NLap uses the invariant-looking yyyy-MM-dd pattern, so 5 March gives "…-03-05".
                // The cast throws if VAT_TRAN_DATE is DBNull.
                tTChung.NLap = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                tTChung.KHHDon = printrow["PRINTS_SERIE"].ToString();
                tTChung.HTTToan = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());
                tTChung.DVTTe = voucherManaer.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                // The exchange rate is written rounded to a whole number, with halves going to
                // even.
                tTChung.TGia = Math.Round(System.Convert.ToDecimal(voucherManaer.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"]), 0);
                HD.TTHDLQuan tTHDLQuan = new HD.TTHDLQuan();
                
                string stComments = string.Empty;
                string stClassInv = string.Empty;
                // A replaced invoice fills TTHDLQuan with TCHDon "1", its identifiers and a note
                // naming it. The note is built with Functions.ConvertDateToString, while
                // NLHDCLQuan uses yyyy-MM-dd.
                if (dtReplaceTax.Rows.Count > 0)
                {
                    stComments = "Hóa đơn thay thế cho hóa đơn số " + dtReplaceTax.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtReplaceTax.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtReplaceTax.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtReplaceTax.Rows[0]["VAT_TRAN_DATE"]);
                    tTHDLQuan.TCHDon = "1";
                    // LHDCLQuan is "3" when CheckLHDTT32 reports true for the related invoice's
                    // PRINTS_ID and "1" otherwise.
                    if (CheckLHDTT32(GARRERIAMain, dtReplaceTax.Rows[0]["PRINTS_ID"].ToString()))
                    {
                        stClassInv = "3";
                    }
                    else
                    {
                        stClassInv = "1";
                    }
                    tTHDLQuan.LHDCLQuan = stClassInv;
                    tTHDLQuan.KHMSHDCLQuan = dtReplaceTax.Rows[0]["TEMPLATE_SERIE"].ToString();
                    tTHDLQuan.KHHDCLQuan = dtReplaceTax.Rows[0]["VAT_TRAN_SERIE"].ToString();
                    tTHDLQuan.SHDCLQuan = dtReplaceTax.Rows[0]["VAT_TRAN_NO"].ToString();
                    tTHDLQuan.NLHDCLQuan = ((DateTime)dtReplaceTax.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                    tTHDLQuan.GChu = stComments;
                }

                string strAdjTax = string.Empty;
                // This block runs after the replacement block. When a voucher has both a replaced
                // and an adjusted invoice, TCHDon becomes "2" and the related identifiers are
                // those of the adjusted one. GChu keeps the replacement note, and the adjustment
                // note goes to NDDChinh instead.
                if (dtAdjMaster.Rows.Count > 0)
                {
                    strAdjTax = "Điều chỉnh cho ký hiệu mẫu số hóa đơn " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + ", ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + ", số hóa đơn " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]);
                    tTHDLQuan.TCHDon = "2";
                    if (CheckLHDTT32(GARRERIAMain, dtAdjMaster.Rows[0]["PRINTS_ID"].ToString()))
                    {
                        stClassInv = "3";
                    }
                    else
                    {
                        stClassInv = "1";
                    }
                    tTHDLQuan.LHDCLQuan = stClassInv;
                    tTHDLQuan.KHMSHDCLQuan = dtAdjMaster.Rows[0]["TEMPLATE_SERIE"].ToString();
                    tTHDLQuan.KHHDCLQuan = dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"].ToString();
                    tTHDLQuan.SHDCLQuan = dtAdjMaster.Rows[0]["VAT_TRAN_NO"].ToString();
                    tTHDLQuan.NLHDCLQuan = ((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                }
                tTChung.TTHDLQuan = tTHDLQuan;
                // MSTTCGP is a fixed literal, not read from settings, so every XMLTT78 export
                // carries the same value.
                tTChung.MSTTCGP = "0101447725";
                tToan.TgTCThue = dec_TgTCThue;
                tToan.TgTTTBSo = dec_TgTTTBSo;
                tToan.TgTTTBChu = strTgTTTBChu;
                tToan.TgTThue = dec_TgTThue;
                // Adds the rounded discount sum to TCKhau1. For example, discounts of 20,000 plus
                // one "11180101" line of -50,000 outside adjustment mode give 70,000.
                tToan.TTCKTMai = TCKhau + TCKhau1;
                tToan.THTTLTSuat = listTToanLTSuat;
                nDHDon.NBan = nBan;
                nDHDon.NMua = nMua;
                nDHDon.DSHHDVu = listDSHHDVu;
                nDHDon.TToan = tToan;
                // Total pages for ordinary lines, with c as the cumulative line count. If c <=
                // NUM_ONE_PAGE the total is 1. If c <= NUM_MULTI_PAGE it is 2. Otherwise it is c /
                // NUM_MULTI_PAGE, plus 1 when the remainder fits NUM_ONE_PAGE, or plus 2 when it
                // does not. With limits 10 and 20, c = 8 gives 1, 15 gives 2, 40 gives 2, 45 gives
                // 3 and 57 gives 4.
                if (dem_so_dong_xuong_hang_mem_hang_hoa <= NUM_ONE_PAGE)
                {
                    tongtrang_hanghoa = 1;
                }
                else if (dem_so_dong_xuong_hang_mem_hang_hoa <= NUM_MULTI_PAGE)
                {
                    tongtrang_hanghoa = 2;
                }
                else if (dem_so_dong_xuong_hang_mem_hang_hoa > NUM_MULTI_PAGE && NUM_MULTI_PAGE != 0)
                {
                    if (dem_so_dong_xuong_hang_mem_hang_hoa % NUM_MULTI_PAGE == 0)
                    {
                        tongtrang_hanghoa = System.Convert.ToInt16(dem_so_dong_xuong_hang_mem_hang_hoa / NUM_MULTI_PAGE);
                    }
                    else if (dem_so_dong_xuong_hang_mem_hang_hoa % NUM_MULTI_PAGE <= NUM_ONE_PAGE)
                    {
                        tongtrang_hanghoa = System.Convert.ToInt16(dem_so_dong_xuong_hang_mem_hang_hoa / NUM_MULTI_PAGE) + 1;
                    }
                    else
                    {
                        tongtrang_hanghoa = System.Convert.ToInt16(dem_so_dong_xuong_hang_mem_hang_hoa / NUM_MULTI_PAGE) + 2;
                    }
                }
                // Selects the ordinary rows whose stored PAGE equals the total minus one. For a
                // total of 3, the rows marked page 2 are counted for "NumRow". The filter is built
                // from an integer, so no quoting is involved.
                DataView dvTemp = new DataView(dtrptsale, "PAGE = " + (tongtrang_hanghoa - 1) + " AND ITEM_CLASS_ID <> '02' ", "", DataViewRowState.CurrentRows);
                int tongdong = 0;
                foreach (DataRow dr in dvTemp.ToTable().Rows)
                {
                    // Counts printed lines the same way as the paging loop, except the description
                    // is trimmed first and never carries the adjustment note.
                    if (CHAR_BREAK != 0)
                    {
                        if (dr["DESCRIPTION"].ToString().Trim().Length % CHAR_BREAK > 0)
                        {
                            tongdong = tongdong + System.Convert.ToInt16(dr["DESCRIPTION"].ToString().Trim().Length / CHAR_BREAK) + 1;
                        }
                        else
                        {
                            tongdong++;
                        }
                    }
                }
                // Same total-page rule applied to class "02" lines with the VB limits. It feeds
                // "SumPage" and the last-page filter for "NumRowVB".
                if (dem_so_dong_xuong_hang_mem_vin_binh <= NUM_ONE_PAGEVB)
                {
                    tongtrang_vinbinh = 1;
                }
                else if (dem_so_dong_xuong_hang_mem_vin_binh <= NUM_MULTI_PAGEVB)
                {
                    tongtrang_vinbinh = 2;
                }
                else if (dem_so_dong_xuong_hang_mem_vin_binh > NUM_MULTI_PAGEVB && NUM_MULTI_PAGEVB != 0)
                {
                    if (dem_so_dong_xuong_hang_mem_vin_binh % NUM_MULTI_PAGEVB == 0)
                    {
                        tongtrang_vinbinh = System.Convert.ToInt16(dem_so_dong_xuong_hang_mem_vin_binh / NUM_MULTI_PAGEVB);
                    }
                    else if (dem_so_dong_xuong_hang_mem_vin_binh % NUM_MULTI_PAGEVB <= NUM_ONE_PAGEVB)
                    {
                        tongtrang_vinbinh = System.Convert.ToInt16(dem_so_dong_xuong_hang_mem_vin_binh / NUM_MULTI_PAGEVB) + 1;
                    }
                    else
                    {
                        tongtrang_vinbinh = System.Convert.ToInt16(dem_so_dong_xuong_hang_mem_vin_binh / NUM_MULTI_PAGEVB) + 2;
                    }
                }
                DataView dvTemp2 = new DataView(dtrptsale, "PAGE = " + (tongtrang_vinbinh - 1) + " AND ITEM_CLASS_ID = '02' ", "", DataViewRowState.CurrentRows);
                int tongdong2 = 0;
                foreach (DataRow dr in dvTemp2.ToTable().Rows)
                {
                    if (CHAR_BREAKVB != 0)
                    {
                        if (dr["DESCRIPTION"].ToString().Trim().Length % CHAR_BREAKVB > 0)
                        {
                            tongdong2 = tongdong2 + System.Convert.ToInt16(dr["DESCRIPTION"].ToString().Trim().Length / CHAR_BREAKVB) + 1;
                        }
                        else
                        {
                            tongdong2++;
                        }
                    }
                }

                // The stock source comes from the header or from the first detail row, depending
                // on ITEM_SOURCE_ID_ON_HEADER. The else path needs at least one line row, and the
                // cast throws if the config value is not a boolean.
                string strStock = string.Empty;
                if ((bool)voucherManaer.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                {
                    strStock = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }
                else
                {
                    strStock = voucherManaer.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }
                DateTime dt2 = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];
                // Builds the invoice date in words from the localized MSG_DAY, MSG_MONTH and
                // MSG_YEAR texts, with a zero-padded day and month, so 5 March prints "05" and
                // "03". readdayE uses the MSG_*2 texts with the same numbers.
                string readday = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + dt2.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + dt2.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + dt2.Year;
                string readdayE = GARRERIAMain.MsgManager.Localize("MSG_DAY2") + " " + dt2.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH2") + " " + dt2.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR2") + " " + dt2.Year;
                List<HD.TTin> listttinkhac = new List<HD.TTin>();
                HD.TTin ttk = new HD.TTin();
                ttk.TTruong = "SumPage"; //T3
                ttk.KDLieu = "numeric"; //T6
                // SumPage is the larger of the two page totals, so a layout with 2 ordinary pages
                // and 3 class "02" pages reports 3.
                if (tongtrang_hanghoa >= tongtrang_vinbinh)
                {
                    ttk.DLieu = Functions.ConvertToString(tongtrang_hanghoa, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                }
                else
                {
                    ttk.DLieu = Functions.ConvertToString(tongtrang_vinbinh, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                }
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "SumRowNum"; //T3
                ttk.KDLieu = "numeric"; //T6
                // The cumulative line counts and the configured limits are exported as well,
                // giving the layout everything the paging above used.
                ttk.DLieu = Functions.ConvertToString(dem_so_dong_xuong_hang_mem_hang_hoa, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "SumRowNumVB"; //T3
                ttk.KDLieu = "numeric"; //T6
                ttk.DLieu = Functions.ConvertToString(dem_so_dong_xuong_hang_mem_vin_binh, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NumRow"; //T3
                ttk.KDLieu = "numeric"; //T6
                ttk.DLieu = Functions.ConvertToString(tongdong, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NumRowVB"; //T3
                ttk.KDLieu = "numeric"; //T6
                ttk.DLieu = Functions.ConvertToString(tongdong2, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NumRowOnePage"; //T3
                ttk.KDLieu = "numeric"; //T6
                ttk.DLieu = Functions.ConvertToString(NUM_ONE_PAGE, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NumRowOnePageVB"; //T3
                ttk.KDLieu = "numeric"; //T6
                ttk.DLieu = Functions.ConvertToString(NUM_ONE_PAGEVB, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NumRowMultiPage"; //T3
                ttk.KDLieu = "numeric"; //T6
                ttk.DLieu = Functions.ConvertToString(NUM_MULTI_PAGE, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NumRowMultiPageVB"; //T3
                ttk.KDLieu = "numeric"; //T6
                ttk.DLieu = Functions.ConvertToString(NUM_MULTI_PAGEVB, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NLChu"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = readday;
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NLChuE"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = readdayE;
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "IsIni"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = "false";
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "IsPhathanh"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = "true";
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "MTCHDon"; //T3
                ttk.KDLieu = "string"; //T6
                // The code argument becomes MTCHDon. The same value is passed to Upload after
                // signing.
                ttk.DLieu = code;
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "MKho"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "TKho"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NgHang"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = strStock;
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "PTNXuat"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "Ten2"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = printrow["PR_DETAIL_NAME"].ToString();
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NgLap"; //T3
                ttk.KDLieu = "string"; //T6
                // The creator name and DVi come from the logged-in user, not from the voucher, so
                // the same voucher exported by another user carries different values.
                ttk.DLieu = GARRERIAMain.UserInfo.UserName;
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "DVi"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "CCu"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "TCKy"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = printrow["PR_DETAIL_NAME_EN"].ToString().ToUpper();
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NKy"; //T3
                ttk.KDLieu = "date"; //T6
                // NKy is the server's current date, not the invoice date, formatted yyyy-MM-dd.
                // NKChu spells that date with lower-cased localized texts.
                ttk.DLieu = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd");
                listttinkhac.Add(ttk);
                DateTime dtNKyChu = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date;
                string strNKyChu = GARRERIAMain.MsgManager.Localize("MSG_DAY").ToLower() + " " + dtNKyChu.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH").ToLower() + " " + dtNKyChu.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR").ToLower()+ " "+ dtNKyChu.Year.ToString();
                ttk = new HD.TTin();
                ttk.TTruong = "NKChu"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = strNKyChu;
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "TRenbevanVB"; //T3
                ttk.KDLieu = "numeric"; //T6
                // A zero total is written as the literal "0" rather than passed through the
                // formatter, the same as the per-line numeric fields.
                if (decGetSumShell != 0)
                {
                    ttk.DLieu = Functions.ConvertToString(decGetSumShell, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                }
                else
                {
                    ttk.DLieu = "0";
                }
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "TTTToan"; //T3
                ttk.KDLieu = "numeric"; //T6
                if (decGetSumShell2 != 0)
                {
                    ttk.DLieu = Functions.ConvertToString(decGetSumShell2, DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                }
                else
                {
                    ttk.DLieu = "0";
                }
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "TTTToanChu"; //T3
                ttk.KDLieu = "string"; //T6
                // TTTToanChu is the text of the unrounded SumColumn total. It can differ from
                // TgTTTBChu, which spells the rounded SumGas total.
                ttk.DLieu = strTgTTTBChu2;
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NDCKhau"; //T3
                ttk.KDLieu = "string"; //T6
                ttk.DLieu = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS2"].ToString();
                listttinkhac.Add(ttk);
                ttk = new HD.TTin();
                ttk.TTruong = "NDDChinh"; //T3
                ttk.KDLieu = "string"; //T6
                // NDDChinh holds the adjustment note, and stays empty when the voucher adjusts
                // nothing.
                ttk.DLieu = strAdjTax;
                listttinkhac.Add(ttk);
                dLHDon.TTChung = tTChung;
                dLHDon.NDHDon = nDHDon;
                dLHDon.TTKhac = listttinkhac;
                HD.HDon hDon = new HD.HDon();
                hDon.DLHDon = dLHDon;
                // Only EINV_FORM "YES" attaches an MCCQT object. Any other value, including "yes"
                // in lower case, leaves it unset.
                if (printrow["EINV_FORM"].ToString()== "YES")
                {
                    MCCQT mCQT = new MCCQT();                    
                    hDon.MCCQT = mCQT;
                }
                // Writes the HD tree. Only this branch passes pr_key to CreateXML; the other two
                // pass the file name and path only.
                CreateXML(hDon,filename, path,pr_key);
                #endregion

                #endregion
            }
            else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML") && report_name!= "RPT_HD01")
            {
                #region Invoice For Tax Code ShareBusiness.Prints
                // invoiceData shape. Header and seller fields are copied directly, and
                // adjustmentType starts at "0" until a replaced or adjusted invoice sets "2" or
                // "3" further down.
                invoiceData invoiceData = new ShareBusiness.Prints.invoiceData();
                invoiceData.sellerAppRecordId = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                invoiceData.invoiceAppRecordId = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_KEY"].ToString();
                invoiceData.invoiceType = printrow["PRINTS_TYPE_ID"].ToString();
                invoiceData.templateCode = printrow["TEMPLATE_PRINTS"].ToString();
                invoiceData.invoiceSeries = printrow["PRINTS_SERIE"].ToString();
                invoiceData.invoiceNumber = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                invoiceData.invoiceName = printrow["PRINTS_NAME"].ToString();
                invoiceData.invoiceIssuedDate = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                invoiceData.signedDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd");
                invoiceData.submittedDate = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString("yyyy-MM-dd");                
                invoiceData.currencyCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                invoiceData.exchangeRate = Functions.ConvertToString(voucherManaer.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"], DECIMAL_SYMBOL, THOUSAND_SYMBOL);
                invoiceData.invoiceNote = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS2"].ToString();
                invoiceData.adjustmentType = "0";
                invoiceData.sellerLegalName = printrow["PR_DETAIL_NAME"].ToString().ToUpper();
                invoiceData.sellerTaxCode = printrow["TAX_FILE_NUMBER"].ToString();
                invoiceData.sellerAddressLine = printrow["ADDRESS"].ToString();
                invoiceData.sellerPhoneNumber = printrow["PHONE"].ToString();
                invoiceData.sellerEmail = string.Empty;
                invoiceData.sellerBankName = printrow["BANK_NAME"].ToString();
                invoiceData.sellerBankAccount = printrow["BANK_ACCOUNT"].ToString();
                invoiceData.sellerContactPersonName = printrow["PR_DETAIL_NAME2"].ToString();
                // This lookup asks for PHONE, EMAIL and BANK_ACCOUNT. A missing partner row leaves
                // all three buyer fields empty.
                DataRow drSingleTax = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PHONE,EMAIL,BANK_ACCOUNT", "PR_DETAIL_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                invoiceData.buyerDisplayName = string.Empty;
                invoiceData.buyerLegalName = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                invoiceData.buyerTaxCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                invoiceData.buyerAddressLine = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
                if (drSingleTax != null)
                {
                    invoiceData.buyerPhoneNumber = drSingleTax["PHONE"].ToString();
                    invoiceData.buyerEmail = drSingleTax["EMAIL"].ToString();
                    invoiceData.buyerBankAccount = drSingleTax["BANK_ACCOUNT"].ToString();
                }
                else
                {
                    invoiceData.buyerPhoneNumber = string.Empty;
                    invoiceData.buyerEmail = string.Empty;
                    invoiceData.buyerBankAccount = string.Empty;
                }
                invoiceData.comments = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                invoiceData.buyerCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                payment payment = new payment();
                payment.paymentMethodName = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());
                payment.paymentAmount = string.Empty;
                invoiceData.payments = payment;
                invoiceData.delivery = string.Empty;
                decimal GetSumGas, GetSumShell, TotalGasAmount, GetSumStringTotalAmount, GetVATSum;
                string GetStringTotalAmount;
                List<item> listItem = new List<item>();
                List<itemVB> listItemVB = new List<itemVB>();
                // Same working-table preparation as the XMLTT78 branch, but without the PAGE
                // column and with UNIT_ID replaced at copy time. The unit code written later
                // therefore already holds the DM_UNIT lookup value.
                DataTable dt = voucherManaer.ObjectList[1].DataTable.Copy();
                dt.DefaultView.Sort = "LIST_ORDER ASC";
                DataTable DtResult = dt.DefaultView.ToTable(true);
                dsTemp.Tables.Add(DtResult.Copy());
                DataTable dtrptsale = DtResult.Clone();
                dtrptsale.TableName = "Rpt_Sale";
                Rpt_Data_Main.Tables.Add(dtrptsale);
                foreach (DataRow dumRow in dsTemp.Tables[0].Rows)
                {
                    DataRow rowRptSale = dtrptsale.NewRow();
                    rowRptSale.ItemArray = ((object[])(dumRow.ItemArray.Clone()));
                    rowRptSale["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", rowRptSale["UNIT_ID"].ToString());
                    dtrptsale.Rows.Add(rowRptSale);
                }
                DataColumn column = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
                dtrptsale.Columns.Add(column);
                dtrptsale.AcceptChanges();
                // Only the columns this shape reads are added. No VIN, engine number or type
                // columns are used here.
                column = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                if (dtrptsale.Columns.IndexOf("TO_ITEM_STATUS_ID") < 0)
                {
                    column = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dtrptsale.Columns.Add(column);
                }
                column = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                if (dtrptsale.Columns.IndexOf("ITEM_SOURCE_ID") < 0)
                {
                    column = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dtrptsale.Columns.Add(column);
                }
                if (dtrptsale.Columns.IndexOf("COG_UNIT_PRICE") < 0)
                {
                    column = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    dtrptsale.Columns.Add(column);
                }
                if (dtrptsale.Columns.IndexOf("COG_AMOUNT") < 0)
                {
                    column = new DataColumn("COG_AMOUNT", System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    dtrptsale.Columns.Add(column);
                }
                if (dtrptsale.Columns.IndexOf("COG_AMOUNT_ORIG") < 0)
                {
                    column = new DataColumn("COG_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    dtrptsale.Columns.Add(column);
                }
                if (voucherManaer != null)
                {
                    foreach (DataRow rowSale in dtrptsale.Rows)
                    {
                        DataRow drIssue = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(rowSale["ITEM_STATUS_ID"]);
                        if (drIssue != null)
                        {
                            rowSale["ITEM_STATUS_NAME"] = drIssue["ITEM_STATUS_NAME"];
                        }
                        DataRow drReceive = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(rowSale["TO_ITEM_STATUS_ID"]);
                        if (drReceive != null)
                        {
                            rowSale["TO_ITEM_STATUS_NAME"] = drReceive["ITEM_STATUS_NAME"];
                        }
                        DataRow drItemClass = voucherManaer.GetDm("DM_ITEM").Rows.Find(rowSale["ITEM_ID"]);
                        if (drItemClass != null)
                        {
                            rowSale["ITEM_CLASS_ID"] = drItemClass["ITEM_CLASS_ID"];
                        }
                        if (rowSale["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            rowSale["ITEM_CLASS_ID"] = "01";
                        }
                        // The "02" overrides here lack the non-empty guard on ITEM_OP_ID_XUATBAN
                        // and the ITEM_OP_ID_VB test used by the XMLTT78 branch, so more rows can
                        // keep class "02" in this shape.
                        if (Functions.InListAbsolute(rowSale["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()))
                        {
                            rowSale["ITEM_CLASS_ID"] = "01";
                        }
                        if (GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != string.Empty)
                        {
                            if (Functions.InListAbsolute(rowSale["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                            {
                                rowSale["ITEM_CLASS_ID"] = "01";
                            }
                        }
                        DataRow drItemOp = voucherManaer.GetDm("DM_ITEM_OP").Rows.Find(rowSale["ITEM_OP_ID"]);
                        if (drItemOp != null && drItemOp["OP_TYPE"].ToString() == IssueReceive.RECEIVE)
                        {
                            rowSale["QUANTITY_RECEIPT"] = (decimal)rowSale["QUANTITY_WH"];
                            rowSale["QUANTITY_BALANCE"] = (decimal)rowSale["QUANTITY_WH"] * -1;
                            rowSale["AMOUNT"] = (decimal)rowSale["AMOUNT"] * -1;
                            rowSale["VAT_TAX_AMOUNT"] = (decimal)rowSale["VAT_TAX_AMOUNT"] * -1;
                            rowSale["TOTAL_AMOUNT"] = (decimal)rowSale["TOTAL_AMOUNT"] * -1;
                            rowSale["AMOUNT_ORIG"] = (decimal)rowSale["AMOUNT_ORIG"] * -1;
                            rowSale["VAT_TAX_AMOUNT_ORIG"] = (decimal)rowSale["VAT_TAX_AMOUNT_ORIG"] * -1;
                            rowSale["TOTAL_AMOUNT_ORIG"] = (decimal)rowSale["TOTAL_AMOUNT_ORIG"] * -1;
                            rowSale["DISCOUNT_AMOUNT"] = (decimal)rowSale["DISCOUNT_AMOUNT"] * -1;
                            rowSale["DISCOUNT_AMOUNT_ORIG"] = (decimal)rowSale["DISCOUNT_AMOUNT_ORIG"] * -1;
                        }
                        else
                        {
                            rowSale["QUANTITY_BALANCE"] = (decimal)rowSale["QUANTITY_WH"];
                            rowSale["QUANTITY_ISSUE"] = (decimal)rowSale["QUANTITY_WH"];
                        }
                        if (rowSale["ITEM_SOURCE_ID"].ToString() == string.Empty)
                        {
                            rowSale["ITEM_SOURCE_ID"] = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                        }
                    }
                    dtrptsale.AcceptChanges();
                }
                // The snapshot again comes before grouping, and the non-adjustment totals below
                // are computed from it.
                DataTable dtCopy = dtrptsale.Copy();
                if ((bool)voucherManaer.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
                {
                    Functions.GroupTableAllowZero(Rpt_Data_Main, dtrptsale.TableName, dtrptsale.TableName,
                    "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE",
                    "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                    dtrptsale = Rpt_Data_Main.Tables[dtrptsale.TableName];
                }
                column = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                dtrptsale.AcceptChanges();


                // Counts rows whose class differs from the trimmed VB_ITEM_CLASS system variable,
                // after any grouping. The split into items and itemsVB below compares against the
                // literal "02" instead.
                int liColumnCounts = 0;
                foreach (object objItem in dtrptsale.Rows)
                {
                    if (((DataRow)objItem)["ITEM_CLASS_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString().Trim())
                    {
                        liColumnCounts += 1;
                    }
                }


                // Loads the adjusted invoice by ADJUST_PR_KEY. Only the number, series, template
                // and date are selected here, so this shape never classifies the related invoice.
                strSQLCommand = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE  FROM "
                                + voucherManaer.ObjectList[0].TableName + " WHERE PR_KEY = @PR_KEY";
                DbCommand cmdAdjust = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
                AddParameter(cmdAdjust, "@PR_KEY", voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_PR_KEY"].ToString());
                DataTable dtAdjMaster =
                    GARRERIAMain.DbMain.LoadDataTable(cmdAdjust, "TMP_ADJUST_VAT");
   
                // Turns each negative value on the working rows positive, so every item line
                // prints unsigned. dtCopy still keeps the signs, which is why the totals below
                // take the absolute value of each sum.
                foreach (DataRow dr in dtrptsale.Rows)
                {
                    if ((decimal)dr["UNIT_PRICE"] < 0)
                    {
                        dr["UNIT_PRICE"] = (decimal)dr["UNIT_PRICE"] * -1;
                    }
                    if ((decimal)dr["UNIT_PRICE_ORIG"] < 0)
                    {
                        dr["UNIT_PRICE_ORIG"] = (decimal)dr["UNIT_PRICE_ORIG"] * -1;
                    }
                    if ((decimal)dr["AMOUNT"] < 0)
                    {
                        dr["AMOUNT"] = (decimal)dr["AMOUNT"] * -1;
                    }
                    if ((decimal)dr["AMOUNT_ORIG"] < 0)
                    {
                        dr["AMOUNT_ORIG"] = (decimal)dr["AMOUNT_ORIG"] * -1;
                    }
                    if ((decimal)dr["QUANTITY"] < 0)
                    {
                        dr["QUANTITY"] = (decimal)dr["QUANTITY"] * -1;
                    }
                    if ((decimal)dr["QUANTITY_WH"] < 0)
                    {
                        dr["QUANTITY_WH"] = (decimal)dr["QUANTITY_WH"] * -1;
                    }
                    if ((decimal)dr["QUANTITY_EXTRA"] < 0)
                    {
                        dr["QUANTITY_EXTRA"] = (decimal)dr["QUANTITY_EXTRA"] * -1;
                    }
                    if ((decimal)dr["VAT_TAX_AMOUNT"] < 0)
                    {
                        dr["VAT_TAX_AMOUNT"] = (decimal)dr["VAT_TAX_AMOUNT"] * -1;
                    }
                    if ((decimal)dr["VAT_TAX_AMOUNT_ORIG"] < 0)
                    {
                        dr["VAT_TAX_AMOUNT_ORIG"] = (decimal)dr["VAT_TAX_AMOUNT_ORIG"] * -1;
                    }
                    if ((decimal)dr["TOTAL_AMOUNT"] < 0)
                    {
                        dr["TOTAL_AMOUNT"] = (decimal)dr["TOTAL_AMOUNT"] * -1;
                    }
                    if ((decimal)dr["AMOUNT_ORIG"] < 0)
                    {
                        dr["TOTAL_AMOUNT_ORIG"] = (decimal)dr["TOTAL_AMOUNT_ORIG"] * -1;
                    }
                    if ((decimal)dr["QUANTITY_EXTRA"] < 0)
                    {
                        dr["QUANTITY_EXTRA"] = (decimal)dr["QUANTITY_EXTRA"] * -1;
                    }
                    if ((decimal)dr["QUANTITY_ISSUE"] < 0)
                    {
                        dr["QUANTITY_ISSUE"] = (decimal)dr["QUANTITY_ISSUE"] * -1;
                    }
                    if ((decimal)dr["QUANTITY_RECEIPT"] < 0)
                    {
                        dr["QUANTITY_RECEIPT"] = (decimal)dr["QUANTITY_RECEIPT"] * -1;
                    }
                    if ((decimal)dr["QUANTITY_BALANCE"] < 0)
                    {
                        dr["QUANTITY_BALANCE"] = (decimal)dr["QUANTITY_BALANCE"] * -1;
                    }
                }

                DataRow drResult = null;
                // Pads with blank "01" rows until the count reaches TOTAL_GAS_LINE. With a limit
                // of 10 and 7 counted rows, 3 rows are added. The (int) cast throws unless the
                // config value is boxed as an int.
                int so_dong_hathap_maax = (int)voucherManaer.GetConfigValue("TOTAL_GAS_LINE");
                if (liColumnCounts < so_dong_hathap_maax)
                {
                    for (int i = 1; i <= (so_dong_hathap_maax - liColumnCounts); i++)
                    {
                        drResult = dtrptsale.NewRow();
                        drResult["ITEM_CLASS_ID"] = "01";
                        // Padding rows have AMOUNT 0 and a DBNull DESCRIPTION, so they get line
                        // number 0. Their zero values leave every sum unchanged.
                        drResult["VAT_TAX_RATE"] = voucherManaer.ObjectList[1].GetFirstRowValue("VAT_TAX_RATE");
                        drResult["LIST_ORDER"] = 0;
                        drResult["UNIT_PRICE"] = 0;
                        drResult["QUANTITY"] = 0;
                        drResult["QUANTITY_WH"] = 0;
                        drResult["AMOUNT"] = 0;
                        drResult["AMOUNT_ORIG"] = 0;
                        drResult["QUANTITY_EXTRA"] = 0;
                        drResult["QUANTITY_ISSUE"] = 0;
                        drResult["QUANTITY_RECEIPT"] = 0;
                        drResult["QUANTITY_BALANCE"] = 0;
                        drResult["VAT_TAX_RATE"] = 0;
                        drResult["VAT_TAX_AMOUNT"] = 0;
                        drResult.EndEdit();
                        dtrptsale.Rows.Add(drResult);
                        dtrptsale.AcceptChanges();
                    }
                } 
                // Ordinary and class "02" lines are numbered independently, using the same rule
                // that blank rows do not use up a number.
                int listorder = 0, listorderVB = 0;
                foreach (DataRow dr in dtrptsale.Rows)
                {
                    //xu ly cho tung mat hang hoa 
                    if (dr["ITEM_CLASS_ID"].ToString() != "02")
                    {
                        item item = new item();
                        if ((decimal)dr["AMOUNT"] != 0 || dr["DESCRIPTION"].ToString() != string.Empty)
                        {
                            listorder++;
                        }
                        if ((decimal)dr["AMOUNT"] == 0 && dr["DESCRIPTION"].ToString() == string.Empty)
                        {
                            item.lineNumber = 0;
                        }
                        else
                        {
                            item.lineNumber = listorder;
                        }
                        item.itemCode = dr["ITEM_ID"].ToString();
                        item.itemName = dr["DESCRIPTION"].ToString();
                        item.unitCodeWh = dr["UNIT_ID_WH"].ToString();
                        item.unitCode = dr["UNIT_ID"].ToString();
                        item.unitName = dr["UNIT_ID"].ToString();
                        item.unitPrice = (decimal)dr["UNIT_PRICE"];
                        // When the header has no receiving warehouse, the quantity is the
                        // warehouse quantity; otherwise it is QUANTITY. quantityWh always holds
                        // QUANTITY_WH.
                        if (voucherManaer.ObjectList[0].DataTable.Rows[0]["warehouse_id_receive"].ToString() == string.Empty)
                        {
                            item.quantity = (decimal)dr["QUANTITY_WH"];
                        }
                        else
                        {
                            item.quantity = (decimal)dr["QUANTITY"];
                        }
                        item.quantityWh = (decimal)dr["QUANTITY_WH"];
                        item.itemTotalAmountWithoutVat = (decimal)dr["AMOUNT"];
                        item.vatPercentage = (decimal)dr["VAT_TAX_RATE"];
                        item.vatAmount = (decimal)dr["VAT_TAX_AMOUNT"];
                        item.promotion = 0;
                        listItem.Add(item);
                    }
                    //Renbevan mat hang vin binh
                    else
                    {
                        itemVB itemVB = new itemVB();
                        if ((decimal)dr["AMOUNT"] != 0 || dr["DESCRIPTION"].ToString() != string.Empty)
                        {
                            listorderVB++;
                        }
                        if ((decimal)dr["AMOUNT"] == 0 && dr["DESCRIPTION"].ToString() == string.Empty)
                        {
                            itemVB.lineNumber = 0;
                        }
                        else
                        {
                            itemVB.lineNumber = listorderVB;
                        }
                        itemVB.itemCode = dr["ITEM_ID"].ToString();
                        itemVB.itemName = dr["DESCRIPTION"].ToString();
                        itemVB.unitCode = dr["UNIT_ID"].ToString();
                        itemVB.unitName = dr["UNIT_ID"].ToString();
                        itemVB.unitPrice = (decimal)dr["UNIT_PRICE"];
                        itemVB.quantityIssue = (decimal)dr["QUANTITY_ISSUE"];
                        itemVB.quantityReceipt = (decimal)dr["QUANTITY_RECEIPT"];
                        itemVB.quantityBalance = (decimal)dr["QUANTITY_BALANCE"];
                        itemVB.itemTotalAmountWithoutVat = (decimal)dr["AMOUNT"];
                        listItemVB.Add(itemVB);
                    }
                }
                invoiceData.items = listItem;
                invoiceData.itemsVB = listItemVB;

                string strVatTaxRate = string.Empty;
                DataTable dtRepMaster;
                strSQLCommand = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE  FROM " + voucherManaer.ObjectList[0].DataTable.TableName + " WHERE PR_KEY = @PR_KEY";
                DbCommand cmdReplace = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
                AddParameter(cmdReplace, "@PR_KEY", voucherManaer.ObjectList[0].DataTable.Rows[0]["REPLACE_PR_KEY"].ToString());
                dtRepMaster = GARRERIAMain.DbMain.LoadDataTable(cmdReplace, "TMP_REPLACE_VAT");
                // In adjustment mode the sums run over dtrptsale, which already holds absolute
                // line values, while the other path sums signed dtCopy values and takes the
                // absolute value of the result. Lines of +100 and -30 thus give 130 here and 70
                // there.
                if (dtAdjMaster.Rows.Count > 0)
                {
                    if (SumGas(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        GetSumGas = SumGas(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                    }
                    else
                    {
                        GetSumGas = SumGas(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain);
                    }
                    if (SumShell(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        GetSumShell = SumShell(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                    }
                    else
                    {
                        GetSumShell = SumShell(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain);
                    }
                    if (SumGas(dtrptsale, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        TotalGasAmount = SumGas(dtrptsale, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                    }
                    else
                    {
                        TotalGasAmount = SumGas(dtrptsale, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain);
                    }
                    if (SumColumn(dtrptsale, "TOTAL_AMOUNT") < 0)
                    {
                        GetSumStringTotalAmount = SumColumn(dtrptsale, "TOTAL_AMOUNT") * -1;
                    }
                    else
                    {
                        GetSumStringTotalAmount = SumColumn(dtrptsale, "TOTAL_AMOUNT");
                    }
                    if (SumGas(dtrptsale, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        GetVATSum = SumGas(dtrptsale, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                    }
                    else
                    {
                        GetVATSum = SumGas(dtrptsale, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain);
                    }
                    if (SumColumn(dtrptsale, "TOTAL_AMOUNT") < 0)
                    {
                        GetStringTotalAmount = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtrptsale, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                    else
                    {
                        GetStringTotalAmount = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtrptsale, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }                    
                }
                else
                {
                    // Outside adjustment mode, every total is the absolute value of the signed
                    // snapshot sum. The text total spells that positive value without any increase
                    // or decrease prefix.
                    if (SumGas(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        GetSumGas = SumGas(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                    }
                    else
                    {
                        GetSumGas = SumGas(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain);
                    }
                    if (SumShell(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        GetSumShell = SumShell(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain) * -1;
                    }
                    else
                    {
                        GetSumShell = SumShell(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain);
                    }
                    if (SumGas(dtCopy, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        TotalGasAmount = SumGas(dtCopy, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                    }
                    else
                    {
                        TotalGasAmount = SumGas(dtCopy, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain);
                    }
                    if (SumColumn(dtCopy, "TOTAL_AMOUNT") < 0)
                    {
                        GetSumStringTotalAmount = SumColumn(dtCopy, "TOTAL_AMOUNT") * -1;
                    }
                    else
                    {
                        GetSumStringTotalAmount = SumColumn(dtCopy, "TOTAL_AMOUNT");
                    }
                    if (SumGas(dtCopy, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        GetVATSum = SumGas(dtCopy, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) * -1;
                    }
                    else
                    {
                        GetVATSum = SumGas(dtCopy, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain);
                    }
                    if (SumColumn(dtCopy, "TOTAL_AMOUNT") < 0)
                    {
                        GetStringTotalAmount = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtCopy, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency,
                                    System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                    else
                    {
                        GetStringTotalAmount = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtCopy, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency,
                                    System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                }
                // The single tax breakdown uses the first ordinary row with a non-empty tax id. A
                // non-zero rate is formatted, id "99" becomes "/", and everything else, including
                // no matching row, becomes "0".
                DataView dvTemp = new DataView(dtrptsale, "ITEM_CLASS_ID <> '02'  AND VAT_TAX_ID <> ''", "",
                    DataViewRowState.CurrentRows);
                if (dvTemp.Count > 0)
                {
                    if ((decimal)dvTemp[0]["VAT_TAX_RATE"] != 0)
                    {
                        strVatTaxRate = Functions.ConvertToString((decimal)dvTemp[0]["VAT_TAX_RATE"], DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL, GARRERIAMain.TPSTVND);
                    }
                    else if (dvTemp[0]["VAT_TAX_ID"].ToString().Trim() == "99")
                    {
                        strVatTaxRate = "/";
                    }
                    else
                    {
                        strVatTaxRate = "0";
                    }
                }
                else
                {
                    strVatTaxRate = "0";
                }
                invoiceData.invoiceTaxBreakdowns = new List<invoiceTaxBreakdown>();
                invoiceTaxBreakdown invoiceTaxBreakdown = new invoiceTaxBreakdown();
                invoiceTaxBreakdown.vatPercentage = strVatTaxRate;
                invoiceTaxBreakdown.vatTaxableAmount = GetSumGas;
                invoiceTaxBreakdown.vatTaxAmount = GetVATSum;
                invoiceData.invoiceTaxBreakdowns.Add(invoiceTaxBreakdown);
                // Both the line-sum and invoice totals without tax are the SumGas figure, and the
                // totals with tax in both currencies fields are the SumGas TOTAL_AMOUNT figure.
                // totalAmount carries the SumColumn figure.
                invoiceData.sumOfTotalLineAmountWithoutVAT = GetSumGas;
                invoiceData.totalAmountWithoutVAT = GetSumGas;
                invoiceData.totalVATAmount = GetVATSum;
                invoiceData.totalAmountWithVAT = TotalGasAmount;
                invoiceData.totalAmountWithVATFrn = TotalGasAmount;
                invoiceData.totalAmount = GetSumStringTotalAmount;
                invoiceData.totalAmountWithVATInWords = GetStringTotalAmount;
                invoiceData.discountAmount = 0;
                invoiceData.isDiscountAmtPos = false;
                invoiceData.userDefines = GARRERIAMain.UserInfo.UserName;
                invoiceData.sellerLegalName2 = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                invoiceData.buyerContactPersonName = voucherManaer.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                invoiceData.warehouseCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                invoiceData.warehouseName = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                string strStock = string.Empty;
                if ((bool)voucherManaer.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                {
                    strStock = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }
                else
                {
                    strStock = voucherManaer.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }
                invoiceData.itemSoureId = strStock;
                // submittedDateString spells TRAN_DATE, while both invoiceIssuedDateString fields
                // spell VAT_TRAN_DATE, with the plain and the *2 localized texts.
                DateTime dt2 = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string readday = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + dt2.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + dt2.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + dt2.Year;
                invoiceData.submittedDateString = readday;
                invoiceData.itemopCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                invoiceData.shippingmethodName = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_SHIPPING_METHOD"), "DM_SHIPPING_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["SHIPPING_METHOD_ID"].ToString());
                invoiceData.IsConvert = false;
                invoiceData.IsIni = false;
                invoiceData.IsPhathanh = true;
                DateTime dt3 = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];
                string readday2 = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + dt3.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + dt3.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + dt3.Year;
                invoiceData.invoiceIssuedDateString = readday2;
                invoiceData.convertName = string.Empty;
                invoiceData.convertDate = string.Empty;
                string readday3 = GARRERIAMain.MsgManager.Localize("MSG_DAY2") + " " + dt3.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH2") + " " + dt3.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR2") + " " + dt3.Year;
                invoiceData.invoiceIssuedDateString2 = readday3;
                string stComments = string.Empty;
                // A replaced invoice sets adjustmentType "2" and adjustComment. An adjusted
                // invoice, checked afterwards, overwrites both with "3" and its own note.
                if (dtRepMaster.Rows.Count > 0)
                {
                    invoiceData.adjustmentType = "2";
                    stComments = "Hóa đơn thay thế cho hóa đơn số " + dtRepMaster.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtRepMaster.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtRepMaster.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtRepMaster.Rows[0]["VAT_TRAN_DATE"]);
                    invoiceData.adjustComment = stComments;
                }
                string stAdjComment = string.Empty;
                if (dtAdjMaster.Rows.Count > 0)
                {
                    invoiceData.adjustmentType = "3";
                    // ADJUST_TYPE picks the note. ASC and PRICE_ASC get the increase text, DESC
                    // and PRICE_DESC the decrease text, TAXINFO a tax-code text, and anything else
                    // a general text.
                    if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.ASC || voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.PRICE_ASC)
                    {
                        stAdjComment = "Điều chỉnh tăng cho hóa đơn số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]);
                    }
                    else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.DESC || voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.PRICE_DESC)
                    {
                        stAdjComment = "Điều chỉnh giảm cho hóa đơn số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]);
                    }
                    else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.TAXINFO)
                    {
                        stAdjComment = "Điều chỉnh mã số thuế cho hóa đơn số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]);
                        // For the TAXINFO and general adjustment types the amount in words is
                        // replaced by "/", overriding the text computed earlier.
                        invoiceData.totalAmountWithVATInWords = "/";

                    }
                    else
                    {
                        stAdjComment = "Điều chỉnh thông tin cho hóa đơn số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]);
                        invoiceData.totalAmountWithVATInWords = "/";

                    }
                    invoiceData.adjustComment = stAdjComment;
                }
                invoiceData.verificationCode = code;
                invoiceData.printForm = form;
                invoiceData.vehicleCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();
                // DRIVER_NAME is optional on the header table; when the column is absent the
                // driver name is empty instead of throwing.
                if (voucherManaer.ObjectList[0].DataTable.Columns.IndexOf("DRIVER_NAME") >= 0)
                {
                    invoiceData.driverName = voucherManaer.ObjectList[0].DataTable.Rows[0]["DRIVER_NAME"].ToString();
                }
                else
                {
                    invoiceData.driverName = string.Empty;
                }
                DateTime dt4 = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date;
                string strNKyChu = GARRERIAMain.MsgManager.Localize("MSG_DAY").ToLower() + " " + dt4.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH").ToLower() + " " + dt4.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR").ToLower() + " " + dt4.Year;
                invoiceData.signedDateString = strNKyChu;
                invoiceData.sellerFax = printrow["FAX"].ToString();
                invoiceData.totalAmountShell = GetSumShell;
                invoiceData.signName = printrow["PR_DETAIL_NAME_EN"].ToString().ToUpper();
                // Wraps invoiceData in the POS invoice type for serialization. Unlike the XMLTT78
                // branch, pr_key is not passed.
                CreateXML(new GARRERIA.ShareBusiness.POS.invoice() { invoiceData = invoiceData }, filename, path);
                #endregion
            }
            else
            {
                #region Invoice For Tax Code 32
                // InvoiceDataObject shape. The seller object is filled from the print settings row
                // plus the user's organization and name, and the buyer from the header row and the
                // DM_PR_DETAIL lookup.
                NorroNiabject norroNiabject = new NorroNiabject();
                norroNiabject.Pr_Detail_Name = printrow["PR_DETAIL_NAME"].ToString().ToUpper();
                norroNiabject.Tax_File_Number = printrow["TAX_FILE_NUMBER"].ToString();
                norroNiabject.Address = printrow["ADDRESS"].ToString();
                norroNiabject.Phone = printrow["PHONE"].ToString();
                norroNiabject.Fax = printrow["FAX"].ToString();
                norroNiabject.Website = printrow["WEBSITE"].ToString();
                norroNiabject.Bank_Name = printrow["BANK_NAME"].ToString();
                norroNiabject.Bank_Account = printrow["BANK_ACCOUNT"].ToString();
                norroNiabject.Pr_Detail_Name2 = printrow["PR_DETAIL_NAME2"].ToString();
                norroNiabject.Organization_Name = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_ORGANIZATION"), "DM_ORGANIZATION", GARRERIAMain.UserInfo.OrganizationID);
                norroNiabject.User_Name = GARRERIAMain.UserInfo.UserName;

                // This lookup asks for phone, fax and bank data. Each buyer field falls back to an
                // empty string when the partner row is missing.
                DataRow drSingleTax = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PHONE,FAX,BANK_ACCOUNT,BANK_NAME", "PR_DETAIL_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());

                BuyerObject buyerObject = new BuyerObject();
                buyerObject.Name = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                buyerObject.Tax_File_Number = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                buyerObject.Address = voucherManaer.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
                if (drSingleTax != null)
                {
                    buyerObject.Phone = drSingleTax["PHONE"].ToString();
                }
                else
                {
                    buyerObject.Phone = string.Empty;
                }
                if (drSingleTax != null)
                {
                    buyerObject.Fax = drSingleTax["FAX"].ToString();
                }
                else
                {
                    buyerObject.Fax = string.Empty;
                }
                buyerObject.Contact_Person = voucherManaer.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                buyerObject.Payment_Method_Name = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());
                if (drSingleTax != null)
                {
                    buyerObject.Bank_Account = drSingleTax["BANK_ACCOUNT"].ToString();
                }
                else
                {
                    buyerObject.Bank_Account = string.Empty;
                }
                if (drSingleTax != null)
                {
                    buyerObject.Bank_Name = drSingleTax["BANK_NAME"].ToString();
                }
                else
                {
                    buyerObject.Bank_Name = string.Empty;
                }
                buyerObject.Comments = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                buyerObject.Warehouse_Id = voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
                buyerObject.Warehouse_Name = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", voucherManaer.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                buyerObject.Id = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                string strStock = string.Empty;
                if ((bool)voucherManaer.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                {
                    strStock = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }
                else
                {
                    strStock = voucherManaer.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
                }
                buyerObject.Item_Source_Id = strStock;
                // String_Tran_Date spells TRAN_DATE with the localized texts and zero-padded day
                // and month.
                DateTime dt2 = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string readday = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + dt2.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + dt2.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + dt2.Year;
                buyerObject.String_Tran_Date = readday;
                buyerObject.Item_Op_Id = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                buyerObject.Shipping_Method_Name = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_SHIPPING_METHOD"), "DM_SHIPPING_METHOD", voucherManaer.ObjectList[0].DataTable.Rows[0]["SHIPPING_METHOD_ID"].ToString());

                List<ItemObject> listItem = new List<ItemObject>();
                List<ItemVBObject> listItemVB = new List<ItemVBObject>();

                DataTable dt = voucherManaer.ObjectList[1].DataTable.Copy();
                dt.DefaultView.Sort = "LIST_ORDER ASC";
                DataTable DtResult = dt.DefaultView.ToTable(true);

                dsTemp.Tables.Add(DtResult.Copy());
                DataTable dtrptsale = DtResult.Clone();
                dtrptsale.TableName = "Rpt_Sale";
                Rpt_Data_Main.Tables.Add(dtrptsale);
                foreach (DataRow dumRow in dsTemp.Tables[0].Rows)
                {
                    DataRow rowRptSale = dtrptsale.NewRow();
                    // UNIT_ID is replaced by its DM_UNIT value here, so Unit_Id on every exported
                    // line already holds the looked-up value.
                    rowRptSale.ItemArray = ((object[])(dumRow.ItemArray.Clone()));
                    //Them danh sach don vi tinh ban hàng
                    rowRptSale["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", rowRptSale["UNIT_ID"].ToString());
                    dtrptsale.Rows.Add(rowRptSale);
                }
                DataColumn column = new DataColumn("UNIT_PRICE_NO_VAT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
                dtrptsale.Columns.Add(column);
                dtrptsale.AcceptChanges();
                column = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("QUANTITY_ISSUE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("QUANTITY_RECEIPT", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("QUANTITY_BALANCE", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                if (dtrptsale.Columns.IndexOf("TO_ITEM_STATUS_ID") < 0)
                {
                    column = new DataColumn("TO_ITEM_STATUS_ID", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dtrptsale.Columns.Add(column);
                }
                column = new DataColumn("TO_ITEM_STATUS_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                if (dtrptsale.Columns.IndexOf("ITEM_SOURCE_ID") < 0)
                {
                    column = new DataColumn("ITEM_SOURCE_ID", System.Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dtrptsale.Columns.Add(column);
                }
                if (dtrptsale.Columns.IndexOf("COG_UNIT_PRICE") < 0)
                {
                    column = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    dtrptsale.Columns.Add(column);
                }
                if (dtrptsale.Columns.IndexOf("COG_AMOUNT") < 0)
                {
                    column = new DataColumn("COG_AMOUNT", System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    dtrptsale.Columns.Add(column);
                }
                if (dtrptsale.Columns.IndexOf("COG_AMOUNT_ORIG") < 0)
                {
                    column = new DataColumn("COG_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
                    column.DefaultValue = 0;
                    dtrptsale.Columns.Add(column);
                }
                // Same enrichment and class rules as the invoiceData branch, with the same receipt
                // sign changes and source fallback.
                if (voucherManaer != null)
                {
                    foreach (DataRow rowSale in dtrptsale.Rows)
                    {
                        DataRow drIssue = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(rowSale["ITEM_STATUS_ID"]);
                        if (drIssue != null)
                        {
                            rowSale["ITEM_STATUS_NAME"] = drIssue["ITEM_STATUS_NAME"];
                        }
                        DataRow drReceive = voucherManaer.GetDm("DM_ITEM_STATUS").Rows.Find(rowSale["TO_ITEM_STATUS_ID"]);
                        if (drReceive != null)
                        {
                            rowSale["TO_ITEM_STATUS_NAME"] = drReceive["ITEM_STATUS_NAME"];
                        }
                        DataRow drItemClass = voucherManaer.GetDm("DM_ITEM").Rows.Find(rowSale["ITEM_ID"]);
                        if (drItemClass != null)
                        {
                            rowSale["ITEM_CLASS_ID"] = drItemClass["ITEM_CLASS_ID"];
                        }
                        if (rowSale["ITEM_CLASS_ID"].ToString() != "02")
                        {
                            rowSale["ITEM_CLASS_ID"] = "01";
                        }
                        if (Functions.InListAbsolute(rowSale["ITEM_OP_ID"].ToString(), voucherManaer.GetConfigValue("ITEM_OP_ID_XUATBAN").ToString()))
                        {
                            rowSale["ITEM_CLASS_ID"] = "01";
                        }
                        if (GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString() != string.Empty)
                        {
                            if (Functions.InListAbsolute(rowSale["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("METHOD_IE_SHELL_GAS").ToString()))
                            {
                                rowSale["ITEM_CLASS_ID"] = "01";
                            }
                        }
                        DataRow drItemOp = voucherManaer.GetDm("DM_ITEM_OP").Rows.Find(rowSale["ITEM_OP_ID"]);
                        if (drItemOp != null && drItemOp["OP_TYPE"].ToString() == IssueReceive.RECEIVE)
                        {
                            rowSale["QUANTITY_RECEIPT"] = (decimal)rowSale["QUANTITY_WH"];
                            rowSale["QUANTITY_BALANCE"] = (decimal)rowSale["QUANTITY_WH"] * -1;
                            rowSale["AMOUNT"] = (decimal)rowSale["AMOUNT"] * -1;
                            rowSale["VAT_TAX_AMOUNT"] = (decimal)rowSale["VAT_TAX_AMOUNT"] * -1;
                            rowSale["TOTAL_AMOUNT"] = (decimal)rowSale["TOTAL_AMOUNT"] * -1;
                            rowSale["AMOUNT_ORIG"] = (decimal)rowSale["AMOUNT_ORIG"] * -1;
                            rowSale["VAT_TAX_AMOUNT_ORIG"] = (decimal)rowSale["VAT_TAX_AMOUNT_ORIG"] * -1;
                            rowSale["TOTAL_AMOUNT_ORIG"] = (decimal)rowSale["TOTAL_AMOUNT_ORIG"] * -1;
                            rowSale["DISCOUNT_AMOUNT"] = (decimal)rowSale["DISCOUNT_AMOUNT"] * -1;
                            rowSale["DISCOUNT_AMOUNT_ORIG"] = (decimal)rowSale["DISCOUNT_AMOUNT_ORIG"] * -1;
                        }
                        else
                        {
                            rowSale["QUANTITY_BALANCE"] = (decimal)rowSale["QUANTITY_WH"];
                            rowSale["QUANTITY_ISSUE"] = (decimal)rowSale["QUANTITY_WH"];
                        }
                        if (rowSale["ITEM_SOURCE_ID"].ToString() == string.Empty)
                        {
                            rowSale["ITEM_SOURCE_ID"] = voucherManaer.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"];
                        }
                    }
                    dtrptsale.AcceptChanges();
                }
                // The snapshot keeps the signed, ungrouped lines for the non-adjustment totals,
                // exactly as in the other branches.
                DataTable dtCopy = dtrptsale.Copy();
                if ((bool)voucherManaer.GetConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT"))
                {
                    Functions.GroupTableAllowZero(Rpt_Data_Main, dtrptsale.TableName, dtrptsale.TableName,
                    "ITEM_SOURCE_ID,ITEM_ID,DESCRIPTION,UNIT_ID,UNIT_ID_EXTRA,LOT_NO,UNIT_PRICE,COG_UNIT_PRICE,VAT_TAX_ID,VAT_TAX_RATE",
                    "QUANTITY,QUANTITY_WH,QUANTITY_ISSUE,QUANTITY_RECEIPT,QUANTITY_BALANCE,QUANTITY_EXTRA,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,SALE_COST,SALE_COST_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                    dtrptsale = Rpt_Data_Main.Tables[dtrptsale.TableName];
                }
                column = new DataColumn("PROMOTION_ITEM_ID", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("PROMOTION_ITEM_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("PROMOTION_QUANTITY", System.Type.GetType("System.Decimal"));
                column.DefaultValue = 0;
                dtrptsale.Columns.Add(column);
                column = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                column = new DataColumn("ORIGIN", System.Type.GetType("System.String"));
                column.DefaultValue = "";
                dtrptsale.Columns.Add(column);
                dtrptsale.AcceptChanges();


                // Rows counted against VB_ITEM_CLASS decide how many padding rows are added below.
                int liColumnCounts = 0;
                foreach (object objItem in dtrptsale.Rows)
                {
                    if (((DataRow)objItem)["ITEM_CLASS_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString().Trim())
                    {
                        liColumnCounts += 1;
                    }
                }

                strSQLCommand = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE  FROM "
                                + voucherManaer.ObjectList[0].TableName + " WHERE PR_KEY = @PR_KEY";
                DbCommand cmdAdjust = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
                AddParameter(cmdAdjust, "@PR_KEY", voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_PR_KEY"].ToString());
                DataTable dtAdjMaster =
                    GARRERIAMain.DbMain.LoadDataTable(cmdAdjust, "TMP_ADJUST_VAT");
                // Makes every line value non-negative before export; the signed totals still come
                // from dtCopy outside adjustment mode.
                foreach (DataRow rowSale in dtrptsale.Rows)
                {
                    if ((decimal)rowSale["UNIT_PRICE"] < 0)
                    {
                        rowSale["UNIT_PRICE"] = (decimal)rowSale["UNIT_PRICE"] * -1;
                    }
                    if ((decimal)rowSale["UNIT_PRICE_ORIG"] < 0)
                    {
                        rowSale["UNIT_PRICE_ORIG"] = (decimal)rowSale["UNIT_PRICE_ORIG"] * -1;
                    }
                    if ((decimal)rowSale["AMOUNT"] < 0)
                    {
                        rowSale["AMOUNT"] = (decimal)rowSale["AMOUNT"] * -1;
                    }
                    if ((decimal)rowSale["AMOUNT_ORIG"] < 0)
                    {
                        rowSale["AMOUNT_ORIG"] = (decimal)rowSale["AMOUNT_ORIG"] * -1;
                    }
                    if ((decimal)rowSale["QUANTITY"] < 0)
                    {
                        rowSale["QUANTITY"] = (decimal)rowSale["QUANTITY"] * -1;
                    }
                    if ((decimal)rowSale["QUANTITY_WH"] < 0)
                    {
                        rowSale["QUANTITY_WH"] = (decimal)rowSale["QUANTITY_WH"] * -1;
                    }
                    if ((decimal)rowSale["QUANTITY_EXTRA"] < 0)
                    {
                        rowSale["QUANTITY_EXTRA"] = (decimal)rowSale["QUANTITY_EXTRA"] * -1;
                    }
                    if ((decimal)rowSale["VAT_TAX_AMOUNT"] < 0)
                    {
                        rowSale["VAT_TAX_AMOUNT"] = (decimal)rowSale["VAT_TAX_AMOUNT"] * -1;
                    }
                    if ((decimal)rowSale["VAT_TAX_AMOUNT_ORIG"] < 0)
                    {
                        rowSale["VAT_TAX_AMOUNT_ORIG"] = (decimal)rowSale["VAT_TAX_AMOUNT_ORIG"] * -1;
                    }
                    if ((decimal)rowSale["TOTAL_AMOUNT"] < 0)
                    {
                        rowSale["TOTAL_AMOUNT"] = (decimal)rowSale["TOTAL_AMOUNT"] * -1;
                    }
                    if ((decimal)rowSale["AMOUNT_ORIG"] < 0)
                    {
                        rowSale["TOTAL_AMOUNT_ORIG"] = (decimal)rowSale["TOTAL_AMOUNT_ORIG"] * -1;
                    }
                    if ((decimal)rowSale["QUANTITY_EXTRA"] < 0)
                    {
                        rowSale["QUANTITY_EXTRA"] = (decimal)rowSale["QUANTITY_EXTRA"] * -1;
                    }
                    if ((decimal)rowSale["QUANTITY_ISSUE"] < 0)
                    {
                        rowSale["QUANTITY_ISSUE"] = (decimal)rowSale["QUANTITY_ISSUE"] * -1;
                    }
                    if ((decimal)rowSale["QUANTITY_RECEIPT"] < 0)
                    {
                        rowSale["QUANTITY_RECEIPT"] = (decimal)rowSale["QUANTITY_RECEIPT"] * -1;
                    }
                    if ((decimal)rowSale["QUANTITY_BALANCE"] < 0)
                    {
                        rowSale["QUANTITY_BALANCE"] = (decimal)rowSale["QUANTITY_BALANCE"] * -1;
                    }
                }

                DataRow drResult = null;
                int so_dong_hathap_maax = (int)voucherManaer.GetConfigValue("TOTAL_GAS_LINE");
                if (liColumnCounts < so_dong_hathap_maax)
                {
                    for (int i = 1; i <= (so_dong_hathap_maax - liColumnCounts); i++)
                    {
                        drResult = dtrptsale.NewRow();
                        drResult["ITEM_CLASS_ID"] = "01";
                        // Unlike the invoiceData branch, padding rows here keep the VAT_TAX_RATE
                        // returned by GetFirstRowValue. With no VAT_TAX_ID they are still left out
                        // of the tax-rate view.
                        drResult["VAT_TAX_RATE"] = voucherManaer.ObjectList[1].GetFirstRowValue("VAT_TAX_RATE");
                        drResult["LIST_ORDER"] = 0;
                        drResult["UNIT_PRICE"] = 0;
                        drResult["QUANTITY"] = 0;
                        drResult["QUANTITY_WH"] = 0;
                        drResult["AMOUNT"] = 0;
                        drResult["AMOUNT_ORIG"] = 0;
                        drResult["QUANTITY_EXTRA"] = 0;
                        drResult["QUANTITY_ISSUE"] = 0;
                        drResult["QUANTITY_RECEIPT"] = 0;
                        drResult["QUANTITY_BALANCE"] = 0;
                        drResult.EndEdit();
                        dtrptsale.Rows.Add(drResult);
                        dtrptsale.AcceptChanges();
                    }
                }

                // Ordinary lines go to Item and class "02" lines to ItemVB, each numbered on its
                // own counter. Padding rows get List_Order 0.
                int listItemNumber = 0, listItemVBNumber = 0;
                foreach (DataRow dr in dtrptsale.Rows)
                {
                    //xu ly cho tung mat hang hoa 
                    if (dr["ITEM_CLASS_ID"].ToString() != "02")
                    {
                        ItemObject itemObject = new ItemObject();
                        if ((decimal)dr["AMOUNT"] != 0 || dr["DESCRIPTION"].ToString() != string.Empty)
                        {
                            listItemNumber++;
                        }
                        if ((decimal)dr["AMOUNT"] == 0 && dr["DESCRIPTION"].ToString() == string.Empty)
                        {
                            itemObject.List_Order = 0;
                        }
                        else
                        {
                            itemObject.List_Order = listItemNumber;
                        }

                        itemObject.Item_Id = dr["ITEM_ID"].ToString();
                        itemObject.Item_Name = dr["DESCRIPTION"].ToString();
                        itemObject.Unit_Id_Wh = dr["UNIT_ID_WH"].ToString();
                        itemObject.Unit_Id = dr["UNIT_ID"].ToString();
                        itemObject.Unit_Price = (decimal)dr["UNIT_PRICE"];
                        itemObject.Quantity_Wh = (decimal)dr["QUANTITY_WH"];
                        itemObject.Quantity = (decimal)dr["QUANTITY"];
                        itemObject.Amount = (decimal)dr["AMOUNT"];
                        itemObject.Amount_Orig = (decimal)dr["AMOUNT_ORIG"];
                        listItem.Add(itemObject);
                    }
                    else
                    {
                        ItemVBObject itemVBObject = new ItemVBObject();
                        if ((decimal)dr["AMOUNT"] != 0 || dr["DESCRIPTION"].ToString() != string.Empty)
                        {
                            listItemVBNumber++;
                        }
                        if ((decimal)dr["AMOUNT"] == 0 && dr["DESCRIPTION"].ToString() == string.Empty)
                        {
                            itemVBObject.List_Order = 0;
                        }
                        else
                        {
                            itemVBObject.List_Order = listItemVBNumber;
                        }

                        itemVBObject.Item_Id = dr["ITEM_ID"].ToString();
                        itemVBObject.Item_Name = dr["DESCRIPTION"].ToString();
                        itemVBObject.Unit_Id_Wh = dr["UNIT_ID_WH"].ToString();
                        itemVBObject.Unit_Id = dr["UNIT_ID"].ToString();
                        itemVBObject.Unit_Price = (decimal)dr["UNIT_PRICE"];
                        itemVBObject.Quantity_Issue = (decimal)dr["QUANTITY_ISSUE"];

                        itemVBObject.Quantity_Receipt = (decimal)dr["QUANTITY_RECEIPT"];

                        itemVBObject.Quantity_Balance = (decimal)dr["QUANTITY_BALANCE"];
                        itemVBObject.Amount = (decimal)dr["AMOUNT"];
                        itemVBObject.Amount_Orig = (decimal)dr["AMOUNT_ORIG"];
                        listItemVB.Add(itemVBObject);
                    }
                }

                _ = voucherManaer.ObjectList[1].DataTable;

                string strVatTaxRate = string.Empty,
                       strToalAmountGaslChange = string.Empty,
                       strTotalAmountGasChange = string.Empty,
                       strToalVatAmountChange = string.Empty,
                       strToalAmountChange = string.Empty,
                       atrTotalAmountChange = string.Empty,
                       strToalAmountShellChange = string.Empty;

                DataTable dtRepMaster;
                strSQLCommand = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE  FROM "
                                + voucherManaer.ObjectList[0].DataTable.TableName + " WHERE PR_KEY = @PR_KEY";
                DbCommand cmdReplace = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
                AddParameter(cmdReplace, "@PR_KEY", voucherManaer.ObjectList[0].DataTable.Rows[0]["REPLACE_PR_KEY"].ToString());
                dtRepMaster = GARRERIAMain.DbMain.LoadDataTable(cmdReplace, "TMP_REPLACE_VAT");
                // The tax rate text follows the same rule as the invoiceData branch: the first
                // ordinary row with a tax id, "/" for "99", and "0" otherwise.
                DataView dvTemp = new DataView(dtrptsale, "ITEM_CLASS_ID <> '02'  AND VAT_TAX_ID <> ''", "",
                    DataViewRowState.CurrentRows);
                if (dvTemp.Count > 0)
                {
                    if ((decimal)dvTemp[0]["VAT_TAX_RATE"] != 0)
                    {
                        strVatTaxRate = Functions.ConvertToString((decimal)dvTemp[0]["VAT_TAX_RATE"], DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL, GARRERIAMain.TPSTVND);
                    }
                    else if (dvTemp[0]["VAT_TAX_ID"].ToString().Trim() == "99")
                    {
                        strVatTaxRate = "/";
                    }
                    else
                    {
                        strVatTaxRate = "0";
                    }
                }
                else
                {
                    strVatTaxRate = "0";
                }
                // Each total is formatted to a string here rather than kept as a decimal.
                // Adjustment mode sums the already non-negative lines, and the other path formats
                // the absolute value of each signed snapshot sum.
                if (dtAdjMaster.Rows.Count > 0)
                {
                    if (SumGas(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        strToalAmountGaslChange = Functions.ConvertToString((SumGas(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain) * -1), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    else
                    {
                        strToalAmountGaslChange = Functions.ConvertToString((SumGas(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain)), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    if (SumShell(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        strToalAmountShellChange = Functions.ConvertToString((SumShell(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain) * -1), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    else
                    {
                        strToalAmountShellChange = Functions.ConvertToString((SumShell(dtrptsale, "AMOUNT", voucherManaer, GARRERIAMain)), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    if (SumGas(dtrptsale, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        strTotalAmountGasChange = Functions.ConvertToString((SumGas(dtrptsale, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) * -1), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    else
                    {
                        strTotalAmountGasChange = Functions.ConvertToString((SumGas(dtrptsale, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain)), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    if (SumColumn(dtrptsale, "TOTAL_AMOUNT") < 0)
                    {
                        strToalAmountChange = Functions.ConvertToString((SumColumn(dtrptsale, "TOTAL_AMOUNT") * -1), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    else
                    {
                        strToalAmountChange = Functions.ConvertToString((SumColumn(dtrptsale, "TOTAL_AMOUNT")), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    if (SumGas(dtrptsale, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        strToalVatAmountChange = Functions.ConvertToString((SumGas(dtrptsale, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) * -1), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    else
                    {
                        strToalVatAmountChange = Functions.ConvertToString((SumGas(dtrptsale, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain)), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    if (SumColumn(dtrptsale, "TOTAL_AMOUNT") < 0)
                    {
                        atrTotalAmountChange = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtrptsale, "TOTAL_AMOUNT") * -1, GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                    else
                    {
                        atrTotalAmountChange = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtrptsale, "TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                }
                else
                {
                    if (SumGas(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        strToalAmountGaslChange = Functions.ConvertToString((SumGas(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain) * -1), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    else
                    {
                        strToalAmountGaslChange = Functions.ConvertToString((SumGas(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain)), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    if (SumShell(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        strToalAmountShellChange = Functions.ConvertToString((SumShell(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain) * -1), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    else
                    {
                        strToalAmountShellChange = Functions.ConvertToString((SumShell(dtCopy, "AMOUNT", voucherManaer, GARRERIAMain)), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    if (SumGas(dtCopy, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        strTotalAmountGasChange = Functions.ConvertToString((SumGas(dtCopy, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain) * -1), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    else
                    {
                        strTotalAmountGasChange = Functions.ConvertToString((SumGas(dtCopy, "TOTAL_AMOUNT", voucherManaer, GARRERIAMain)), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    if (SumColumn(dtCopy, "TOTAL_AMOUNT") < 0)
                    {
                        strToalAmountChange = Functions.ConvertToString((SumColumn(dtCopy, "TOTAL_AMOUNT") * -1), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    else
                    {
                        strToalAmountChange = Functions.ConvertToString((SumColumn(dtCopy, "TOTAL_AMOUNT")), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    if (SumGas(dtCopy, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) < 0)
                    {
                        strToalVatAmountChange = Functions.ConvertToString((SumGas(dtCopy, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain) * -1), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    else
                    {
                        strToalVatAmountChange = Functions.ConvertToString((SumGas(dtCopy, "VAT_TAX_AMOUNT", voucherManaer, GARRERIAMain)), DECIMAL_SYMBOL,
                            THOUSAND_SYMBOL);
                    }
                    if (SumColumn(dtCopy, "TOTAL_AMOUNT") < 0)
                    {
                        atrTotalAmountChange = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtCopy, "TOTAL_AMOUNT") * -1,
                            GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                    else
                    {
                        atrTotalAmountChange = new GARRERIAReadNumberVN().DocRenbevan(SumColumn(dtCopy, "TOTAL_AMOUNT"),
                            GARRERIAMain.MainCurrency, System.Convert.ToUInt16(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT")));
                    }
                }

                // Only one TaxObject is exported, pairing the chosen rate text with the formatted
                // tax total.
                List<TaxObject> listTax = new List<TaxObject>();
                TaxObject taxObject = new TaxObject();
                taxObject.Vat_Tax_Rate = strVatTaxRate;
                taxObject.Vat_Tax_Amount = strToalVatAmountChange;
                listTax.Add(taxObject);

                InvoiceDataObject invoiceDataObject = new InvoiceDataObject();
                invoiceDataObject.Prints_Id = printrow["PRINTS_ID"].ToString();
                invoiceDataObject.Template_Prints = printrow["TEMPLATE_PRINTS"].ToString();
                invoiceDataObject.Vat_Tran_No = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                invoiceDataObject.Vat_Tran_Date = Functions.ConvertDateToString((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]);
                invoiceDataObject.Vat_Tran_Serie = printrow["PRINTS_SERIE"].ToString();
                invoiceDataObject.Seller = norroNiabject;
                invoiceDataObject.Buyer = buyerObject;
                invoiceDataObject.Item = listItem;
                invoiceDataObject.ItemVB = listItemVB;
                invoiceDataObject.Tax = listTax;
                invoiceDataObject.totalAmountGasWithoutVAT = strToalAmountGaslChange;
                invoiceDataObject.totalAmountGasWithVAT = strTotalAmountGasChange;
                invoiceDataObject.totalAmount = strToalAmountChange;
                invoiceDataObject.totalAmountShell = strToalAmountShellChange;
                invoiceDataObject.String_Total_Amount = atrTotalAmountChange;
                // Looks up the stored invoice file for this report, print id and series. Is_Logo
                // and Is_Background are set only when a row exists, from whether LOGO_DATA and
                // BGR_DATA are non-null; with no row they are left unassigned here.
                string strLogoQuery = "SELECT * FROM DM_INVOICE_FILE WHERE REPORT_NAME = @REPORT_NAME AND PRINTS_ID = @PRINTS_ID AND PRINTS_SERIE = @PRINTS_SERIE";
                DbCommand cmdLogo = GARRERIAMain.DbMain.GetSqlStringCommand(strLogoQuery);
                AddParameter(cmdLogo, "@REPORT_NAME", printrow["REPORT_NAME"].ToString());
                AddParameter(cmdLogo, "@PRINTS_ID", printrow["PRINTS_ID"].ToString());
                AddParameter(cmdLogo, "@PRINTS_SERIE", printrow["PRINTS_SERIE"].ToString());
                DataTable dtLogo = GARRERIAMain.DbMain.LoadDataTable(cmdLogo, "DM_INVOICE_FILE");
                if (dtLogo.Rows.Count > 0)
                {
                    if (dtLogo.Rows[0]["LOGO_DATA"] != DBNull.Value)
                    {
                        invoiceDataObject.Is_Logo = true;
                    }
                    else
                    {
                        invoiceDataObject.Is_Logo = false;
                    }
                    if (dtLogo.Rows[0]["BGR_DATA"] != DBNull.Value)
                    {
                        invoiceDataObject.Is_Background = true;
                    }
                    else
                    {
                        invoiceDataObject.Is_Background = false;
                    }

                }
                // Is_Convert false, Is_Ini false and Is_Phathanh true are fixed for every export
                // from this method, the same values the other two shapes write.
                invoiceDataObject.Is_Convert = false;
                invoiceDataObject.Is_Ini = false;
                invoiceDataObject.Is_Phathanh = true;
                DateTime dt3 = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];
                string readday2 = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + dt3.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + dt3.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + dt3.Year;
                invoiceDataObject.String_Vat_Tran_Date = readday2;
                invoiceDataObject.Converter_Name = string.Empty;
                invoiceDataObject.Convert_Date = string.Empty;
                string readday3 = GARRERIAMain.MsgManager.Localize("MSG_DAY2") + " " + dt3.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH2") + " " + dt3.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR2") + " " + dt3.Year;
                invoiceDataObject.String_Vat_Tran_Date2 = readday3;
                string stComments = string.Empty;
                // Is_Rep and Comment_Rep describe a replaced invoice. Unlike the invoiceData
                // shape, the replacement and adjustment data go to separate fields, so neither
                // overwrites the other.
                if (dtRepMaster.Rows.Count > 0)
                {
                    invoiceDataObject.Is_Rep = true;
                    stComments = "Hóa đơn thay thế cho hóa đơn số " + dtRepMaster.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtRepMaster.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtRepMaster.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtRepMaster.Rows[0]["VAT_TRAN_DATE"]);

                }
                else
                {
                    invoiceDataObject.Is_Rep = false;
                }
                invoiceDataObject.Comment_Rep = stComments;
                string stAdjComment = string.Empty;
                // Is_Edit marks adjustment mode. The note follows the same ADJUST_TYPE rules as
                // the invoiceData branch, and the TAXINFO and general types replace the amount in
                // words with "/".
                if (dtAdjMaster.Rows.Count > 0)
                {
                    invoiceDataObject.Is_Edit = true;
                    if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.ASC || voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.PRICE_ASC)
                    {
                        stAdjComment = "Điều chỉnh tăng cho hóa đơn số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]);
                    }
                    else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.DESC || voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.PRICE_DESC)
                    {
                        stAdjComment = "Điều chỉnh giảm cho hóa đơn số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]);
                    }
                    else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["ADJUST_TYPE"].ToString() == GARRERIA.ShareBusiness.Prints.PrintAdjust.TAXINFO)
                    {
                        stAdjComment = "Điều chỉnh mã số thuế cho hóa đơn số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]);
                        invoiceDataObject.String_Total_Amount = "/";

                    }
                    else
                    {
                        stAdjComment = "Điều chỉnh thông tin cho hóa đơn số " + dtAdjMaster.Rows[0]["VAT_TRAN_NO"] + ", mẫu số " + dtAdjMaster.Rows[0]["TEMPLATE_SERIE"] + ",ký hiệu " + dtAdjMaster.Rows[0]["VAT_TRAN_SERIE"] + ", ngày " + Functions.ConvertDateToString((DateTime)dtAdjMaster.Rows[0]["VAT_TRAN_DATE"]);
                        invoiceDataObject.String_Total_Amount = "/";

                    }
                }
                else
                {
                    invoiceDataObject.Is_Edit = false;
                }
                invoiceDataObject.Comment_Edit = stAdjComment;
                invoiceDataObject.Is_Del = false;
                invoiceDataObject.Is_Cancel = false;
                invoiceDataObject.Verification_code = code;
                invoiceDataObject.Prints_Form = form;
                invoiceDataObject.Vehicle_ID = voucherManaer.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();
                if (voucherManaer.ObjectList[0].DataTable.Columns.IndexOf("DRIVER_NAME") >= 0)
                {
                    invoiceDataObject.Driver_Name = voucherManaer.ObjectList[0].DataTable.Rows[0]["DRIVER_NAME"].ToString();
                }
                else
                {
                    invoiceDataObject.Driver_Name = string.Empty;
                }
                // Sign_Date is the server's current date and time in the format
                // Functions.ConvertDateToString produces. String_Sign_Date spells only the date
                // part.
                invoiceDataObject.Sign_Date = Functions.ConvertDateToString(Functions.GetDateTimeServer(GARRERIAMain));
                DateTime dt4 = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Date;
                string strNKyChu = GARRERIAMain.MsgManager.Localize("MSG_DAY").ToLower() + " " + dt4.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH").ToLower() + " " + dt4.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR").ToLower() + " " + dt4.Year;
                invoiceDataObject.String_Sign_Date = strNKyChu;
                invoiceDataObject.Sign_Name = printrow["PR_DETAIL_NAME_EN"].ToString().ToUpper();
                invoiceDataObject.Comments = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS2"].ToString();
                // Serializes the invoice wrapper, using the same file name and path that are then
                // handed to signing.
                CreateXML(new invoice() { InvoiceData = invoiceDataObject }, filename, path);
                #endregion
            }

            // Only the signing URL is used below. XMLTT78 files use SIGN_URL with mode "2", and
            // every other file uses SIGN_URL_TT32 with mode "1".
            string stTokenUrl = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
            string stSignUrl = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
            string stTT= "1";
            if (printrow["XML_TYPE"].ToString() == "XMLTT78")
            {
                stTT = "2";  
                stSignUrl = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
            }
            else
            {
                stTT = "1";
                stSignUrl = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL_TT32").ToString();
            }
            // Signs the file written above, passing the signing user, URL, pr_key, both file
            // names, the upper-case-free English partner name, the XML type, the "HDon" element
            // name and the mode. Its boolean result alone decides whether the signed file is
            // uploaded.
            if (GARRERIACertificate.SignSavisTT78(GARRERIAMain, 
                printrow["USER_SIGN"].ToString(), 
                stSignUrl, 
                pr_key, 
                filename, filename2, 
                printrow["PR_DETAIL_NAME_EN"].ToString(),
                printrow["XML_TYPE"].ToString(),
                "HDon",
                stTT))
            {
                // Upload receives filename2, so it relies on signing to produce that file; code,
                // report_name and the template are passed along for the server record.
                Upload(GARRERIAMain,filename2,pr_key,code,report_name,printrow["TEMPLATE_PRINTS"].ToString());
                return true;
            }
            else
            {
                // A failed signing returns false without uploading. The XML written by CreateXML
                // is left in place, since nothing here deletes it.
                return false;
            }
        }

        /// <summary>
        /// Builds a provider-specific parameter through command.CreateParameter, so the same helper
        /// works for any DbCommand that DbMain returns. No DbType is set, so the provider infers it
        /// from the value; callers pass keys as strings, and a DBNull key arrives as "".
        /// </summary>
        private static void AddParameter(DbCommand command, string parameterName, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = parameterName;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

    }
}
