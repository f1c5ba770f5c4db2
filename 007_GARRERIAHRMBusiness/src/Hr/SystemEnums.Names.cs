// Names that Hr_Employee_Contract_Appendix.cs reads as SystemEnums.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemEnums
    {

        internal static class SUBORDINATE_POSITION_FILL_STATUS
        {
            public const string ACTIVE = "ACTIVE";
        }
    }
}
