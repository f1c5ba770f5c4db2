// Names that Hr_Maintenance_Assets_Manager.cs read as Hr_Maintenance_Assets_Detail.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal partial class Hr_Maintenance_Assets_Detail
	{
		public const string PRKEY_FIELDNAME = "PRKEY_FIELDNAME";
		public const string TABLE_NAME = "Hr_Maintenance_Assets_Detail";
	}
}
