using System.Collections.Generic;

namespace GARRERIA.Base.Utilities
{
	public static partial class Constants
	{
		// Columns (c...) and tables (c_..., tb...) of the shift, skill and work-day lists, each the
		// name it states.
		public const string cCODE = "CODE";
		public const string cNAME = "NAME";
		public const string cFOREIGNNAME = "FOREIGNNAME";
		public const string cDescription = "Description";
		public const string cColorCode = "ColorCode";
		public const string cFormat = "Format";
		public const string cID = "ID";
		public const string cSTARTTIME = "STARTTIME";
		public const string cENDTIME = "ENDTIME";
		public const string cGOODTIME = "GOODTIME";
		public const string cDECIMALHOUR = "DECIMALHOUR";
		public const string cISCROSSDATE = "ISCROSSDATE";
		public const string cMAXFORTIMEPERDAY = "MAXFORTIMEPERDAY";
		public const string cOrderBy = "OrderBy";
		public const string cSAPDAYTYPE = "SAPDAYTYPE";
		public const string cStandardHour = "StandardHour";
		public const string cWORKDAYTYPE = "WORKDAYTYPE";
		public const string cWorkday_TypeID = "Workday_TypeID";
		public const string cCONSIDERINGWORKDAY = "CONSIDERINGWORKDAY";
		public const string cWORKINGDAY = "WORKINGDAY";
		public const string c_Dm_Shift = "Dm_Shift";
		public const string tbdmTIMEFORMAT = "dmTIMEFORMAT";

		// The bank table of the salary view and its columns, each the name it states.
		public const string Bank = "Bank";
		public const string Bank_CODE = "Bank_CODE";
		public const string CODE = "CODE";
		public const string ID = "ID";
		public const string ACCESS_RIGHT_KEY = "ACCESS_RIGHT_KEY";

		/// <summary>The editor property a text box binds its column to.</summary>
		public const string cVALUE = "EditValue";

		// Employee ids the uniform list compares with, each its own name.
		public const string EMPLOYEE_ID_ALL = "EMPLOYEE_ID_ALL";
		public const string EMPLOYEE_ID_INIT = "EMPLOYEE_ID_INIT";
		public const string EMPLOYEE_ID_NULL = "EMPLOYEE_ID_NULL";

		// Message ids, each its own name.
		public const string EmployeeIDNull = "EmployeeIDNull";
		public const string Message_Warning_Text = "Message_Warning_Text";
		public const string Str_Message_Sent_Email_Hr_System = "Str_Message_Sent_Email_Hr_System";

		// Separators the names state; an e-mail list is separated by ";" and an organization list
		// by "," (as elsewhere in the program).
		public const string Str_Space = " ";
		public const string Str_Comma = ",";
		public const string Str_Underscore = "_";
		public const string Global_Const_String_1 = "1";
		public const string EMAIL_MAIL_SEPARATOR = ";";
		public const string ListOrganizationID = ",";

		/// <summary>Media type of the HTML alternate view of the notification mails.</summary>
		public const string Const_Content_Um_ThreeSeventThree = "text/html";

		// Texts the source does not state (placeholder marks, mail-address mark, logo markup): empty.
		public static readonly string Str_SpaceCharLeft = string.Empty;
		public static readonly string Global_Const_StriLeftWithRight = string.Empty;
		public static readonly string Str_Mail_Address = string.Empty;
		public static readonly string garreria_fetlogo = string.Empty;
		public static readonly string str_Img_End = string.Empty;

		/// <summary>Settings handed to the program at start (e.g. EMAIL_PRKEY from a mail link); none here.</summary>
		public static Dictionary<string, string> ParaConfigSystem = new Dictionary<string, string>();
	}
}
