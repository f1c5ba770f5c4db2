// Names that Hr_Employee_Leave_About_Web.SetJobTran.cs reads as Hr_Employee_Leave_About_Field.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Leave_About_Field
    {
        public const string LEAVETYPEID = "LEAVETYPEID";
    }
}
