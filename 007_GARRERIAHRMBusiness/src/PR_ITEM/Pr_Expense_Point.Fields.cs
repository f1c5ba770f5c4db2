// Members of Pr_Expense_Point that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Expense_Point
    {
        private const string CST_ORGANIZATION_FIELD_ID = "CST_ORGANIZATION_FIELD_ID";
        private const string CST_ORGANIZATION_FIELD_NAME = "CST_ORGANIZATION_FIELD_NAME";
        private const string CST_ORGANIZATION_TABLE_NAME = "CST_ORGANIZATION_TABLE_NAME";
    }
}
