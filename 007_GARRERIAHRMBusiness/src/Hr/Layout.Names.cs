// Names that Hr_Employee_Travel_Bussiness.cs reads as Layout.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Layout
    {
        public const string ORG_LEVEL = "ORG_LEVEL";
    }
}
