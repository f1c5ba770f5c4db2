// Names that Hr_Maintenance_Assets_Manager.cs read as Hr_Maintenance_Assets.X.Y, and the list of read-only
// field names that LoadFields reads (empty: no field is read-only unless a caller adds it).
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Hr_Maintenance_Assets
	{
		public const string ASM = "ASM";
		public const string CheckOption_CONFIG = "CheckOption_CONFIG";
		public const string IsMasterIDAtLoaddata_CONFIG = "IsMasterIDAtLoaddata_CONFIG";
		public const string IsMasterIDAtSaving_CONFIG = "IsMasterIDAtSaving_CONFIG";
		public const string PRKEY_FIELDNAME = "PRKEY_FIELDNAME";
		/// <summary>The table (its constructors read it as TableName.HR_MAINTENANCE_ASSETS, the manager as
		/// Hr_Maintenance_Assets.TableName: names the inherited TableName property takes).</summary>
		public const string TABLE_NAME = "HR_MAINTENANCE_ASSETS";
		public const string TRAN_DATE_FIELDNAME = "TRAN_DATE_FIELDNAME";
		public const string TRAN_ID_FIELDNAME = "TRAN_ID_FIELDNAME";
		public const string TRAN_NO_FIELDNAME = "TRAN_NO_FIELDNAME";
		public readonly System.Collections.Generic.List<string> ReadOnlyFieldCollection = new System.Collections.Generic.List<string>();
	}
}
