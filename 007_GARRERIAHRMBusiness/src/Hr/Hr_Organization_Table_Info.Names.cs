// Names that Hr_Employee_Alarm.cs reads as Hr_Organization_Table_Info.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Organization_Table_Info
    {
        public const string TABLE_ALARM = "TABLE_ALARM";
    }
}
