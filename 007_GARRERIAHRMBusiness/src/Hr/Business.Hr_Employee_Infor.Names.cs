// Names that Hr_Employee_Temp_Import.Import_CV_New.cs reads as GARRERIA.Base.Business.Hr_Employee_Infor.X.
namespace GARRERIA.Base.Business
{
    internal static class Hr_Employee_Infor
    {
        public const string FLD_EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FLD_ENROLL_NUMBER = "ENROLL_NUMBER";
        public const string FLD_HR_LIST_STATUS_IMPORT = "HR_LIST_STATUS_IMPORT";
        public const string FLD_ID_DISTRICT = "ID_DISTRICT";
        public const string FLD_NOTE = "NOTE";
        public const string FLD_SYSTEM_NAME = "SYSTEM_NAME";
    }
}
