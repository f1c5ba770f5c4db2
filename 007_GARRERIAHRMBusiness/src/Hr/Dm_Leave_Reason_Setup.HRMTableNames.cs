// The statements that Dm_Leave_Reason_Setup.cs loads with, as HRMTableNames.X: calls of the stored procedures their
// names give (the leave-reason setup list, and the job transactions of a transaction group, as a combo or in full).
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRMTableNames
    {
        public const string ProcReasonForLeaveCategorySetup = "ProcReasonForLeaveCategorySetup";

        public static string ProcJobTransactionCombo(string groupKind, string groupId)
        {
            return Call("ProcJobTransactionCombo", groupKind, groupId);
        }

        public static string ProcJobTransaction(string groupKind, string groupId)
        {
            return Call("ProcJobTransaction", groupKind, groupId);
        }

        private static string Call(string procedure, string groupKind, string groupId)
        {
            return string.Concat("EXEC ", procedure, " '", groupKind.Replace("'", "''"), "', '", groupId.Replace("'", "''"), "'");
        }
    }
}
