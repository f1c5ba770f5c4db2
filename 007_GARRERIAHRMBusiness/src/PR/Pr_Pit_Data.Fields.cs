// Fields of Pr_Pit_Data that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Pit_Data
    {
        private string c0e439abd9ce22b7457abfc16bb7ea83e;
        private string cb14a32a39cc5c2e51e0d03f8e0062e0b;
        private System.Collections.Hashtable c318e2605cf4450f6575fc6c4c9f4918e;
        private string c5d62ca8eda2187be72673369db5185d5;
        private string c7cf66d81fa2ed8227f4f28985b6bbcf7;
        private System.Collections.SortedList ca7d025f98da4c9e7d51ccb0575b990a8;
    }
}
