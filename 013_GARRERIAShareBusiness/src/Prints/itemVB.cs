namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// One line of a stock delivery note sent to the e-invoice service.
    /// </summary>
    public class itemVB
    {
        public int lineNumber { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public decimal itemTotalAmountWithoutVat { get; set; }
        public decimal quantityBalance { get; set; }
        public decimal quantityIssue { get; set; }
        public decimal quantityReceipt { get; set; }
        public string unitCode { get; set; }
        public string unitName { get; set; }
        public decimal unitPrice { get; set; }
    }
}
