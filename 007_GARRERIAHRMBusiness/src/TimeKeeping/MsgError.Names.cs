// Names that Hr_Time_Work_Tmp.12.cs read as MsgError.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class MsgError
    {
        public const string It = "It";
    }
}
