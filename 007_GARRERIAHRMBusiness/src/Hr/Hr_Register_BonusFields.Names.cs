// Names that Hr_Register_Records.cs reads as Hr_Register_BonusFields.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Register_BonusFields
    {
        public const string Admin_Name = "Admin_Name";
        public const string Created_By = "Created_By";
        public const string Created_Date = "Created_Date";
        public const string Created_From = "Created_From";
        public const string Employee_ID = "Employee_ID";
        public const string First_Name = "First_Name";
        public const string Kin_Name = "Kin_Name";
        public const string Last_Name = "Last_Name";
        public const string Log_ID = "Log_ID";
        public const string Middle_Name = "Middle_Name";
    }
}
