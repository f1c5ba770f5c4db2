// Names that Pr_Employee_Salary_V1.UpdateData.cs read as At_shift_Group_FieldName.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class At_shift_Group_FieldName
    {
        public const string REALTIME = "REALTIME";
        public const string SPECIALLEAVE_CODE = "SPECIALLEAVE_CODE";
    }
}
