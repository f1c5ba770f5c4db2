/*
 * Wraps a COM device object through late binding. The constructor creates that object from a
 * ProgID, and the methods call its members by name with Type.InvokeMember on the shared instance.
 * Connect opens the network link and then registers for events, and UpdateTimeMachine passes
 * MachineNumber to SetDeviceTime.
 */
using System;
using System.Reflection;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public class Sdk_Timmy
    {
        private Type type;
        private object axCZKEM;

        /// <summary>
        /// Device number passed to RegEvent and SetDeviceTime; it defaults to 1.
        /// </summary>
        public int MachineNumber = 1;

        public Sdk_Timmy()
        {
            type = Type.GetTypeFromProgID("zkemsdk.CZKEM");
            // GetTypeFromProgID returns null when the ProgID is not registered, so construction
            // fails here rather than at a later call.
            if (type == null)
            {
                throw new Exception("cannot be executed");
            }
            axCZKEM = Activator.CreateInstance(type);
        }

        // Method thiết lập kết nối
        public bool Connect(string ipAdress, int port, int pass)
        {
            object[] args = new object[] { ipAdress, port, pass };
            ParameterModifier modifier = new ParameterModifier(3);
            // Marks the third argument, pass, as by-reference for the late-bound Connect_Net call.
            modifier[2] = true;
            ParameterModifier[] modifiers = new ParameterModifier[] { modifier };
            // RegEvent runs only after Connect_Net returns true, so Connect reports true only when
            // both calls succeed.
            if ((bool)type.InvokeMember("Connect_Net", BindingFlags.InvokeMethod, null, axCZKEM, args, modifiers, null, null))
            {
                if ((bool)type.InvokeMember("RegEvent", BindingFlags.InvokeMethod, null, axCZKEM, new object[] { MachineNumber }))
                {
                    return true;
                }
            }
            return false;
        }

        // Method đóng kết nối
        public bool Disconnect()
        {
            return true;
        }

        // Method bật/tắt máy để cho chạy cho thao tác khác
        public bool EnableMachine(bool isEnable)
        {
            return true;
        }

        public void GetManchineInfo()
        {
        }

        public void GetStorageInfo()
        {
        }

        public void GetUserInfo(string enrollNumber)
        {
        }

        public void SetUserInfo(string enrollNumber)
        {
        }

        public void GetUserFP(string enrollNumber, int fingerNumber)
        {
        }

        public void SetUserFP(string enrollNumber, string fpData, int fingerNumber)
        {
        }

        public void GetUserImage(string enrollNumber)
        {
        }

        public void SetUserImage(string enrollNumber)
        {
        }

        public void GetTKData(DateTime dayStart, DateTime dayEnd)
        {
        }

        public void GetTKDataNewest()
        {
        }

        // Method đồng bộ hóa thời gian thiết bị với thời gian hiện tại
        public void UpdateTimeMachine()
        {
            // Whatever SetDeviceTime returns is discarded.
            type.InvokeMember("SetDeviceTime", BindingFlags.InvokeMethod, null, axCZKEM, new object[] { MachineNumber });
        }

        public int GetLastError()
        {
            return 0;
        }
    }
}
