/*
 * Holds the values of one accounting entry as a mutable object: keys, dates, document numbers,
 * account and contra account, currency and rates, quantity, prices and three amount columns, plus
 * analysis ids such as PR_DETAIL_ID and ITEM_ID. Every field starts at a usable value (empty Guid,
 * empty string, today's date, zero or one), so Vat_Tran_Date is the only member that starts as
 * null. The two exchange-rate setters turn zero into 1, Is_Booked can only be read, and Copy
 * returns a duplicate that can be changed without touching the original.
 */
using System;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Ledger
{
    /// <summary>
    /// Bảng LEDGER:
    /// Lưu các nghiệp vụ của kế toán
    /// </summary>
    public class LedgerObject
    {
        #region Private Member Variables
        /// <summary>
        /// The three Guid keys and mPos_Shift_Pr_Key start as Guid.Empty. Nothing in this class
        /// assigns them, so callers must set the ones they need.
        /// </summary>
        private Guid mPr_Key = Guid.Empty;
        private Guid mPr_Key_Ledger = Guid.Empty;
        private Guid mPr_Key_Detail = Guid.Empty;
        private Guid mPos_Shift_Pr_Key = Guid.Empty;
        private string mOrganization_ID = string.Empty;
        private string mTran_ID = string.Empty;
        /// <summary>
        /// DateTime.Today is read when the object is constructed. This field, mReceive_Date,
        /// mRegister_Date, mContract_Date and mPayment_Date therefore hold the local date of
        /// construction at 00:00 until set, and an object created just before midnight keeps the
        /// earlier date.
        /// </summary>
        private DateTime mTran_Date = DateTime.Today;
        private DateTime mReceive_Date = DateTime.Today;
        private string mTran_No = string.Empty;
        private string mRegister_No = string.Empty;
        private DateTime mRegister_Date = DateTime.Today;
        private string mContract_No = string.Empty;
        private string mReference_No = string.Empty;
        private DateTime mContract_Date = DateTime.Today;
        private string mVat_Tran_No = string.Empty;
        /// <summary>
        /// This is the only nullable date. It stays null until set, while the other dates default
        /// to today.
        /// </summary>
        private DateTime? mVat_Tran_Date = null;
        private string mVat_Tran_Serie = string.Empty;
        private string mPayment_Method_Id = string.Empty;
        private string mPayment_Term_Id = string.Empty;
        private DateTime mPayment_Date = DateTime.Today;
        private string mContact_Person = string.Empty;
        private string mAddress = string.Empty;
        private string mComments = string.Empty;
        private string mDescription = string.Empty;
        private string mDescription_Uls = string.Empty;
        private string mAccount_ID = string.Empty;
        private string mAccount_ID_Contra = string.Empty;
        private string mCurrency_ID = string.Empty;
        /// <summary>
        /// Starts at 1, so an amount multiplied by an unset rate is unchanged. The property setter
        /// is the only other assignment and maps 0 to 1, so this field never holds 0; negative
        /// values are kept.
        /// </summary>
        private decimal mExchange_Rate = 1;
        /// <summary>
        /// Same default and zero rule as mExchange_Rate, applied separately, so one rate can be set
        /// without affecting the other.
        /// </summary>
        private decimal mExchange_Rate_Extra = 1;
        private decimal mQuantity = 0;
        private decimal mUnit_Price = 0;
        private decimal mUnit_Price_Orig = 0;
        private decimal mAmount = 0;
        private decimal mAmount_Orig = 0;
        private decimal mAmount_Extra = 0;
        private string mPr_Detail_ID = string.Empty;
        private string mExpense_ID = string.Empty;
        private string mBank_ID = string.Empty;
        private string mJob_ID = string.Empty;
        private string mChapter_ID = string.Empty;
        private string mCapital_Source_ID = string.Empty;
        private string mItem_ID = string.Empty;
        /// <summary>
        /// Starts at 1 and nothing in the class assigns it again; the property has no setter. Every
        /// instance, including copies, reads Is_Booked as 1.
        /// </summary>
        private short mIs_Booked = 1;
        /// <summary>
        /// Entries default to the debit side. Debit_Credit accepts any string and does not check it
        /// against the DebitCredit constants.
        /// </summary>
        private string mDebit_Credit = DebitCredit.DEB;
        /// <summary>
        /// A short used as a 0/1 flag, 0 by default. The setter accepts any short value.
        /// </summary>
        private short mIs_Product_Cost = 0;
        private decimal mReference_Amount = 0;
        /// <summary>
        /// Unlike the two exchange rates above, this one starts at 0 and its setter has no zero
        /// rule. A value read before it is set is 0, not 1.
        /// </summary>
        private decimal mExchange_Rate_Cost = 0;
        private decimal mAmount_Cost = 0;
        private string mItem_Op_ID = string.Empty;
        #endregion
        #region Public Properties
        /// <summary>
        /// Like every property here except Exchange_Rate and Exchange_Rate_Extra, this stores the
        /// value as given. Assigning null to one of the string properties replaces its empty-string
        /// default with null.
        /// </summary>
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

        public Guid Pr_Key_Ledger
        {
            get
            {
                return mPr_Key_Ledger;
            }
            set
            {
                mPr_Key_Ledger = value;
            }
        }

        public Guid Pr_Key_Detail
        {
            get
            {
                return mPr_Key_Detail;
            }
            set
            {
                mPr_Key_Detail = value;
            }
        }

        public Guid Pos_Shift_Pr_Key
        {
            get
            {
                return mPos_Shift_Pr_Key;
            }
            set
            {
                mPos_Shift_Pr_Key = value;
            }
        }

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

        public DateTime Tran_Date
        {
            get
            {
                return mTran_Date;
            }
            set
            {
                mTran_Date = value;
            }
        }

        public DateTime Receive_Date
        {
            get
            {
                return mReceive_Date;
            }
            set
            {
                mReceive_Date = value;
            }
        }

        public string Tran_No
        {
            get
            {
                return mTran_No;
            }
            set
            {
                mTran_No = value;
            }
        }

        public string Reference_No
        {
            get
            {
                return mReference_No;
            }
            set
            {
                mReference_No = value;
            }
        }

        public string Contract_No
        {
            get
            {
                return mContract_No;
            }
            set
            {
                mContract_No = value;
            }
        }

        public DateTime Contract_Date
        {
            get
            {
                return mContract_Date;
            }
            set
            {
                mContract_Date = value;
            }
        }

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
        /// Callers reading this must handle null, since the field starts as null and the setter
        /// accepts null.
        /// </summary>
        public DateTime? Vat_Tran_Date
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

        public string Payment_Method_Id
        {
            get
            {
                return mPayment_Method_Id;
            }
            set
            {
                mPayment_Method_Id = value;
            }
        }

        public string Payment_Term_Id
        {
            get
            {
                return mPayment_Term_Id;
            }
            set
            {
                mPayment_Term_Id = value;
            }
        }

        public DateTime Payment_Date
        {
            get
            {
                return mPayment_Date;
            }
            set
            {
                mPayment_Date = value;
            }
        }

        public string Contact_Person
        {
            get
            {
                return mContact_Person;
            }
            set
            {
                mContact_Person = value;
            }
        }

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

        public string Description
        {
            get
            {
                return mDescription;
            }
            set
            {
                mDescription = value;
            }
        }

        public string Description_Uls
        {
            get
            {
                return mDescription_Uls;
            }
            set
            {
                mDescription_Uls = value;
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

        public string Currency_ID
        {
            get
            {
                return mCurrency_ID;
            }
            set
            {
                mCurrency_ID = value;
            }
        }

        public decimal Exchange_Rate
        {
            get
            {
                return mExchange_Rate;
            }
            set
            {
                // Example: setting 0 stores 1; setting 23500 stores 23500, and setting -2 stores
                // -2.
                mExchange_Rate = value != 0 ? value : 1;
            }
        }

        public decimal Exchange_Rate_Extra
        {
            get
            {
                return mExchange_Rate_Extra;
            }
            set
            {
                // Same rule as Exchange_Rate: 0 becomes 1, and any other value, negative ones
                // included, is kept as given.
                mExchange_Rate_Extra = value != 0 ? value : 1;
            }
        }

        public decimal Quantity
        {
            get
            {
                return mQuantity;
            }
            set
            {
                mQuantity = value;
            }
        }

        public decimal Unit_Price
        {
            get
            {
                return mUnit_Price;
            }
            set
            {
                mUnit_Price = value;
            }
        }

        public decimal Unit_Price_Orig
        {
            get
            {
                return mUnit_Price_Orig;
            }
            set
            {
                mUnit_Price_Orig = value;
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

        public decimal Amount_Orig
        {
            get
            {
                return mAmount_Orig;
            }
            set
            {
                mAmount_Orig = value;
            }
        }

        public decimal Amount_Extra
        {
            get
            {
                return mAmount_Extra;
            }
            set
            {
                mAmount_Extra = value;
            }
        }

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

        public string Expense_ID
        {
            get
            {
                return mExpense_ID;
            }
            set
            {
                mExpense_ID = value;
            }
        }

        public string Bank_ID
        {
            get
            {
                return mBank_ID;
            }
            set
            {
                mBank_ID = value;
            }
        }

        public string Job_ID
        {
            get
            {
                return mJob_ID;
            }
            set
            {
                mJob_ID = value;
            }
        }

        public string Chapter_ID
        {
            get
            {
                return mChapter_ID;
            }
            set
            {
                mChapter_ID = value;
            }
        }

        public string Capital_Source_ID
        {
            get
            {
                return mCapital_Source_ID;
            }
            set
            {
                mCapital_Source_ID = value;
            }
        }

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

        /// <summary>
        /// Without a setter the value cannot be changed from outside, so it stays at the initial 1
        /// set on mIs_Booked.
        /// </summary>
        public short Is_Booked
        {
            get
            {
                return mIs_Booked;
            }
        }

        public string Debit_Credit
        {
            get
            {
                return mDebit_Credit;
            }
            set
            {
                mDebit_Credit = value;
            }
        }

        /// <summary>
        /// Check xem có phải là bút toán dùng để tính chi phí sản phẩm hay không
        /// Trường hợp bút toán dùng để tính giá vốn trong nghiệp vụ giá thành sản phẩm
        /// thì bút toán này sẽ không phải là bút toán xuất kho hàng bán
        /// </summary>
        public short Is_Product_Cost
        {
            get
            {
                return mIs_Product_Cost;
            }
            // Any short is accepted; the class does not limit the value to 0 and 1.
            set
            {
                mIs_Product_Cost = value;
            }
        }

        public string Organization_ID
        {
            get
            {
                return mOrganization_ID;
            }
            set
            {
                mOrganization_ID = value;
            }
        }

        /// <summary>
        /// Số tiền thuế lũy kế theo Ngày chứng từ
        /// </summary>
        public decimal Reference_Amount
        {
            get
            {
                return mReference_Amount;
            }
            // Stored as given. The class does not compute or accumulate this amount itself.
            set
            {
                mReference_Amount = value;
            }
        }

        /// <summary>
        /// Tỷ giá tính giá vốn
        /// </summary>
        public decimal Exchange_Rate_Cost
        {
            get
            {
                return mExchange_Rate_Cost;
            }
            // Stored as given. A 0 here is not turned into 1, unlike Exchange_Rate.
            set
            {
                mExchange_Rate_Cost = value;
            }
        }

        /// <summary>
        /// Giá trị nguyên tệ tính giá vốn
        /// </summary>
        public decimal Amount_Cost
        {
            get
            {
                return mAmount_Cost;
            }
            // Starts at 0 independently of Amount and Amount_Orig. Nothing in the class derives
            // one of these from another.
            set
            {
                mAmount_Cost = value;
            }
        }
        
        public string Register_No
        {
            get
            {
                return mRegister_No;
            }
            set
            {
                mRegister_No = value;
            }
        }

        public DateTime Register_Date
        {
            get
            {
                return mRegister_Date;
            }
            set
            {
                mRegister_Date = value;
            }
        }
        public string Item_Op_ID
        {
            get
            {
                return mItem_Op_ID;
            }
            set
            {
                mItem_Op_ID = value;
            }
        }

        #endregion
        #region Public Methods
        public LedgerObject Copy()
        {
            // MemberwiseClone makes a shallow copy, but every field is a value type or an
            // immutable string. The copy shares nothing that can change, so setting a property on
            // it leaves the original as it was. Is_Booked is carried over as 1.
            return (LedgerObject)this.MemberwiseClone();
        }
        #endregion
    }
}
