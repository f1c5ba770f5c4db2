// Names that Hr_VM_Register.6.cs read as Hr_Vm_Register.X.Y.
namespace GARRERIA.HRMBusiness.VM
{
	public partial class Hr_Vm_Register
	{
		public const string TablenName = "TablenName";
		public Sys_SendMail cb95559af9d7067a0492dbe701b073801;
	}
}
