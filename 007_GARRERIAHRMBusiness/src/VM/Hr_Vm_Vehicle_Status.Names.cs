// Names that Hr_Vm_Register.GetAllVm_Register.cs read as Hr_Vm_Vehicle_Status.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class Hr_Vm_Vehicle_Status
	{
		public const string WAIT = "WAIT";
	}
}
