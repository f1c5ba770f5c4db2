// Names that Hr_Employee_Other_Temp_New.cs reads as SqlConstName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SqlConstName
    {

        internal static class CORE
        {
            public const string CHECK_ENROLL3 = "CHECK_ENROLL3";
            public const string CHECK_IDENTITY_NO = "CHECK_IDENTITY_NO";
            public const string LOAD_DATA_BY_FRKEY = "LOAD_DATA_BY_FRKEY";
        }

        internal static class SqlUtilName
        {
            public const string GROUP_CONDITION = "GROUP_CONDITION";
        }
    }
}
