/*
 * Loads, creates, copies and validates criteria rows for payroll items, kept in the base DataSet
 * under TableName. The public fields act as query filters and as defaults for new rows, so callers
 * set them before calling LoadData or AddNew. The constructor loads data first and registers field
 * metadata second; at that point the fields still hold their defaults. CopyData reads another
 * organisation's rows and adds the missing ones to DataTable through AddNew. CheckBusinessRules
 * rejects rows that lack Pr_Org or item_code, and SetRole picks the permission key by security
 * mode.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
	public class Pr_Item_Criteria : GARRERIA.Base.Classes.ObjectBase 
	{
		/// <summary>
		/// Filter values for LoadData and CopyData, also stamped onto every row that AddNew
		/// creates. Both dates default to today, and the strings default to empty.
		/// </summary>
		public string timekeeping_type = string.Empty;
		public DateTime start_date = DateTime.Today;
		public DateTime end_date = DateTime.Today;
		public string Pr_Org = string.Empty;

		
		/// <summary>
		/// When isempty is false, LoadData runs before the caller can set the filter fields, so it
		/// queries with today's dates and an empty timekeeping_type and Pr_Org.
		/// </summary>
		public Pr_Item_Criteria(GARRERIAMain ftsmain, bool isempty):base(ftsmain, "Pr_Item")
		{
			if (!isempty) LoadData();
			LoadFields();
		}
		
		#region Override Public Function
		
		/// <summary>
		/// Builds a fresh FieldCollection each call, so a second call replaces the list rather than
		/// extending it.
		/// </summary>
		public override void LoadFields()
		{
			base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "item_code", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "item_name", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "active_date", DbType.DateTime));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "inactive_date", DbType.DateTime));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "timekeeping_type", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "item_group", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "item_type", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "txt_criteria", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "num_criteria", DbType.Decimal));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "formula", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "financial_acc", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "status_name", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "deactive", DbType.Decimal));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "form_type", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlworkflow", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "siutransfercode", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "sibtransfercode", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "unemploymenttransfercode", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "listitem_field", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "tax_formule", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "sort_order", DbType.Decimal));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "kpi", DbType.Decimal));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "item_variable", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "element_name", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "element_type", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "organization_code", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "accounting_account", DbType.String));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "accounting_bank", DbType.String));
			// Four of these names (active_date, inactive_date, deactive, kpi) are also registered
			// above; the others do not appear in FieldCollection.
			base.ExcludedFieldList = "active_date,inactive_date,phu_cap_kiem_nhiem,luong_tinh_bh,luong_dong_bh,deactive,don_gia,cong_hsluong,ngay_congchuan,luong_tinhthue,giam_tru,gio_lamviec,sotien,gio_lamthuong,gio_lamphut,gio_lamle,dongia_gio,dongia_thang,dongia_ngay,dongia_le,dongia_phut,kpi";
		}
		
		#endregion
		

		public override void LoadData()
		{
			// The query text is the first entry joined with parameter placeholders, each built by
			// BuildParameterName so the prefix matches the database in use.
			string[] strCommonList = new string[6];
			strCommonList[0] = "Pr_Item_Criteria_GetList";
			strCommonList[1] = GARRERIAMain.BuildParameterName("StartDate");
			strCommonList[2] = " and end_date >= ";
			strCommonList[3] = GARRERIAMain.BuildParameterName("EndDate");
			strCommonList[4] = " and timekeeping_type = ";
			strCommonList[5] = GARRERIAMain.BuildParameterName("timekeeping_type");
			var strQuery = StringHandle.Join(strCommonList);

			// With an empty Pr_Org, this adds a filter that matches rows whose Pr_Org is null or
			// empty, because isnull maps null to an empty string.
			if (StringHandle.IsEquals(Pr_Org, string.Empty))
			{
				strQuery = string.Concat(strQuery, " and isnull(Pr_Org, '') = ", GARRERIAMain.BuildParameterName("Pr_Org"));
			}
				
			// When the user has organisation IDs, results are limited to rows whose Pr_Org is in
			// the list PopulateString builds from them.
			if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
			{
				strQuery = string.Concat(strQuery, " and Pr_Org in ",
				           GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
			}
			
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
			GARRERIAMain.DbMain.AddInParameter(cmd, "StartDate", DbType.DateTime, start_date);
			GARRERIAMain.DbMain.AddInParameter(cmd, "EndDate", DbType.DateTime, end_date);
			GARRERIAMain.DbMain.AddInParameter(cmd, "timekeeping_type", DbType.String, timekeeping_type);
			// Pr_Org is bound on every call, even when no clause above refers to it.
			GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Org", DbType.String, Pr_Org);
			// Clearing first makes a reload replace the rows instead of adding to them.
			if (DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
		}
		
		/// <summary>
		/// Loads the result of the empty query into TableName, points DataTable at that table and
		/// then adds the lookup tables.
		/// </summary>
		public override void LoadEmptyData()
		{
			string strCommon = "Pr_Item_Criteria_GetList_Empty";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommon);
			if (DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}
		
		public override void LoadOtherDm()
		{
			// Lookup tables are added only once per DataSet. The organisation table is copied, so
			// edits here do not touch the shared table on GARRERIAMain.
			if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
			{
				DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
			}
			if (DataSet.Tables.IndexOf("Pr_Item") < 0)
			{
				DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Item", "Pr_Item_GetList", "Pr_Item");
			}
		}
		
		/// <summary>
		/// New rows take the current date window, timekeeping_type and Pr_Org, so they belong to
		/// the set being viewed.
		/// </summary>
		public override DataRow AddNew()
		{
			DataRow row = base.AddNew();
 			row["start_date"] = start_date;
 			row["end_date"] = end_date;
 			row["timekeeping_type"] = timekeeping_type;
			row["Pr_Org"] = Pr_Org;
			return row;
		}
		
		/// <summary>
		/// Reads rows of organisation pr_orgCopy within Start_Date and End_Date for the current
		/// timekeeping_type, then adds each missing one to DataTable under organisation pr_org. It
		/// returns true whenever the source query finds any rows, even if every row is skipped as
		/// already present, and false when it finds none.
		/// </summary>
		public bool CopyData(string pr_org, DateTime Start_Date , DateTime End_Date, string pr_orgCopy)
		{
			string[] strCommonList = new string[6];
			strCommonList[0] = "Pr_Item_GetList_Copy";
			strCommonList[1] = GARRERIAMain.BuildParameterName("StartDate");
			strCommonList[2] = " and end_date >= ";
			strCommonList[3] = GARRERIAMain.BuildParameterName("EndDate");
			strCommonList[4] = " and timekeeping_type = ";
			strCommonList[5] = GARRERIAMain.BuildParameterName("timekeeping_type");
			string strQuery = StringHandle.Join(strCommonList);
			
			// The Pr_Org clause is added only when pr_orgCopy is empty; it then matches source
			// rows whose Pr_Org is null or empty.
			if (StringHandle.IsEquals(pr_orgCopy, string.Empty))
			{
				strQuery = string.Concat(strQuery, " and isnull(Pr_Org, '') = ", GARRERIAMain.BuildParameterName("Pr_Org"));
			}
				
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
			GARRERIAMain.DbMain.AddInParameter(cmd, "StartDate", DbType.DateTime , Start_Date);
			GARRERIAMain.DbMain.AddInParameter(cmd, "EndDate", DbType.DateTime , End_Date);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Org", DbType.String , pr_orgCopy);
			GARRERIAMain.DbMain.AddInParameter(cmd, "timekeeping_type", DbType.String, timekeeping_type);

			DataTable dtTemp = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
			if (dtTemp.Rows.Count > 0)
			{
				// Lookups run against a copy, so DataTable itself gets no primary key. Setting the
				// key throws if current rows hold duplicate or null values in these three columns.
				DataTable dtTest = this.DataTable.Copy();
				dtTest.PrimaryKey = new DataColumn[] {dtTest.Columns["Pr_Org"], dtTest.Columns["item_code"], dtTest.Columns["timekeeping_type"]};
				foreach (DataRow dr in dtTemp.Rows)
				{
					// The lookup key always uses the target organisation pr_org. A row is added only
					// when no current row has that Pr_Org, item_code and timekeeping_type.
					if (dtTest.Rows.Find(new object[] { pr_org, dr["item_code"], dr["timekeeping_type"] }) == null)
					{
						var rowTemp = this.AddNew();
						// AddNew already stamped the instance Pr_Org, so this overwrites it with
						// the target organisation.
						rowTemp["Pr_org"] = pr_org;
						rowTemp["item_code"] = dr["item_code"];
						// The new row keeps the instance date window, not the Start_Date and
						// End_Date used to read the source.
						rowTemp["start_date"]= start_date;
						rowTemp["end_date"] = end_date;
						rowTemp["item_name"] = dr["item_name"];
						rowTemp["item_group"] = dr["item_group"];
						rowTemp["item_type"] = dr["item_type"];
						rowTemp["txt_criteria"] = dr["txt_criteria"];
						rowTemp["num_criteria"] = dr["num_criteria"];
						rowTemp["formula"] = dr["formula"];
						rowTemp["financial_acc"] = dr["financial_acc"];
						rowTemp["status_name"] = dr["status_name"];
						rowTemp["form_type"] = dr["form_type"];
						rowTemp["wlworkflow"] = dr["wlworkflow"];
						rowTemp["siutransfercode"] = dr["siutransfercode"];
						rowTemp["sibtransfercode"] = dr["sibtransfercode"];
						rowTemp["unemploymenttransfercode"] = dr["unemploymenttransfercode"];
						rowTemp["listitem_field"] = dr["listitem_field"];
						rowTemp["tax_formule"] = dr["tax_formule"];
						rowTemp["sort_order"] = dr["sort_order"];
						rowTemp["kpi"] = dr["kpi"];
						rowTemp["item_variable"] = dr["item_variable"];
						rowTemp["element_name"] = dr["element_name"];
						rowTemp["element_type"] = dr["element_type"];
						rowTemp["organization_code"] = dr["organization_code"];
						rowTemp["accounting_account"] = dr["accounting_account"];
						rowTemp["accounting_bank"] = dr["accounting_bank"];
						// Ends the edit on the new row after all values are copied.
						rowTemp.EndEdit();
					}
				}

				return true;
			}

			return false;
		}
		
		#region Check BusinessRules Method

		/// <summary>
		/// Runs the base checks first, then stops at the first non-deleted row that lacks Pr_Org or
		/// item_code.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules(); 
			// k counts deleted rows too, so the index passed to the exception is the row's
			// position in DataTable.Rows. For example, a deleted row at index 0 followed by a bad
			// row gives k = 1.
			int k = 0;
			foreach (DataRow drtemp in DataTable.Rows)
			{
				if (!drtemp.RowState.Equals(DataRowState.Deleted))
				{
					// A DBNull value becomes an empty string through ToString, so the empty-string
					// check also catches nulls.
					string prOrg = drtemp["Pr_Org"].ToString();
					if (StringHandle.IsEquals(prOrg, null) || StringHandle.IsEquals(prOrg, string.Empty)) 
						throw new GARRERIAException(null, "Pr_Org-LblCheck" , TableNameOrig, "" , k);
					string item_code = drtemp["item_code"].ToString();
					if (StringHandle.IsEquals(item_code, null) || StringHandle.IsEquals(item_code, string.Empty)) throw new GARRERIAException(null, "item_code-LblCheck" , TableNameOrig, "" , k);
				}
				k = k + 1;
			}
		}
		
		#endregion

		#region Override Public Function
		
		/// <summary>
		/// The permission key depends on which security mode GARRERIAMain reports.
		/// </summary>
		public override void SetRole()
		{
			// Only one of the two permission fields is assigned on each call.
			if (GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_CRITERIA;
			}
			else
			{
				GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_CRITERIA;
			}
		}
		
		#endregion
	}
}
