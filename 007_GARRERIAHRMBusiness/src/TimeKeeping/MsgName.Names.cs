// Names that Hr_Time_Work_Tmp.GetAllDataLogTimeAndCalculate.cs read as MsgName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class MsgName
    {
        public const string CANT_FIND_SHIFT = "CANT_FIND_SHIFT";
    }
}
