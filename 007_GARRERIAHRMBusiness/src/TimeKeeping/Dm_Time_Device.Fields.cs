// Fields of Dm_Time_Device that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device
    {
        private bool cd53113b0adafbf0db63dc702d5c4b051;
    }
}
