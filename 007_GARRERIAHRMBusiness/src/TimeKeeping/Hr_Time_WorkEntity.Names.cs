// Names that Hr_Time_Work_V4.ForUpdateEmloyee.cs read as Hr_Time_WorkEntity.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_WorkEntity
    {
        public const string Fml_WKRatio = "Fml_WKRatio";
    }
}
