// Names that Hr_Employee_Situation_Month.cs read as Cp_LeaveGroup.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Cp_LeaveGroup
    {
        public const string FIELDS = "FIELDS";
        public const string PK = "PK";
    }
}
