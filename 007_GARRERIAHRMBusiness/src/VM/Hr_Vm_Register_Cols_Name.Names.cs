// Names that Hr_Vm_Register.GetAllVm_Register.cs read as Hr_Vm_Register_Cols_Name.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class Hr_Vm_Register_Cols_Name
	{
		public const string PR_KEY = "PR_KEY";
		public const string STATUS = "STATUS";
		public const string TIME_END = "TIME_END";
		public const string TIME_START = "TIME_START";
		public const string TRAN_STATUS = "TRAN_STATUS";
		public const string VEHICE_KEY = "VEHICE_KEY";
	}
}
