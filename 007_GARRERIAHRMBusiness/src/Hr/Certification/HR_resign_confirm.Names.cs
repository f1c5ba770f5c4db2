// Names that Rpt_Hr_Employee_Matrix.cs reads as HR_resign_confirm.X.
namespace GARRERIA.HRMBusiness.Hr.Certification
{
    internal static class HR_resign_confirm
    {
        public const string Str_tran_no_ref = "Str_tran_no_ref";
        public const string Strcr_date = "Strcr_date";
    }
}
