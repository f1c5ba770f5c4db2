// Names that Hr_Employee_Temp_Import.Import_CV_New_Scan.cs reads as Column.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Column
    {
        public const string COLUMN_WORK_SHIFT = "WORK_SHIFT";
        public const string ColumnCongNgayThuong = "ColumnCongNgayThuong";
        public const string ColumnRegister = "ColumnRegister";
        public const string ColumnWorkDate = "ColumnWorkDate";
        public const string ColumnWorkDateOfReason = "ColumnWorkDateOfReason";
        public const string Description = "Description";
        public const string EmployeeID = "EmployeeID";
        public const string EmployeeStatus = "EmployeeStatus";
        public const string HourNormalHour = "HourNormalHour";
        public const string HourTotalIn_NormalHour = "HourTotalIn_NormalHour";
        public const string HourTotalOut_NormalHour = "HourTotalOut_NormalHour";
        public const string HourTotal_NormalHour = "HourTotal_NormalHour";
        public const string LOG_IN_1 = "LOG_IN_1";
        public const string LOG_IN_2 = "LOG_IN_2";
        public const string LOG_OUT_1 = "LOG_OUT_1";
        public const string LOT1 = "LOT1";
        public const string LOT2 = "LOT2";
        public const string NoCalculateCheckInOut = "NoCalculateCheckInOut";
        public const string OrganizationListID = "OrganizationListID";
        public const string ShiftID = "ShiftID";
        public const string TIME_OUT_2 = "TIME_OUT_2";
        public const string TableLogTime = "TableLogTime";
        public const string TotalHour = "TotalHour";
        public const string TotalHourInIsLamTron = "TotalHourInIsLamTron";
        public const string TotalHourOutIsLamTron = "TotalHourOutIsLamTron";
        public const string Employee_D_Current_Contract_Date = "Employee_D_Current_Contract_Date";
        public const string Employee_D_Current_Position_Date = "Employee_D_Current_Position_Date";
        public const string Employee_D_Current_Status_Date = "Employee_D_Current_Status_Date";
        public const string Employee_D_EffectDate = "Employee_D_EffectDate";
        public const string Employee_D_From = "Employee_D_From";
        public const string Employee_D_JoinDate = "";
        public const string Employee_D_Reason_End_Working = "Employee_D_Reason_End_Working";
        public const string Employee_D_StatusDate = "Employee_D_StatusDate";
        public const string Employee_D_StatusEffectDate = "Employee_D_StatusEffectDate";
        public const string Employee_D_To_Timechart = "Employee_D_To_Timechart";
        public const string Employee_I_CardNo = "Employee_I_CardNo";
        public const string Employee_I_Default_Bank_Branch_ID = "Employee_I_Default_Bank_Branch_ID";
        public const string Employee_I_DepartmentID = "Employee_I_DepartmentID";
        public const string Employee_I_EmployeeTypeID = "Employee_I_EmployeeTypeID";
        public const string Employee_I_ID = "Employee_I_ID";
        public const string Employee_I_ID_Scan = "Employee_I_ID_Scan";
        public const string Employee_I_No = "Employee_I_No";
        public const string Employee_I_OrganizationID = "Employee_I_OrganizationID";
        public const string Employee_I_Personal_Bank_Branch_ID = "Employee_I_Personal_Bank_Branch_ID";
        public const string Employee_I_Position_ID = "Employee_I_Position_ID";
        public const string Employee_S_Attendance_Name = "Employee_S_Attendance_Name";
        public const string Employee_S_Bank_Account_Fixed = "Employee_S_Bank_Account_Fixed";
        public const string Employee_S_Bank_Account_WithDraw = "Employee_S_Bank_Account_WithDraw";
        public const string Employee_S_ContractType = "Employee_S_ContractType";
        public const string Employee_S_DateWork = "Employee_S_DateWork";
        public const string Employee_S_Default_Bank_Account = "Employee_S_Default_Bank_Account";
        public const string Employee_S_Default_House_No = "Employee_S_Default_House_No";
        public const string Employee_S_DepartmentName = "Employee_S_DepartmentName";
        public const string Employee_S_DepartmentName_I_ReceiveSalary = "Employee_S_DepartmentName_I_ReceiveSalary";
        public const string Employee_S_EmployeeType = "Employee_S_EmployeeType";
        public const string Employee_S_Enroll_Code = "Employee_S_Enroll_Code";
        public const string Employee_S_Fullname = "Employee_S_Fullname";
        public const string Employee_S_Gender = "Employee_S_Gender";
        public const string Employee_S_IDCardNo = "Employee_S_IDCardNo";
        public const string Employee_S_ImportStatus = "Employee_S_ImportStatus";
        public const string Employee_S_ImportStatus_Decription = "Employee_S_ImportStatus_Decription";
        public const string Employee_S_Name = "Employee_S_Name";
        public const string Employee_S_PayrollGroup = "Employee_S_PayrollGroup";
        public const string Employee_S_PayrollGroup_I_ReceiveSalary = "Employee_S_PayrollGroup_I_ReceiveSalary";
        public const string Employee_S_Permanent_Address = "Employee_S_Permanent_Address";
        public const string Employee_S_Personal_Bank_Account = "Employee_S_Personal_Bank_Account";
        public const string Employee_S_Personal_House_No = "Employee_S_Personal_House_No";
        public const string Employee_S_Temporary_Address = "Employee_S_Temporary_Address";
        public const string Employee_X_OvertimeTypeID = "Employee_X_OvertimeTypeID";
    }
}
