// Names that Hr_Employee_Uniform_Exp_View.cs reads as GARRERIAViewName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAViewName
    {
        public const string Uniform_View = "Uniform_View";
    }
}
