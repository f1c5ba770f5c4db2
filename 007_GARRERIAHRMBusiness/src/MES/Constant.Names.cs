// Names that Mes_Emp_Per_Reward.cs read as Constant.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class Constant
	{
		public const string FALSED_CONDITION = "FALSED_CONDITION";
	}
}
