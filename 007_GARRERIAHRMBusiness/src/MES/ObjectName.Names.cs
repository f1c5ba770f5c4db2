// Names that Dm_Item_Type.cs, Dm_Material.cs, Dm_Material_Group.cs ... read as ObjectName.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class ObjectName
	{
		public const string DM_ITEM_TYPE = "DM_ITEM_TYPE";
		public const string DM_MATERIAL = "DM_MATERIAL";
		public const string DM_MES_TIMELINE = "DM_MES_TIMELINE";
		public const string DM_SIZE_RANGE_AND = "DM_SIZE_RANGE_AND";
		public const string Dm_Brand = "Dm_Brand";
		public const string Dm_Material_Item_Dgs = "Dm_Material_Item_Dgs";
		public const string Dm_Material_Item_Group = "Dm_Material_Item_Group";
		public const string Dm_Material_Item_Lines = "Dm_Material_Item_Lines";
	}
}
