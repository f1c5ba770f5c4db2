// Names that As_Rotation_Assets_Status.cs, As_Rotation_Assets_Status_Manager.cs read as Rotation_Type.X.Y.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Rotation_Type
	{
		public const string Rotation_Type_Reclaim = "Rotation_Type_Reclaim";
		public const string TABLE_NAME = "Rotation_Type";
		public static class Columns
		{
			public const string ID = "ID";
			public const string NAME = "NAME";
		}
	}
}
