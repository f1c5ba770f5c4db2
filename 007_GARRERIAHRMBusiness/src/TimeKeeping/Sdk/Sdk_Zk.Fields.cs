// Members of Sdk_Zk that its pieces use and none of them declares. The terminal is the ZKTeco
// SDK object (zkemkeeper.CZKEMClass, as Dm_Time_Device declares it); the pieces name it either
// c93ec996f4d67ad14295762db19fec6a3 or axCZKEM1, both the same terminal here.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        private bool Connected;

        /// <summary>The machine number passed to every SDK call, 1 as in Sdk_Timmy.</summary>
        public int MachineNumber = 1;

        private readonly zkemkeeper.CZKEMClass c93ec996f4d67ad14295762db19fec6a3 = new zkemkeeper.CZKEMClass();

        private zkemkeeper.CZKEMClass axCZKEM1
        {
            get { return c93ec996f4d67ad14295762db19fec6a3; }
        }

        /// <summary>Closes the connection to the terminal.</summary>
        public void DisConnect()
        {
            c93ec996f4d67ad14295762db19fec6a3.Disconnect();
            Connected = false;
        }
    }
}
