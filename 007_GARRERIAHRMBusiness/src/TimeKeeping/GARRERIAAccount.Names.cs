// Names that Hr_Time_Work_V3.LoadOtherDm.cs read as GARRERIAAccount.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAAccount
    {
        public const string CompanyId = "CompanyId";
    }
}
