// Names that Hr_Notifications_Config.LogEachChanges.cs reads as TableEntity.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TableEntity
    {

        internal static class SystemColumn
        {
            public const string DELETE = "DELETE";
            public const string DUPLICATE = "DUPLICATE";
            public const string EDIT = "EDIT";
            public const string ORGANIZATIONID = "ORGANIZATIONID";
            public const string STATUSDETAILEDITABLE = "STATUSDETAILEDITABLE";
            public const string STATUSDETAILID = "STATUSDETAILID";
            public const string STATUSID = "STATUSID";
            public const string STATUSODER = "STATUSODER";
            public const string TRANLOGID = "TRANLOGID";
        }
    }
}
