// The connection piece of Sdk_Zk that ConnectDeviceNew_SDK calls: one method per link type
// (network, serial, USB). Each sets the terminal's comm key first, marks the terminal connected
// when the SDK call succeeds and otherwise returns the SDK's error code in msg.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        public bool ConnectTCP(string ip, int port, int machineNumber, out string msg, int commKey)
        {
            MachineNumber = machineNumber;
            axCZKEM1.SetCommPassword(commKey);
            Connected = axCZKEM1.Connect_Net(ip, port);
            msg = Connected ? string.Empty : LastErrorCode();
            return Connected;
        }

        public bool ConnectRS(int machineNumber, int comPort, int baudRate, out string msg, int commKey, int deviceId)
        {
            MachineNumber = machineNumber;
            axCZKEM1.SetCommPassword(commKey);
            Connected = axCZKEM1.Connect_Com(comPort, machineNumber, baudRate);
            msg = Connected ? string.Empty : LastErrorCode();
            return Connected;
        }

        public bool ConnectUSB(out string msg, string machineNumber, int commKey, int deviceId)
        {
            MachineNumber = System.Convert.ToInt32(machineNumber);
            axCZKEM1.SetCommPassword(commKey);
            Connected = axCZKEM1.Connect_USB(MachineNumber);
            msg = Connected ? string.Empty : LastErrorCode();
            return Connected;
        }

        private string LastErrorCode()
        {
            int errorCode = 0;
            axCZKEM1.GetLastError(ref errorCode);
            return errorCode.ToString();
        }
    }
}
