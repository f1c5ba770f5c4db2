// Members of Pr_Item_Plan_Organization that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Plan_Organization
    {
        private const string AMOUNT_FIELD = "AMOUNT_FIELD";
        private const string CODEITEM_FIELD = "CODEITEM_FIELD";
        private const string ITEM_ORGANIZATION_EXTRA = "ITEM_ORGANIZATION_EXTRA";
        private const string ORGANIZATION_CE = "ORGANIZATION_CE";
        private const string QUOTAS_AMOUNT_FIELD = "QUOTAS_AMOUNT_FIELD";
        private const string QUOTAS_FIELD = "QUOTAS_FIELD";
        private const string UTIMATE_FIELD = "UTIMATE_FIELD";
        private const string ITEM_ID_FIELD = "ITEM_ID_FIELD";
        private const string ITEM_NAME_FIELD = "ITEM_NAME_FIELD";
        private const string QUANTITY_FIELD = "QUANTITY_FIELD";
        private const string STATUS_FIELD = "STATUS_FIELD";
        private const string TOTAL_AMOUNT_FIELD = "TOTAL_AMOUNT_FIELD";
        private const string TOTAL_FIELD = "TOTAL_FIELD";
        private const string TYPE_FIELD = "TYPE_FIELD";
        private const string UNITPRICE_FIELD = "UNITPRICE_FIELD";
        private const string UNIT_ID_FIELD = "UNIT_ID_FIELD";
        private const string UNIT_PRICE_FIELD = "UNIT_PRICE_FIELD";
    }
}
