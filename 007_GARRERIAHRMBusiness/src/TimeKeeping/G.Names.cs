// Names that Hr_Time_Work_Tmp.13.cs read as G.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class G
    {
        public const string SEPARATOR = "SEPARATOR";
    }
}
