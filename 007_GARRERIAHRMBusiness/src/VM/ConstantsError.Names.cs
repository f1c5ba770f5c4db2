// Names that Hr_VM_Register.CheckBusinessRules.cs read as ConstantsError.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class ConstantsError
	{
		public const string ERROR_EXISTS_HRM = "ERROR_EXISTS_HRM";
		public const string ERROR_LESS_HRM = "ERROR_LESS_HRM";
		public const string ERROR_MORETHAN_HRM = "ERROR_MORETHAN_HRM";
	}
}
