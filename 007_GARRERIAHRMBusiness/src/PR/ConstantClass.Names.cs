// Names that Pr_Employee_Salary_Base_NS_Edit.cs read as ConstantClass.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ConstantClass
    {
        public const string MSG_FIELD_ISEMPTY = "MSG_FIELD_ISEMPTY";
    }
}
