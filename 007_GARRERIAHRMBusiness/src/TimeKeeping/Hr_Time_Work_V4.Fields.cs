// Fields of Hr_Time_Work_V4 that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4
    {
        private static System.Collections.Hashtable c1568ed46939e661620cf356180667abd;
        private static string c19ff2c2e977f777094c05d0b473b8762;
        private static string c26e9c07287465ba458c65d69339f3e18;
        private static string c2bcbd113b373bd5167ef4075e8e35ffb;
        private static System.Collections.Hashtable c318e2605cf4450f6575fc6c4c9f4918e;
        private static int c34e108af1aede09d36a69f663cce251a;
        private static string c56d1cec44e9f763b752919d6f2dca4a1;
        private static string c5901c55f0cc0fef844fa23a2345f5cc7;
        private static string c5d62ca8eda2187be72673369db5185d5;
        private static bool c7f663c307046cf9177f680148cb4a160;
        private static string c8dc464d7c860e173f3eaf6adff044e8f;
        private static string c967500e29939198a0c99801bff5db33b;
        private static System.Collections.ArrayList c9e428fd12099133dc6a8cd4dc9780bbf;
        private static System.Collections.SortedList ca7d025f98da4c9e7d51ccb0575b990a8;
        private static string cb00d5f3c4e3316b2824a60db590e8f32;
        private static System.Collections.ArrayList cc86c7b48ef2281366ad88b03ea8d8556;
        private static string cef3ff3b0792ba84764f139e85a2ec8c4;
        private static System.Data.DataTable dtHrTimeChk;
    }
}
