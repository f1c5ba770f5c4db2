namespace GARRERIA.ShareBusiness.Acc
{
    public partial class Dm_Account
    {
        // The table and columns the account journal report loads the account list by.
        public const string TABLE_NAME = "DM_ACCOUNT";
        public const string ACCOUNT_ID = "ACCOUNT_ID";
        public const string ACCOUNT_ID_ULS = "ACCOUNT_ID_ULS";
    }
}
