using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
	/// <summary>
	/// The rows of DM_STREETS, as the dictionary screens of this part show and edit them
	/// (FrmDm_Streets_EditList, FrmDm_Streets_List, FrmDm_Streets_EditDetail).
	/// </summary>
	public class Dm_Streets : ObjectBase
	{
		public Dm_Streets(GARRERIAMain ftsmain) : base(ftsmain, "DM_STREETS")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// Binds to the named table inside the supplied DataSet, while the record still maps to DM_STREETS.
		/// </summary>
		public Dm_Streets(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "DM_STREETS")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; STREET_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STREET_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STREET_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISTRICT_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISTRICT_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
		}
	}
}
