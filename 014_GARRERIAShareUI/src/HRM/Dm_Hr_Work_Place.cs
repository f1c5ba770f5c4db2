using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
	/// <summary>
	/// The rows of DM_HR_WORK_PLACE, as the dictionary screens of this part show and edit them
	/// (FrmDm_Hr_Work_Place.Designer, FrmDm_Hr_Work_Place_List.Designer, FrmDm_Hr_Work_Place_EditList.Designer).
	/// </summary>
	public class Dm_Hr_Work_Place : ObjectBase
	{
		public Dm_Hr_Work_Place(GARRERIAMain ftsmain) : base(ftsmain, "DM_HR_WORK_PLACE")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Hr_Work_Place(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_HR_WORK_PLACE")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Binds to the named table inside the supplied DataSet, while the record still maps to DM_HR_WORK_PLACE.
		/// </summary>
		public Dm_Hr_Work_Place(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "DM_HR_WORK_PLACE")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; WORK_PLACE_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_PLACE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_PLACE_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
		}
	}
}
