/*
 * Pairs a payment method name with a payment amount, both held as strings that start empty.
 */
namespace GARRERIA.ShareBusiness.Prints
{
    public class payment
    {
        private string mpaymentMethodName = string.Empty;
        private string mpaymentAmount = string.Empty;

        public string paymentMethodName
        {
            get { return this.mpaymentMethodName; }
            set { this.mpaymentMethodName = value; }
        }
        public string paymentAmount
        {
            get { return mpaymentAmount; }
            set { mpaymentAmount = value; }
        }

        /// <summary>
        /// Returns a shallow copy. Because both fields are strings, later changes to either object
        /// do not show in the other.
        /// </summary>
        public payment Copy()
        {
            return (payment)this.MemberwiseClone();
        }
    }
}
