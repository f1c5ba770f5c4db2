/*
 * Carries a VAT rate and two VAT amounts as text, with Copy for duplicating them.
 */
namespace GARRERIA.ShareBusiness.Prints
{
    public class TaxObject
    {
        /// <summary>
        /// The rate and amounts are strings that start empty, so any arithmetic requires the caller
        /// to parse them first.
        /// </summary>
        private string mVat_Tax_Rate = string.Empty;
        private string mVat_Tax_Amount_Orig = string.Empty;
        private string mVat_Tax_Amount = string.Empty;

        public string Vat_Tax_Rate
        {
            get { return mVat_Tax_Rate; }
            set { mVat_Tax_Rate = value; }
        }
        public string Vat_Tax_Amount_Orig
        {
            get { return mVat_Tax_Amount_Orig; }
            set { mVat_Tax_Amount_Orig = value; }
        }
        public string Vat_Tax_Amount
        {
            get { return mVat_Tax_Amount; }
            set { mVat_Tax_Amount = value; }
        }

        /// <summary>
        /// A shallow MemberwiseClone is enough here, because all three fields are immutable
        /// strings.
        /// </summary>
        public TaxObject Copy()
        {
            return (TaxObject)this.MemberwiseClone();
        }
    }
}
