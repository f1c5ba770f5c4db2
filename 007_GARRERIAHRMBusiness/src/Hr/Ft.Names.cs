// Names that Hr_Register_Records.cs reads as Ft.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Ft
    {
        public const string WH = "WH";
    }
}
