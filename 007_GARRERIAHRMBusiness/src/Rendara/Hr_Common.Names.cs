// Names that Dm_Break_Time.cs read as Hr_Common.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class Hr_Common
	{
		public const string NameField = "NameField";
		public const string PrKeyField = "PrKeyField";
		public const string TableName = "Hr_Common";
	}
}
