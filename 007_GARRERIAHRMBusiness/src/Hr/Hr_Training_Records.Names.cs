// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Training_Records.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Training_Records
    {
        public const string BG_TABLE_NAME = "BG_TABLE_NAME";
        public const string FC_CHARACTER_ID = "CHARACTER_ID";
        public const string FC_EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
