// Names that Hr_Time_Checkinout_Map.SendMail.cs read as Convert_Customer.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Convert_Customer
    {
        public const int CALVETRO = 0;
    }
}
