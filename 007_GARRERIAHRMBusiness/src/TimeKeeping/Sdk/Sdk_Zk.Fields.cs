// Members of Sdk_Zk that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        private bool Connected;
    }
}
