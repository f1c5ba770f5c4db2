// Fields of Hr_Time_Work_Tmp that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp
    {
        private System.Data.DataTable c054437dbcf941561c09ac3317d27d58d;
        private string c32d6bc44cb3b3d66cdd3bf43982b7cc7;
        private int c34e108af1aede09d36a69f663cce251a;
        private string c3d663499f49bbbccb838aa8ec79524f6;
        private DateTime c3ecf35e5968651e68a49fcd60fa03a64;
        private string c5d3e25aa1dc73175e32e233a97a9384f;
        private string c6b4f6a366168592a05501d647adcafbb;
        private bool c7cce5f38e3c7a5dcedaf7de1c7c4083d;
        private bool c7f663c307046cf9177f680148cb4a160;
        private DateTime c8243badc6a5905726e2f04ab7b07a33a;
        private string cb00d5f3c4e3316b2824a60db590e8f32;
        private DateTime cb8d368a79b7aad7e47559a9683fcd4d0;
        private DateTime ce5dc7a1573e964f931561d3f0c4ad16a;
        private int cf8704336d15a45f7de7a603718d2001b;
        private string c4ca1059e76dc65ceee271ee18fe982bb;
        private DateTime currentDate;
        private System.Data.DataTable dt_TimeWork_Filter;
        private System.Data.DataTable table_DATA_LOG_TIME;
        private bool isHoliday;
        private bool isLoadShiftPlan;
        private bool isRegularInMinute;
        private bool isShiftInSameDay;
        private string textFilter;
        private DateTime DateWork;
        private bool DoNothing;
    }
}
