// Names that Rpt_Hr_Employee_Matrix.cs reads as HR_Matter.X.
namespace GARRERIA.HRMBusiness.Hr.Certification
{
    internal static class HR_Matter
    {
        public const string Str_Request_tran_no = "Str_Request_tran_no";
        public const string Str_remark = "Str_remark";
        public const string Str_request_type_tran_Id = "Str_request_type_tran_Id";
    }
}
