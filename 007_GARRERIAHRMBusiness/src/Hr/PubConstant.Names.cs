// Names that Hr_Productivity_Salary_Developments.cs reads as PubConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class PubConstant
    {
        public const bool LOGGINGSYSTEMIO = false;
    }
}
