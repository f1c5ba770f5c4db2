// Column names that FrmPr_Item_Category_EditList reads as Pr_Item_Category.FieldX (its grid columns).
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Pr_Item_Category
    {
        public const string FieldPrCode = "PrCode";
        public const string FieldEmpCode = "EmpCode";
        public const string FieldFullName = "FullName";
        public const string FieldDeptCode = "DeptCode";
        public const string FieldDeptName = "DeptName";
        public const string FieldFlexPIN = "FlexPIN";
        public const string FieldTimeKeeping = "TimeKeeping";
        public const string FieldProcessDate = "ProcessDate";
        public const string FieldWORKING_DAY = "WORKING_DAY";
        public const string FieldINSURANCE_DAY = "INSURANCE_DAY";
        public const string FieldPAY_DAY = "PAY_DAY";
        public const string FieldTIME_IN = "TIME_IN";
        public const string FieldTIME_OUT = "TIME_OUT";
        public const string FieldTIME_TOTAL = "TIME_TOTAL";
        public const string FieldInactive = "Inactive";
    }
}
