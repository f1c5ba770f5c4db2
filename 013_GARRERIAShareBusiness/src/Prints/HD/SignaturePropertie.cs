/*
 * Stores SigningTime as a plain string that starts empty, so no date parsing or format check
 * happens here. Copy is shallow.
 */
namespace GARRERIA.ShareBusiness.Prints.HD
{
    public class SignaturePropertie
    {
        private string mSigningTime = string.Empty;

        public string SigningTime
        {
            get { return mSigningTime; }
            set { mSigningTime = value; }
        }

        public SignaturePropertie Copy()
        {
            return (SignaturePropertie)this.MemberwiseClone();
        }
    }
}
