// Names that hr_employee_emergency_contact.cs reads as Money.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Money
    {

        internal static class PR_PARAMETER
        {
            public const bool LogSaveData = false;
        }
    }
}
