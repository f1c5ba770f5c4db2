// Names that Hr_Employee_Info_View.cs reads as ObjectName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ObjectName
    {
        public const string HRM_Employee_View = "HRM_Employee_View";
    }
}
