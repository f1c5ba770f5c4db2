// Names that Hr_Employee_Other.cs reads as GARRERIAResource.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAResource
    {
        public const string Message = "Message";
    }
}
