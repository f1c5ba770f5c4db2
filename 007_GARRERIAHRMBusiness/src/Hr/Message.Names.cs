// Names that Emp_Internal_Request.cs reads as Message.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Message
    {
        public const string YESNO_EMPTY = "YESNO_EMPTY";
    }
}
