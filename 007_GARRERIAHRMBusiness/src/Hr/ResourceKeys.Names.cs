// Names that CalcuTypeSabbatical.cs reads as ResourceKeys.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ResourceKeys
    {
        public const string ItemCombobox = "ItemCombobox";
        public const string NoneItemComboBox = "NoneItemComboBox";
        public const string Sabbatical = "Sabbatical";
    }
}
