// Names that Hr_Employee_Situation_Month.cs read as Pr_Hr_Cp_Leaveday_Group.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Pr_Hr_Cp_Leaveday_Group
    {
        public const string Cp_LeaveGroup_PK = "Cp_LeaveGroup_PK";
        public const string FIELDS = "FIELDS";
    }
}
