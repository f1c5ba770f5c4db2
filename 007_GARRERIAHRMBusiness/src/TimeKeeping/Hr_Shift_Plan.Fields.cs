// Fields of Hr_Shift_Plan that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan
    {
        private string c19e0eb81bf516d5d4d0552238adf8b10;
        private DateTime c8243badc6a5905726e2f04ab7b07a33a;
        private DateTime cb8d368a79b7aad7e47559a9683fcd4d0;
        private string cc90128dac88f8dc34074cc89f920ab87;
        private string cdb98deaeadb389acb6ab40e420e67d66;
        private DateTime cec625c29f5718c4d74899a282e7abf6e;
        private bool c7cce5f38e3c7a5dcedaf7de1c7c4083d;
        private DateTime TKDate_Current;
        private DateTime TKDate_From;
        private DateTime TKDate_To;
        private DateTime Day_Work;
        private bool _IsReadOnly;
        private string Period;
        private System.Data.DataTable Table_hr_time_work_v2;
    }
}
