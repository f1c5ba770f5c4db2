// Names that Hr_Employee_Politics_Level.cs reads as Dmnguoithamgiatable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dmnguoithamgiatable
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
