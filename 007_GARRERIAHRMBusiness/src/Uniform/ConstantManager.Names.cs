// Names that Hr_Uniform_Exchange.cs read as ConstantManager.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class ConstantManager
	{
		public const string Allow_Update_Column = "Allow_Update_Column";
	}
}
