namespace GARRERIA.ShareBusiness.Acc
{
    public static partial class TranIDType
    {
        // Sale and stock transactions, named as the others: the value is the name (or its
        // Pascal-case form for the upper-case names, as APINVOICE, and an underscore for
        // Internal_..., as InternalReceipt).
        public static string Sale = "Sale";
        public static string SaleOrder = "SaleOrder";
        public static string SaleInstruction = "SaleInstruction";
        public static string SaleInstructionHDDT = "SaleInstructionHDDT";
        public static string Pthuk = "Pthuk";
        public static string Xkho = "Xkho";
        public static string Xdc = "Xdc";
        public static string InternalTransfer = "Internal_Transfer";
        public static string ARINVOICE = "ARInvoice";
        public static string POS_SEND_SMS_CD = "POS_SEND_SMS_CD";
    }
}
