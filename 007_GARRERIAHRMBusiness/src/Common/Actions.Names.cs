// Names that Json_Data.GetListTableName.cs reads as Actions.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Actions
    {
        public const string AUTHORIZE = "AUTHORIZE";
        public const string EMPLOYEEINFO = "EMPLOYEEINFO";
        public const string EMPLOYEERELATIONINFO = "EMPLOYEERELATIONINFO";
        public const string EMPLOYEESOCIALINSURANCEINFO = "EMPLOYEESOCIALINSURANCEINFO";
        public const string EMPLOYMENTCONTRACTINFO = "EMPLOYMENTCONTRACTINFO";
        public const string FAMILYRELATIONINFO = "FAMILYRELATIONINFO";
        public const string INTERNALAUTHENTICATION = "INTERNALAUTHENTICATION";
        public const string JOB = "JOB";
        public const string PARTTIMECONTRACTINFO = "PARTTIMECONTRACTINFO";
        public const string PERSONALIDENTIFICATION = "PERSONALIDENTIFICATION";
        public const string PERSONALRELATION = "PERSONALRELATION";
        public const string PERSONALRELATIONINFO = "PERSONALRELATIONINFO";
        public const string TEMPCONTRACTINFO = "TEMPCONTRACTINFO";
    }
}
