// Names that Pr_Pit_Detail.LoadAndAddNew.cs read as Pr_Sa_Lock_Type.X.
namespace GARRERIA.HRMBusiness.PIT
{
    internal static partial class Pr_Sa_Lock_Type
    {
        public const string PR_SALARY = "PR_SALARY";
    }
}
