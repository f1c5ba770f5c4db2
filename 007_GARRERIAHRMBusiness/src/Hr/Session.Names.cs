// Names that Hr_Employee_Leave_About_Web.10.cs, Import_Dm_From_Excel.11.cs read as Session.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Session
    {
        public const string UserId = "UserId";

        internal static class Character
        {
            public const string COMMA = "COMMA";
        }
    }
}
