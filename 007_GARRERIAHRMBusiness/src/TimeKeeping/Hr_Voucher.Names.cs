// Names that Hr_Time_Work_V4_Tmp.ForUpdateEmloyee.cs read as Hr_Voucher.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Voucher
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
