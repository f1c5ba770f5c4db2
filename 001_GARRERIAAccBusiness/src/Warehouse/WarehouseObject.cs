/*
 * Holds one warehouse transaction line as plain values: keys, dates, accounts, quantities, prices,
 * amounts, item attributes, and serial and grade codes. Each value sits in a private field behind
 * a get/set property, with no checks and nothing derived. Strings start as String.Empty, numbers
 * at zero, keys at Guid.Empty and dates at the day the object is created. The exception is
 * Issue_Receive, which starts at the receive constant. Callers fill the object property by
 * property and can take an independent duplicate with Copy.
 */
using System;

namespace GARRERIA.AccBusiness.Warehouse
{
    /// <summary>
    /// Nothing here ties fields together: setting Quantity or Unit_Price leaves Amount untouched,
    /// so any amount must be computed and assigned by the caller.
    /// </summary>
    public class WarehouseObject
    {
        private String mAccount_ID = String.Empty;
        private String mAccount_ID_Contra = String.Empty;
        /// <summary>
        /// Decimal fields start at 0, so an amount that is never set reads as zero rather than as a
        /// missing value.
        /// </summary>
        private decimal mAmount;
        private decimal mAmount_Extra;
        private String mComments = String.Empty;
        private String mDescription = String.Empty;
        private String mDescription_Uls = String.Empty;
        private String mExpense_ID = String.Empty;
        private int mExpired_Term;
        /// <summary>
        /// DateTime.Today is read when each instance is built, so an object created just before
        /// midnight and used after it still carries the earlier day until a date is assigned.
        /// </summary>
        private DateTime mExpired_Date = DateTime.Today;
        /// <summary>
        /// New objects default to the receive direction, so an issue line has to set Issue_Receive
        /// explicitly.
        /// </summary>
        private String mIssue_Receive = ShareBusiness.Acc.IssueReceive.RECEIVE;
        private String mItem_ID = String.Empty;
        private String mItem_Op_ID = String.Empty;
        private String mItem_Source_ID = String.Empty;
        private String mItem_Status_ID = String.Empty;
        private String mJob_ID = String.Empty;
        private decimal mJob_Qty;
        private String mLot_No = String.Empty;
        private DateTime mManu_Date = DateTime.Today;
        private decimal mQuantity;
        private decimal mQuantity_Extra;
        private String mOrganization_ID = String.Empty;
        /// <summary>
        /// Guid.Empty marks a key that has not been assigned yet; the class itself never generates
        /// a Guid.
        /// </summary>
        private Guid mPos_Shift_Pr_Key = Guid.Empty;
        private String mPr_Detail_ID = String.Empty;
        private Guid mPr_Key = Guid.Empty;
        private Guid mPr_Key_Detail = Guid.Empty;
        private Guid mPr_Key_Warehouse = Guid.Empty;
        private DateTime mReceive_Date = DateTime.Today;
        private decimal mUnit_Price;
        private DateTime mTran_Date = DateTime.Today;
        private String mTran_ID = String.Empty;
        private String mTran_No = String.Empty;
        private String mUnit_ID_Actual = String.Empty;
        private String mVat_Tran_No = String.Empty;
        private String mWarehouse_ID = String.Empty;
        private String mWarehouse_ID_Issue = String.Empty;
        private String mItem_Location = String.Empty;
        private decimal mItem_Height;
        private decimal mItem_Width;
        private decimal mItem_Depth;
        private decimal mItem_Size;
        private string mItem_Seri_No = String.Empty;
        private string mItem_Seri_No1 = String.Empty;
        private string mItem_Seri_No2 = String.Empty;
        private string mItem_Grade_Id = String.Empty;
        private string mItem_Grade1_Id = String.Empty;

        /// <summary>
        /// Setters store whatever is passed. For the string properties that includes null, which
        /// replaces the String.Empty default.
        /// </summary>
        public Guid Pr_Key { get { return mPr_Key; } set { mPr_Key = value; } }
        public Guid Pr_Key_Warehouse { get { return mPr_Key_Warehouse; } set { mPr_Key_Warehouse = value; } }
        public Guid Pr_Key_Detail { get { return mPr_Key_Detail; } set { mPr_Key_Detail = value; } }
        public Guid Pos_Shift_Pr_Key { get { return mPos_Shift_Pr_Key; } set { mPos_Shift_Pr_Key = value; } }
        public String Tran_ID { get { return mTran_ID; } set { mTran_ID = value; } }
        public DateTime Tran_Date { get { return mTran_Date; } set { mTran_Date = value; } }
        public String Tran_No { get { return mTran_No; } set { mTran_No = value; } }
        public String Vat_Tran_No { get { return mVat_Tran_No; } set { mVat_Tran_No = value; } }
        public String Lot_No { get { return mLot_No; } set { mLot_No = value; } }
        public DateTime Receive_Date { get { return mReceive_Date; } set { mReceive_Date = value; } }
        public DateTime Manu_Date { get { return mManu_Date; } set { mManu_Date = value; } }
        /// <summary>
        /// Expired_Term and Expired_Date are independent fields; neither is computed from the other
        /// or from Manu_Date.
        /// </summary>
        public int Expired_Term { get { return mExpired_Term; } set { mExpired_Term = value; } }
        public DateTime Expired_Date { get { return mExpired_Date; } set { mExpired_Date = value; } }
        public String Comments { get { return mComments; } set { mComments = value; } }
        public String Description { get { return mDescription; } set { mDescription = value; } }
        public String Description_Uls { get { return mDescription_Uls; } set { mDescription_Uls = value; } }
        public String Account_ID { get { return mAccount_ID; } set { mAccount_ID = value; } }
        public String Account_ID_Contra { get { return mAccount_ID_Contra; } set { mAccount_ID_Contra = value; } }
        /// <summary>
        /// Quantity and Quantity_Extra are separate values with no conversion between them in this
        /// class.
        /// </summary>
        public decimal Quantity { get { return mQuantity; } set { mQuantity = value; } }
        public decimal Quantity_Extra { get { return mQuantity_Extra; } set { mQuantity_Extra = value; } }
        public decimal Unit_Price { get { return mUnit_Price; } set { mUnit_Price = value; } }
        public decimal Amount { get { return mAmount; } set { mAmount = value; } }
        public decimal Amount_Extra { get { return mAmount_Extra; } set { mAmount_Extra = value; } }
        public String Expense_ID { get { return mExpense_ID; } set { mExpense_ID = value; } }
        public String Job_ID { get { return mJob_ID; } set { mJob_ID = value; } }
        public String Item_ID { get { return mItem_ID; } set { mItem_ID = value; } }
        public String Unit_ID_Actual { get { return mUnit_ID_Actual; } set { mUnit_ID_Actual = value; } }
        public String Item_Op_ID { get { return mItem_Op_ID; } set { mItem_Op_ID = value; } }
        public String Issue_Receive { get { return mIssue_Receive; } set { mIssue_Receive = value; } }
        public String Warehouse_ID { get { return mWarehouse_ID; } set { mWarehouse_ID = value; } }
        public String Warehouse_ID_Issue { get { return mWarehouse_ID_Issue; } set { mWarehouse_ID_Issue = value; } }
        public String Pr_Detail_ID { get { return mPr_Detail_ID; } set { mPr_Detail_ID = value; } }
        public String Organization_ID { get { return mOrganization_ID; } set { mOrganization_ID = value; } }
        public decimal Job_Qty { get { return mJob_Qty; } set { mJob_Qty = value; } }
        public String Item_Source_ID { get { return mItem_Source_ID; } set { mItem_Source_ID = value; } }
        public String Item_Status_ID { get { return mItem_Status_ID; } set { mItem_Status_ID = value; } }
        public decimal Item_Height { get { return mItem_Height; } set { mItem_Height = value; } }
        public decimal Item_Width { get { return mItem_Width; } set { mItem_Width = value; } }
        public decimal Item_Depth { get { return mItem_Depth; } set { mItem_Depth = value; } }
        public decimal Item_Size { get { return mItem_Size; } set { mItem_Size = value; } }
        public string Item_Location { get { return mItem_Location; } set { mItem_Location = value; } }
        public string Item_Seri_No { get { return mItem_Seri_No; } set { mItem_Seri_No = value; } }
        public string Item_Seri_No1 { get { return mItem_Seri_No1; } set { mItem_Seri_No1 = value; } }
        public string Item_Seri_No2 { get { return mItem_Seri_No2; } set { mItem_Seri_No2 = value; } }
        public string Item_Grade_Id { get { return mItem_Grade_Id; } set { mItem_Grade_Id = value; } }
        public string Item_Grade1_Id { get { return mItem_Grade1_Id; } set { mItem_Grade1_Id = value; } }

        /// <summary>
        /// MemberwiseClone copies every field, and the cast is needed because it returns object.
        /// All fields are value types (Guid, DateTime, decimal, int) or immutable strings, so later
        /// changes to the copy's properties never show up in the original, and the reverse holds
        /// too.
        /// </summary>
        public WarehouseObject Copy()
        {
            return (WarehouseObject)this.MemberwiseClone();
        }
    }
}
