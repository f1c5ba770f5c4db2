// Names that Pr_Item_Output.CalculateNewSalary.cs read as ProcedureName.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class ProcedureName
    {
        public const string PARAM_FROM_DATE = "PARAM_FROM_DATE";
        public const string PARAM_TO_DATE = "PARAM_TO_DATE";
    }
}
