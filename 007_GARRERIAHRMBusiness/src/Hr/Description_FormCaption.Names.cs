// Names that Hr_Employee_Leave_About_Web.SendEmail.cs reads as Description_FormCaption.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Description_FormCaption
    {
        public const string Semicolon = "Semicolon";
    }
}
