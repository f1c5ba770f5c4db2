// Names that Hr_Time_Work_Tmp.13.cs read as M.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class M
    {
        public const string CatalogLib_NotFound_ShiftOfEmployee = "CatalogLib_NotFound_ShiftOfEmployee";
    }
}
