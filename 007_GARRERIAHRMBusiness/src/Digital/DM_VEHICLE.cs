/*
 * Describes the Dm_Vehicle table for ObjectBase by registering Code, Name, Description, an
 * IsActive flag and ID. Depending on the constructor, the rows are loaded as well.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
	/// <summary>
	/// Loại xe
	/// </summary>
	public class Dm_Vehicle : GARRERIA.Base.Classes.ObjectBase
	{
		public Dm_Vehicle(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Vehicle")
		{
			this.LoadFields();
			LoadData();
		}

		/// <summary>
		/// Here LoadData runs only when isEmpty is true, and it comes before field registration;
		/// the one-argument form uses the opposite order.
		/// </summary>
		public Dm_Vehicle(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Dm_Vehicle")
		{
			if (isEmpty)
			{
				this.LoadData();
			}
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// A new list replaces the old one on each call, so fields are never registered twice.
			base.FieldCollection = new List<FieldInfo>();
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsActive", DbType.Boolean, true));
			// This table registers ID with DbType.String.
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true));
		}
	}
}
