// Fields of Pr_Employee_Salary_Eva that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva
    {
        private System.Collections.Hashtable c318e2605cf4450f6575fc6c4c9f4918e;
        private string c5d62ca8eda2187be72673369db5185d5;
        private string c70d6f5559b639748edaab1992ccf65d2;
        private bool c7cce5f38e3c7a5dcedaf7de1c7c4083d;
        private string c7cf66d81fa2ed8227f4f28985b6bbcf7;
        private DateTime c8243badc6a5905726e2f04ab7b07a33a;
        private System.Collections.SortedList ca7d025f98da4c9e7d51ccb0575b990a8;
        private DateTime cb8d368a79b7aad7e47559a9683fcd4d0;
        private int? ca6b1f65d2e2b95bd045a7a51f20e7074;
        private DateTime To_Date;
        private DateTime From_Date;
        private bool Is_Running;
    }
}
