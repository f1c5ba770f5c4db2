namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// One VAT rate of an invoice with its taxable and tax amounts.
    /// </summary>
    public class invoiceTaxBreakdown
    {
        public decimal vatTaxAmount { get; set; }
        public decimal vatTaxableAmount { get; set; }
        public string vatPercentage { get; set; }
    }
}
