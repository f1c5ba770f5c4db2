// Names that Hr_Employee_Sign.cs reads as MasterTableName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MasterTableName
    {
        public const string HR_DM_PART = "HR_DM_PART";
    }
}
