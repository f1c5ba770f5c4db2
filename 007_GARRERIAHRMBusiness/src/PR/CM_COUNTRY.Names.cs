// Names that Pr_Employee_Salary_Base.cs read as CM_COUNTRY.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class CM_COUNTRY
    {
        public const string _ID = "_ID";
        public const string _NAME = "_NAME";
    }
}
