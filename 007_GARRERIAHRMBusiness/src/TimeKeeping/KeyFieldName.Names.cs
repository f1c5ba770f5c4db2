// Names that Hr_Employee_Tardiness_Leave_Early.cs read as KeyFieldName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class KeyFieldName
    {
        public const string ID = "ID";
    }
}
