// Names that Hr_Employee_Uniform_Exp_View.cs reads as GARRERIATableName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIATableName
    {
        public const string Uniform = "Uniform";
    }
}
