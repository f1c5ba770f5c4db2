// Names that the callers read as Si_Reason_Type.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.SI
{
    public partial class Si_Reason_Type
    {
        public const string COLUMN_ID = "COLUMN_ID";
        public const string SI_REASON_TYPE_ID = "SI_REASON_TYPE_ID";
    }
}
