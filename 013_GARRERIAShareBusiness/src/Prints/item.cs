namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// One line of an invoice sent to the e-invoice service.
    /// </summary>
    public class item
    {
        public int lineNumber { get; set; }
        public decimal quantity { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public decimal itemTotalAmountWithoutVat { get; set; }
        public decimal promotion { get; set; }
        public decimal quantityWh { get; set; }
        public string unitCode { get; set; }
        public string unitCodeWh { get; set; }
        public string unitName { get; set; }
        public decimal unitPrice { get; set; }
        public decimal vatAmount { get; set; }
        public decimal vatPercentage { get; set; }
    }
}
