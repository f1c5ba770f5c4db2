// Names that callers read as Hr_Employee_Status_Temp_New.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Status_Temp_New
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
