// Fields of Device_Remote_Connections_New that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
        private GARRERIA.Base.Systems.GARRERIAMain cf21f16a9cc598330f22e380fc8945cfd;
        private GARRERIA.Base.Systems.GARRERIAMain ftsmain;
        private GARRERIA.Base.Systems.GARRERIAMain garreriaMain;
        private GARRERIA.Base.Systems.GARRERIAMain MainSystem;
    }
}
