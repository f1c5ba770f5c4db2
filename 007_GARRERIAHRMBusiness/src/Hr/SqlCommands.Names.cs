// Names that Hr_Employee_Contract_Appendix.cs reads as SqlCommands.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SqlCommands
    {
        public const string SELECT = "";
        public const string SELECT_EMPTY_DATA = "";
        public const string SELECT_HR_EMPLOYEE_CONTRACT_APPENDIX = "";
        public const string SELECT_HR_EMPLOYEE_CONTRACT_APPENDIX_BY_EMPLOYEE = "";
        public const string SELECT_HR_EMPLOYEE_CONTRACT_APPENDIX_PERIOD = "";
        public const string SELECT_HR_EMPLOYEE_CONTRACT_BY_ID = "";
        public const string SELECT_HR_EMPLOYEE_TITLE_SHORT_NAME = "";
        public const string SELECT_MAX_CONTRACT_APPENDIX_INDEX = "";
        public const string SELECT_MAX_CONTRACT_APPENDIX_INDEX_BY_EMPLOYEE = "";
        public const string SELECT_MAX_CONTRACT_APPENDIX_INDEX_BY_ORGANIZATION = "";
        public const string SQL_CONFIRM_SEND_MAIL_TO_MANAGER_CONTRACT_APPENDIX = "";
        public const string SQL_SEND_MAIL_NOTIFY_CONTRACT_APPENDIX_SIGN = "";
    }
}
