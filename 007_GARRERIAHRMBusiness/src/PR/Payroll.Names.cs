// Names that Pr_Pit_Data.AddNewUpdateData.cs read as Payroll.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Payroll
    {
        public const string CREATED_TIME = "CREATED_TIME";
    }
}
