// Fields of Device_Remote_Connections that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections
    {
        private string c060f038a9bf3eb439dd5aaa03adb8aa0;
        private System.Net.HttpListenerRequest c366777e4e17fd383ea6fcb167ea54b34;
        private short c88d4d9aa8cb98fa5b7606cf3be54daaf;
        private GARRERIA.Base.Systems.GARRERIAMain cf21f16a9cc598330f22e380fc8945cfd;
    }
}
