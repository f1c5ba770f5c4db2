namespace GARRERIA.ShareBusiness.Acc
{
    // Names Dm_Item.cs reads (it imported them from a holder that is not in the tree).
    internal static class GARRERIATableCollection
    {
        public const string DM_ITEM = "DM_ITEM";
    }

    // The query texts are not in the source tree (see App.Input.PackedStringTable): they read as
    // empty, so Dm_Item's own list queries find nothing.
    internal static class Static_String
    {
        public const string Acc_Query143 = "";
        public const string Acc_Query144 = "";
        public const string Acc_Query145 = "";
        public const string Acc_Query241 = "";
        public const string Share_Query36 = "";
        public const string Share_Query73 = "";
        public const string Share_Query194 = "";
    }

    // The item-id list separator and the quoted separator of the IN (...) list built from it.
    internal static class Constant_String
    {
        public const string USING_CHARACTER_2 = ",";
        public const string USING_CHARACTER_102 = "','";
    }
}
