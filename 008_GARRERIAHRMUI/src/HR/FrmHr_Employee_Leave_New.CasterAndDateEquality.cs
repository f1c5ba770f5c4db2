// Small helpers FrmHr_Employee_Leave_New.cs calls (the same kind as the casters in Resources/HiddenResources.cs).
namespace GARRERIA.HRMUI.HR
{
    internal static class EmployeeLeaveNewCaster
    {
        /// <summary>The form's data object as the leave business class.</summary>
        internal static GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_New Cast(object value) { return (GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_New)value; }
    }

    internal static class DateTimeEquality
    {
        /// <summary>True when both dates are the same instant (as DateTime ==).</summary>
        internal static bool AreEqual(System.DateTime value1, System.DateTime value2) { return value1 == value2; }
    }
}
