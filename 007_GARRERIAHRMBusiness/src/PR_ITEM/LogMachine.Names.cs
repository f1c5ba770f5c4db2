// Names that Pr_Item_Plan_Organization_Web.cs read as LogMachine.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class LogMachine
    {
        public const string MachineName = "MachineName";
    }
}
