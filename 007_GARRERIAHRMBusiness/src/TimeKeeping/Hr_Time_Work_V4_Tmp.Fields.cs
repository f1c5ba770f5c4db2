// Fields of Hr_Time_Work_V4_Tmp that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp
    {
        private static System.Collections.Hashtable c1568ed46939e661620cf356180667abd;
        private static System.Collections.Hashtable c318e2605cf4450f6575fc6c4c9f4918e;
        private static string c5d62ca8eda2187be72673369db5185d5;
        private static System.Collections.ArrayList c9e428fd12099133dc6a8cd4dc9780bbf;
        private static System.Collections.SortedList ca7d025f98da4c9e7d51ccb0575b990a8;
        private static System.Collections.ArrayList cc86c7b48ef2281366ad88b03ea8d8556;
        private string cef3ff3b0792ba84764f139e85a2ec8c4;
        private static System.Collections.ArrayList cfb2967370fa75accc60af99b453ca772;
        private const string GARRERIA_REASON = "GARRERIA_REASON";
        private const string REASON = "REASON";
        private const string REASON_ID = "REASON_ID";
        private const string UNLOCK = "UNLOCK";
        private const string p_List_OrganizationID = "p_List_OrganizationID";
        private const string p_List_Pr_OrganizationID = "p_List_Pr_OrganizationID";
    }
}
