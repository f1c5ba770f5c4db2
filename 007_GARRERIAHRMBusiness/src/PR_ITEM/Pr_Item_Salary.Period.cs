// The constructor Pr_Item_Output.UnitPriceTransferSalary.cs calls: the salary rows of a period narrowed by a condition.
using System;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Salary
    {
        /// <summary>
        /// Loads the rows created between fromDate and toDate that meet condition (LoadData adds it
        /// after the date range).
        /// </summary>
        public Pr_Item_Salary(GARRERIAMain ftsmain, DateTime fromDate, DateTime toDate, string condition, bool flag)
            : base(ftsmain, "PR_ITEM_SALARY")
        {
            _fromDate = fromDate;
            _toDate = toDate;
            mFromExcelFile = " AND " + condition;
            mFlag = flag;
            LoadData();
            LoadFields();
        }
    }
}
