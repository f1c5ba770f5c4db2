// Names that Hr_Vm_Register.LoadOtherDm.cs read as GARRERIADmUtility.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class GARRERIADmUtility
	{
		public const string EMPLOYEE = "EMPLOYEE";
		public const string Job_PrintCount = "Job_PrintCount";
		public const string Job_Tran_Status = "Job_Tran_Status";
		public const string LOAI_HOPDONG = "LOAI_HOPDONG";
		public const string LOAI_LAMTHEM = "LOAI_LAMTHEM";
		public const string ORGUNIT = "ORGUNIT";
		public const string PHONG_BAN = "PHONG_BAN";
		public const string PR_TEAM = "PR_TEAM";
		public const string ProcessStandardID = "ProcessStandardID";
		public const string VM_LOAIVANTHU = "VM_LOAIVANTHU";
		public const string WSED300 = "WSED300";
	}
}
