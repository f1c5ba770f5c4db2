// Names that Hr_Time_Work_Tmp.FillData_Of_An_Employee_In_MonthPeriod.cs read as M.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class M
    {
        public const string CatalogLib_NotFound_ShiftOfEmployee = "CatalogLib_NotFound_ShiftOfEmployee";
    }
}
