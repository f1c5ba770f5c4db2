/*
 * Holds thirteen text values for print output, among them names, a tax file number, contact
 * channels, bank data, organization and user name. Each property reads and writes its own backing
 * field without checks. Copy returns a field-by-field duplicate.
 */
namespace GARRERIA.ShareBusiness.Prints
{
    public class NorroNiabject
    {
        /// <summary>
        /// Every backing field starts as an empty string, so a getter returns "" rather than null
        /// until a setter stores something else. A setter can still store null, since none of them
        /// checks the value.
        /// </summary>
        private string mPr_Detail_Name = string.Empty;
        private string mTax_File_Number = string.Empty;
        private string mAddress = string.Empty;
        private string mPhone = string.Empty;
        private string mFax = string.Empty;
        private string mEmail = string.Empty;
        private string mBank_Name = string.Empty;
        private string mBank_Account = string.Empty;
        private string mWebsite = string.Empty;
        private string mContact_Person = string.Empty;
        private string mPr_Detail_Name2 = string.Empty;
        private string mOrganization_Name = string.Empty;
        private string mUser_Name = string.Empty;


        public string Pr_Detail_Name
        {
            get { return mPr_Detail_Name; }
            set { mPr_Detail_Name = value; }
        }

        public string Tax_File_Number
        {
            get { return mTax_File_Number; }
            set { mTax_File_Number = value; }
        }

        public string Address
        {
            get { return mAddress; }
            set { mAddress = value; }
        }

        public string Phone
        {
            get { return mPhone; }
            set { mPhone = value; }
        }

        public string Fax
        {
            get { return mFax; }
            set { mFax = value; }
        }

        public string Email
        {
            get { return mEmail; }
            set { mEmail = value; }
        }

        public string Bank_Name
        {
            get { return mBank_Name; }
            set { mBank_Name = value; }
        }

        public string Bank_Account
        {
            get { return mBank_Account; }
            set { mBank_Account = value; }
        }

        public string Website
        {
            get { return mWebsite; }
            set { mWebsite = value; }
        }

        public string Contact_Person
        {
            get { return mContact_Person; }
            set { mContact_Person = value; }
        }

        public string Pr_Detail_Name2
        {
            get { return mPr_Detail_Name2; }
            set { mPr_Detail_Name2 = value; }
        }

        public string Organization_Name
        {
            get { return mOrganization_Name; }
            set { mOrganization_Name = value; }
        }

        public string User_Name
        {
            get { return mUser_Name; }
            set { mUser_Name = value; }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every field is an immutable string, so setting a
        /// property on the copy leaves the original unchanged, and the reverse holds too.
        /// </summary>
        public NorroNiabject Copy()
        {
            return (NorroNiabject)this.MemberwiseClone();
        }



    }
}
