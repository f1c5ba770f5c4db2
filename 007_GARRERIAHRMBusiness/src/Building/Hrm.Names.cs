// Names that Hr_Contract_Provider_Manager.cs read as GARRERIA.ShareBusiness.Hrm.X.
namespace GARRERIA.ShareBusiness
{
	internal static partial class Hrm
	{
		public static class Hr_Contract_Provider
		{
			public const string PrKeyField = "PrKeyField";
		}
	}
}
