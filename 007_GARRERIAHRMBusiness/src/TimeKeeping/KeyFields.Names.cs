// Names that Hr_Time_Checkin_Point.cs read as KeyFields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class KeyFields
    {
        public const string HR_Employee_Employee_Name = "HR_Employee_Employee_Name";
        public const string HR_Employee_Status = "HR_Employee_Status";
        public const string Hr_Time_Checkin_Point_Address = "Hr_Time_Checkin_Point_Address";
        public const string Hr_Time_Checkin_Point_CompanyX = "Hr_Time_Checkin_Point_CompanyX";
        public const string Hr_Time_Checkin_Point_CompanyY = "Hr_Time_Checkin_Point_CompanyY";
        public const string Hr_Time_Checkin_Point_Cre_By = "Hr_Time_Checkin_Point_Cre_By";
        public const string Hr_Time_Checkin_Point_Cre_Date = "Hr_Time_Checkin_Point_Cre_Date";
        public const string Hr_Time_Checkin_Point_Description = "Hr_Time_Checkin_Point_Description";
        public const string Hr_Time_Checkin_Point_Distance = "Hr_Time_Checkin_Point_Distance";
        public const string Hr_Time_Checkin_Point_End_Date = "Hr_Time_Checkin_Point_End_Date";
        public const string Hr_Time_Checkin_Point_Name = "Hr_Time_Checkin_Point_Name";
        public const string Hr_Time_Checkin_Point_PK_Id = "Hr_Time_Checkin_Point_PK_Id";
        public const string Hr_Time_Checkin_Point_Radial = "Hr_Time_Checkin_Point_Radial";
        public const string Hr_Time_Checkin_Point_Start_Date = "Hr_Time_Checkin_Point_Start_Date";
        public const string Hr_Time_Checkin_Point_Status = "Hr_Time_Checkin_Point_Status";
        public const string PK_ID = "PK_ID";
        public const string Sys_Status_Status_Name = "Sys_Status_Status_Name";
        public const string Sys_Status_Status_Value = "Sys_Status_Status_Value";
    }
}
