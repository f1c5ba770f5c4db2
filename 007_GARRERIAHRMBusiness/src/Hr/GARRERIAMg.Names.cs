// Names that Hr_Employee_Other.cs reads as GARRERIAMg.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAMg
    {
        public const string UserInterface = "UserInterface";
    }
}
