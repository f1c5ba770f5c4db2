// Names that Hr_Employee_Temp_Import.Import_CV_New.cs reads as GARRERIA.Base.Business.Hr_Employee_Temp_New.X.
namespace GARRERIA.Base.Business
{
    internal static class Hr_Employee_Temp_New
    {
        public const string FLD_ACCEPTED_DATE = "ACCEPTED_DATE";
        public const string FLD_CONTACT_ADDRESS_ID = "CONTACT_ADDRESS_ID";
        public const string FLD_FULL_NAME = "FULL_NAME";
        public const string FLD_HR_LIST_STATUS_IMPORT = "HR_LIST_STATUS_IMPORT";
        public const string FLD_ID_ADDRESS = "ID_ADDRESS";
        public const string FLD_ID_DEPARTMENT = "ID_DEPARTMENT";
        public const string FLD_NOTE = "NOTE";
        public const string FLD_UPDATE_TEMP_ID = "";
    }
}
