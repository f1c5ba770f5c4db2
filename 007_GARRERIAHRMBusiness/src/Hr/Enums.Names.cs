// Names that Hr_Employee_Contract_Appendix.cs reads as Enums.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Enums
    {

        internal static class TYPE_OF_FILLED_POSITION
        {
            public const string DIRECTOR = "DIRECTOR";
        }
    }
}
