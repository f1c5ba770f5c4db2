// Names that Hr_Employee_Contract.OfficialDateAndColumnChange.cs reads as UpdateType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class UpdateType
    {
        public const string None = "None";
    }
}
