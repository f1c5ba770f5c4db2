// Names that Job_Tran_File_Attach.cs read as Fields.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Fields
	{
		public const string Created_by = "Created_by";
		public const string Created_datetime = "Created_datetime";
		public const string File_extension = "File_extension";
		public const string File_name = "File_name";
		public const string Hr_dt_start = "Hr_dt_start";
		public const string Hr_file_inuse = "Hr_file_inuse";
		public const string Hr_file_type = "Hr_file_type";
		public const string Hr_job_tran_id = "Hr_job_tran_id";
		public const string Org_code = "Org_code";
		public const string Pr_key = "Pr_key";
		public const string Pr_key_reference = "Pr_key_reference";
		public const string Sys_status = "Sys_status";
		public const string Tran_No = "Tran_No";
		public const string Upd_by = "Upd_by";
		public const string Upd_datetime = "Upd_datetime";
		public const string Upd_flag = "Upd_flag";
		public const string Upd_version = "Upd_version";
	}
}
