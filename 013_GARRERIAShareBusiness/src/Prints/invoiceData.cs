using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Invoice sent to the e-invoice service: seller, buyer, lines, tax breakdown and totals, as the service names them.
    /// </summary>
    public class invoiceData
    {
        public string adjustmentType { get; set; }
        public string totalAmountWithVATInWords { get; set; }
        public string adjustComment { get; set; }
        public string buyerBankAccount { get; set; }
        public string buyerEmail { get; set; }
        public string buyerPhoneNumber { get; set; }
        public string driverName { get; set; }
        public List<invoiceTaxBreakdown> invoiceTaxBreakdowns { get; set; }
        public decimal sumOfTotalLineAmountWithoutVAT { get; set; }
        public decimal totalAmount { get; set; }
        public decimal totalAmountShell { get; set; }
        public decimal totalAmountWithVAT { get; set; }
        public decimal totalAmountWithVATFrn { get; set; }
        public decimal totalAmountWithoutVAT { get; set; }
        public decimal totalVATAmount { get; set; }
        public bool IsConvert { get; set; }
        public bool IsIni { get; set; }
        public bool IsPhathanh { get; set; }
        public string buyerAddressLine { get; set; }
        public string buyerCode { get; set; }
        public string buyerContactPersonName { get; set; }
        public string buyerDisplayName { get; set; }
        public string buyerLegalName { get; set; }
        public string buyerTaxCode { get; set; }
        public string comments { get; set; }
        public string currencyCode { get; set; }
        public string delivery { get; set; }
        public decimal discountAmount { get; set; }
        public string invoiceAppRecordId { get; set; }
        public string invoiceIssuedDate { get; set; }
        public string invoiceName { get; set; }
        public string invoiceNumber { get; set; }
        public string invoiceSeries { get; set; }
        public string invoiceType { get; set; }
        public bool isDiscountAmtPos { get; set; }
        public string itemSoureId { get; set; }
        public List<item> items { get; set; }
        public List<itemVB> itemsVB { get; set; }
        public payment payments { get; set; }
        public string sellerAddressLine { get; set; }
        public string sellerAppRecordId { get; set; }
        public string sellerBankAccount { get; set; }
        public string sellerBankName { get; set; }
        public string sellerContactPersonName { get; set; }
        public string sellerEmail { get; set; }
        public string sellerFax { get; set; }
        public string sellerLegalName { get; set; }
        public string sellerLegalName2 { get; set; }
        public string sellerPhoneNumber { get; set; }
        public string sellerTaxCode { get; set; }
        public string signName { get; set; }
        public string signedDate { get; set; }
        public string submittedDate { get; set; }
        public string templateCode { get; set; }
        public string userDefines { get; set; }
        public string warehouseCode { get; set; }
        public string warehouseName { get; set; }
        public string convertDate { get; set; }
        public string convertName { get; set; }
        public string exchangeRate { get; set; }
        public string invoiceIssuedDateString { get; set; }
        public string invoiceIssuedDateString2 { get; set; }
        public string invoiceNote { get; set; }
        public string itemopCode { get; set; }
        public string printForm { get; set; }
        public string shippingmethodName { get; set; }
        public string signedDateString { get; set; }
        public string submittedDateString { get; set; }
        public string vehicleCode { get; set; }
        public string verificationCode { get; set; }
    }
}
