// Names that Hr_Vm_Vehicle.cs read as Pr_Lookup_SPs.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class Pr_Lookup_SPs
	{
		public const string Select = "";
	}
}
