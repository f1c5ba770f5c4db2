// Names that Hr_Employee_Tardiness_Leave_Early.cs read as SortFieldName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SortFieldName
    {
        public const string NAME = "NAME";
    }
}
