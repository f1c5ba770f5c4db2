// Names that Hr_Time_Work_Tmp.17.cs read as ObjectBaseMeta.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ObjectBaseMeta
    {
        public const string Tables = "Tables";
    }
}
