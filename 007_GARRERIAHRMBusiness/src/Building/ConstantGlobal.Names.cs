// Names that Hr_Building.cs read as ConstantGlobal.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class ConstantGlobal
	{
		public static class EnumSource
		{
			public const string Client = "Client";
		}
	}
}
