// Names that Hr_Employee_Leave_About.cs reads as SpecialCharater.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SpecialCharater
    {
        public const string CarriageReturn = "CarriageReturn";
        public const string Space = "Space";
    }
}
