// Names that Hr_Time_Work_V4.ForUpdateEmloyee.cs read as GARRERIA.ShareBusiness.Hr_Employee_Reason_Code.X.
namespace GARRERIA.ShareBusiness
{
    internal static partial class Hr_Employee_Reason_Code
    {
        public const string ThuNS = "ThuNS";
        public const string ThuNSA = "ThuNSA";
        public const string ThuNSG = "ThuNSG";
        public const string ThuNSM = "ThuNSM";
    }
}
