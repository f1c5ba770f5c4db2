/*
 * Defines the record type for the "Dm_Unit_Cdm" table on top of ObjectBase, with the same
 * constructor pattern as the other catalog types. The parameterless and non-empty constructors
 * fetch rows through LoadData, and the DataSet overloads use the caller's data. Every constructor
 * then registers four columns, Code, Name, Note and SortOrder, with no override for business rules
 * or lookup tables.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CDM
{
	/// <summary>
	/// Ðịnh nghĩa lớp dữ liệu Dm_Unit_Cdm
	/// </summary>
	/// 
	public class Dm_Unit_Cdm : GARRERIA.Base.Classes.ObjectBase
	{
		#region Constructors

		/// <summary>
		/// Khởi tạo lớp Dm_Unit_Cdm
		/// </summary>
		/// 
		public Dm_Unit_Cdm(GARRERIA.Base.Systems.GARRERIAMain ftsmain): base(ftsmain, "Dm_Unit_Cdm")
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Khởi tạo lớp  Dm_Unit_Cdm
		/// </summary>
		/// 
		public Dm_Unit_Cdm(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Boolean isempty):base(ftsmain, "Dm_Unit_Cdm")
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		/// <summary>
		/// Takes rows from the supplied DataSet and skips LoadData.
		/// </summary>
		public Dm_Unit_Cdm(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds):base(ftsmain, ds, "Dm_Unit_Cdm")
		{
			LoadFields();
		}

		public Dm_Unit_Cdm(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename):base(ftsmain, ds, tablename, "Dm_Unit_Cdm")
		{
            LoadFields();
        }
		#endregion

		#region  Methods

		#region LoadFields

		/// <summary>
		/// Nạp phương thức LoadFields
		/// </summary>
		/// 
		public override void LoadFields()
		{
            // The list is recreated on each call, so the registered fields always match these four
            // entries and repeated calls cannot pile up duplicates.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SortOrder", DbType.Int32, true));
		}

		#endregion

		#endregion

	}

}
