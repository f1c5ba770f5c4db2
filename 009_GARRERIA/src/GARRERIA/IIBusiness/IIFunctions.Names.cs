// Names IIFunctions.cs reads: message ids, tables and system variables, each the name it states. The two share
// tables whose rows GetDealingDate reads by ID are the tables its queries name (SHARE_MFMLCASHINFLOW,
// SHARE_MFSECURITIESTRANSFER); the other table names are not in the tree and hold their own names, in upper
// case as GetDealingDate compares them.
namespace GARRERIA.IIBusiness
{
    internal static class MessagesText
    {
        internal const string GARRERIA00001 = "GARRERIA00001";
        internal const string GARRERIA00004 = "GARRERIA00004";
    }

    internal static class TableNames
    {
        internal const string SHARE_MFMLMENUCONFIG = "SHARE_MFMLMENUCONFIG";
        internal const string TRANOUTPUTCONFIG = "TRANOUTPUTCONFIG";
    }

    internal static class SystemVarNames
    {
        internal const string EmailSignToInvestor = "EmailSignToInvestor";
        internal const string MinpassWordLength = "MinpassWordLength";
        internal const string SignatureEmail = "SignatureEmail";
    }

    internal static class TemplateType
    {
        internal const string OutputEmailHardcopy = "OutputEmailHardcopy";
    }

    internal static class CashInFlowTable
    {
        internal const string FS_TABLENAME = "SHARE_MFMLCASHINFLOW";
    }

    internal static class CashOutFlowTable
    {
        internal const string FS_TABLENAME = "CASHOUTFLOWTABLE";
    }

    internal static class TransferPositionTable
    {
        internal const string FS_TABLENAME = "SHARE_MFSECURITIESTRANSFER";
        internal const string TABLE_TEMP = "TRANSFERPOSITIONTABLE_TEMP";
    }

    internal static class SharesInputOutputTable
    {
        internal const string FS_TABLENAME = "SHARESINPUTOUTPUTTABLE";
    }
}
