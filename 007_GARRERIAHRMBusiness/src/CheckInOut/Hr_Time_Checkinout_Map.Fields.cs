// Fields of Hr_Time_Checkinout_Map that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map
    {
        private int c3552d2e50c71e8ca8a0aa1d5ebf1591a;
        private string cf34aef31258c3b10e9e37605c5ef9944;
    }
}
