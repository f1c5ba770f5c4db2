// Names that Emp_Internal_Request_Detail.cs reads as HRMTableName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRMTableName
    {
        public const string EMP_INTERNAL_REQUEST = "EMP_INTERNAL_REQUEST";
        public const string EMP_INTERNAL_REQUEST_DETAIL = "EMP_INTERNAL_REQUEST_DETAIL";
        public const string HRM_REFLECT_HDTHAMGIA = "HRM_REFLECT_HDTHAMGIA";
        public const string TABLE_SI_MESSAGE_CONVERSATION = "TABLE_SI_MESSAGE_CONVERSATION";
        public const string TABLE_SI_MESSAGE_NOTIFICATION = "TABLE_SI_MESSAGE_NOTIFICATION";
    }
}
