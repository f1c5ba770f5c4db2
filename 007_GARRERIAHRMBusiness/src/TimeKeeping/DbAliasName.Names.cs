// Names that Hr_Actual_Shift_Meal.cs read as DbAliasName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DbAliasName
    {
        public const string EMP_ALIAS = "EMP_ALIAS";
    }
}
