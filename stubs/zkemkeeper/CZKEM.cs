// Stand-in for the ZKTeco attendance-terminal SDK (the COM type library zkemkeeper, CZKEMClass).
// The terminal is an outside device that is never reached from here: this object answers as the
// SDK answers when no terminal is there. No connection is ever made, every call to the terminal
// returns false, a failed read writes nothing into its ref arguments and gives its out arguments
// zero or empty, GetLastError gives the not-connected code, and no event is raised. Only the
// members and argument shapes the code calls are here.
namespace zkemkeeper
{
	/// <summary>
	/// The same calls as CZKEMClass where some callers pass by ref what others pass out: a class
	/// can't hold both shapes of one call, so these sit in this base class and each call picks the
	/// shape its arguments fit.
	/// </summary>
	public abstract class CZKEMRefForms
	{
		/// <summary>The code GetLastError gives: no terminal is connected.</summary>
		protected const int NotConnected = -1;

		public bool GetStrCardNumber(ref string cardNumber) { return false; }

		public bool GetSysOption(int machineNumber, string option, ref string value) { return false; }

		public bool GetUserFaceStr(int machineNumber, string enrollNumber, int faceIndex, ref string faceData, ref int faceLength) { return false; }

		public bool GetUserTmpExStr(int machineNumber, string enrollNumber, int fingerIndex, ref int flag, ref string template, ref int templateLength) { return false; }

		public bool SSR_GetAllUserInfo(int machineNumber, ref string enrollNumber, ref string name, ref string password, ref int privilege, ref bool enabled) { return false; }

		public bool SSR_GetUserInfo(int machineNumber, string enrollNumber, ref string name, ref string password, ref int privilege, ref bool enabled) { return false; }

		public bool SSR_GetGeneralLogData(int machineNumber, ref string enrollNumber, ref int verifyMode, ref int inOutMode,
			ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int workCode)
		{
			return false;
		}

		public bool SSR_GetGeneralLogDataWithMask(int machineNumber, out string enrollNumber, out int verifyMode, out int inOutMode,
			out int year, out int month, out int day, out int hour, out int minute, out int second, ref int workCode, ref int mask, ref string maskValue)
		{
			enrollNumber = string.Empty;
			verifyMode = inOutMode = year = month = day = hour = minute = second = 0;
			return false;
		}
	}

	/// <summary>The SDK object of one terminal connection.</summary>
	public class CZKEMClass : CZKEMRefForms
	{
		/// <summary>The terminal's number on its link; 1, the number every terminal starts with.</summary>
		public int MachineNumber { get; set; } = 1;

		// Connection

		/// <summary>Takes the communication key; it would go with the next connection, and none is made.</summary>
		public bool SetCommPassword(int key) { return true; }

		public bool Connect_Net(string ipAddress, int port) { return false; }

		public bool Connect_Com(int comPort, int machineNumber, int baudRate) { return false; }

		public bool Connect_USB(int machineNumber) { return false; }

		public void Disconnect() { }

		/// <summary>The code of the last failure: always that no terminal is connected.</summary>
		public bool GetLastError(ref int errorCode)
		{
			errorCode = NotConnected;
			return true;
		}

		// Terminal control

		public bool EnableDevice(int machineNumber, bool enabled) { return false; }

		public bool RefreshData(int machineNumber) { return false; }

		public bool BeginBatchUpdate(int machineNumber, int updateFlag) { return false; }

		public bool BatchUpdate(int machineNumber) { return false; }

		public bool CancelOperation() { return false; }

		public bool StartEnrollEx(string enrollNumber, int fingerIndex, int flag) { return false; }

		public bool StartIdentify() { return false; }

		public bool PowerOffDevice(int machineNumber) { return false; }

		public bool RestartDevice(int machineNumber) { return false; }

		public bool PlayVoice(int position, int index) { return false; }

		public bool PlayVoiceByIndex(int index) { return false; }

		public bool SetDeviceTime(int machineNumber) { return false; }

		public bool SetDeviceTime2(int machineNumber, int year, int month, int day, int hour, int minute, int second) { return false; }

		public bool SetDeviceIP(int machineNumber, string ipAddress) { return false; }

		public bool SetSysOption(int machineNumber, string option, string value) { return false; }

		// Terminal information

		public bool IsTFTMachine(int machineNumber) { return false; }

		public bool GetDeviceStatus(int machineNumber, int status, ref int value) { return false; }

		public bool GetDeviceInfo(int machineNumber, int info, ref int value) { return false; }

		public bool GetDeviceTime(int machineNumber, ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second) { return false; }

		public bool GetSerialNumber(int machineNumber, ref string serialNumber) { return false; }

		public bool GetFirmwareVersion(int machineNumber, ref string version) { return false; }

		public bool GetSDKVersion(ref string version) { return false; }

		public bool GetProductCode(int machineNumber, ref string productCode) { return false; }

		public bool GetSensorSN(int machineNumber, ref string sensorSerialNumber) { return false; }

		public bool GetWiegandFmt(int machineNumber, ref string format) { return false; }

		public bool GetSysOption(int machineNumber, string option, out string value)
		{
			value = string.Empty;
			return false;
		}

		// Users

		public bool ReadAllUserID(int machineNumber) { return false; }

		public bool GetAllUserInfo(int machineNumber, ref int enrollNumber, ref string name, ref string password, ref int privilege, ref bool enabled) { return false; }

		public bool SSR_GetAllUserInfo(int machineNumber, out string enrollNumber, out string name, out string password, out int privilege, out bool enabled)
		{
			enrollNumber = name = password = string.Empty;
			privilege = 0;
			enabled = false;
			return false;
		}

		public bool SSR_GetUserInfo(int machineNumber, string enrollNumber, out string name, out string password, out int privilege, out bool enabled)
		{
			name = password = string.Empty;
			privilege = 0;
			enabled = false;
			return false;
		}

		public bool GetStrCardNumber(out string cardNumber)
		{
			cardNumber = string.Empty;
			return false;
		}

		public bool SetStrCardNumber(string cardNumber) { return false; }

		public bool SetUserInfo(int machineNumber, int enrollNumber, string name, string password, int privilege, bool enabled) { return false; }

		public bool SSR_SetUserInfo(int machineNumber, string enrollNumber, string name, string password, int privilege, bool enabled) { return false; }

		public bool SSR_EnableUser(int machineNumber, string enrollNumber, bool enabled) { return false; }

		public bool SSR_DeleteEnrollData(int machineNumber, string enrollNumber, int backupNumber) { return false; }

		public bool ClearAdministrators(int machineNumber) { return false; }

		public bool ClearData(int machineNumber, int dataFlag) { return false; }

		public bool ClearKeeperData(int machineNumber) { return false; }

		// Finger templates and faces

		public bool ReadAllTemplate(int machineNumber) { return false; }

		public bool GetUserTmpStr(int machineNumber, int enrollNumber, int fingerIndex, ref string template, ref int templateLength) { return false; }

		public bool SSR_GetUserTmpStr(int machineNumber, string enrollNumber, int fingerIndex, out string template, out int templateLength)
		{
			template = string.Empty;
			templateLength = 0;
			return false;
		}

		public bool GetUserTmpExStr(int machineNumber, string enrollNumber, int fingerIndex, out int flag, out string template, out int templateLength)
		{
			flag = templateLength = 0;
			template = string.Empty;
			return false;
		}

		public bool GetUserFaceStr(int machineNumber, string enrollNumber, int faceIndex, out string faceData, out int faceLength)
		{
			faceData = string.Empty;
			faceLength = 0;
			return false;
		}

		public bool SetUserTmpStr(int machineNumber, int enrollNumber, int fingerIndex, string template) { return false; }

		public bool SetUserTmpExStr(int machineNumber, string enrollNumber, int fingerIndex, int flag, string template) { return false; }

		public bool SetUserFaceStr(int machineNumber, string enrollNumber, int faceIndex, string faceData, int faceLength) { return false; }

		public bool SSR_DelUserTmp(int machineNumber, string enrollNumber, int fingerIndex) { return false; }

		public bool SSR_DelUserTmpExt(int machineNumber, string enrollNumber, int fingerIndex) { return false; }

		public bool DelUserFace(int machineNumber, string enrollNumber, int faceIndex) { return false; }

		// Attendance logs

		public bool ReadGeneralLogData(int machineNumber) { return false; }

		public bool ReadAllGLogData(int machineNumber) { return false; }

		public bool ReadNewGLogData(int machineNumber) { return false; }

		public bool ReadTimeGLogData(int machineNumber, string fromTime, string toTime) { return false; }

		public bool ReadLastestLogData(int machineNumber, int newOnly, int year, int month, int day, int hour, int minute, int second) { return false; }

		public bool GetGeneralExtLogData(int machineNumber, ref int enrollNumber, ref int verifyMode, ref int inOutMode,
			ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int workCode, ref int reserved)
		{
			return false;
		}

		public bool GetGeneralExtLogData(int machineNumber, ref int taskId, ref int enrollNumber, ref int workCode,
			ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int machineNumberCode, ref int verifyMode, ref int inOutMode)
		{
			return false;
		}

		public bool SSR_GetGeneralLogData(int machineNumber, out string enrollNumber, out int verifyMode, out int inOutMode,
			out int year, out int month, out int day, out int hour, out int minute, out int second, ref int workCode)
		{
			enrollNumber = string.Empty;
			verifyMode = inOutMode = year = month = day = hour = minute = second = 0;
			return false;
		}

		public bool SSR_GetGeneralLogData(int machineNumber, ref string text, ref int taskId, ref int enrollNumber,
			ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int verifyMode, ref int inOutMode,
			ref string machineNumberCode, ref string enrollNumberCode)
		{
			return false;
		}

		public bool SSR_GetGeneralLogDataWithMask(int machineNumber, out string enrollNumber, out int verifyMode, out int inOutMode,
			out int year, out int month, out int day, out int hour, out int minute, out int second, out int workCode, out int mask, out int state)
		{
			enrollNumber = string.Empty;
			verifyMode = inOutMode = year = month = day = hour = minute = second = workCode = mask = state = 0;
			return false;
		}

		public bool SSR_GetGeneralLogDataWithMask(int machineNumber, ref string text, ref int taskId, ref int enrollNumber,
			ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int verifyMode, ref int inOutMode,
			ref string machineNumberCode, ref string enrollNumberCode, ref int eventType, ref int readMark)
		{
			return false;
		}

		public bool ClearGLog(int machineNumber) { return false; }

		public bool DeleteAttlogBetweenTheDate(int machineNumber, string fromDate, string toDate) { return false; }

		public bool DeleteAttlogByTime(int machineNumber, string toDate) { return false; }
	}
}

namespace Interop.zkemkeeper
{
	/// <summary>The same SDK object under the namespace some forms import it by.</summary>
	public class CZKEMClass : global::zkemkeeper.CZKEMClass
	{
	}
}
