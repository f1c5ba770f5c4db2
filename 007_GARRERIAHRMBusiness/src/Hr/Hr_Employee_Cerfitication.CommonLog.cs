// The log descriptions that Hr_Employee_Cerfitication.cs writes with Logging.Log, as CommonLog.Insert / Update / Delete:
// the table, module, record, employee and user details of the change, in the order given, separated by semicolons.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CommonLog
    {
        public static string Insert(params string[] details) { return string.Join(";", details); }

        public static string Update(params string[] details) { return string.Join(";", details); }

        public static string Delete(params string[] details) { return string.Join(";", details); }
    }
}
