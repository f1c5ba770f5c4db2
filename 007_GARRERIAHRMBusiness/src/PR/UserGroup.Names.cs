// Names that Pr_Salary_Functions.cs read as UserGroup.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class UserGroup
    {
        public const string GroupAdmin = "GroupAdmin";
    }
}
