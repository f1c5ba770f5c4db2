// Names that Rpt_Hr_Employee_Matrix.cs reads as HR_Dept.X.
namespace GARRERIA.HRMBusiness.Hr.Certification
{
    internal static class HR_Dept
    {
        public const string Str_org_unit_tran_id = "Str_org_unit_tran_id";
    }
}
