/*
 * Holds the text details of one party for printing: name, tax and contact data, bank, payment and
 * shipping method names, warehouse, an ID, a transaction date already in text form and item source
 * and operation IDs. Every value is a string that starts empty, so a property is null only when a
 * caller sets it so. Nothing is checked or formatted here.
 */
namespace GARRERIA.ShareBusiness.Prints
{
    public class BuyerObject
    {
        private string mName = string.Empty;
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        private string mTax_File_Number = string.Empty;
        public string Tax_File_Number
        {
            get { return mTax_File_Number; }
            set { mTax_File_Number = value; }
        }

        private string mAddress = string.Empty;
        public string Address
        {
            get { return mAddress; }
            set { mAddress = value; }
        }

        private string mPhone = string.Empty;
        public string Phone
        {
            get { return mPhone; }
            set { mPhone = value; }
        }

        private string mFax = string.Empty;
        public string Fax
        {
            get { return mFax; }
            set { mFax = value; }
        }

        private string mEmail = string.Empty;
        public string Email
        {
            get { return mEmail; }
            set { mEmail = value; }
        }

        private string mBank_Name = string.Empty;
        public string Bank_Name
        {
            get { return mBank_Name; }
            set { mBank_Name = value; }
        }

        private string mBank_Account = string.Empty;
        public string Bank_Account
        {
            get { return mBank_Account; }
            set { mBank_Account = value; }
        }

        private string mWebsite = string.Empty;
        public string Website
        {
            get { return mWebsite; }
            set { mWebsite = value; }
        }

        private string mContact_Person = string.Empty;
        public string Contact_Person
        {
            get { return mContact_Person; }
            set { mContact_Person = value; }
        }

        /// <summary>
        /// Payment and shipping methods are kept by name, not by ID, ready to print.
        /// </summary>
        private string mPayment_Method_Name = string.Empty;
        public string Payment_Method_Name
        {
            get { return mPayment_Method_Name; }
            set { mPayment_Method_Name = value; }
        }

        private string mComments = string.Empty;
        public string Comments
        {
            get { return mComments; }
            set { mComments = value; }
        }


        private string mShipping_Method_Name = string.Empty;
        public string Shipping_Method_Name
        {
            get { return mShipping_Method_Name; }
            set { mShipping_Method_Name = value; }
        }

        /// <summary>
        /// Warehouse_Id and Warehouse_Name are set separately; nothing here keeps them in step.
        /// </summary>
        private string mWarehouse_Id = string.Empty;
        public string Warehouse_Id
        {
            get { return mWarehouse_Id; }
            set { mWarehouse_Id = value; }
        }

        private string mWarehouse_Name = string.Empty;
        public string Warehouse_Name
        {
            get { return mWarehouse_Name; }
            set { mWarehouse_Name = value; }
        }

        private string mId = string.Empty;
        public string Id
        {
            get { return mId; }
            set { mId = value; }
        }

        /// <summary>
        /// The date is kept as text, so its format is whatever the caller put in.
        /// </summary>
        private string mString_Tran_Date = string.Empty;
        public string String_Tran_Date
        {
            get { return mString_Tran_Date; }
            set { mString_Tran_Date = value; }
        }

        private string mItem_Source_Id = string.Empty;
        public string Item_Source_Id
        {
            get { return mItem_Source_Id; }
            set { mItem_Source_Id = value; }
        }

        private string mItem_Op_Id = string.Empty;
        public string Item_Op_Id
        {
            get { return mItem_Op_Id; }
            set { mItem_Op_Id = value; }
        }

        /// <summary>
        /// MemberwiseClone copies every field; as all fields are strings, which cannot be changed
        /// in place, setting a property on the copy never alters the original.
        /// </summary>
        public BuyerObject Copy()
        {
            return (BuyerObject)this.MemberwiseClone();
        }
    }
}
