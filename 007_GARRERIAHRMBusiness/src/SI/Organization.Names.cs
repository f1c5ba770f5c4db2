// Names that Si_Ins_Employee.cs reads as Organization.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static class Organization
    {
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string ORGANIZATION_NAME = "ORGANIZATION_NAME";

        /// <summary>The organization master table (Hr_Insurance_View.cs).</summary>
        internal static string GetMasterName(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return "Organization";
        }
    }
}
