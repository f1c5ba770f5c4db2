/*
 * A mutable data holder that carries one record's values, such as keys, codes, series numbers,
 * quantities, prices and dates, between other parts of the program. Each private field is exposed
 * through a public get/set property that stores and returns the value with no checks or
 * conversion. Defaults come only from field initializers, which run when an instance is
 * constructed. Copy produces an independent duplicate of the current values.
 */
using System;

namespace GARRERIA.AccBusiness.Prints
{
    public class PrintsObject
    {
        /// <summary>
        /// String fields start as string.Empty rather than null, so a fresh instance never returns
        /// null from these getters. A getter can still return null if a caller assigns null, since
        /// no setter rejects it.
        /// </summary>
        private string mBatch_No = string.Empty;
        private string mComments = string.Empty;
        private string mEmployee_Id = string.Empty;
        private string mExport_Type_Id = string.Empty;
        private string mIssue_Receive = string.Empty;
        private string mOrganization_Id = string.Empty;
        /// <summary>
        /// The Guid keys have no initializer, so they read as Guid.Empty until a caller sets them.
        /// </summary>
        private Guid mPr_Key;
        private Guid mPr_Key_Detail;
        private Guid mPr_Key_Prints;
        private string mPrints_Id = string.Empty;
        /// <summary>
        /// The series integers default to 0.
        /// </summary>
        private int mSeri_End;
        private int mSeri_Quantity;
        private int mSeri_Start;
        private string mPrints_Serie = string.Empty;
        /// <summary>
        /// DateTime.Today is read once per instance at construction, giving local midnight of that
        /// day. Two objects built on different days therefore start with different default dates.
        /// </summary>
        private System.DateTime mTran_Date = System.DateTime.Today.Date;
        private string mTran_Id = string.Empty;
        private string mTran_No = string.Empty;
        private string mWarehouse_Id = string.Empty;
        private string mAccount_Id = string.Empty;
        private string mAccount_Id_Contra = string.Empty;
        private decimal mQuantity = 0;
        private string mUnit_Id = string.Empty;
        private decimal mUnit_Price = 0;
        /// <summary>
        /// Unlike mQuantity and mUnit_Price, mAmount has no explicit initializer, but a decimal
        /// field still defaults to 0.
        /// </summary>
        private decimal mAmount;
        private System.DateTime mReceipt_Date = System.DateTime.Today.Date;
        private string mDepartment_Id = string.Empty;
        private string mDealer_Id = string.Empty;
        private string mSerie_No = string.Empty;
        private int mSeri_No_Old = 0;
        private string mPrints_Serie_Old = string.Empty;
        private int mBatch_Quantity = 0;
        private string mStatus_Prints = string.Empty;
        private string mStatus_Mail = string.Empty;
        private string mStatus_SMS = string.Empty;
        private string mStatus_Convert = string.Empty;
        private string mBatch_No_Old = string.Empty;
        private string mPrints_Id_Old = string.Empty;
        private string mConverter_Name = string.Empty;
        private System.DateTime mConvert_Date = System.DateTime.Today.Date;
        private string mVERIFICATION_CODE = string.Empty;
        private Guid mPr_Key_EInvoice;
        /// <summary>
        /// This is the one nullable date, and it stays null until set. Callers must handle the null
        /// case, whereas the other DateTime fields always hold a value.
        /// </summary>
        private DateTime? mVat_Tran_Date;


        public string Batch_No { get { return mBatch_No; } set { mBatch_No = value; } }
        public string Comments { get { return mComments; } set { mComments = value; } }
        public string Employee_Id { get { return mEmployee_Id; } set { mEmployee_Id = value; } }
        public string Export_Type_Id { get { return mExport_Type_Id; } set { mExport_Type_Id = value; } }
        public string Issue_Receive { get { return mIssue_Receive; } set { mIssue_Receive = value; } }
        public string Organization_Id { get { return mOrganization_Id; } set { mOrganization_Id = value; } }
        public Guid Pr_Key { get { return mPr_Key; } set { mPr_Key = value; } }
        public Guid Pr_Key_Detail { get { return mPr_Key_Detail; } set { mPr_Key_Detail = value; } }
        public Guid Pr_Key_Prints { get { return mPr_Key_Prints; } set { mPr_Key_Prints = value; } }
        public string Prints_Id { get { return mPrints_Id; } set { mPrints_Id = value; } }
        /// <summary>
        /// The setters for Seri_Start, Seri_End and Seri_Quantity are independent, so nothing ties
        /// the three together. For example, start 10, end 5 and quantity 0 are all accepted as
        /// given, and callers must keep them consistent.
        /// </summary>
        public int Seri_End { get { return mSeri_End; } set { mSeri_End = value; } }
        public int Seri_Quantity { get { return mSeri_Quantity; } set { mSeri_Quantity = value; } }
        public int Seri_Start { get { return mSeri_Start; } set { mSeri_Start = value; } }
        public string Prints_Serie { get { return mPrints_Serie; } set { mPrints_Serie = value; } }
        public System.DateTime Tran_Date { get { return mTran_Date; } set { mTran_Date = value; } }
        public string Tran_Id { get { return mTran_Id; } set { mTran_Id = value; } }
        public string Tran_No { get { return mTran_No; } set { mTran_No = value; } }
        public string Warehouse_Id { get { return mWarehouse_Id; } set { mWarehouse_Id = value; } }
        public string Account_Id { get { return mAccount_Id; } set { mAccount_Id = value; } }
        public string Account_Id_Contra { get { return mAccount_Id_Contra; } set { mAccount_Id_Contra = value; } }
        public decimal Quantity { get { return mQuantity; } set { mQuantity = value; } }
        public string Unit_Id { get { return mUnit_Id; } set { mUnit_Id = value; } }
        public decimal Unit_Price { get { return mUnit_Price; } set { mUnit_Price = value; } }
        /// <summary>
        /// Amount is stored directly and not computed from Quantity and Unit_Price. Setting
        /// Quantity 3 and Unit_Price 2 leaves Amount at whatever it held before.
        /// </summary>
        public decimal Amount { get { return mAmount; } set { mAmount = value; } }
        public DateTime Receipt_Date { get { return mReceipt_Date; } set { mReceipt_Date = value; } }
        public string Department_Id { get { return mDepartment_Id; } set { mDepartment_Id = value; } }
        public string Dealer_Id { get { return mDealer_Id; } set { mDealer_Id = value; } }
        public string Serie_No { get { return mSerie_No; } set { mSerie_No = value; } }
        public int Seri_No_Old { get { return mSeri_No_Old; } set { mSeri_No_Old = value; } }
        public string Prints_Serie_Old { get { return mPrints_Serie_Old; } set { mPrints_Serie_Old = value; } }
        public int Batch_Quantity { get { return mBatch_Quantity; } set { mBatch_Quantity = value; } }
        /// <summary>
        /// These properties appear above their backing fields, which C# allows because member order
        /// does not affect lookup. The fields below are still initialized when the object is
        /// constructed.
        /// </summary>
        public System.DateTime Valid_Date_End { get { return mValid_Date_End; } set { mValid_Date_End = value; } }
        public System.DateTime Valid_Date_Start { get { return mValid_Date_Start; } set { mValid_Date_Start = value; } }
        /// <summary>
        /// Both validity dates default to the construction day, so a new instance starts with start
        /// and end on the same date.
        /// </summary>
        private System.DateTime mValid_Date_End = System.DateTime.Today.Date;
        private System.DateTime mValid_Date_Start = System.DateTime.Today.Date;
        private string mItem_Id = string.Empty;
        public string Item_Id { get { return mItem_Id; } set { mItem_Id = value; } }
        public string Status_Prints { get { return mStatus_Prints; } set { mStatus_Prints = value; } }
        public string Status_Mail
        {
            get { return mStatus_Mail; }
            set { mStatus_Mail = value; }
        }
        public string Status_SMS
        {
            get { return mStatus_SMS; }
            set { mStatus_SMS = value; }
        }
        public string Status_Convert { get { return mStatus_Convert; } set { mStatus_Convert = value; } }
        public string Batch_No_Old { get { return mBatch_No_Old; } set { mBatch_No_Old = value; } }
        public string Prints_Id_Old { get { return mPrints_Id_Old; } set { mPrints_Id_Old = value; } }
        public string Converter_Name { get { return mConverter_Name; } set { mConverter_Name = value; } }
        public System.DateTime Convert_Date { get { return mConvert_Date; } set { mConvert_Date = value; } }

        public string VERIFICATION_CODE { get { return mVERIFICATION_CODE; } set { mVERIFICATION_CODE = value; } }
        /// <summary>
        /// The getter and setter pass the nullable value through unchanged. Assigning null clears
        /// the date.
        /// </summary>
        public DateTime? Vat_Tran_Date
        {
            get { return mVat_Tran_Date; }
            set { mVat_Tran_Date = value; }
        }
        public Guid Pr_Key_EInvoice
        {
            get
            {
                return mPr_Key_EInvoice;
            }

            set
            {
                mPr_Key_EInvoice = value;
            }
        }

        /// <summary>
        /// MemberwiseClone copies every field without running a constructor or the initializers
        /// again, so the copy keeps the source's dates rather than taking today's date. Every field
        /// is either a value type or an immutable string, so setting a property on the copy never
        /// changes the original.
        /// </summary>
        public PrintsObject Copy()
        {
            return (PrintsObject)this.MemberwiseClone();
        }
    }
}
