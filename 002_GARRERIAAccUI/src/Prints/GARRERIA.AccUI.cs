/*
 * Turns a sales voucher into a signed electronic invoice. Export renders a report to PDF, signs it
 * with a local certificate through GARRERIACertificate.SignHashed, checks the signatures with
 * alreadySigned and then calls Upload. ExportValid builds an invoiceData object from the voucher's
 * first row, the print setup row and the tables of a DataSet. It wraps that object in a POS
 * invoice, writes it with CreateXML, has it signed remotely with SignSavis and calls UploadValid
 * only when signing succeeds. Amount strings are parsed after the configured thousand and decimal
 * separators are normalised, and InsertImageToPdf stamps an image onto a PDF's first page with
 * iTextSharp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        #region Khai báo
        /// <summary>
        /// Mail sender settings held as public static fields, so every caller in the process reads
        /// and writes the same values.
        /// </summary>
        public static string DisplayName;
        public static string MailFrom;
        public static string MailPassWord;

        /// <summary>
        /// Mail server host and port, shared the same way as the sender settings above.
        /// </summary>
        public static string host;
        public static int port;
        #endregion

        /// <summary>
        /// Returns true only when signing succeeds and the signed copy passes alreadySigned, and
        /// only then is Upload called. The unsigned PDF goes to filename and the signed one to
        /// filename2, so the two paths must differ. alreadySigned can throw, and that exception
        /// passes out of this method.
        /// </summary>
        public static bool Export(GARRERIAMain GARRERIAMain, DevExpress.XtraReports.UI.XtraReport rpt_sale, string filename, string filename2, string pr_key, string code, X509Certificate2 certificate)
        {
            // Images are kept in their own format instead of being turned into JPEG. The Medium
            // quality setting only affects images that do end up as JPEG.
            DevExpress.XtraPrinting.PdfExportOptions options = rpt_sale.ExportOptions.Pdf;
            options.ConvertImagesToJpeg = false;
            options.ImageQuality = PdfJpegImageQuality.Medium;
            rpt_sale.ExportToPdf(filename, options);
            // SignHashed reads the PDF just written to filename, so the export has to run before
            // this call.
            if (GARRERIACertificate.SignHashed(certificate, filename, filename2))
            {
                if (alreadySigned(filename2))
                {
                    // The upload has the signed file, the voucher key and the code, with empty
                    // strings for the last two arguments.
                    Upload(GARRERIAMain, filename2, pr_key, code, string.Empty, string.Empty);
                    return true;
                }
                else { return false; }
            }
            else { return false; }
        }

        /// <summary>
        /// Returns nothing and reports no failure: if SignSavis returns false, the XML is left
        /// written and nothing is uploaded. The voucher's first data row must exist, and the
        /// Seller, Buyer, ItemObject, TaxObject and InvoiceData tables must all be present.
        /// ItemVBObject is the only table checked for absence.
        /// </summary>
        public static void ExportValid(GARRERIAMain GARRERIAMain, ManagerBase voucherManaer, string filename, string filename2, string path, string name, string report_name, DataSet dsFile, DataRow printrow)
        {
            string thousand_symbol = "";
            string code = string.Empty;
            // Separators come from system variables. An empty thousand separator falls back to a
            // space and an empty decimal separator falls back to a comma, so the Replace calls
            // below never search for an empty string.
            thousand_symbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (thousand_symbol == "") { thousand_symbol = " "; }
            string decimal_symbol = string.Empty;
            decimal_symbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (decimal_symbol == "") { decimal_symbol = ","; }

            invoiceData idata = new invoiceData();
            // The seller and invoice record ids come from the voucher's first object, first row,
            // which the later voucher lookups also use.
            idata.sellerAppRecordId = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();//PR_DETAIL_ID
            idata.invoiceAppRecordId = voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_KEY"].ToString();
            idata.invoiceType = printrow["PRINTS_TYPE_ID"].ToString();
            idata.templateCode = printrow["TEMPLATE_PRINTS"].ToString();
            idata.invoiceSeries = printrow["PRINTS_SERIE"].ToString();
            idata.invoiceName = printrow["PRINTS_NAME"].ToString();
            idata.sellerFax = printrow["FAX"].ToString();
            //Thông tin người bán hàng
            if (dsFile.Tables["Seller"].Rows.Count > 0)
            {
                idata.sellerLegalName = dsFile.Tables["Seller"].Rows[0]["PR_DETAIL_NAME"].ToString().ToUpper();
                idata.sellerTaxCode = dsFile.Tables["Seller"].Rows[0]["TAX_FILE_NUMBER"].ToString();
                idata.sellerAddressLine = dsFile.Tables["Seller"].Rows[0]["ADDRESS"].ToString();
                idata.sellerPhoneNumber = dsFile.Tables["Seller"].Rows[0]["PHONE"].ToString();
                idata.sellerEmail = dsFile.Tables["Seller"].Rows[0]["EMAIL"].ToString();
                idata.sellerBankName = dsFile.Tables["Seller"].Rows[0]["BANK_NAME"].ToString();
                idata.sellerBankAccount = dsFile.Tables["Seller"].Rows[0]["BANK_ACCOUNT"].ToString();
                idata.sellerContactPersonName = dsFile.Tables["Seller"].Rows[0]["PR_DETAIL_NAME2"].ToString();
                idata.userDefines = dsFile.Tables["Seller"].Rows[0]["USER_NAME"].ToString();
                idata.sellerLegalName2 = dsFile.Tables["Seller"].Rows[0]["Organization_Name"].ToString();
            }

            //Thông tin người mua hàng
            if (dsFile.Tables["Buyer"].Rows.Count > 0)
            {
                idata.buyerDisplayName = String.Empty;
                idata.buyerLegalName = dsFile.Tables["Buyer"].Rows[0]["NAME"].ToString();
                idata.buyerTaxCode = dsFile.Tables["Buyer"].Rows[0]["TAX_FILE_NUMBER"].ToString();
                idata.buyerAddressLine = dsFile.Tables["Buyer"].Rows[0]["ADDRESS"].ToString();
                idata.buyerPhoneNumber = dsFile.Tables["Buyer"].Rows[0]["PHONE"].ToString();
                idata.buyerEmail = dsFile.Tables["Buyer"].Rows[0]["EMAIL"].ToString();
                idata.buyerBankAccount = dsFile.Tables["Buyer"].Rows[0]["BANK_ACCOUNT"].ToString();
                idata.buyerCode = dsFile.Tables["Buyer"].Rows[0]["ID"].ToString();
                idata.buyerContactPersonName = dsFile.Tables["Buyer"].Rows[0]["CONTACT_PERSON"].ToString();
                idata.warehouseCode = dsFile.Tables["Buyer"].Rows[0]["WAREHOUSE_ID"].ToString();
                idata.warehouseName = dsFile.Tables["Buyer"].Rows[0]["WAREHOUSE_NAME"].ToString();
                idata.itemSoureId = dsFile.Tables["Buyer"].Rows[0]["ITEM_SOURCE_ID"].ToString();
                idata.itemopCode = dsFile.Tables["Buyer"].Rows[0]["ITEM_OP_ID"].ToString();//Mã mặt hàng theo quy định của Công ty
                idata.shippingmethodName = dsFile.Tables["Buyer"].Rows[0]["SHIPPING_METHOD_NAME"].ToString();//Tên PT chuyển hàng
                idata.comments = dsFile.Tables["Buyer"].Rows[0]["COMMENTS"].ToString();
                // The payment carries only the method name, and its amount is left empty.
                payment p = new payment { paymentMethodName = dsFile.Tables["Buyer"].Rows[0]["PAYMENT_METHOD_NAME"].ToString(), paymentAmount = string.Empty };
                idata.payments = p;
            }
            idata.delivery = string.Empty;
            List<item> items = new List<item>();
            List<itemVB> itemsVB = new List<itemVB>();
            item it = null;
            itemVB itVB = null;
            int i = 0;
            int j = 0;
            // Rows with a zero AMOUNT and an empty ITEM_NAME get line number 0 and do not advance
            // the counter. Every other row takes the next number. For rows (A,100), (blank,0),
            // (B,50) the numbers are 1, 0, 2. Each row is still added to the list.
            foreach (DataRow dr in dsFile.Tables["ItemObject"].Rows)
            {
                it = new item();
                if (Convert.ToDecimal(dr["AMOUNT"]) != 0 || dr["ITEM_NAME"].ToString() != String.Empty) { i++; }
                if (Convert.ToDecimal(dr["AMOUNT"]) == 0 && dr["ITEM_NAME"].ToString() == String.Empty) { it.lineNumber = 0; }
                else { it.lineNumber = i; }
                it.itemCode = dr["ITEM_ID"].ToString();
                it.itemName = dr["ITEM_NAME"].ToString();
                it.unitCodeWh = dr["UNIT_ID_WH"].ToString();
                it.unitCode = dr["UNIT_ID"].ToString();
                // The unit name is looked up by UNIT_ID in the DM_UNIT catalog that the voucher
                // manager supplies.
                it.unitName = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", dr["UNIT_ID"].ToString());
                it.unitPrice = Convert.ToDecimal(dr["UNIT_PRICE"]);
                it.quantity = Convert.ToDecimal(dr["QUANTITY"]);
                it.quantityWh = Convert.ToDecimal(dr["QUANTITY_WH"]);
                it.itemTotalAmountWithoutVat = Convert.ToDecimal(dr["AMOUNT"]);
                // VAT and promotion are zero on every line, and the tax figures are carried in
                // invoiceTaxBreakdowns instead.
                it.vatPercentage = 0;
                it.vatAmount = 0;
                it.promotion = 0;
                items.Add(it);
            }
            if (dsFile.Tables["ItemVBObject"] != null)
            {
                // Same numbering rule as the item lines, but with its own counter j, so these
                // lines start again at 1.
                foreach (DataRow dr in dsFile.Tables["ItemVBObject"].Rows)
                {
                    itVB = new itemVB();
                    if (Convert.ToDecimal(dr["AMOUNT"]) != 0 || dr["ITEM_NAME"].ToString() != String.Empty) { j++; }
                    if (Convert.ToDecimal(dr["AMOUNT"]) == 0 && dr["ITEM_NAME"].ToString() == String.Empty) { itVB.lineNumber = 0; }
                    else { itVB.lineNumber = j; }
                    itVB.itemCode = dr["ITEM_ID"].ToString();
                    itVB.itemName = dr["ITEM_NAME"].ToString();
                    itVB.unitCode = dr["UNIT_ID"].ToString();
                    itVB.unitName = GARRERIAMain.TableManager.GetRowValue(voucherManaer.GetDm("DM_UNIT"), "DM_UNIT", dr["UNIT_ID"].ToString());
                    itVB.unitPrice = Convert.ToDecimal(dr["UNIT_PRICE"]);
                    itVB.quantityIssue = Convert.ToDecimal(dr["QUANTITY_ISSUE"]);
                    itVB.quantityReceipt = Convert.ToDecimal(dr["QUANTITY_RECEIPT"]);
                    itVB.quantityBalance = Convert.ToDecimal(dr["QUANTITY_BALANCE"]);
                    itVB.itemTotalAmountWithoutVat = Convert.ToDecimal(dr["AMOUNT"]);
                    itemsVB.Add(itVB);
                }
            }
            else
            {
                // When the table is missing, one default itemVB is still added, so itemsVB is
                // never empty.
                itVB = new itemVB();
                itemsVB.Add(itVB);
            }
            idata.items = items;
            idata.itemsVB = itemsVB;
            List<GARRERIA.ShareBusiness.Prints.invoiceTaxBreakdown> iT = new List<GARRERIA.ShareBusiness.Prints.invoiceTaxBreakdown>();
            // fD is added at the end even when TaxObject has no rows, so the breakdown list always
            // holds exactly one entry. In that case the entry keeps its default values.
            GARRERIA.ShareBusiness.Prints.invoiceTaxBreakdown fD = new GARRERIA.ShareBusiness.Prints.invoiceTaxBreakdown();
            string amount = string.Empty;
            if (dsFile.Tables["TaxObject"].Rows.Count > 0)
            {
                //nếu phát hành, sửa, thì lấy dữ liệu từ Table Taxobject
                fD.vatPercentage = Convert.ToString(dsFile.Tables["TaxObject"].Rows[0]["VAT_TAX_RATE"]);
                // An empty amount string takes the zero branch below instead of failing in
                // decimal.Parse. A non-empty string that is still not numeric after the separator
                // replacement makes Parse throw.
                if (Convert.ToString(dsFile.Tables["TaxObject"].Rows[0]["VAT_TAX_AMOUNT"]) != string.Empty)
                {
                    // The THOUSAND_SYMBOL separators are stripped and the DECIMAL_SYMBOL one turned
                    // into a dot before parsing with the invariant culture, so "1.250,5" (with "."
                    // and ",") becomes 1250.5.
                    amount = Convert.ToString(dsFile.Tables["TaxObject"].Rows[0]["VAT_TAX_AMOUNT"]).Replace(thousand_symbol, "").Replace(decimal_symbol, ".");
                    // Thành tiền chưa có thuế
                    fD.vatTaxableAmount = decimal.Parse(amount, CultureInfo.InvariantCulture);
                    //Thành tiền có thuế
                    fD.vatTaxAmount = decimal.Parse(amount, CultureInfo.InvariantCulture);
                    // The same parsed value is stored in the taxable amount, the tax amount and
                    // the invoice's total VAT.
                    idata.totalVATAmount = decimal.Parse(amount, CultureInfo.InvariantCulture);
                }
                else
                {
                    fD.vatTaxableAmount = 0;
                    //Thành tiền có thuế
                    fD.vatTaxAmount = 0;
                    idata.totalVATAmount = 0;
                }
            }
            iT.Add(fD);
            idata.invoiceTaxBreakdowns = iT;
            //Thông tin thông báo phát hành
            if (dsFile.Tables["InvoiceData"].Rows.Count > 0)
            {
                idata.invoiceNumber = dsFile.Tables["InvoiceData"].Rows[0]["VAT_TRAN_NO"].ToString();
                idata.invoiceIssuedDate = dsFile.Tables["InvoiceData"].Rows[0]["VAT_TRAN_DATE"].ToString();
                idata.signedDate = dsFile.Tables["InvoiceData"].Rows[0]["SIGN_DATE"].ToString();
                // The submitted date is written as yyyy-MM-dd from the voucher's TRAN_DATE, not
                // from the InvoiceData row.
                idata.submittedDate = Convert.ToDateTime(voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString("yyyy-MM-dd");
                idata.currencyCode = voucherManaer.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                idata.exchangeRate = Functions.ConvertToString(voucherManaer.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"], decimal_symbol, thousand_symbol);

                idata.invoiceNote = voucherManaer.ObjectList[0].DataTable.Rows[0]["COMMENTS2"].ToString();
                // The four flags are checked in this order, so a later true flag overwrites an
                // earlier one. With IS_EDIT and IS_CANCEL both true the result is "4". If all four
                // flags are false, adjustmentType is never assigned.
                if (Convert.ToBoolean(dsFile.Tables["InvoiceData"].Rows[0]["IS_EDIT"])) { idata.adjustmentType = "3"; }
                if (Convert.ToBoolean(dsFile.Tables["InvoiceData"].Rows[0]["IS_REP"])) { idata.adjustmentType = "2"; }
                if (Convert.ToBoolean(dsFile.Tables["InvoiceData"].Rows[0]["IS_DEL"])) { idata.adjustmentType = "1"; }
                if (Convert.ToBoolean(dsFile.Tables["InvoiceData"].Rows[0]["IS_CANCEL"])) { idata.adjustmentType = "4"; }
                string amount1 = string.Empty;
                string amount2 = string.Empty;
                string amount3 = string.Empty;
                string amount4 = string.Empty;
                if (Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["totalAmountGasWithoutVAT"]) != string.Empty)
                {
                    // Same separator handling as the tax amount. The same value fills both
                    // without-VAT totals.
                    amount1 = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["totalAmountGasWithoutVAT"]).Replace(thousand_symbol, "").Replace(decimal_symbol, ".");
                    idata.sumOfTotalLineAmountWithoutVAT = decimal.Parse(amount1, CultureInfo.InvariantCulture);
                    idata.totalAmountWithoutVAT = decimal.Parse(amount1, CultureInfo.InvariantCulture);
                }
                else
                {
                    idata.sumOfTotalLineAmountWithoutVAT = 0;
                    idata.totalAmountWithoutVAT = 0;
                }
                // The with-VAT total fills both the local and the foreign-currency field with the
                // same value.
                if (Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["totalAmountGasWithVAT"]) != string.Empty)
                {
                    amount2 = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["totalAmountGasWithVAT"]).Replace(thousand_symbol, "").Replace(decimal_symbol, ".");
                    idata.totalAmountWithVAT = decimal.Parse(amount2, CultureInfo.InvariantCulture);
                    idata.totalAmountWithVATFrn = decimal.Parse(amount2, CultureInfo.InvariantCulture);
                }
                else
                {
                    idata.totalAmountWithVAT = 0;
                    idata.totalAmountWithVATFrn = 0;
                }
                // Uses the same empty-string and separator handling as the other totals.
                if (Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["totalAmount"]) != string.Empty)
                {
                    amount3 = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["totalAmount"]).Replace(thousand_symbol, "").Replace(decimal_symbol, ".");
                    idata.totalAmount = decimal.Parse(amount3, CultureInfo.InvariantCulture);
                }
                else
                {
                    idata.totalAmount = 0;
                }
                idata.totalAmountWithVATInWords = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["string_Total_Amount"]);

                // Discount is always zero and is marked as not positive.
                idata.discountAmount = 0;
                idata.isDiscountAmtPos = false;
                idata.IsConvert = Convert.ToBoolean(dsFile.Tables["InvoiceData"].Rows[0]["IS_CONVERT"]);
                idata.IsIni = Convert.ToBoolean(dsFile.Tables["InvoiceData"].Rows[0]["IS_INI"]);
                idata.IsPhathanh = Convert.ToBoolean(dsFile.Tables["InvoiceData"].Rows[0]["IS_PHATHANH"]);
                idata.invoiceIssuedDateString = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["string_vat_tran_date"]);
                idata.convertName = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["Converter_name"]);
                idata.convertDate = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["Convert_date"]);
                idata.invoiceIssuedDateString2 = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["string_vat_tran_date2"]);
                idata.adjustComment = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["comment_rep"]);
                idata.adjustComment = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["comment_Edit"]);
                idata.printForm = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["Prints_Form"]);
                idata.vehicleCode = dsFile.Tables["InvoiceData"].Rows[0]["VEHICLE_ID"].ToString();
                idata.driverName = dsFile.Tables["InvoiceData"].Rows[0]["DRIVER_NAME"].ToString();
                idata.signedDateString = dsFile.Tables["InvoiceData"].Rows[0]["STRING_SIGN_DATE"].ToString();
                // totalAmountShell is parsed the same way as the other totals, and an empty value
                // gives 0.
                if (Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["totalAmountShell"]) != string.Empty)
                {
                    amount4 = Convert.ToString(dsFile.Tables["InvoiceData"].Rows[0]["totalAmountShell"]).Replace(thousand_symbol, "").Replace(decimal_symbol, ".");
                    idata.totalAmountShell = decimal.Parse(amount4, CultureInfo.InvariantCulture);
                }
                else
                {
                    idata.totalAmountShell = 0;
                }
                idata.signName = dsFile.Tables["InvoiceData"].Rows[0]["SIGN_NAME"].ToString();
                idata.verificationCode = dsFile.Tables["InvoiceData"].Rows[0]["Verification_code"].ToString();
                // The verification code is kept in a local as well as on idata, because it is
                // passed to UploadValid after signing.
                code = dsFile.Tables["InvoiceData"].Rows[0]["Verification_code"].ToString();
            }

            DateTime dt = (DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
            // Builds a localized date phrase with the day and month padded to two digits. Day 5
            // and month 3 come out as "05" and "03", each placed after its localized MSG_DAY or
            // MSG_MONTH word, and the year follows MSG_YEAR.
            string transdate = GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + dt.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + dt.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + dt.Year.ToString();
            idata.submittedDateString = transdate;
            GARRERIA.ShareBusiness.POS.invoice x = new GARRERIA.ShareBusiness.POS.invoice();
            x.invoiceData = idata;
            // CreateXML has to run first, because SignSavis is given the same filename to sign and
            // writes its result to filename2.
            CreateXML(x, filename, path);
            // The token and signing endpoints come from system variables, while the signing user,
            // password, certificate key, name and XML type come from the print setup row.
            string api = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
            string api2 = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
            if (GARRERIACertificate.SignSavis(GARRERIAMain, api, printrow["USER_SIGN"].ToString(), printrow["PASSWORD_SIGN"].ToString(), api2, voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_KEY"].ToString(), filename, printrow["KEY_CERT"].ToString(), name, filename2, printrow["PR_DETAIL_NAME_EN"].ToString(), printrow["XML_TYPE"].ToString(), "HDon"))
            {
                // UploadValid receives the signed file, the voucher key, the verification code,
                // the report name and the template code.
                UploadValid(GARRERIAMain, filename2, voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_KEY"].ToString(), code, report_name, printrow["TEMPLATE_PRINTS"].ToString());
               
            }      
        }

        /// <summary>
        /// Returns false when the PDF has no signatures or when any signature fails PKCS#7
        /// verification, and true only when all of them verify. A signature that does not cover the
        /// whole document raises an exception instead of returning false.
        /// </summary>
        private static bool alreadySigned(string file)
        {
            try
            {
                iTextSharp.text.pdf.PdfReader pdfReader = new iTextSharp.text.pdf.PdfReader(file);
                iTextSharp.text.pdf.AcroFields acroFields = pdfReader.AcroFields;
                IList<string> tmpNames = acroFields.GetSignatureNames();
                if (tmpNames.Count == 0)
                {
                    return false;
                }
                foreach (string tmpName in tmpNames)
                {
                    if (!acroFields.SignatureCoversWholeDocument(tmpName))
                    {
                        // This exception is raised inside the try block, so the catch below
                        // rewraps it together with the file name.
                        throw new InvalidOperationException(string.Format("The signature: {0} does not covers the whole document.", tmpName));
                    }
                    iTextSharp.text.pdf.PdfPkcs7 pkcs7 = acroFields.VerifySignature(tmpName);
                    if (!pkcs7.Verify())
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Every failure, including an unreadable file, surfaces as a plain Exception whose
                // message contains the path and the original message. The original exception
                // object is not attached.
                throw new Exception("Error when trying to check if file is signed:" + file + " --> " + e.Message);
            }
        }

        /// <summary>
        /// Copies the source PDF to newFileName with the image drawn over the content of page 1 at
        /// a fixed absolute position. The three nested using blocks close every stream even when
        /// stamping throws.
        /// </summary>
        private static void InsertImageToPdf(string sourceFileName, string imageFileName, string newFileName)
        {
            // Read your Pdf file into a reader:
            using (Stream inputPdfStream = new FileStream(sourceFileName, FileMode.Open))
            {
                using (Stream inputImageStream = new FileStream(imageFileName, FileMode.Open))
                {
                    // The output is opened with FileMode.Create, so an existing file at
                    // newFileName is overwritten.
                    using (Stream outputPdfStream = new FileStream(newFileName, FileMode.Create, FileAccess.ReadWrite))
                    {
                        var reader = new iTextSharp.text.pdf.PdfReader(inputPdfStream);
                        var stamper = new iTextSharp.text.pdf.PdfStamper(reader, outputPdfStream);
                        iTextSharp.text.pdf.PdfContentByte pdfContentByte = stamper.GetOverContent(1);
                        iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(inputImageStream);
                        image.SetAbsolutePosition(300, 600);
                        pdfContentByte.AddImage(image);
                        // Closing the stamper writes the stamped PDF to the output stream, so this
                        // call must happen before the using blocks dispose the streams.
                        stamper.Close();
                    }
                }
            }
        }
    }
    
}
