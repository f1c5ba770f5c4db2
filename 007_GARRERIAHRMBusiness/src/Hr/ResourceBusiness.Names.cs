// Names that Hr_Employee_Info_View.6.cs reads as ResourceBusiness.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ResourceBusiness
    {
        public const string HRM00024 = "HRM00024";
    }
}
