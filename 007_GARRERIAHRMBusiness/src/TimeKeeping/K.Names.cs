// Names that Hr_Time_Work_Ot_Total_PLC.cs read as K.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class K
    {
        public const string C = "C";
    }
}
