// Names that Job_Tran_File_Attach.cs read as Datasources.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Datasources
	{
		public static class SystemDb
		{
			public const string hrm_Job_Tran_File_Attach = "hrm_Job_Tran_File_Attach";
			public const string hrm_Job_Tran_File_Attach_EMPTY = "hrm_Job_Tran_File_Attach_EMPTY";
			public const string hrm_Job_Tran_File_Attach_ORDERBY = "hrm_Job_Tran_File_Attach_ORDERBY";
			public const string hrm_Job_Tran_File_Attach_SELECT = "hrm_Job_Tran_File_Attach_SELECT";
			public const string hrm_Job_Tran_File_Attach_WHEREBYFRKEY = "hrm_Job_Tran_File_Attach_WHEREBYFRKEY";
			public const string hrm_Job_Tran_File_Attach_WHEREBYFRKEY_REF = "hrm_Job_Tran_File_Attach_WHEREBYFRKEY_REF";
			public const string hrm_Job_Tran_File_Attach_WHEREBYID = "hrm_Job_Tran_File_Attach_WHEREBYID";
			public const string hrm_Job_Tran_File_Attach_WHEREBYJOBTRAN = "hrm_Job_Tran_File_Attach_WHEREBYJOBTRAN";
			public const string hrm_Job_Tran_File_Attach_WHEREBYKEY_TRANNO = "hrm_Job_Tran_File_Attach_WHEREBYKEY_TRANNO";
			public const string hrm_Job_Tran_File_Attach_WHEREBYPRKEY = "hrm_Job_Tran_File_Attach_WHEREBYPRKEY";
			public const string hrm_Job_Tran_File_Attach_WHEREBYPRKEYREF = "hrm_Job_Tran_File_Attach_WHEREBYPRKEYREF";
			public const string hrm_Job_Tran_File_Attach_WHEREIN_JOBTRAN = "hrm_Job_Tran_File_Attach_WHEREIN_JOBTRAN";
			public const string hrm_Job_Tran_File_Attach_WHEREIN_PRKEY_REF = "hrm_Job_Tran_File_Attach_WHEREIN_PRKEY_REF";
		}
	}
}
