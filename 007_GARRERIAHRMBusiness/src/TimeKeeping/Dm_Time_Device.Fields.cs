// Fields of Dm_Time_Device that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device
    {
        private bool cd53113b0adafbf0db63dc702d5c4b051;
        private const string colChk_Date_Time = "colChk_Date_Time";
        private const string colChk_Day_Date_Time = "colChk_Day_Date_Time";
        private const string colChk_Machine_Id = "colChk_Machine_Id";
        private const string colChk_Val_Type = "colChk_Val_Type";
        private const string colDevice_Sdk_Type = "colDevice_Sdk_Type";
        private const string colDevice_Type = "colDevice_Type";
        private const string colIs_MDB_Device = "colIs_MDB_Device";
        private const string colMachine_Comm_Key = "colMachine_Comm_Key";
        private const string colMachine_Connect_Type = "colMachine_Connect_Type";
        private const string colMachine_IP = "colMachine_IP";
        private const string colMachine_Net_IP = "colMachine_Net_IP";
        private const string colMachine_Port = "colMachine_Port";
        private const string colSensor_Info = "colSensor_Info";
        private const string colUser_ID_Value = "colUser_ID_Value";
        private const string colVerify_Mode = "colVerify_Mode";
        private const string colVerify_Mode_App = "colVerify_Mode_App";
        private const string colWork_Type = "colWork_Type";
    }
}
