// Names that DmPr_Salary_Advance_Position_Config.cs read as SqlOperator.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SqlOperator
    {
        public const string Equal = "=";
    }
}
