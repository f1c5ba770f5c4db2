// Names that callers read as Dm_Contract_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Contract_Type
    {
        public static class Fields
        {
            public const string CONTRACT_TYPE_ID = "CONTRACT_TYPE_ID";
        }
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
