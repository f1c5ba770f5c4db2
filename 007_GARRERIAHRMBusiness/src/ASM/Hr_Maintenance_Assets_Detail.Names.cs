using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

// The detail lines of an asset maintenance document, which Hr_Maintenance_Assets_Manager builds on its
// DataSet after the header (Hr_Maintenance_Assets) and keeps in its ObjectList, with the names it reads
// as Hr_Maintenance_Assets_Detail.X.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Hr_Maintenance_Assets_Detail : ObjectBase
	{
		public const string PRKEY_FIELDNAME = "PRKEY_FIELDNAME";
		public const string TABLE_NAME = "Hr_Maintenance_Assets_Detail";

		public Hr_Maintenance_Assets_Detail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, TABLE_NAME)
		{
			this.LoadFields();
		}
	}
}
