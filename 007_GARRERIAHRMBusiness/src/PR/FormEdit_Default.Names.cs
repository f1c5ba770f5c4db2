// Names that Pr_Employee_Salary_New_Day.UpdateAllColumn.cs read as FormEdit_Default.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FormEdit_Default
    {
        public const string VCol_Text = "VCol_Text";
    }
}
