// Names that Hr_Time_Work_V3.LoadData.cs read as Hr_Time_Work_Roster_Pending.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Work_Roster_Pending
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
