// Names that Hr_Time_Checkinout_Map.AutoApproval.cs read as Business_Partner.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Business_Partner
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string POINT_DISTINCE = "POINT_DISTINCE";
        public const string POINT_LAT = "POINT_LAT";
        public const string POINT_LONG = "POINT_LONG";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
