// Fields of Hr_Shift_Plan_V2 that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan_V2
    {
        private string c19e0eb81bf516d5d4d0552238adf8b10;
        private bool c7cce5f38e3c7a5dcedaf7de1c7c4083d;
        private string cdb98deaeadb389acb6ab40e420e67d66;
    }
}
