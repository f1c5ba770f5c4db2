// Names that Hr_Time_Work_Tmp.LeaveDiligenceLock.cs read as ObjectBaseMeta.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ObjectBaseMeta
    {
        public const string Tables = "Tables";
    }
}
