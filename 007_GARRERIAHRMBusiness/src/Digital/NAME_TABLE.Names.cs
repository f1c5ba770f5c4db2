// Names that Dg_Statistics.cs read as NAME_TABLE.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class NAME_TABLE
	{
		public const string TABLE = "NAME_TABLE";
		public const string TABLE1 = "TABLE1";
		public const string TABLE2 = "TABLE2";
		public const string TABLE3 = "TABLE3";
	}
}
