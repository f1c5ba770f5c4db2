// Names that Hr_Employee_Priority.cs reads as MainDomainName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MainDomainName
    {
        public const string FTSHRM = "FTSHRM";
    }
}
