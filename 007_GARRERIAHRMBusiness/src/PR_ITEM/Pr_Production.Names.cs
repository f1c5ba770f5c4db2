// Names that Pr_Production.cs reads as Dm_HR_Employee.X, Dm_HR_Position.X, Dm_PR_Norm_Output.X, Dm_PR_Product.X
// and ComFunc.X (qualified there as GARRERIA.ShareBusiness.General.X and GARRERIA.ShareBusiness.Global.ComFunc.X,
// namespaces no file defines; the PR_ITEM classes of the same names hold them).
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Dm_HR_Employee
    {
        public const string AMOUNT = "AMOUNT";
        public const string FIRST_NAME = "FIRST_NAME";
        /// <summary>Between Q_&lt;item&gt; and &lt;item&gt; in the AMOUNT column's expression: quantity times the unit price in STATUS&lt;item&gt;.</summary>
        public const string STATUS_EXPRESSION = "*" + STATUS;
    }

    internal static partial class Dm_HR_Position
    {
        public const string TABLE_NAME = "Dm_HR_Position";
    }

    internal static partial class Dm_PR_Norm_Output
    {
        public const string POSITION_ID = "POSITION_ID";
        public const string SORT_ORDER = "SORT_ORDER";
        public const string TABLE_NAME = "Dm_PR_Norm_Output";
    }

    internal static partial class Dm_PR_Product
    {
        public const string GROUP_FILTER = "GROUP_FILTER";
        public const string GROUP_ID = "GROUP_ID";
        public const string ITEM_GROUP = "ITEM_GROUP";
        public const string ITEM_ID = "ITEM_ID";
        public const string SORT_ORDER = "SORT_ORDER";
        public const string TABLE_NAME = "Dm_PR_Product";
    }

    internal static partial class ComFunc
    {
        /// <summary>Default of the quantity and unit-price columns of the production sheet.</summary>
        public const string UNCHECK = "0";
        /// <summary>Default of the amount columns of the production sheet.</summary>
        public const string _NVL = "0";
    }
}
