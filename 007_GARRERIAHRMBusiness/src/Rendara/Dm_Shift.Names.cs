// Names that Dm_Break_Time.cs read as Dm_Shift.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class Dm_Shift
	{
		public const string IdField = "IdField";
		public const string NameField = "NameField";
		public const string TableName = "Dm_Shift";
	}
}
