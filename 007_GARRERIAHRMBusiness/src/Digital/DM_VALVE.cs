/*
 * Describes the Dm_Valve table for ObjectBase: the constructors pass the table name to the base
 * and register five typed fields, among them an Int32 ID and Type_ID and a decimal C_X. Whether
 * rows are loaded depends on the constructor used.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
	/// <summary>
	/// Van (Valve)
	/// </summary>
	public class Dm_Valve : GARRERIA.Base.Classes.ObjectBase
	{
		public Dm_Valve(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Valve")
		{
			this.LoadFields();
			LoadData();
		}

		/// <summary>
		/// In this form LoadData runs only when isEmpty is true, and it runs before the fields are
		/// registered.
		/// </summary>
		public Dm_Valve(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Dm_Valve")
		{
			if (isEmpty)
			{
				this.LoadData();
			}
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// Rebuilding the list on each call keeps repeated calls from adding duplicate fields.
			base.FieldCollection = new List<FieldInfo>();
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_ID", DbType.Int32, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsActive", DbType.Boolean, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C_X", DbType.Decimal, true));
		}
	}
}
