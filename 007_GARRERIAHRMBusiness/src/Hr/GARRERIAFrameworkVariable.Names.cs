// Names that Hr_Employee_Info_Temp_Web_Manager.cs reads as GARRERIAFrameworkVariable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAFrameworkVariable
    {
        public const string And = "And";
    }
}
