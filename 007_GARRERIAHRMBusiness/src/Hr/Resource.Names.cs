// Names that Emp_Internal_Request.cs reads as Resource.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Resource
    {
        public const string FTSMAIN_NOTIFICATION_TYPE = "FTSMAIN_NOTIFICATION_TYPE";
    }
}
