// Names that Hr_Vm_Register.SendMail.cs read as TextConstant.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class TextConstant
	{
		public const string AND = "";
		public const string Hr_Vm_Register_Email = "Hr_Vm_Register_Email";
		public const string Hr_Vm_Register_Skill = "Hr_Vm_Register_Skill";
		public const string Hr_Vm_Register_Skill_skillID = "Hr_Vm_Register_Skill_skillID";
		public const string Hr_Vm_Register_WTypist = "Hr_Vm_Register_WTypist";
		public const string Hr_Vm_Register_WTypist_Email = "Hr_Vm_Register_WTypist_Email";
		public const string Hr_Vm_Register_WTypist_depID = "Hr_Vm_Register_WTypist_depID";
		public const string Hr_Vm_Register_WTypist_recID = "Hr_Vm_Register_WTypist_recID";
		public const string Hr_Vm_Register_WTypist_typistID = "Hr_Vm_Register_WTypist_typistID";
		public const string Hr_Vm_Register_WTypist_typistName = "Hr_Vm_Register_WTypist_typistName";
		public const string Hr_Vm_Register_dateApprove = "Hr_Vm_Register_dateApprove";
		public const string Hr_Vm_Register_dateCreate = "Hr_Vm_Register_dateCreate";
		public const string Hr_Vm_Register_dateEntered = "Hr_Vm_Register_dateEntered";
		public const string Hr_Vm_Register_dateUpdate = "Hr_Vm_Register_dateUpdate";
		public const string Hr_Vm_Register_modCounter = "Hr_Vm_Register_modCounter";
		public const string Hr_Vm_Register_quantity = "Hr_Vm_Register_quantity";
		public const string Hr_Vm_Register_recID = "Hr_Vm_Register_recID";
		public const string Hr_Vm_Register_skillID = "Hr_Vm_Register_skillID";
		public const string Hr_Vm_Register_status = "Hr_Vm_Register_status";
		public const string Hr_Vm_Register_sttRec = "Hr_Vm_Register_sttRec";
		public const string Hr_Vm_Register_typistID = "Hr_Vm_Register_typistID";
		public const string Hr_Vm_Register_userID = "Hr_Vm_Register_userID";
		public const string MK_Register_Vm_Link_Query = "";
		public const string MK_Register_Vm_Link_Status = "MK_Register_Vm_Link_Status";
		public const string MK_Register_Vm_Mail_From_Name = "MK_Register_Vm_Mail_From_Name";
		public const string MK_Register_Vm_Regards_To = "MK_Register_Vm_Regards_To";
		public const string MK_Register_Vm_Subject_Prefix = "MK_Register_Vm_Subject_Prefix";
		public const string MK_Register_Vm_Subject_Separator = "MK_Register_Vm_Subject_Separator";
		public const string MK_Register_Vm_Subject_Suffix = "MK_Register_Vm_Subject_Suffix";
		public const string MK_Register_Vm_email = "MK_Register_Vm_email";
		public const string SEMICOLON = ";";
		public const string SystemVars_ad_HostMail = "SystemVars_ad_HostMail";
	}
}
