// Names that Hr_Frames_Time_Work_V1.cs read as OperatorCollection.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class OperatorCollection
    {
        public const string DISTINCT = "DISTINCT";
        public const string NULL = "NULL";
    }
}
