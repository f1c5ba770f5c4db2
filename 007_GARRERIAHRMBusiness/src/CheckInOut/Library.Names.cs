// Names that Hr_Time_Checkinout_Api_Key.cs read as Library.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Library
    {
    }
}
