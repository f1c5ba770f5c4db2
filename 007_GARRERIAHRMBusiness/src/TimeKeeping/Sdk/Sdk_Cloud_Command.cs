/*
 * Holds the fixed text used to talk to the device: URL path fragments, command lines (DATA
 * UPDATE/QUERY/DELETE, CLEAR, INFO, SET/GET OPTION, door and file commands), device table names,
 * and a few option keys and values. Every member is a static read-only property whose getter
 * returns one string literal, so the class keeps no state and needs no call order. Templates with
 * {0}, {1}… slots are filled with string.Format. Inside a command, fields are separated by tab
 * characters in most templates and by spaces in some. Members with name suffixes such as 2, 22,
 * _FP_CLOCK and _FK sit beside alternative spellings of similar commands.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
	/// <summary>
	/// Class to declare const variables of command and cmdreturn
	/// Đối tượng thể hiện lệnh và giá trị trả về từ máy
	/// </summary>
	public class Sdk_Cloud_Command
	{
		/// <summary>
		/// Path fragment with no leading slash, unlike getRequest, cData and the later paths that
		/// start with '/'. Code that joins either form to a base address must add or drop the
		/// separator itself. The try block holds only a literal return and the finally block is
		/// empty, so this getter and every other one returns its text unchanged, the same way on
		/// each call.
		/// </summary>
		public static string iclockDeviceCmd
		{
			get
			{
				try
				{
					return "iclock/devicecmd";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Same form as iclockDeviceCmd, with no leading slash. The 'iclock/' paths in this class
		/// are iclockDeviceCmd, iclockGetRequest, iclockData and cropface.
		/// </summary>
		public static string iclockGetRequest
		{
			get
			{
				try
				{
					return "iclock/getrequest";
				}
				finally
				{
				}
			}
		}

		public static string iclockData
		{
			get
			{
				try
				{
					return "iclock/data";
				}
				finally
				{
				}
			}
		}

		public static string deviceCmd
		{
			get
			{
				try
				{
					return "device/cmd";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Begins with '/', so it reads correctly after a base with no trailing slash: "base" +
		/// getRequest gives "base/getrequest".
		/// </summary>
		public static string getRequest
		{
			get
			{
				try
				{
					return "/getrequest";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Same leading-slash form as getRequest. querydata, push, file, registry and rtdata have
		/// this form too.
		/// </summary>
		public static string cData
		{
			get
			{
				try
				{
					return "/cdata";
				}
				finally
				{
				}
			}
		}

		public static string querydata
		{
			get
			{
				try
				{
					return "/querydata";
				}
				finally
				{
				}
			}
		}

		public static string cropface
		{
			get
			{
				try
				{
					return "iclock/cropface";
				}
				finally
				{
				}
			}
		}

		public static string push
		{
			get
			{
				try
				{
					return "/push";
				}
				finally
				{
				}
			}
		}

		public static string file
		{
			get
			{
				try
				{
					return "/file";
				}
				finally
				{
				}
			}
		}

		public static string registry
		{
			get
			{
				try
				{
					return "/registry";
				}
				finally
				{
				}
			}
		}

		public static string rtdata
		{
			get
			{
				try
				{
					return "/rtdata";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Ends with '=' so a value can be appended directly: TransactionCount + "120" gives
		/// "TransactionCount=120". FPCount and UserCount have the same key= shape.
		/// </summary>
		public static string TransactionCount
		{
			get
			{
				try
				{
					return "TransactionCount=";
				}
				finally
				{
				}
			}
		}

		public static string FPCount
		{
			get
			{
				try
				{
					return "FPCount=";
				}
				finally
				{
				}
			}
		}

		public static string UserCount
		{
			get
			{
				try
				{
					return "UserCount=";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Five slots, in the order PIN, Name, Pri, CardNo, Passwd, joined by tab characters.
		/// string.Format(CMD_DATA_UPDATE_USERINFO_PIN, "1001", "Test", 0, "55", "") gives "DATA
		/// UPDATE USERINFO PIN=1001\tName=Test\tPri=0\tCardNo=55\tPasswd=" with real tabs. An empty
		/// argument leaves a bare key= field. Fewer than five arguments make string.Format throw
		/// FormatException.
		/// </summary>
		public static string CMD_DATA_UPDATE_USERINFO_PIN //Gửi thông tin nhân viên máy chấm công không finger lên máy chấm công(không có cccd)
		{
			get
			{
				try
				{
					return "DATA UPDATE USERINFO PIN={0}\tName={1}\tPri={2}\tCardNo={3}\tPasswd={4}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// One slot only, so the line names just the PIN: PIN 1001 gives "DATA DELETE USERINFO
		/// PIN=1001".
		/// </summary>
		public static string CMD_DATA_DELETE_USERINFO_PIN //Xóa thông tin nhân viên máy chấm công không finger lên máy chấm công(không có cccd)
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO PIN={0}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Takes one PIN. CMD_DATA_QUERY_USERINFO below has no slot and sends a literal '*' in the
		/// PIN field instead.
		/// </summary>
		public static string CMD_DATA_QUERY_USERINFO_PIN //Lấy danh sách nhân viên theo id máy chấm công (có cccd)
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN={0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_USERINFO //Lấy danh sách tất cả nhân viên máy chấm công (có cccd)
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN=*";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Slot order is PIN, FID, Size, Valid, TMP. CMD_DATA_UPDATE_FINGER2 further down drops
		/// Size and has only four slots, so an argument list built for one template does not fit
		/// the other.
		/// </summary>
		public static string CMD_DATA_UPDATE_FINGER
		{
			get
			{
				try
				{
					return "DATA UPDATE FINGERTMP PIN={0}\tFID={1}\tSize={2}\tValid={3}\tTMP={4}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_FINGER
		{
			get
			{
				try
				{
					return "DATA DELETE FINGERTMP PIN={0}|\tFID={1}\t";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_FINGER
		{
			get
			{
				try
				{
					return "DATA QUERY FINGERTMP PIN={0}\tFID={1}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Slot order here is PIN, FID, Valid, Size, TMP, while CMD_DATA_UPDATE_FACE_PIN2 and
		/// CMD_DATA_UPDATE_FACE_PIN further down put Size before Valid. Arguments must follow the
		/// order of the template actually chosen. If they don't, the two values swap fields and
		/// string.Format raises no error.
		/// </summary>
		public static string CMD_DATA_UPDATE_FACE_PIN
		{
			get
			{
				try
				{
					return "DATA UPDATE FACE PIN={0}\tFID={1}\tValid={2}\tSize={3}\tTMP={4}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_FACE_PIN
		{
			get
			{
				try
				{
					return "DATA DELETE FACE PIN={0}\tFID={1}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Needs both PIN and FID. CMD_DATA_DELETE_FACE further down takes only the PIN.
		/// </summary>
		public static string CMD_DATA_QUERY_FACE_PIN
		{
			get
			{
				try
				{
					return "DATA QUERY FACE PIN={0}\tFID={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERPIC_PIN
		{
			get
			{
				try
				{
					return "DATA UPDATE USERPIC PIN={0}\tSize={1}|content={2}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERPIC_PIN
		{
			get
			{
				try
				{
					return "DATA DELETE USERPIC PIN={0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_USERPIC_PIN
		{
			get
			{
				try
				{
					return "DATA QUERY USERPIC PIN={0}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// The widest template here: ten slots, {0} to {9}, in the order PIN, No, Index, Valid,
		/// Duress, Type, MajorVer, MinorVer, Format, TmpData. string.Format needs at least ten
		/// arguments and ignores any extra ones. Fields are split by tabs, so a value that itself
		/// contains a tab would shift every later field.
		/// </summary>
		public static string CMD_DATA_UPDATE_BIODATA_PIN
		{
			get
			{
				try
				{
					return "DATA UPDATE BIODATA PIN={0}\tNo={1}\tIndex={2}\tValid={3}\tDuress={4}\tType={5}\tMajorVer={6}\tMinorVer={7}\tFormat={8}\tTmpData={9}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Slot order is PIN, Type, No, Index. In the update form above, No and Index come before
		/// Type, so argument lists are not shared between the two.
		/// </summary>
		public static string CMD_DATA_DELETE_BIODATA_PIN
		{
			get
			{
				try
				{
					return "DATA DELETE BIODATA PIN={0}\tType={1}\tNo={2}\tIndex={3}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Three slots: PIN, Type, No. CMD_DATA_QUERY_BIODATA_FACE_ALL below fixes Type at 5 and
		/// has no PIN field at all.
		/// </summary>
		public static string CMD_DATA_QUERY_BIODATA_PIN
		{
			get
			{
				try
				{
					return "DATA QUERY BIODATA PIN={0}\tType={1}\tNo={2}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_BIODATA_FACE_ALL
		{
			get
			{
				try
				{
					return "DATA QUERY BIODATA Type=5";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Range form keyed BeginTime; CMD_DATA_QUERY_ATTLOGStartTimeEndTime uses StartTime for the
		/// same first slot. Both end with a tab after EndTime:
		/// string.Format(CMD_DATA_QUERY_ATTLOG_, "a", "b") gives "DATA QUERY ATTLOG
		/// BeginTime=a\tEndTime=b\t". Values are inserted as given, so a DateTime argument is
		/// written in the current culture's default format.
		/// </summary>
		public static string CMD_DATA_QUERY_ATTLOG_//Chấp nhận truyền BeginTime và Stoptime
		{
			get
			{
				try
				{
					return "DATA QUERY ATTLOG BeginTime={0}\tEndTime={1}\t";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// No slot: the bare command with no time filter.
		/// </summary>
		public static string CMD_DATA_QUERY_ATTLOG //Lấy dữ liệu chấm công
		{
			get
			{
				try
				{
					return "DATA QUERY ATTLOG";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Same shape as CMD_DATA_QUERY_ATTLOG_ but with the key StartTime. The trailing tab is
		/// part of the text.
		/// </summary>
		public static string CMD_DATA_QUERY_ATTLOGStartTimeEndTime //Lấy dữ liệu chấm công theo khoảng thời gian 
		{
			get
			{
				try
				{
					return "DATA QUERY ATTLOG StartTime={0}\tEndTime={1}\t";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Photo counterpart of CMD_DATA_QUERY_ATTLOG_, with the same BeginTime/EndTime slots and
		/// the same trailing tab.
		/// </summary>
		public static string CMD_DATA_QUERY_ATTPHOTO_
		{
			get
			{
				try
				{
					return "DATA QUERY ATTPHOTO BeginTime={0}\tEndTime={1}\t";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_ATTPHOTO
		{
			get
			{
				try
				{
					return "DATA QUERY ATTPHOTO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_ATTPHOTOStartTimeEndTime//Chấp nhận truyền BeginTime và Stoptime
		{
			get
			{
				try
				{
					return "DATA QUERY ATTPHOTO StartTime={0}\tEndTime={1}\t";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CHECK
		{
			get
			{
				try
				{
					return "Check";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// One slot holding the option name: with OPTION_PAGE_SIZE it gives "GET OPTION FROM
		/// ~PageSize".
		/// </summary>
		public static string CMD_GET_DEV_OPTION
		{
			get
			{
				try
				{
					return "GET OPTION FROM {0}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Two slots, key then value: string.Format(CMD_SET_DEV_OPTION, OPTION_MONIGOR_SIZE, "10")
		/// gives "SET OPTION MonitorSize=10". CMD_SET_DEV_OPTION2 returns the same template.
		/// </summary>
		public static string CMD_SET_DEV_OPTION
		{
			get
			{
				try
				{
					return "SET OPTION {0}={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_GET_NEW_LOG
		{
			get
			{
				try
				{
					return "GET NEW_LOG ALLROW";
				}
				finally
				{
				}
			}
		}

		public static string CMD_ATTPHOTO
		{
			get
			{
				try
				{
					return "ATTPHOTO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_OPERLOG
		{
			get
			{
				try
				{
					return "OPERLOG";
				}
				finally
				{
				}
			}
		}

		public static string CMD_ATTLOG
		{
			get
			{
				try
				{
					return "ATTLOG";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Verbatim literal. It holds no backslashes, so the @ prefix does not change its text.
		/// </summary>
		public static string CMD_CLEAR_DATA
		{
			get
			{
				try
				{
					return @"CLEAR DATA";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_LOG
		{
			get
			{
				try
				{
					return @"CLEAR LOG";
				}
				finally
				{
				}
			}
		}

		public static string CMD_REBOOT
		{
			get
			{
				try
				{
					return "REBOOT";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFO
		{
			get
			{
				try
				{
					return "INFO";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Returns "INFO", the same text as CMD_INFO, so either name yields an identical command.
		/// </summary>
		public static string CMD_INFOADD
		{
			get
			{
				try
				{
					return "INFO";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Three-slot form: PIN, Name, Pri. Unlike CMD_DATA_UPDATE_USERINFO_PIN, it has no CardNo
		/// or Passwd fields.
		/// </summary>
		public static string CMD_DATA_UPDATE_USERINFO_PIN2 //old
		{
			get
			{
				try
				{
					return "DATA UPDATE USERINFO PIN={0}\tName={1}\tPri={2}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERINFO_PIN23 //Set userinfo Nhân viên mới
		{
			get
			{
				try
				{
					return "DATA UPDATE USERINFO PIN={0}\tName={1}\tPri={2}\tCardNo={3}\tPasswd={4}";
				}
				finally
				{
				}
			}
		}
		/// <summary>
		/// Four slots ending at CardNo, without the Passwd field of CMD_DATA_UPDATE_USERINFO_PIN23.
		/// </summary>
		public static string CMD_DATA_UPDATE_USERINFO_PIN24 //Set userinfo Nhân viên mới HV_FP_2017
		{
			get
			{
				try
				{
					return "DATA UPDATE USERINFO PIN={0}\tName={1}\tPri={2}\tCardNo={3}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERINFO_PIN2
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO PIN={0}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Keeps an empty Name= field after the tab: PIN 7 gives "DATA DELETE USERINFO
		/// PIN=7\tName=".
		/// </summary>
		public static string CMD_DATA_DELETE_USERINFO_PIN22
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO PIN={0}\tName=";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERINFO_PIN23 //Xóa All values Cũ
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO PIN={0}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Adds a fixed Pri=0 field after a tab. CMD_DATA_QUERY_USERINFO_PIN22 below writes the
		/// same fields separated by a space instead.
		/// </summary>
		public static string CMD_DATA_QUERY_USERINFO_PIN2
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN={0}\tPri=0";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// A space separates the fields, not a tab: PIN 7 gives "DATA QUERY USERINFO PIN=7 Pri=0".
		/// </summary>
		public static string CMD_DATA_QUERY_USERINFO_PIN22
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN={0} Pri=0";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_USERINFO2 //Cũ
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN=*\tPri=0";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_USERINFO23
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN=*";
				}
				finally
				{
				}
			}
		}
		public static string CMD_DATA_QUERY_USERINFO24 //HV_FP_2017
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN=*";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Space-separated like CMD_DATA_QUERY_USERINFO_PIN22, with '*' as the PIN and no slot.
		/// </summary>
		public static string CMD_DATA_QUERY_USERINFO25
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN=* Pri=0";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Filters only on Pri=0 and has no PIN field.
		/// </summary>
		public static string CMD_DATA_QUERY_USERINFO26
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO Pri=0";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Four slots: PIN, FID, Valid, TMP. There is no Size field, so five arguments prepared for
		/// CMD_DATA_UPDATE_FINGER22 would put Size into Valid and Valid into TMP, and the fifth
		/// would be ignored.
		/// </summary>
		public static string CMD_DATA_UPDATE_FINGER2 //Version cũ
		{
			get
			{
				try
				{
					return "DATA UPDATE FINGERTMP PIN={0}\tFID={1}\tValid={2}\tTMP={3}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_FINGER22
		{
			get
			{
				try
				{
					return "DATA UPDATE FINGERTMP PIN={0}\tFID={1}\tSize={2}\tValid={3}\tTMP={4}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_FINGER2
		{
			get
			{
				try
				{
					return "DATA DELETE FINGERTMP PIN={0}|\tFID={1}\t";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_FINGER22
		{
			get
			{
				try
				{
					return "DATA DELETE FINGERTMP PIN={0}|\tFID={1}\t";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_FINGER2
		{
			get
			{
				try
				{
					return "DATA QUERY FINGERTMP PIN={0}\tFID={1}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Verbatim literal with '*' as the PIN and no FID field. CMD_DATA_QUERY_FINGER22PinAll
		/// adds a tab-separated FID=*.
		/// </summary>
		public static string CMD_DATA_QUERY_FINGER2PinAll
		{
			get
			{
				try
				{
					return @"DATA QUERY FINGERTMP PIN=*";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_FINGER22PinAll
		{
			get
			{
				try
				{
					return "DATA QUERY FINGERTMP PIN=*\tFID=*";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_FACE_PIN2
		{
			get
			{
				try
				{
					return "DATA UPDATE FACE PIN={0}\tFID={1}\tSize={2}\tValid={3}\tTMP={4}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_FACE_PIN2
		{
			get
			{
				try
				{
					return "DATA DELETE FACE PIN={0}\tFID={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_FACE_PIN2
		{
			get
			{
				try
				{
					return "DATA QUERY FACE PIN={0}\tFID={1}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Same ten-slot layout as CMD_DATA_UPDATE_BIODATA_PIN; both give identical output for the
		/// same arguments.
		/// </summary>
		public static string CMD_DATA_UPDATE_BIODATA_PIN2
		{
			get
			{
				try
				{
					return "DATA UPDATE BIODATA PIN={0}\tNo={1}\tIndex={2}\tValid={3}\tDuress={4}\tType={5}\tMajorVer={6}\tMinorVer={7}\tFormat={8}\tTmpData={9}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_BIODATA_PIN2
		{
			get
			{
				try
				{
					return "DATA DELETE BIODATA PIN={0}\tType={1}\tNo={2}\tIndex={3}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_BIODATA_PIN2
		{
			get
			{
				try
				{
					return "DATA QUERY BIODATA PIN={0}\tType={1}\tNo={2}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERPIC_PIN2
		{
			get
			{
				try
				{
					return "DATA UPDATE USERPIC PIN={0}\tSize={1}|content={2}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERPIC_PIN2
		{
			get
			{
				try
				{
					return "DATA DELETE USERPIC PIN={0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_USERPIC_PIN2
		{
			get
			{
				try
				{
					return "DATA QUERY USERPIC PIN={0}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// This and CMD_DATA_QUERY_ATTLOG2StartTimeEndTime return exactly the texts of
		/// CMD_DATA_QUERY_ATTLOG and CMD_DATA_QUERY_ATTLOGStartTimeEndTime.
		/// </summary>
		public static string CMD_DATA_QUERY_ATTLOG2
		{
			get
			{
				try
				{
					return "DATA QUERY ATTLOG";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_ATTLOG2StartTimeEndTime
		{
			get
			{
				try
				{
					return "DATA QUERY ATTLOG StartTime={0}\tEndTime={1}\t";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_ATTPHOTO2
		{
			get
			{
				try
				{
					return "DATA QUERY ATTPHOTO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_ATTPHOTO2StartTimeEndTime
		{
			get
			{
				try
				{
					return "DATA QUERY ATTPHOTO StartTime={0}\tEndTime={1}\t";
				}
				finally
				{
				}
			}
		}

		public static string CMD_SET_DEV_OPTION2
		{
			get
			{
				try
				{
					return "SET OPTION {0}={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_GET_OPTION_CURRENT2
		{
			get
			{
				try
				{
					return "GET OPTION FROM {0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_GET_NEW_LOG2
		{
			get
			{
				try
				{
					return "GET NEW_LOG ALLROW";
				}
				finally
				{
				}
			}
		}

		public static string CMD_ATTPHOTO2
		{
			get
			{
				try
				{
					return "ATTPHOTO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_OPERLOG2
		{
			get
			{
				try
				{
					return "OPERLOG";
				}
				finally
				{
				}
			}
		}

		public static string CMD_ATTLOG2
		{
			get
			{
				try
				{
					return "ATTLOG";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA2
		{
			get
			{
				try
				{
					return @"CLEAR DATA";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// CMD_CLEAR_DATA2 through CMD_CLEAR_DATA62 each return a fixed CLEAR line that names one
		/// device data set. None has a slot.
		/// </summary>
		public static string CMD_CLEAR_DATA22
		{
			get
			{
				try
				{
					return @"CLEAR USERINFO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA23
		{
			get
			{
				try
				{
					return @"CLEAR LOG";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA24
		{
			get
			{
				try
				{
					return @"CLEAR USERPIC";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// The BIODATA clear commands differ only in the Type number: 1 here, then 2, 3 and 4 in
		/// the _2, _3 and _4 variants.
		/// </summary>
		public static string CMD_CLEAR_DATA25
		{
			get
			{
				try
				{
					return @"CLEAR BIODATA Type=1";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA25_2
		{
			get
			{
				try
				{
					return @"CLEAR BIODATA Type=2";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA25_3
		{
			get
			{
				try
				{
					return @"CLEAR BIODATA Type=3";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA25_4
		{
			get
			{
				try
				{
					return @"CLEAR BIODATA Type=4";
				}
				finally
				{
				}
			}
		}
		public static string CMD_CLEAR_DATA26
		{
			get
			{
				try
				{
					return @"CLEAR DATACODE";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA27
		{
			get
			{
				try
				{
					return @"CLEAR DATAKEYWORD";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA28
		{
			get
			{
				try
				{
					return @"CLEAR DATAMEMO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA35
		{
			get
			{
				try
				{
					return @"CLEAR BioData Type=5";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA37
		{
			get
			{
				try
				{
					return @"CLEAR SMS";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA38
		{
			get
			{
				try
				{
					return @"CLEAR UserSMS";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA39
		{
			get
			{
				try
				{
					return @"CLEAR WKC";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA41
		{
			get
			{
				try
				{
					return @"CLEAR MEETINFO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA42
		{
			get
			{
				try
				{
					return @"CLEAR ADV";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA43
		{
			get
			{
				try
				{
					return @"CLEAR PERSMEET";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA44
		{
			get
			{
				try
				{
					return @"CLEAR RMAA";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA45
		{
			get
			{
				try
				{
					return @"CLEAR HOLIDAYS";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA46
		{
			get
			{
				try
				{
					return @"CLEAR PAIML";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Returns "CLEAR HOLIDAYS", the same text as CMD_CLEAR_DATA45.
		/// </summary>
		public static string CMD_CLEAR_DATA47
		{
			get
			{
				try
				{
					return @"CLEAR HOLIDAYS";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA48
		{
			get
			{
				try
				{
					return @"CLEAR ATTPARAM";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA49
		{
			get
			{
				try
				{
					return @"CLEAR USETIME";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA50
		{
			get
			{
				try
				{
					return @"CLEAR PICTURE";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA51
		{
			get
			{
				try
				{
					return @"CLEAR ROOMINFO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA52
		{
			get
			{
				try
				{
					return @"CLEAR ALARMLSET";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA61
		{
			get
			{
				try
				{
					return @"CLEAR ALARM";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA62
		{
			get
			{
				try
				{
					return @"CLEAR DATABACKUP";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_LOG2
		{
			get
			{
				try
				{
					return @"CLEAR LOG";
				}
				finally
				{
				}
			}
		}

		public static string CMD_GETTIME2
		{
			get
			{
				try
				{
					return "GETTIME";
				}
				finally
				{
				}
			}
		}

		public static string CMD_SETTIME2
		{
			get
			{
				try
				{
					return "SETTIME";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// SETTIME with one slot; CMD_SETTIME2 above is the bare word. The slot value is written as
		/// given, so a DateTime argument comes out in the current culture's default format.
		/// </summary>
		public static string CMD_SETTIME22
		{
			get
			{
				try
				{
					return "SETTIME {0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_REBOOT2
		{
			get
			{
				try
				{
					return "REBOOT";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFO2
		{
			get
			{
				try
				{
					return "INFO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFO28
		{
			get
			{
				try
				{
					return "INFO UPDATE";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// INFO followed by a tab and one field name. CMD_INFO24 and CMD_INFO25 carry two fields
		/// after INFO, the first fixed as FPCount=0.
		/// </summary>
		public static string CMD_INFO23
		{
			get
			{
				try
				{
					return "INFO\tTransactionCount";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFO24
		{
			get
			{
				try
				{
					return "INFO\tFPCount=0\tFreeSpace";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFO25
		{
			get
			{
				try
				{
					return "INFO\tFPCount=0\tTransactionCount";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFO26
		{
			get
			{
				try
				{
					return "INFO\tUserCount";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFO27
		{
			get
			{
				try
				{
					return "INFO\tMaxRecordCount";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFO2_2
		{
			get
			{
				try
				{
					return "INFO\tFPCount";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFO2_3
		{
			get
			{
				try
				{
					return "INFO\tBioDataCount";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// CMD_INFO_FP_CLOCK, CMD_INFOADD_FP_CLOCK, CMD_INFO_FK and CMD_INFOADD_FK all return the
		/// same "INFO" as CMD_INFO.
		/// </summary>
		public static string CMD_INFO_FP_CLOCK
		{
			get
			{
				try
				{
					return "INFO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFOADD_FP_CLOCK
		{
			get
			{
				try
				{
					return "INFO";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// The single word "CLEARLOG", without the space of CMD_CLEAR_LOG. CMD_CLEAR_LOG_FK returns
		/// this same one-word text.
		/// </summary>
		public static string CMD_CLEAR_LOG_FP_CLOCK
		{
			get
			{
				try
				{
					return "CLEARLOG";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// "Reboot" in mixed case, whereas CMD_REBOOT and CMD_REBOOT2 return "REBOOT".
		/// CMD_REBOOT_FK returns this mixed-case form too.
		/// </summary>
		public static string CMD_REBOOT_FP_CLOCK
		{
			get
			{
				try
				{
					return "Reboot";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// The single word "GetNewLog", unlike the "GET NEW_LOG ALLROW" line of CMD_GET_NEW_LOG.
		/// </summary>
		public static string CMD_GET_NEW_LOG_FP_CLOCK
		{
			get
			{
				try
				{
					return "GetNewLog";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_ATTLOG_FP_CLOCK
		{
			get
			{
				try
				{
					return "DATA QUERY ATTLOG";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Unlike the range templates earlier, this one has no tab after EndTime, so the output
		/// ends with the second value.
		/// </summary>
		public static string CMD_DATA_QUERY_ATTLOG_FP_CLOCKStartTimeEndTime
		{
			get
			{
				try
				{
					return "DATA QUERY ATTLOG StartTime={0}\tEndTime={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA_FP_CLOCK
		{
			get
			{
				try
				{
					return @"CLEAR DATA";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_USERINFO_FP_CLOCK
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Uses USERID= as the key rather than PIN=. Most of the _FP_CLOCK user commands below keep
		/// that key.
		/// </summary>
		public static string CMD_DATA_QUERY_USERINFO_PIN_FP_CLOCK
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO USERID={0}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Ends with "USERID=" and has no slot, so the id is appended by concatenation: + "7" gives
		/// "DATA DELETE USERINFO USERID=7".
		/// </summary>
		public static string CMD_DATA_DELETE_USERINFO_FP_CLOCK
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO USERID=";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERINFO_PIN_FP_CLOCK
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO USERID={0}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// A fixed line with no USERID that names only a field: USERFINGER here, then TEMPCARD,
		/// PASSWORD and FACE in the next three.
		/// </summary>
		public static string CMD_DATA_DELETE_USERINFO_AllFINGER_FP_CLOCK
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO USERFINGER";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERINFO_CARDNO_FP_CLOCK
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO TEMPCARD";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERINFO_PASSWORD_FP_CLOCK
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO PASSWORD";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERINFO_FACE_FP_CLOCK //// Xóa khuôn mặt
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO FACE";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Two slots separated by a space, not a tab:
		/// string.Format(CMD_DATA_UPDATE_USERINFO_PASSWORD_FP_CLOCK, "7", "1234") gives "DATA
		/// UPDATE USERINFO USERID=7 PASSWORD=1234". The card, finger and face update forms below
		/// have the same shape.
		/// </summary>
		public static string CMD_DATA_UPDATE_USERINFO_PASSWORD_FP_CLOCK //set mật khẩu
		{
			get
			{
				try
				{
					return "DATA UPDATE USERINFO USERID={0} PASSWORD={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERINFO_CARDNO_FP_CLOCK //set thẻ
		{
			get
			{
				try
				{
					return "DATA UPDATE USERINFO USERID={0} TEMPCARD={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERINFO_FINGER_FP_CLOCK //set Vân tay
		{
			get
			{
				try
				{
					return "DATA UPDATE USERINFO USERID={0} USERFINGER={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERINFO_FACE_FP_CLOCK//set khuôn mặt
		{
			get
			{
				try
				{
					return "DATA UPDATE USERINFO USERID={0} FACE={1}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// The ADD forms have the same USERID={0} slot and one value slot as the UPDATE forms
		/// above; only the verb differs.
		/// </summary>
		public static string CMD_DATA_ADD_USERINFO_PASSWORD_FP_CLOCK//add mật khẩu
		{
			get
			{
				try
				{
					return "DATA ADD USERINFO USERID={0} PASSWORD={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_ADD_USERINFO_CARDNO_FP_CLOCK//add thẻ
		{
			get
			{
				try
				{
					return "DATA ADD USERINFO USERID={0} TEMPCARD={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_ADD_USERINFO_FINGER_FP_CLOCK//add vân tay
		{
			get
			{
				try
				{
					return "DATA ADD USERINFO USERID={0} USERFINGER={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_ADD_USERINFO_FACE_FP_CLOCK// add khuôn mặt
		{
			get
			{
				try
				{
					return "DATA ADD USERINFO USERID={0} FACE={1}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Bare SETTIME with no slot, the same text as CMD_SETTIME2.
		/// </summary>
		public static string CMD_DATA_SET_TIME_FP_CLOCK// set time datetime
		{
			get
			{
				try
				{
					return "SETTIME";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEARADMIN_FP_CLOCK
		{
			get
			{
				try
				{
					return "CLEARADMIN";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// From here to realtime_slog, each property returns its own name as text: realtime_glog
		/// returns "realtime_glog".
		/// </summary>
		public static string realtime_enroll_data
		{
			get
			{
				try
				{
					return "realtime_enroll_data";
				}
				finally
				{
				}
			}
		}

		public static string realtime_glog
		{
			get
			{
				try
				{
					return "realtime_glog";
				}
				finally
				{
				}
			}
		}

		public static string receive_cmd
		{
			get
			{
				try
				{
					return "receive_cmd";
				}
				finally
				{
				}
			}
		}

		public static string send_cmd_result
		{
			get
			{
				try
				{
					return "send_cmd_result";
				}
				finally
				{
				}
			}
		}

		public static string realtime_door_status
		{
			get
			{
				try
				{
					return "realtime_door_status";
				}
				finally
				{
				}
			}
		}

		public static string realtime_slog
		{
			get
			{
				try
				{
					return "realtime_slog";
				}
				finally
				{
				}
			}
		}

		//FK
		public static string CMD_All_FK
		{
			get
			{
				try
				{
					return "";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFO_FK
		{
			get
			{
				try
				{
					return "INFO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_INFOADD_FK
		{
			get
			{
				try
				{
					return "INFO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_LOG_FK
		{
			get
			{
				try
				{
					return "CLEARLOG";
				}
				finally
				{
				}
			}
		}

		public static string CMD_REBOOT_FK
		{
			get
			{
				try
				{
					return "Reboot";
				}
				finally
				{
				}
			}
		}

		public static string CMD_GET_NEW_LOG_FK
		{
			get
			{
				try
				{
					return "GetNewLog";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_FK
		{
			get
			{
				try
				{
					return "DATA QUERY ATTLOG";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_ATTLOGStartTimeEndTime_FK
		{
			get
			{
				try
				{
					return "DATA QUERY ATTLOG StartTime={0}\tEndTime={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEAR_DATA_FK
		{
			get
			{
				try
				{
					return @"CLEAR DATA";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Returns "DATA UPDATE" with no table name or slot. CMD_DATA_UPDATE_USERINFO_FK adds
		/// USERINFO.
		/// </summary>
		public static string CMD_DATA_SET_TIME_FK
		{
			get
			{
				try
				{
					return "DATA UPDATE";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Uses PIN=ALL where CMD_DATA_QUERY_USERINFO uses PIN=*. CMD_DATA_QUERY_USERINFO_PIN_FK
		/// returns this same text. CMD_DATA_QUERY_USERINFO_PIN__FK, with two underscores, is the
		/// one that takes a PIN slot.
		/// </summary>
		public static string CMD_DATA_QUERY_USERINFO_FK
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN=ALL";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_USERINFO_PIN__FK
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN={0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_QUERY_USERINFO_PIN_FK
		{
			get
			{
				try
				{
					return "DATA QUERY USERINFO PIN=ALL";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERINFO_FK
		{
			get
			{
				try
				{
					return
						@"DATA DELETE USERINFO USERID=0\tDeptIDt\Privilege\tPassword\tCardNumbert\tGroupID\tTimeZones\tVerifyStyle\tFaceGroup\tAccGroup\tTimezone";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// One slot for the user id, followed by ten bare field names, split by tabs and carrying
		/// no values.
		/// </summary>
		public static string CMD_DATA_DELETE_USERINFO_PIN_FK
		{
			get
			{
				try
				{
					return
						"DATA DELETE USERINFO USERID={0}\tDeptID\tPrivilege\tPassword\tCardNumber\tGroupID\tTimeZones\tVerifyStyle\tFaceGroup\tAccGroup\tTimezone";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERINFO_FK
		{
			get
			{
				try
				{
					return @"DATA UPDATE USERINFO";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// The second slot takes the whole rest of the line after the tab, so the caller supplies
		/// its own key=value text there. CMD_DATA_UPDATE_USERINFO_PRIVILEGE_FK returns the
		/// identical template.
		/// </summary>
		public static string CMD_DATA_UPDATE_USERINFO_NAME_FK
		{
			get
			{
				try
				{
					return "USERID={0}\t{1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERINFO_PRIVILEGE_FK
		{
			get
			{
				try
				{
					return "USERID={0}\t{1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERINFO_PIN_FK
		{
			get
			{
				try
				{
					return "DATA UPDATE USERINFO USERID=0";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERINFO_CARDNO_FK //Xóa thẻ
		{
			get
			{
				try
				{
					return "";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERINFO_CARDNO_FK //Câp nhật thẻ
		{
			get
			{
				try
				{
					return "";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERINFO_PASSWORD_FK
		{
			get
			{
				try
				{
					return "";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_USERINFO_PASSWORD_FK
		{
			get
			{
				try
				{
					return "";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_FINGER_FK
		{
			get
			{
				try
				{
					return "";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_FINGER_FK
		{
			get
			{
				try
				{
					return "";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_FACE_FK
		{
			get
			{
				try
				{
					return "";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_FACE_FK
		{
			get
			{
				try
				{
					return "";
				}
				finally
				{
				}
			}
		}

		public static string CMD_CLEARADMIN_FK
		{
			get
			{
				try
				{
					return "CLEARADMIN";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// The bare WEB_SERVER_INFO command. The _IP_PORT_FK form below adds two values.
		/// </summary>
		public static string SET_WEB_SERVER_INFO_FK
		{
			get
			{
				try
				{
					return "SET WEB_SERVER_INFO";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Slots for IP and port, separated by a comma and a space: ("h", 8080) gives "SET
		/// WEB_SERVER_INFO IP=h, Port=8080".
		/// </summary>
		public static string SET_WEB_SERVER_INFO_IP_PORT_FK
		{
			get
			{
				try
				{
					return "SET WEB_SERVER_INFO IP={0}, Port={1}";
				}
				finally
				{
				}
			}
		}

		public static string OPTION_VER
		{
			get
			{
				try
				{
					return "version";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// The leading '~' is part of the key text, so it appears as-is when placed into
		/// CMD_GET_DEV_OPTION or CMD_SET_DEV_OPTION.
		/// </summary>
		public static string OPTION_PAGE_SIZE
		{
			get
			{
				try
				{
					return "~PageSize";
				}
				finally
				{
				}
			}
		}

		public static string OPTION_MONIGOR_SIZE
		{
			get
			{
				try
				{
					return "MonitorSize";
				}
				finally
				{
				}
			}
		}

		//Luu y dang tra ket qua theo kieu INFO
		public static string CMD_SHELL
		{
			get
			{
				try
				{
					return @"";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// "CLEAR PIC" is a different text from the "CLEAR PICTURE" of CMD_CLEAR_DATA50.
		/// </summary>
		public static string CMD_CLEAR_PHOTO
		{
			get
			{
				try
				{
					return @"CLEAR PIC";
				}
				finally
				{
				}
			}
		}

		public static string CMD_SET_OPTION
		{
			get
			{
				try
				{
					return @"SET OPTION";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Seven slots in the order PIN, CardNo, Pri, Passwd, Grp, TZ, Name. This differs from the
		/// PIN, Name, Pri order of CMD_DATA_UPDATE_USERINFO_PIN: here Name comes last.
		/// </summary>
		public static string CMD_DATA_UPDATE_USERINFO
		{
			get
			{
				try
				{
					return
						"DATA UPDATE USERINFO PIN={0}\tCardNo={1}\tPri={2}\tPasswd={3}\tGrp={4}\tTZ={5}\tName={6}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_FACE
		{
			get
			{
				try
				{
					return "DATA UPDATE FACE PIN={0}\tFID={1}\tValid={2}\tSize={3}\tTMP={4}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Two slots, PIN and Size, with no content field.
		/// </summary>
		public static string CMD_DATA_UPDATE_USERPIC
		{
			get
			{
				try
				{
					return "DATA UPDATE USERPIC PIN={0}\tSize={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_BIOPHOTO
		{
			get
			{
				try
				{
					return "DATA UPDATE BIOPHOTO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_SMS
		{
			get
			{
				try
				{
					return @"DATA UPDATE  SMS MSG={0} Tag={1} UID={2} MIN={3} StartTime={4} ValidMinutes={5}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Space-separated PIN and UID slots.
		/// </summary>
		public static string CMD_DATA_UPDATE_USER_SMS
		{
			get
			{
				try
				{
					return "DATA UPDATE USERSMS PIN={0} UID={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERINFO
		{
			get
			{
				try
				{
					return "DATA DELETE USERINFO PIN={0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_FACE
		{
			get
			{
				try
				{
					return "DATA DELETE FACE PIN={0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_USERPIC
		{
			get
			{
				try
				{
					return "DATA DELETE USERPIC PIN={0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_CLEAR_USERINFO
		{
			get
			{
				try
				{
					return @"CLEAR USERINFO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_SMS
		{
			get
			{
				try
				{
					return "DATA DELETE SMS MSG={0}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// A space separates PIN and FID here, while CMD_DATA_QUERY_FINGER uses a tab.
		/// </summary>
		public static string CMD_DATA_QUERY_FINGERTMP
		{
			get
			{
				try
				{
					return "DATA QUERY FINGERTMP PIN={0} FID={1}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// PIN=ALL with no FID field, unlike CMD_DATA_QUERY_FINGER22PinAll, which uses '*' for
		/// both.
		/// </summary>
		public static string CMD_DATA_QUERY_FINGERTMP_ALL
		{
			get
			{
				try
				{
					return "DATA QUERY FINGERTMP PIN=ALL";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Verbatim literal with three space-separated slots: PIN, FID and R. ("7", "0", "1") gives
		/// "ENROLL_FP PIN=7 FID=0 R=1".
		/// </summary>
		public static string CMD_ENROLL_FP
		{
			get
			{
				try
				{
					return @"ENROLL_FP PIN={0} FID={1} R={2}";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Same text as CMD_GET_NEW_LOG and CMD_GET_NEW_LOG2.
		/// </summary>
		public static string CMD_LOG
		{
			get
			{
				try
				{
					return "GET NEW_LOG ALLROW";
				}
				finally
				{
				}
			}
		}

		public static string CMD_AC_UNLOCK
		{
			get
			{
				try
				{
					return "AC_UNLOCK";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Takes two slots written as {0}={1}, so the caller supplies both the key and the value:
		/// ("A", "1") gives "AC_UNLOCK A=1". The AC_LOCK, LOCK, UNLOCK, AC_UNALARM, TZ_ENDABLE and
		/// TZ_DISABLE templates below, and CMD_AC_UNLOCK22, share this shape.
		/// </summary>
		public static string CMD_AC_UNLOCK2
		{
			get
			{
				try
				{
					return "AC_UNLOCK {0}={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_AC_LOCK2
		{
			get
			{
				try
				{
					return "AC_LOCK {0}={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_LOCK2
		{
			get
			{
				try
				{
					return "LOCK {0}={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_UNLOCK2
		{
			get
			{
				try
				{
					return "UNLOCK {0}={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_AC_UNALARM2
		{
			get
			{
				try
				{
					return "AC_UNALARM {0}={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_AC_UNLOCK22
		{
			get
			{
				try
				{
					return "AC_UNLOCK {0}={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_TZ_ENDABLE2
		{
			get
			{
				try
				{
					return "TZ_ENDABLE {0}={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_TZ_DISABLE2
		{
			get
			{
				try
				{
					return "TZ_DISABLE {0}={1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_AC_UNALARM
		{
			get
			{
				try
				{
					return "AC_UNALARM";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Ends with a space and has no slot, so the file name is appended directly: + "x.dat"
		/// gives "GET_FILE x.dat". CMD_PUT_FILE instead takes two space-separated slots.
		/// </summary>
		public static string CMD_GET_FILE
		{
			get
			{
				try
				{
					return "GET_FILE ";
				}
				finally
				{
				}
			}
		}

		public static string CMD_PUT_FILE
		{
			get
			{
				try
				{
					return "PUT_FILE {0} {1}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_RELOAD_OPTIONS
		{
			get
			{
				try
				{
					return "RELOAD_OPTIONS";
				}
				finally
				{
				}
			}
		}

		public static string CMD_VERIFY_SUM_ATTLOG
		{
			get
			{
				try
				{
					return "VERIFY SUM ATTLOG";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_MEETINFO
		{
			get
			{
				try
				{
					return "DATA UPDATE MEETINFO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_MEETINFO
		{
			get
			{
				try
				{
					return "DATA DELETE MEETINFO";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Four space-separated slots: ConferenceID, Name, enrollnumber, Sex.
		/// </summary>
		public static string CMD_DATA_UPDATE_PERSMEET
		{
			get
			{
				try
				{
					return "DATA UPDATE PERSMEET ConferenceID={0} Name={1} enrollnumber={2} Sex={3}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_UPDATE_ADV
		{
			get
			{
				try
				{
					return
						"DATA UPDATE ADV ID=* Idx={0} No={1} Type={1} ConferenceID={2} Param1={3}  Param2={4} Param3={5} Param4={6} Param5={7} Param6={8} Param7={9} Param8={0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_DELETE_ADV
		{
			get
			{
				try
				{
					return
						"DATA DELETE ADV ID=* Idx={0} No={1} Type={1} ConferenceID={2} Param1={3}  Param2={4} Param3={5} Param4={6} Param5={7} Param6={8} Param7={9} Param8={0}";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_CLEAR_ADV
		{
			get
			{
				try
				{
					return "CLEAR ADV";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_CLEAR_MEET
		{
			get
			{
				try
				{
					return "CLEAR MEETINFO";
				}
				finally
				{
				}
			}
		}

		public static string CMD_DATA_CLEAR_PERSMEET
		{
			get
			{
				try
				{
					return "CLEAR PERSMEET";
				}
				finally
				{
				}
			}
		}

		//Devtable
		public static string DEV_TABLE_ATTLOG
		{
			get
			{
				try
				{
					return "ATTLOG";
				}
				finally
				{
				}
			}
		}

		public static string DEV_TABLE_OPLOG
		{
			get
			{
				try
				{
					return "OPLOG";
				}
				finally
				{
				}
			}
		}

		public static string DEV_TABLE_ATTPHOTO
		{
			get
			{
				try
				{
					return "ATTPHOTO";
				}
				finally
				{
				}
			}
		}

		public static string DEV_TABLE_SMS
		{
			get
			{
				try
				{
					return "SMS";
				}
				finally
				{
				}
			}
		}

		public static string DEV_TABLE_USER_SMS
		{
			get
			{
				try
				{
					return "USERSMS";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Returns "USER", not the "USERINFO" used in the DATA commands above.
		/// </summary>
		public static string DEV_TABLE_USERINFO
		{
			get
			{
				try
				{
					return "USER";
				}
				finally
				{
				}
			}
		}

		public static string DEV_TABLE_FINGER_TMP
		{
			get
			{
				try
				{
					return "FINGERTMP";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Mixed case "Face", and "Userpic" below, unlike the upper-case names of the other tables.
		/// An ordinal comparison with "FACE" would not match.
		/// </summary>
		public static string DEV_TABLE_FACE
		{
			get
			{
				try
				{
					return "Face";
				}
				finally
				{
				}
			}
		}

		public static string DEV_TABLE_USERPIC
		{
			get
			{
				try
				{
					return "Userpic";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Returned as text, not a number; int.Parse turns it into 9. The BIO_VERSION_ values below
		/// are all short digit strings of this kind.
		/// </summary>
		public static string BIO_VERSION_FP_9
		{
			get
			{
				try
				{
					return "9";
				}
				finally
				{
				}
			}
		}

		public static string BIO_VERSION_FP_10
		{
			get
			{
				try
				{
					return "10";
				}
				finally
				{
				}
			}
		}

		public static string BIO_VERSION_FACE_5
		{
			get
			{
				try
				{
					return "5";
				}
				finally
				{
				}
			}
		}

		public static string BIO_VERSION_FACE_7
		{
			get
			{
				try
				{
					return "7";
				}
				finally
				{
				}
			}
		}

		public static string BIO_VERSION_FV_3
		{
			get
			{
				try
				{
					return "3";
				}
				finally
				{
				}
			}
		}
		/// <summary>
		/// Kept as a digit string like the other values here, so a caller needing a number must
		/// parse it.
		/// </summary>
		public static string DEV_LANG_ZH_CN
		{
			get
			{
				try
				{
					return "80";
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// A digit string: int.Parse gives 65536, which fits in an int, while short and ushort
		/// cannot hold it.
		/// </summary>
		public static string DEV_ATTR_CMD_SIZE
		{
			get
			{
				try
				{
					return "65536";
				}
				finally
				{
				}
			}
		}
	}
}
