// Members of Hr_Shift_Plan_V4 that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan_V4
    {
        private const string COMMENT = "COMMENT";
    }
}
