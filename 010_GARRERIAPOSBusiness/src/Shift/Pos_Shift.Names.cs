// Table and column names that Pos_Shift.cs reads; each constant is the name it states.
namespace GARRERIA.POSBusiness.Shift
{
    public static class ShiftTableNames
    {
        public const string POS_SHIFT = "POS_SHIFT";
    }

    public static class FieldNames
    {
        public const string COMMENTS = "COMMENTS";
        public const string NEXT_PR_KEY = "NEXT_PR_KEY";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string PR_KEY = "PR_KEY";
        public const string SHIFT_DATE = "SHIFT_DATE";
        public const string SHIFT_ID = "SHIFT_ID";
        public const string TRAN_ID = "TRAN_ID";
        public const string TRAN_NO = "TRAN_NO";
    }
}
