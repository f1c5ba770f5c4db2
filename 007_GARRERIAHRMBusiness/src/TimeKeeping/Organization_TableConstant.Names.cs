// Names that Hr_Shift_Plan_V4.cs read as Organization_TableConstant.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Organization_TableConstant
    {
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
    }
}
