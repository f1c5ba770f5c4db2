// Names that Dm_Timesheet_Year_Sabbatical.UpdateData.cs reads as ColItems.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ColItems
    {
        public const string AdjustDays = "AdjustDays";
        public const string Amount = "Amount";
        public const string CarriedDays = "CarriedDays";
        public const string ClosingDays = "ClosingDays";
        public const string Comment = "Comment";
        public const string EmployeeID = "EmployeeID";
        public const string ModifiedTime = "ModifiedTime";
        public const string ModifiedUserID = "ModifiedUserID";
        public const string Month01 = "Month01";
        public const string Month02 = "Month02";
        public const string Month03 = "Month03";
        public const string Month04 = "Month04";
        public const string Month05 = "Month05";
        public const string Month06 = "Month06";
        public const string Month07 = "Month07";
        public const string Month08 = "Month08";
        public const string Month09 = "Month09";
        public const string Month10 = "Month10";
        public const string Month11 = "Month11";
        public const string Month12 = "Month12";
        public const string OpeningDays = "OpeningDays";
        public const string PaidDays = "PaidDays";
        public const string RemainDays = "RemainDays";
        public const string SeniorityDays = "SeniorityDays";
        public const string StandardDays = "StandardDays";
        public const string TotalDays = "TotalDays";
        public const string UsedDays = "UsedDays";
    }
}
