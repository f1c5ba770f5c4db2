// Names that Dm_Travel_Business_Destination.cs reads as HRWhereClause.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRWhereClause
    {
        public const string EmployeeInWorking = "EmployeeInWorking";
    }
}
