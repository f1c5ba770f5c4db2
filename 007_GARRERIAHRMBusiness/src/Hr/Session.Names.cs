// Names that Hr_Employee_Leave_About_Web.CheckReasonSetup.cs, Import_Dm_From_Excel.Import_Update_hr_employee_contract.cs read as Session.X.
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
