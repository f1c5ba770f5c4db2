/*
 * Holds and edits allowance rows for one organization, built on ObjectBase and its shared DataSet.
 * The constructor loads the field list and then calls LoadData. At that point the organization id
 * is still empty, so only the organization lookup table is filled. Callers set Pr_Organization_Id
 * and Is_pr_Org, then call LoadData again to fetch the main rows with those two values as query
 * parameters. AddNew stamps new rows with the same two values. Organization_Change and
 * Employee_ID_Change copy a column from a lookup table into an edited row. They match rows by
 * primary key.
 */
using System;using System.Collections.Generic;using System.Collections.Generic;using System.Data.Common;using System.Collections;using System.Data;using GARRERIA.Base.Systems;using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.PR_ITEM
{
	public class Pr_New_ORG_Allowance : ObjectBase
	{
		/// <summary>
		/// This field is public and is also exposed through Is_pr_Org, so it can be set either way.
		/// It defaults to false.
		/// </summary>
		public bool mIs_Pr_Org;
		/// <summary>
		/// An empty value makes LoadData skip the main query. Starting it as string.Empty keeps the
		/// Length check from failing during construction.
		/// </summary>
		private string _OrganizationALW = string.Empty;

		/// <summary>
		/// LoadFields must run before LoadData, because the base class works from FieldCollection
		/// and TableName.
		/// </summary>
		public Pr_New_ORG_Allowance(GARRERIAMain ftsmain) : base(ftsmain, "MzVBRkMwODQtNTg3QS00RjQxLTg0NUEtOEYwOUVCRDQ5OURCfQ==")
		{   
			LoadFields();
			LoadData();
		}

		public string Pr_Organization_Id
		{
			get	{ return _OrganizationALW;}
			set	{ _OrganizationALW=value; }
		}

		public bool Is_pr_Org
		{
			get	{ return mIs_Pr_Org;}
			set	{ mIs_Pr_Org=value; }
		}

		/// <summary>
		/// Registers twelve columns of TableName with their DbTypes through the shared
		/// FieldManager. It replaces any earlier collection rather than adding to it.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MTZFMDU4QjctQzVGOC00ODU2LUI2C0QtQ0E5NjQzOEZBRUNCfQ==",DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MEQzNUUzRjUtQkY4QS00OTI4LUE5NzAtQUM0MjRDMUQwNkIzfQ==",DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MENCRTQwNUYtMjI2RC00RjI3LUFGNDQtREE4NkNGRDU2NDRCfQ==",DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MDA4NkI1RDEtRkI5OS00MTRCLSkzRkEtMTk5Mzc0NDU5N0UzfQ==",DbType.AnsiStringFixedLength,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MUZANDVFQzgtNTM4Qi00OEVCLUJFQzYtOTlDMDFDQThFODY3fQ==",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MkFFREVCRTgtNDY4RS00RURDLUI2NDItQTAxNTg1RDM1NEFEfQ==",DbType.AnsiStringFixedLength,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MDAzRjEzQzgtMUQzQi00MjJFLUJBODMtRTVDMjg1NzE2MjMxfQ==",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MDFERDIyMkYtMDFCRC00OENELTg3RTItMTlFOEE1RDgxQzk5fQ==",DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MDk0RDhBNjMtQzIwRS00QTU0LUFGOTktM0M0NUM1RENDNzMxfQ==",DbType.AnsiStringFixedLength,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MTEwNkI0RTYtMDgzRS00NEVDLUFDMkYtNzc5QzE3N0QxQjE2fQ==",DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MUI1QTBCRjUtQzM1MC00NTdFLUE0OEEtRTBGNDU1OUIwMUVCfQ==",DbType.Boolean,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MDc1RjQ3NUEtRkU1Qy00MUI0LUE3MDItQjUyMjNGMDI0RkI5fQ==",DbType.String,false));
			ExcludedFieldList = "MkU0NTY4N0YtN0ZCRS00NEI3LUE0MTktODRFOTQyNTMzMDg5fQ==";
		}

		/// <summary>
		/// Loads each of the two lookup tables only when the DataSet does not yet contain it.
		/// Calling it twice does not reload; RefreshDm does that.
		/// </summary>
		public override void LoadOtherDm()
		{
     		if (DataSet.Tables.IndexOf("MENCRTQwNUYtMjI2RC00RjI3LUFGNDQtREE4NkNGRDU2NDRCfQ==") < 0)
			GARRERIAMain.TableManager.LoadTableByFilter(DataSet,"MENCRTQwNUYtMjI2RC00RjI3LUFGNDQtREE4NkNGRDU2NDRCfQ==","MDdBQkFFREItOTU0NC00NEE1LTg1N0YtRTNBMEIyOEQ2RUQzfQ==");
			if (DataSet.Tables.IndexOf("MkFFREVCRTgtNDY4RS00RURDLUI2NDItQTAxNTg1RDM1NEFEfQ==") < 0)
			GARRERIAMain.TableManager.LoadTableByFilter(DataSet,"MkFFREVCRTgtNDY4RS00RURDLUI2NDItQTAxNTg1RDM1NEFEfQ==","MDdBQkFFREItOTU0NC00NEE1LTg1N0YtRTNBMEIyOEQ2RUQzfQ==");
		}

		/// <summary>
		/// Unlike LoadOtherDm, this reloads both lookup tables unconditionally, so changes made
		/// elsewhere show up.
		/// </summary>
		public override void RefreshDm()
		{
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "MENCRTQwNUYtMjI2RC00RjI3LUFGNDQtREE4NkNGRDU2NDRCfQ==", "MDdBQkFFREItOTU0NC00NEE1LTg1N0YtRTNBMEIyOEQ2RUQzfQ==");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "MkFFREVCRTgtNDY4RS00RURDLUI2NDItQTAxNTg1RDM1NEFEfQ==", "MDdBQkFFREItOTU0NC00NEE1LTg1N0YtRTNBMEIyOEQ2RUQzfQ==");
		}
		
		/// <summary>
		/// Clears the current table, then fills TableName again from a fixed query with no
		/// parameters. DataTable is re-read from the DataSet afterwards.
		/// </summary>
		public override void LoadEmptyData()
		{
           string QUERYSTRING_2 = "MjZGQ0QxRDI3LUE4RTA1UQ==";
          
            DbCommand cmd;
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING_2);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
		}

		public override void LoadData()
		{
			try
			{
				string QUERYSTRING_1= string.Empty;
				DbCommand cmd = null;
				// Runs only when an organization id has been set. With an empty id the main table
				// keeps whatever it already held.
				if (_OrganizationALW.Length>0)
				{
					QUERYSTRING_1 = string.Format("MTZERTU2MzctRDkxNi00MjU5LUFEMjdBREQ3Q0M1NUYxRjZ9", GARRERIAMain.CreateCode("MDA4NkI1RDEtRkI5OS00MTRCLSkzRkEtMTk5Mzc0NDU5N0UzfQ=="),"MjM4NTZFQjgtMDY3QS00QkQ4LTk0MTYtNzU2MjAzQUQ0Rjc4fQ==",GARRERIAMain.CreateCode("MUI1QTBCRjUtQzM1MC00NTdFLUE0OEEtRTBGNDU1OUIwMUVCfQ=="));
					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING_1);
					// The organization id and the flag go in as command parameters rather than
					// being formatted into the SQL text.
					GARRERIAMain.DbMain.AddInParameter(cmd, "MDA4NkI1RDEtRkI5OS00MTRCLSkzRkEtMTk5Mzc0NDU5N0UzfQ==", DbType.String, _OrganizationALW);
					GARRERIAMain.DbMain.AddInParameter(cmd, "MUI1QTBCRjUtQzM1MC00NTdFLUE0OEEtRTBGNDU1OUIwMUVCfQ==", DbType.Boolean, mIs_Pr_Org);

					// Clearing first keeps the old organization's rows from staying mixed in with
					// the new ones when LoadDataSet fills the same table.
					if (DataTable != null)
						DataTable.Clear();
					GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
					DataTable = DataSet.Tables[TableName];
				}

				// The organization lookup table is cleared and refilled on every call, whether or
				// not the main query ran.
				if (DataSet.Tables["MENCRTQwNUYtMjI2RC00RjI3LUFGNDQtREE4NkNGRDU2NDRCfQ=="] != null)
					DataSet.Tables["MENCRTQwNUYtMjI2RC00RjI3LUFGNDQtREE4NkNGRDU2NDRCfQ=="].Clear();
				// The organization id list comes from Pr_Item_Organization_List for today's date,
				// with 0 as its third argument.
				QUERYSTRING_1 = string.Format("M0UzOEM0NDAtQzA5Mi00NjE5LUM3QTYtRjEyOTdGODg0NzI5fQ==", Pr_Item_Organization_List.List_Pr_OrganizationID(GARRERIAMain, DateTime.Today, 0));
				cmd = GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING_1);
				GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "MENCRTQwNUYtMjI2RC00RjI3LUFGNDQtREE4NkNGRDU2NDRCfQ==");
			}
			catch(Exception exc)
			{
				throw exc;
			}	
		}
		
		/// <summary>
		/// Picks the permission entry according to IsCheckSecurityNew: the CRUD entry from the
		/// newer collection, or the entry from the older one.
		/// </summary>
		public override void SetRole()
		{
			if(GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction=GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_NEW_ORG_ALLOWANCE;
			}
			else
			{
				GARRERIAFunction=GARRERIA.Base.Security.GARRERIAFunctionCollection.PR_NEW_ORG_ALLOWANCE;
			}
		}
		
		/// <summary>
		/// Needs a primary key on the organization lookup table, because Rows.Find requires one. If
		/// no lookup row matches, the target column is left as it was. A DBNull source value is
		/// written as an empty string through ToString.
		/// </summary>
		public void Organization_Change(DataRow row)
		{
			// The guard checks the main table's row count, not the passed row. When the main table
			// is empty, nothing is copied and EndEdit is not called.
			if (DataTable.Rows.Count> 0)
			{
				DataRow dmrow = DataSet.Tables["MENCRTQwNUYtMjI2RC00RjI3LUFGNDQtREE4NkNGRDU2NDRCfQ=="].Rows.Find(row["MDA4NkI1RDEtRkI5OS00MTRCLSkzRkEtMTk5Mzc0NDU5N0UzfQ=="]);
				if(dmrow != null)
				{
					row["MDA3NUY0NzUtRkU1Qy00MUI0LUE3MDItQjUyMjNGMDI0RkI5fQ=="] = dmrow["MDA3NUY0NzUtRkU1Qy00MUI0LUE3MDItQjUyMjNGMDI0RkI5fQ=="].ToString();					
				} 
				// EndEdit runs even when no lookup row was found, which commits any edit already
				// in progress on the row.
				row.EndEdit();
			}
		}
		
		/// <summary>
		/// Pre-fills the new row with the current flag and organization id, the same values
		/// LoadData passes as parameters. It also stamps a date column with the local time
		/// DateTime.Now.
		/// </summary>
		public override DataRow AddNew()
		{			
			DataRow row = base.AddNew();
			row["MUI1QTBCRjUtQzM1MC00NTdFLUE0OEEtRTBGNDU1OUIwMUVCfQ=="] = mIs_Pr_Org;
			row["MDA4NkI1RDEtRkI5OS00MTRCLSkzRkEtMTk5Mzc0NDU5N0UzfQ=="] = _OrganizationALW;
            row["MTEwNkI0RTYtMDgzRS00NEVDLUFDMkYtNzc5QzE3N0QxQjE2fQ=="] = DateTime.Now;
			return row;
		}

		/// <summary>
		/// Works the same way as Organization_Change but uses the employee lookup table. It matches
		/// on one column of the row and copies a different column from the match.
		/// </summary>
		public void Employee_ID_Change(DataRow row)
		{
			if (DataTable.Rows.Count> 0)
			{
				DataRow dmrow = DataSet.Tables["MkFFREVCRTgtNDY4RS00RURDLUI2NDItQTAxNTg1RDM1NEFEfQ=="].Rows.Find(row["MDAzRjEzQzgtMUQzQi00MjJFLUJBODMtRTVDMjg1NzE2MjMxfQ=="]);
				if(dmrow != null)
				{
					row["MDk0RDhBNjMtQzIwRS00QTU0LUFGOTktM0M0NUM1RENDNzMxfQ=="] = dmrow["MDk0RDhBNjMtQzIwRS00QTU0LUFGOTktM0M0NUM1RENDNzMxfQ=="].ToString();					
				} 
				row.EndEdit();
			}
		}
	}
}
