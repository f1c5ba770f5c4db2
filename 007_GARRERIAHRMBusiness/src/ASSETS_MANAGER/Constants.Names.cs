// Names that Asm_Rotation.cs read as Constants.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Constants
	{
		public static class Columns
		{
			public const string Drday_end = "Drday_end";
			public const string Drday_start = "Drday_start";
			public const string Employee_Id = "Employee_Id";
			public const string Litem_id = "Litem_id";
			public const string Sassets_No = "Sassets_No";
			public const string Sassets_no = "Sassets_no";
			public const string Sassets_patten = "Sassets_patten";
			public const string Sattach_file = "Sattach_file";
			public const string Sbegin_date = "Sbegin_date";
			public const string Scategory_name = "Scategory_name";
			public const string Scontact_id = "Scontact_id";
			public const string Scost_id = "Scost_id";
			public const string Scurrency_id = "Scurrency_id";
			public const string Sdep_id = "Sdep_id";
			public const string Sdep_name = "Sdep_name";
			public const string Sdescription = "";
			public const string Semployee_contact = "Semployee_contact";
			public const string Semployee_id = "Semployee_id";
			public const string Serial = "Serial";
			public const string Sfrom_employee_id = "Sfrom_employee_id";
			public const string Sfull_name = "Sfull_name";
			public const string Sid = "Sid";
			public const string Sjob_tran_id = "Sjob_tran_id";
			public const string Sjob_tran_status = "Sjob_tran_status";
			public const string Slist_last_employee_id = "Slist_last_employee_id";
			public const string Slist_pr_key = "Slist_pr_key";
			public const string Slist_tran_inner_id = "Slist_tran_inner_id";
			public const string Smanager = "Smanager";
			public const string Smanager_check = "Smanager_check";
			public const string Sname = "Sname";
			public const string Snote = "Snote";
			public const string Sproject_code = "Sproject_code";
			public const string Sproject_id = "Sproject_id";
			public const string Sreason = "Sreason";
			public const string Sreceiver_id = "Sreceiver_id";
			public const string Sref_no = "Sref_no";
			public const string Srotation_type = "Srotation_type";
			public const string Srotation_type_id = "Srotation_type_id";
			public const string Ssend_by = "Ssend_by";
			public const string Ssend_to = "Ssend_to";
			public const string Sstep_employee_id = "Sstep_employee_id";
			public const string Sto_employee_id = "Sto_employee_id";
			public const string Store_Id = "Store_Id";
			public const string Svat_tu = "Svat_tu";
			public const string Svhc_id = "Svhc_id";
			public const string Todep_id = "Todep_id";
			public const string sName_not_full = "sName_not_full";
			public const string scategory_name = "scategory_name";
			public const string vStep_Employee_Assets = "vStep_Employee_Assets";
		}
		public static class FunctionString
		{
			public static class Strings
			{
				public const string DV_ID = "DV_ID";
			}
		}
		public static class Sql
		{
			public const string AND = "";
			public const string ASM_ROTATION_APPROVE_ALL = "";
			public const string ASM_ROTATION_APPROVE_END = "";
			public const string ASM_ROTATION_APPROVE_SELECT = "";
			public const string ASM_ROTATION_APPROVE_STEP_1 = "";
			public const string ASM_ROTATION_APPROVE_STEP_2 = "";
			public const string ASM_ROTATION_APPROVE_STEP_3 = "";
			public const string ASM_ROTATION_BY_ASSETS_NO = "";
			public const string ASM_ROTATION_BY_ORG_CREATOR = "";
			public const string ASM_ROTATION_BY_ORG_END = "";
			public const string ASM_ROTATION_BY_ORG_SELECT = "";
			public const string ASM_ROTATION_BY_ORG_STEP = "";
			public const string ASM_ROTATION_EMPLOYEE_CREATE = "";
			public const string ASM_ROTATION_ORDER = "";
			public const string ASM_ROTATION_PR_KEY = "";
			public const string BETWEEN = "";
			public const string CLOSE_BRACKET = "";
			public const string EQUALS = "";
			public const string FALSE = "";
			public const string FROM = "";
			public const string IN = "";
			public const string OPEN_BRACKET = "";
			public const string ORDER_BY = "";
			public const string PARAM = "";
			public const string SELECT = "";
			public const string SELECT_ALL_FROM = "";
			public const string SINGLE_QUOTES = "";
			public const string WHERE = "";
		}
		public static class Strings
		{
			public const string DV_ID_APPROVE_ALL = "DV_ID_APPROVE_ALL";
			public const string JOB_TRAN_STATUS_PREFIX = "JOB_TRAN_STATUS_PREFIX";
			public const string RUNNING_KEY = "RUNNING_KEY";
		}
		public static class TableView
		{
			public const string Asm_Assets_Info = "Asm_Assets_Info";
			public const string Asm_Cost_View = "Asm_Cost_View";
			public const string Asm_Employee_Info_View = "Asm_Employee_Info_View";
			public const string Asm_Head_View = "Asm_Head_View";
			public const string Asm_Item_View = "Asm_Item_View";
			public const string Asm_Project_View = "Asm_Project_View";
			public const string Asm_Receiver_View = "Asm_Receiver_View";
			public const string Asm_Rotation = "Asm_Rotation";
			public const string Asm_Rotation_Type_Assets = "Asm_Rotation_Type_Assets";
			public const string Asm_Vat_Tu_View = "Asm_Vat_Tu_View";
			public const string Asm_Vhc_View = "Asm_Vhc_View";
			public const string Employee_Step_Default = "Employee_Step_Default";
			public const string Fn_Department_View = "Fn_Department_View";
			public const string Fn_Store_View = "Fn_Store_View";
			public const string Rotation_Type_List = "Rotation_Type_List";
			public const string View_Fn_Assets = "View_Fn_Assets";
			public const string View_Manager_Tran_Next_Step = "View_Manager_Tran_Next_Step";
		}
	}
}
