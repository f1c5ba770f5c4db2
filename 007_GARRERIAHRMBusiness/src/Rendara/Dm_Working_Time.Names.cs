// Names that Dm_Break_Time.cs read as Dm_Working_Time.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class Dm_Working_Time
	{
		public const string CodeField = "CodeField";
		public const string NoField = "NoField";
		public const string PrKeyField = "PrKeyField";
		public const string TableName = "Dm_Working_Time";
	}
}
