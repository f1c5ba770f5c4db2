// Names that Dm_Time_Device_V2.cs read as Ts_Device_Extends.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Ts_Device_Extends
    {
        public const string SQL_ExistMachine = "";
    }
}
