// Names that Hr_Time_Work_V4.ServiceCalculateTimeWork.cs read as Sys_Voucher_Formula_Column.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Sys_Voucher_Formula_Column
    {
        public const string Condition = "Condition";
        public const string Param = "Param";
        public const string Suffix = "Suffix";
        public const string Voucher = "Voucher";
    }
}
