/*
 * Wraps one database table as a business object that loads its rows into a shared DataSet,
 * describes its columns and seeds new rows. The constructors decide whether a query runs at once:
 * the default one turns on organization filtering and loads, the isempty one can skip loading, and
 * the DataSet one reuses data already held. LoadData, LoadDataByID and LoadEmptyData each fill the
 * table named by TableName and then call LoadOtherDm, so the region lookup tables sit in the same
 * DataSet. RefreshDm reloads those lookup tables whether or not they are already present.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace GARRERIA.IIBusiness.Sec
{
	/// <summary>
	/// Sinh formular cho bảng Sec_User_Organization
	/// </summary>
	public class Sec_User_Organization: ObjectBase
	{
		#region 1. Khởi tạo =====================================
		/// <summary>
		/// Khởi tạo, load tất cả mọi bản ghi
		/// </summary>
		public Sec_User_Organization(GARRERIAMain ftsmain):base(ftsmain, "Sec_User_Organization")
		{
			// Set before LoadData because LoadData reads this flag to decide whether to add the
			// organization condition to the query.
			this.IsOrganizationFilter = true;
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Khởi tạo, tạo dataset rỗng
		/// </summary>
		/// <param name="isempty"></param>
		public Sec_User_Organization(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "Sec_User_Organization")
		{
			// With isempty true no query runs, so this table holds no rows until a load method is
			// called; field metadata is still built.
			if (! isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		/// <summary cref="">
		/// Khởi tạo, truyền vào dataset
		/// </summary>
		public Sec_User_Organization(GARRERIAMain ftsmain, DataSet ds):base(ftsmain, ds, "Sec_User_Organization")
		{
			// The given DataSet goes to the base constructor and no query runs here; only the
			// field definitions are built.
			LoadFields();
		}

		#endregion 1. Khởi tạo =====================================

		#region 2. Load định nghĩa =====================================

		/// <summary>
		/// 2.3. Load fields
		/// </summary>
		public override void LoadFields() 
		{
			// A new list is made on each call, so calling LoadFields again replaces the entries
			// instead of adding duplicates.
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RegionID", DbType.Currency, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StoreList", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RegionList", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationList", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StoreListLabel", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RegionListLabel", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "_IsLocked", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "_IsOwner", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "_IsApproved", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "_IsDeleted", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "_IsDeleting", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "_IsSystem", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "_IsDeletedSystem", DbType.Boolean, false));
	
			ExcludedFieldList = "";
		}

		#endregion 2. Load định nghĩa =====================================

		#region 3. Dataset , add , new =====================================

		/// <summary>
		/// Load AddNew
		/// </summary>
		/// <returns></returns>
		public override DataRow AddNew()
		{
			DataRow dr = base.AddNew();
			// New rows start with empty strings in these two columns instead of the column
			// default.
			dr["StoreList"] = String.Empty;
			dr["OrganizationList"] = String.Empty;
			return dr;
		}
		#endregion 3. Dataset , add , new =====================================

		#region 4.Load Data =====================================

		/// <summary>
		/// 4.1. Load dataset
		/// </summary>
		public override void LoadData()
		{
			string strSQL = "select * from " + TableName;

			// A non-empty FieldList narrows the selected columns and switches the source to
			// TableNameOrig.
			if (FieldList.Length > 0)
			{
				strSQL = "select " + FieldList + " from " + TableNameOrig;
			}

			// There are four cases: a condition with the filter joined by "and", the condition
			// alone, the filter alone, or neither, which leaves the plain select. For example,
			// Condittion "A=1" with filtering on gives "select * from T where A=1 and " followed
			// by the filter.
			if (Condittion.Length > 0)
			{
				if (IsOrganizationFilter)
				{
					strSQL = StringHelper.Format("{0} where {1} and {2}", strSQL, Condittion, GetOrganizationFilter());
				}
				else
				{
					strSQL = StringHelper.Format("{0} where {1}", strSQL, Condittion);
				}
			}
			else if (IsOrganizationFilter)
			{
				strSQL = strSQL + " where " + GetOrganizationFilter();
			}

			// The order clause is appended after any where clause, and the brace token is passed
			// on to LoadDataSet unchanged.
			strSQL = strSQL + " order by {#Sec_User_Organization}";

			// Existing rows are cleared first so that a reload replaces the rows already held
			// instead of adding to them.
			if (DataTable != null)
			{
				DataTable.Clear();
			}

			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, TableName);
			//load các bảng datamaster liên quan
			LoadOtherDm();
		}
		/// <summary>
		/// 4.2. Load tạo dataset có dữ liệu theo id truyền vào
		/// </summary>
		public override void LoadDataByID(object idvalue)
		{
			// The ID value is sent as a named parameter rather than written into the SQL text, and
			// the table and column names are put in brackets.
			string strSQL = StringHelper.Format("select * from [{0}] where [{1}] = {2}", TableName, IdField, GARRERIAMain.BuildParameterName(IdField));

			if (DataTable != null)
			{
				DataTable.Clear();
			}

			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			// DataTable is pointed at the filled table so later calls work on the loaded rows.
			DataTable = DataSet.Tables[TableName];
			//load các bảng datamaster liên quan
			LoadOtherDm();
		}

		/// <summary>
		/// 4.3. Load tạo dataset khi không có dữ liệu
		/// </summary>
		public override void LoadEmptyData()
		{
			// The condition 1=2 matches no row, so the call brings only the column schema of the
			// table into the DataSet.
			string strSQL = "select * from " + TableName + " where 1=2";

			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			//load các bảng datamaster liên quan
			LoadOtherDm();
		}

		#endregion 4.Load Data =====================================

		#region 5. CheckBusinessRules =====================================

        public override void CheckBusinessRules()
        {
            // Adds no rules of its own and only runs the base checks.
            base.CheckBusinessRules();
        }
		#endregion 5. CheckBusinessRules =====================================
        #region 6. Quan hệ khóa ngoại =====================================
        /// <summary>
        /// load các bảng dm từ bảng khác qua
        /// </summary>
        public override void LoadOtherDm()
        {
			// Each lookup table is loaded only when the DataSet has no table of that name yet, so
			// repeated loads do not fetch it again.
			if (DataSet.Tables.IndexOf("Reg_Region") < 0)
            {
                DataTable tblParent = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Reg_Region", "RegionID", "ID");
            }
			if (DataSet.Tables.IndexOf("Reg_User_Organization") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Reg_User_Organization", "RegionID", "ID");
            }
        }

        /// <summary>
        /// Refresh lại các bảng dm từ bản ghi hiện hành
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this loads both lookup tables without first checking whether
            // they are already in the DataSet.
            DataTable tblParent = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Reg_Region", "RegionID", "ID");
            DataTable tblChild1 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Reg_User_Organization", "RegionID", "ID");
        }
        #endregion 6. Quan hệ khóa ngoại =====================================
	}
}
