/*
 * Holds string codes that name transaction types, kept as public static fields that callers read
 * by name.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public static partial class TranIDType
    {
        #region ======================= Constanst ==========================
        /// <summary>
        /// These are mutable static fields rather than constants, so they can't be switch case
        /// labels, and any reassignment is seen by every reader.
        /// </summary>
        public static string SaleBalance = "SaleBalance";
        public static string PurchaseBalance = "PurchaseBalance";
        public static string Balance = "Balance";
        public static string Journal = "Journal";
        public static string Purchase = "Purchase";
        public static string NKhau = "NKhau";
        public static string Ptk = "Ptk";
        public static string Nsp = "Nsp";
        public static string Nkho = "Nkho";
        /// <summary>
        /// The value adds an underscore, so it differs from the field name.
        /// </summary>
        public static string InternalReceipt = "Internal_Receipt";

        public static string Vat_Purchase = "Vat_Purchase";
        public static string Vat_Sale = "Vat_Sale";
        public static string Vat_AdjUp = "Vat_AdjUp";
        public static string Vat_AdjDn = "Vat_AdjDn";

        /// <summary>
        /// The short codes in this group are stored exactly as their field names.
        /// </summary>
        public static string PT = "PT";
        public static string PC = "PC";
        public static string GBN = "GBN";
        public static string GBC = "GBC";
        public static string BTF = "BTF";
        public static string KHAC = "KHAC";

        public static string Kc = "Kc";
        public static string Pbcc = "Pbcc";
        public static string Tskh = "Tskh";
        public static string Ntl = "Ntl";

        public static string SalePayment = "SalePayment";
        public static string PurchasePayment = "PurchasePayment";
        public static string Asset = "Asset";
        public static string CCDC = "CCDC";
        public static string Promotion = "Promotion";
        /// <summary>
        /// The value is CTGS, the same string as ReportMethod.CTGS, so a plain string comparison
        /// can't tell the two apart.
        /// </summary>
        public static string TransactionRegister = "CTGS"; // Ghi nhận giao dịch
        public static string SaleBasePrice = "SaleBasePrice";
        public static string PurchaseBasePrice = "PurchaseBasePrice"; // Ghi nhận giá mua
        public static string OneOffPurchaseBasePrice = "OneOffPurchaseBasePrice"; // Ghi nhận giá mua
        public static string SaleDiscount = "SaleDiscount";
        /// <summary>
        /// The field name is upper case but the stored value is mixed case, Prints_Receipt_NCK, so
        /// case-sensitive comparisons must use the value.
        /// </summary>
        public static string PRINTS_RECEIPT_NCK = "Prints_Receipt_NCK";

        public static string PO = "PO";

        public static string DmPosting = "DmPosting";

        /// <summary>
        /// PosSaleBalance and POSNtl are codes distinct from SaleBalance and Ntl.
        /// </summary>
        public static string PosSaleBalance = "PosSaleBalance";
        public static string HT_XSD = "HT_XSD";
        public static string HT_XNH = "HT_XNH";
        /// <summary>
        /// Stored as APInvoice, not APINVOICE.
        /// </summary>
        public static string APINVOICE = "APInvoice";
        public static string POSNtl = "POSNtl";


        public static string SaleCost = "SaleCost";
        #endregion ==================== Constanst ==========================

    }
}
