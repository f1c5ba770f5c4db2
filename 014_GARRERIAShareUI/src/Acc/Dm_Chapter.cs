using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
	/// <summary>
	/// The rows of DM_CHAPTER, as the dictionary screens of this part show and edit them
	/// (FrmDm_Chapter_EditList, FrmDm_Chapter_EditDetail).
	/// </summary>
	public class Dm_Chapter : ObjectBase
	{
		public Dm_Chapter(GARRERIAMain ftsmain) : base(ftsmain, "DM_CHAPTER")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Chapter(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_CHAPTER")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; CHAPTER_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHAPTER_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHAPTER_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_CHAPTER;
		}
	}
}
