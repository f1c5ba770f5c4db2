// Names that Hr_Profile_Exit.cs reads as HR_PROFILE_EXIT.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HR_PROFILE_EXIT
    {
        public const string CONVERT_STATUS = "CONVERT_STATUS";
        public const string DATE_OF_EXIT = "DATE_OF_EXIT";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_REPLACE_ID = "EMPLOYEE_REPLACE_ID";
        public const string EXIT_REASON_ID = "EXIT_REASON_ID";
        public const string EXIT_TYPE_ID = "EXIT_TYPE_ID";
        public const string IS_APPROVED = "IS_APPROVED";
        public const string IS_FOREIGN = "IS_FOREIGN";
        public const string IS_INTERNAL = "IS_INTERNAL";
        public const string NOTE = "NOTE";
        public const string PERMIT_FORTEST = "PERMIT_FORTEST";
        public const string PURPOSE_SEND_DOCUMENT = "PURPOSE_SEND_DOCUMENT";
        public const string RECOMMEND = "RECOMMEND";
        public const string REF_KEY = "REF_KEY";
        public const string REPLACE_STATUS_REQUEST = "REPLACE_STATUS_REQUEST";
        public const string SEND_DOCUMENT_ADDRESS = "SEND_DOCUMENT_ADDRESS";
        public const string SEND_DOCUMENT_DEADLINE = "SEND_DOCUMENT_DEADLINE";
        public const string SEND_DOCUMENT_METHOD = "SEND_DOCUMENT_METHOD";
        public const string SEND_DOCUMENT_NUMBER = "SEND_DOCUMENT_NUMBER";
        public const string STATUS_TYPE_CERTIFICATE = "STATUS_TYPE_CERTIFICATE";
        public const string TASK_OF_CURRENT = "TASK_OF_CURRENT";
        public const string TASK_OF_STAY = "TASK_OF_STAY";
        public const string TASK_OR_CONSTRUCTION_PERFORMED = "TASK_OR_CONSTRUCTION_PERFORMED";
        public const string TURN_IN_DAY = "TURN_IN_DAY";
    }
}
