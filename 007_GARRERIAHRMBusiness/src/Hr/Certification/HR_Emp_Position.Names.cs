// Names that Rpt_Hr_Employee_Matrix.cs reads as HR_Emp_Position.X.
namespace GARRERIA.HRMBusiness.Hr.Certification
{
    internal static class HR_Emp_Position
    {
        public const string Str_org_unit_tran_Id = "Str_org_unit_tran_Id";
    }
}
