/*
 * Describes the Dm_Warehouse table for ObjectBase. Besides code, value and description, it
 * registers columns such as Structure_ID, Parent_ID and Cap_ID, an IPAddress string with an Int32
 * Port, MaxCount, UIConfig and CountryCode, seventeen fields in all. The constructors may load
 * rows and then register the fields. Unless NoDanhmuc is set, LoadOtherDm requests the Dm_Country
 * and sys_Vocabulary tables into the shared DataSet when they are absent.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
	/// <summary>
	/// Kho, bãi
	/// </summary>
	public class Dm_Warehouse : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Here LoadData is called before LoadFields.
		/// </summary>
		public Dm_Warehouse(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Warehouse")
		{
			this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// LoadData runs only when isEmpty is true. NoDanhmuc goes to the base and decides whether
		/// LoadOtherDm requests anything.
		/// </summary>
		public Dm_Warehouse(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Dm_Warehouse", NoDanhmuc)
		{
			if (isEmpty)
			{
				this.LoadData();
			}
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// Only Port, ID and MaxCount are Int32 and only IsActive is Boolean; every other
			// column, including Type_ID, Parent_ID and LocationID, is registered as a string.
			base.FieldCollection = new List<FieldInfo>();
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsActive", DbType.Boolean, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_ID", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Structure_ID", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Parent_ID", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cap_ID", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POS", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IPAddress", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Port", DbType.Int32, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IdentityCode", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LocationID", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MaxCount", DbType.Int32, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UIConfig", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CountryCode", DbType.String, true));
		}

		/// <summary>
		/// Load các bảng liên quan nếu cần
		/// </summary>
		public override void LoadOtherDm()
		{
			// With NoDanhmuc set, the method returns before any related table is requested.
			if (NoDanhmuc)
			{
				return;
			}

			// IndexOf gives -1 for a missing name, so Dm_Country is requested only when the
			// DataSet lacks it; sys_Vocabulary below follows the same check.
			if (this.DataSet.Tables.IndexOf("Dm_Country") < 0)
			{
				DataTable Dm_Country = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Country", "sys_Structure", "");
			}

			if (this.DataSet.Tables.IndexOf("sys_Vocabulary") < 0)
			{
				DataTable sys_Vocabulary = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sys_Vocabulary", "sys_VocabularyName", "");
			}
		}
	}
}
