using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Common
{
	/// <summary>
	/// The import templates (DM_TEMPLATE): one header row per template, its id, type, code
	/// (MANAGEMENT_TYPE) and description; the mapped columns are in Dm_Template_Details. FrmImportBase
	/// deletes a template through it and FrmDm_Template_EditList adds one.
	/// </summary>
	public class Dm_Template : ObjectBase
	{
		public string Template_Type;
		private string _nameTable;

		public Dm_Template(GARRERIAMain ftsmain, string template_type, string tableName)
			: base(ftsmain, "DM_TEMPLATE")
		{
			Template_Type = template_type;
			_nameTable = tableName;
			this.Condittion = "1=1";
			this.LoadData();
			this.LoadFields();
		}

		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DM_TEMPLATE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DM_TEMPLATE_TYPE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANAGEMENT_TYPE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
		}
	}
}
