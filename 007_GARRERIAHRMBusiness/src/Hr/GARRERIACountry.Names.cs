// Names that Hr_Employee_Infor.UpdateData.cs reads as GARRERIACountry.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIACountry
    {
        public const string Global = "Global";
    }
}
