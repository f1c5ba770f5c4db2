/*
 * Holds one record as a bag of settable properties, each a plain get and set over a private field,
 * with no validation, conversion or change notification. Keys start as Guid.Empty, strings as
 * empty, amounts and the rate as zero, both dates as the day the object is built, and Debit_Credit
 * as DebitCredit.DEB, the only thing taken from the imported namespace. Callers may fill the
 * properties in any order, and nothing ties one property to another, so every value is stored
 * exactly as given and never recomputed. Copy makes a field-by-field duplicate.
 */
using GARRERIA.ShareBusiness.Acc;
using System;
namespace GARRERIA.AccBusiness.Vat
{
    public class VATObject
    {
        /// <summary>
        /// The three Guid fields all default to Guid.Empty, so comparing a key with Guid.Empty
        /// tells whether a caller has assigned it.
        /// </summary>
        private Guid mPr_Key = Guid.Empty;

        public Guid Pr_Key
        {
            get
            {
                return mPr_Key;
            }
            set
            {
                mPr_Key = value;
            }
        }
        private Guid mPr_Key_Orig = Guid.Empty;

        public Guid Pr_Key_Orig
        {
            get
            {
                return mPr_Key_Orig;
            }
            set
            {
                mPr_Key_Orig = value;
            }
        }
        private Guid mPr_Key_Detail_Orig = Guid.Empty;

        public Guid Pr_Key_Detail_Orig
        {
            get
            {
                return mPr_Key_Detail_Orig;
            }
            set
            {
                mPr_Key_Detail_Orig = value;
            }
        }
        /// <summary>
        /// Backing field for Organization_ID, whose property sits near the end of the class, apart
        /// from this declaration.
        /// </summary>
        private string mOrganization_ID = string.Empty;
        private string mTran_ID = string.Empty;

        /// <summary>
        /// Like every setter here, this one stores null if given it, so the empty-string default
        /// does not guarantee a non-null value later.
        /// </summary>
        public string Tran_ID
        {
            get
            {
                return mTran_ID;
            }
            set
            {
                mTran_ID = value;
            }
        }

        /// <summary>
        /// DateTime.Today is read once, when the field initializer runs, so each instance gets the
        /// local date at midnight of the day it was built. An object built at 23:59 and used after
        /// midnight keeps the earlier date until a caller sets it.
        /// </summary>
        private DateTime mTran_Date_Orig = DateTime.Today;

        public DateTime Tran_Date_Orig
        {
            get
            {
                return mTran_Date_Orig;
            }
            set
            {
                mTran_Date_Orig = value;
            }
        }
        private string mTran_No_Orig = string.Empty;

        public string Tran_No_Orig
        {
            get
            {
                return mTran_No_Orig;
            }
            set
            {
                mTran_No_Orig = value;
            }
        }
        private string mTran_Id_Orig = string.Empty;

        public string Tran_Id_Orig
        {
            get
            {
                return mTran_Id_Orig;
            }
            set
            {
                mTran_Id_Orig = value;
            }
        }
        private string mTemplate_Serie = string.Empty;

        public string Template_Serie
        {
            get
            {
                return mTemplate_Serie;
            }
            set
            {
                mTemplate_Serie = value;
            }
        }
        private string mVat_Tran_No = string.Empty;

        public string Vat_Tran_No
        {
            get
            {
                return mVat_Tran_No;
            }
            set
            {
                mVat_Tran_No = value;
            }
        }

        /// <summary>
        /// Uses the same per-instance default as mTran_Date_Orig. The two dates are set
        /// independently, and no check keeps one before or after the other.
        /// </summary>
        private DateTime mVat_Tran_Date = DateTime.Today;

        public DateTime Vat_Tran_Date
        {
            get
            {
                return mVat_Tran_Date;
            }
            set
            {
                mVat_Tran_Date = value;
            }
        }
        private string mVat_Tran_Serie = string.Empty;

        public string Vat_Tran_Serie
        {
            get
            {
                return mVat_Tran_Serie;
            }
            set
            {
                mVat_Tran_Serie = value;
            }
        }
        /// <summary>
        /// The first four of these fields get their properties further down: Account_ID,
        /// Account_ID_Contra, Tax_Office_ID and Vat_Purchase_Id. mPr_Detail_ID is exposed right
        /// below.
        /// </summary>
        private string mVat_Purchase_Id = string.Empty;
        private string mAccount_ID = string.Empty;
        private string mAccount_ID_Contra = string.Empty;
        private string mTax_Office_ID = string.Empty;
        private string mPr_Detail_ID = string.Empty;

        public string Pr_Detail_ID
        {
            get
            {
                return mPr_Detail_ID;
            }
            set
            {
                mPr_Detail_ID = value;
            }
        }
        private string mPr_Detail_Name = string.Empty;

        public string Pr_Detail_Name
        {
            get
            {
                return mPr_Detail_Name;
            }
            set
            {
                mPr_Detail_Name = value;
            }
        }
        private string mAddress = string.Empty;

        public string Address
        {
            get
            {
                return mAddress;
            }
            set
            {
                mAddress = value;
            }
        }
        private string mTax_File_Number = string.Empty;

        public string Tax_File_Number
        {
            get
            {
                return mTax_File_Number;
            }
            set
            {
                mTax_File_Number = value;
            }
        }
        private string mVat_Tax_Id = string.Empty;
        /// <summary>
        /// Starts at decimal zero. The class stores the rate as given and never applies it to
        /// Amount or Amount_Item, so a rate of 10 and an Amount of 100 stay unrelated here.
        /// </summary>
        private decimal mVat_Tax_Rate;

        public string Vat_Tax_Id
        {
            get
            {
                return mVat_Tax_Id;
            }
            set
            {
                mVat_Tax_Id = value;
            }
        }
        public decimal Vat_Tax_Rate
        {
            get
            {
                return mVat_Tax_Rate;
            }
            set
            {
                mVat_Tax_Rate = value;
            }
        }
        private string mItem_ID = string.Empty;

        public string Item_ID
        {
            get
            {
                return mItem_ID;
            }
            set
            {
                mItem_ID = value;
            }
        }
        private string mItem_Name = string.Empty;

        public string Item_Name
        {
            get
            {
                return mItem_Name;
            }
            set
            {
                mItem_Name = value;
            }
        }
        private string mComments = string.Empty;

        public string Comments
        {
            get
            {
                return mComments;
            }
            set
            {
                mComments = value;
            }
        }
        /// <summary>
        /// Both amounts default to zero and accept any decimal, negatives included. Nothing here
        /// keeps Amount consistent with Amount_Item.
        /// </summary>
        private decimal mAmount_Item;
        private decimal mAmount;
        /// <summary>
        /// Holds the DebitCredit.DEB constant from GARRERIA.ShareBusiness.Acc until a caller
        /// assigns Debit_Credit.
        /// </summary>
        private string mDebit_Credit = DebitCredit.DEB;
        private string mVat_Tracking_Url = string.Empty;

        public decimal Amount_Item
        {
            get
            {
                return mAmount_Item;
            }
            set
            {
                mAmount_Item = value;
            }
        }
        public decimal Amount
        {
            get
            {
                return mAmount;
            }
            set
            {
                mAmount = value;
            }
        }
        public string Account_ID
        {
            get
            {
                return mAccount_ID;
            }
            set
            {
                mAccount_ID = value;
            }
        }
        public string Account_ID_Contra
        {
            get
            {
                return mAccount_ID_Contra;
            }
            set
            {
                mAccount_ID_Contra = value;
            }
        }
        public string Tax_Office_ID
        {
            get
            {
                return mTax_Office_ID;
            }
            set
            {
                mTax_Office_ID = value;
            }
        }


        /// <summary>
        /// The setter accepts any string, including null or a value outside the DebitCredit
        /// constants, because no check limits it.
        /// </summary>
        public string Debit_Credit
        {
            get
            {
                return mDebit_Credit;
            }
            set { mDebit_Credit = value; }
        }
        public string Vat_Purchase_Id
        {
            get { return mVat_Purchase_Id; }
            set { mVat_Purchase_Id = value; }
        }

        public string Organization_ID
        {
            get { return mOrganization_ID; }
            set { mOrganization_ID = value; }
        }

        public string Vat_Tracking_Url
        {
            get { return mVat_Tracking_Url; }
            set { mVat_Tracking_Url = value; }
        }

        /// <summary>
        /// Unlike most fields above, this one is declared beside its property. It starts empty like
        /// the other strings.
        /// </summary>
        private string mVat_Tracking_Code = string.Empty;
        public string Vat_Tracking_Code
        {
            get { return mVat_Tracking_Code; }
            set { mVat_Tracking_Code = value; }
        }

        /// <summary>
        /// MemberwiseClone copies every field into a new object of the same runtime type. Every
        /// field is a Guid, DateTime, decimal or string, and strings are immutable, so changing a
        /// property on the copy never shows on the original. Field initializers do not run for a
        /// clone, so the copy keeps the original's dates rather than taking today's date again.
        /// </summary>
        public VATObject Copy()
        {
            return (VATObject)this.MemberwiseClone();
        }
    }
}
