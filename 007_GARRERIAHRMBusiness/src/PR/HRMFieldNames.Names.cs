// Names that Pr_Employee_Salary_NS.AddNew.cs read as HRMFieldNames.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class HRMFieldNames
    {
        public const string ClientID = "ClientID";
        public const string CommentsBy = "CommentsBy";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedDate = "CreatedDate";
        public const string OrganizationID = "OrganizationID";
        public const string RecordLocked = "RecordLocked";
        public const string RecordStatus = "RecordStatus";
        public const string SortOrder = "SortOrder";
    }
}
