// Names that Cd_Declaration_Update.cs read as cls_Plus_Minus.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class cls_Plus_Minus
	{
		public const string Dm_Cont = "Dm_Cont";
		public const string Dm_Cont__Field_Cont = "Dm_Cont__Field_Cont";
		public const string Dm_Ship = "Dm_Ship";
		public const string Dm_Ship__Field_Ship = "Dm_Ship__Field_Ship";
		public const string Tbl_Cd_Declaration_Update = "Tbl_Cd_Declaration_Update";
	}
}
