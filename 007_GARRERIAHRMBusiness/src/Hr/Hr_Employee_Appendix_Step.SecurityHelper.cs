// The check that Hr_Employee_Appendix_Step.cs calls as GARRERIA.Base.Security.SecurityHelper.CheckGuid: the status id
// it compares with; one that was never set stays the empty id.
namespace GARRERIA.Base.Security
{
    internal static class SecurityHelper
    {
        public static void CheckGuid(ref System.Guid value)
        {
            if (value == default(System.Guid))
                value = System.Guid.Empty;
        }
    }
}
