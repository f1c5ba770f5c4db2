// Names that Hr_Vm_Register.GetAllVm_Register.cs read as Hr_Vm_Vehicle_Cols_Name.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class Hr_Vm_Vehicle_Cols_Name
	{
		public const string ACTIVE = "ACTIVE";
		public const string PLATE_NO = "PLATE_NO";
		public const string PR_KEY = "PR_KEY";
		public const string STATUS = "STATUS";
	}
}
