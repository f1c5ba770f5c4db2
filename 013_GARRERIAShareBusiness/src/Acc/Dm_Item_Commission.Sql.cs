namespace GARRERIA.ShareBusiness.Acc
{
    public partial class Dm_Item_Commission
    {
        // The statements LoadData and LoadEmptyData run; their text is not in the tree, and an
        // empty statement loads nothing.
        private const string P_Load = "";
        private const string P_Load_Em = "";
    }
}
