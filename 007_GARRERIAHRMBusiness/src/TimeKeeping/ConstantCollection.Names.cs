// Names that Hr_Frames_Time_Work_V1.cs read as ConstantCollection.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConstantCollection
    {
        public const string TABLE_TEMP = "TABLE_TEMP";
    }
}
