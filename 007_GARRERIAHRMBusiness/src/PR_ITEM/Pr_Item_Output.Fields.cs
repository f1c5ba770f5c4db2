// Fields of Pr_Item_Output that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output
    {
        private string c4555bab9772e9527d7ea648da9a97aae;
        private DateTime c8243badc6a5905726e2f04ab7b07a33a;
        private string c93b2c672c166b3884887e02c6d1600be;
        private DateTime cb8d368a79b7aad7e47559a9683fcd4d0;
        private string mPrItemID;
    }
}
