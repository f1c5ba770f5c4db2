using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
	/// <summary>
	/// The rows of DM_INDUSTRIAL_ZONE, as the dictionary screens of this part show and edit them
	/// (FrmDm_Industrial_Zone_EditDetail.Designer, FrmDm_Industrial_Zone_EditList.Designer, FrmDm_Industrial_Zone_List).
	/// </summary>
	public class Dm_Industrial_Zone : ObjectBase
	{
		public Dm_Industrial_Zone(GARRERIAMain ftsmain) : base(ftsmain, "DM_INDUSTRIAL_ZONE")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// Binds to the named table inside the supplied DataSet, while the record still maps to DM_INDUSTRIAL_ZONE.
		/// </summary>
		public Dm_Industrial_Zone(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "DM_INDUSTRIAL_ZONE")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; INDUSTRIAL_ZONE_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDUSTRIAL_ZONE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDUSTRIAL_ZONE_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDUSTRIAL_ZONE_NAME_EN", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROVINCE_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROVINCE_NAME", DbType.String, false));
		}
	}
}
