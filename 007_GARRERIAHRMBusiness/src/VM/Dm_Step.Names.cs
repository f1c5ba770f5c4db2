// Names that Hr_Vm_Register.LoadDataByOrg.cs read as Dm_Step.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class Dm_Step
	{
		public const string JOB_IN = "JOB_IN";
	}
}
