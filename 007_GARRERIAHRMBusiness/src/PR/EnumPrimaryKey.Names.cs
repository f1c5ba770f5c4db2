// Names that Pr_Pit_Rate.cs read as EnumPrimaryKey.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class EnumPrimaryKey
    {
        public const int Active = 0;
        public const int Deactive = 0;
    }
}
