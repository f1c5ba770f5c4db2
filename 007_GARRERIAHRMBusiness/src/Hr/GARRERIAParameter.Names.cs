// Names that Dm_Group_Salary.cs reads as GARRERIAParameter.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAParameter
    {
        public const string GROUP_GROUP_ID = "GROUP_GROUP_ID";
        public const string NOTES = "NOTES";
        public const string SYSTEM_TYPE_ID = "SYSTEM_TYPE_ID";
        public const string UPDATE_DATE = "";
        public const string UPDATE_USER_ID = "";
    }
}
