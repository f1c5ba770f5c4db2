// Names that Hr_VM_Register.CheckBusinessRules.cs read as ENumRow.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class ENumRow
	{
		public const int ENumRow4 = 0;
	}
}
