// Names that Hr_Employee_Position_Edit.cs reads as Dm_Hr_Employee_Position_Job_Des.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Hr_Employee_Position_Job_Des
    {
        public const string C_VIEW = "C_VIEW";
    }
}
