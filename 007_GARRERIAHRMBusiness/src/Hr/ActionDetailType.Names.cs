// Names that Hr_Employee_Rewards_Faults.cs reads as ActionDetailType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ActionDetailType
    {
        public const string DELETE = "DELETE";
        public const string EDIT = "EDIT";
        public const string INSERT = "";
    }
}
