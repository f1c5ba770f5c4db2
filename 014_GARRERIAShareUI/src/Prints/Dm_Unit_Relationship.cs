using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
	/// <summary>
	/// The rows of DM_UNIT_RELATIONSHIP, as the dictionary screens of this part show and edit them
	/// (FrmDm_Unit_Relationship_List).
	/// </summary>
	public class Dm_Unit_Relationship : ObjectBase
	{
		public Dm_Unit_Relationship(GARRERIAMain ftsmain) : base(ftsmain, "DM_UNIT_RELATIONSHIP")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Unit_Relationship(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_UNIT_RELATIONSHIP")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Unit_Relationship(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_UNIT_RELATIONSHIP")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; UNIT_RELATIONSHIP_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_RELATIONSHIP_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_RELATIONSHIP_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}
	}
}
