// Names that Hr_Vm_Register.cs read as Constants.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class Constants
	{
		public const string d_Hr_Vm_Register = "d_Hr_Vm_Register";
	}
}
