/*
 * Describes the Dm_TechnologySystem table to the ObjectBase machinery: the constructors pass the
 * table name to the base, register five typed fields through the shared FieldManager, and may load
 * rows. LoadOtherDm fetches the Dm_Warehouse and sys_Vocabulary tables into the same DataSet.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
	/// <summary>
	/// Các thiết bị số (TechnologySystem)
	/// </summary>
	public class Dm_Technology_System : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// In this form, fields are always registered first and LoadData is always called
		/// afterwards.
		/// </summary>
		public Dm_Technology_System(GARRERIAMain ftsmain) : base(ftsmain, "Dm_TechnologySystem")
		{
			this.LoadFields();
			LoadData();
		}

		/// <summary>
		/// LoadData runs only when isEmpty is false, and it runs before the fields are registered.
		/// NoDanhmuc is forwarded to the base and later decides whether LoadOtherDm does anything.
		/// </summary>
		public Dm_Technology_System(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Dm_TechnologySystem", NoDanhmuc)
		{
			if (isEmpty == false)
			{
				this.LoadData();
			}
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// A new list replaces any earlier one, so calling LoadFields again never registers a
			// field twice.
			base.FieldCollection = new List<FieldInfo>();
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsActive", DbType.Boolean, true));
		}

		/// <summary>
		/// Load các bảng liên quan nếu cần
		/// </summary>
		public override void LoadOtherDm()
		{
			// When NoDanhmuc is set, the method returns before any related table is requested.
			if (NoDanhmuc)
			{
				return;
			}

			// IndexOf returns -1 when the DataSet holds no table of that name, so each related
			// table is requested only if it is not already present.
			if (this.DataSet.Tables.IndexOf("Dm_Warehouse") < 0)
			{
				DataTable Warehouse = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Warehouse", "sys_Structure", "");
			}

			if (this.DataSet.Tables.IndexOf("sys_Vocabulary") < 0)
			{
				DataTable sys_Vocabulary = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sys_Vocabulary", "sys_VocabularyName", "");
			}
		}
	}
}
