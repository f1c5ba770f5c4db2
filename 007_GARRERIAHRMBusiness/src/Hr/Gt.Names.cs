// Names that Hr_Register_Records.cs reads as Gt.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Gt
    {
        public const string SEL = "SEL";
    }
}
