// Names that callers read as Hr_Employee_Status_Temp_New.X (DM_EMPLOYEE_STATUS: a lookup table it loads).
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Status_Temp_New
    {
        public const string DM_EMPLOYEE_STATUS = "DM_EMPLOYEE_STATUS";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
