// Names that Hr_Employee_Other_Enroll.cs reads as JoinType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class JoinType
    {
        public const string INNER_JOIN = "";
        public const string LEFT_JOIN = "";
    }
}
