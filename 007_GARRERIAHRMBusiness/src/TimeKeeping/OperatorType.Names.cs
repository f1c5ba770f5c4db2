// Names that Hr_Frames_Time_Work_V1.cs read as OperatorType.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class OperatorType
    {
        public const string AND = "AND";
        public const string SELECT = "";
    }
}
