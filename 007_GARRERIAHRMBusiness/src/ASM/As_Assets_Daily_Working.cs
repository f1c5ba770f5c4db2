/*
 * Loads daily asset working records from As_Assets_Daily_Working into the base class DataSet,
 * choosing the query from three public filter fields and the inherited Condittion text. LoadFields
 * declares the columns. LoadData or LoadEmptyData then fills the table, and each calls LoadOtherDm
 * to add lookup tables, which are fetched once per DataSet. To filter by asset or period, build
 * the object with isempty set to true, assign Assets_No, MuthWork or Isyear, then call LoadData,
 * since the one-argument constructor loads at once with all three empty. LoadDailyMonth is a
 * separate range query for one asset that adds no lookups.
 */
using System.Resources;

using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System.Collections.Generic;
using GARRERIA.HRMBusiness.CRM;
namespace GARRERIA.HRMBusiness.ASM
{
	///<summary>
	/// Business Class for As_Assets_Daily_Working
	///</summary>
	public class As_Assets_Daily_Working : ObjectBase
	{
/// <summary>
/// Asset number filter: when it is non-empty and MuthWork is also set, LoadData returns only this
/// asset's rows.
/// </summary>
public  string Assets_No =string.Empty;
/// <summary>
/// Period filter: in the asset branch "1" means the whole current year, and any other text is
/// parsed by Convert.ToDateTime as the start of a month.
/// </summary>
public  string MuthWork =string.Empty;
/// <summary>
/// Only its length is read, and when MuthWork is empty any value or none gives the same
/// current-year range.
/// </summary>
public  string Isyear =string.Empty;
		public As_Assets_Daily_Working(GARRERIAMain ftsmain) : base(ftsmain, "As_Assets_Daily_Working")
		{
			LoadFields();
			LoadData();
		}
		 	
		/// <summary>
		/// With isempty true only the field list is built, and the DataSet stays unfilled until a
		/// load method is called.
		/// </summary>
		public As_Assets_Daily_Working(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "As_Assets_Daily_Working")
		{
			LoadFields();
			if (!isempty)
			{
				LoadData();
			}
		}		
		
		public override void LoadFields()
		{
			FieldCollection =new List<FieldInfo>();
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_ID", DbType.Int64, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsWorking_No", DbType.String, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_Quantity", DbType.Double, false));

			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_MoneyUse", DbType.Double, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_TimeUse", DbType.Double, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_OtherUse", DbType.Double, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_TotalValUse", DbType.Double, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_CostUse", DbType.Double, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_KHTH", DbType.String, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_DoneUser", DbType.String, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_DoneDate", DbType.String, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_Date", DbType.DateTime, false));



			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_No", DbType.String, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Person_ID", DbType.String, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HREmployee_ID", DbType.Int64, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_ApproveReq", DbType.String, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_No", DbType.String, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_Comment", DbType.String, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_UserName", DbType.String, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_EnterDate", DbType.DateTime, false));
			FieldCollection .Add (GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssetsDaily_Status", DbType.String, false));
			ExcludedFieldList = "AssetsDaily_ID";
			
		}
		
		public override void LoadOtherDm()
		{
			
			// Each lookup is fetched only when its table is not yet in the DataSet, so later calls
			// reuse the tables added by the first one.
			if (DataSet.Tables.IndexOf("Person") < 0)
			{
                DataTable drPerson = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Person", TableName,  "Person_ID");				
			}
			if (DataSet.Tables.IndexOf("As_Assets") < 0)
			{
			// As_Assets and, further down, As_Assets_Daily are read whole with a plain query
			// instead of through the table manager.
			string Assets_No =" SELECT *  FROM As_Assets ";
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(Assets_No), DataSet, "As_Assets");
			}
			if (DataSet.Tables.IndexOf("As_Asset_Cat") < 0)
			{
                DataTable dr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "As_Asset_Cat", TableName, "Assetcat_ID");				
			}
			if (DataSet.Tables.IndexOf("HREmployee") < 0)
			{
                DataTable dra = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HREmployee", TableName, "Person_ID");				
			}
			if (DataSet.Tables.IndexOf("As_Product_Type") < 0)
			{
                DataTable dir = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "As_Product_Type", TableName, "Producct_Type");				
			}
			if (DataSet.Tables.IndexOf("CRMCompany") < 0)
			{
                DataTable drl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CRMCompany", TableName, "Company_ID");				
			}
			if (DataSet.Tables.IndexOf("As_Assets_Daily") < 0)
			{
            string Assets_Daily_No =" SELECT *  FROM As_Assets_Daily ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(Assets_Daily_No), DataSet, "As_Assets_Daily");
			}
			if (DataSet.Tables.IndexOf("HRArea") < 0)
			{
                DataTable dro = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRArea", TableName, "Area_ID");				
			}
		}
		
		
		public override void LoadData()
		{
            string sql = @"SELECT *  FROM As_Assets_Daily_Working ";
			System.Data.Common.DbCommand dbCommand=null;
    
			// The check is case-sensitive, so text beginning with "SELECT" skips this branch; the
			// text is placed right after Org_ID=, so it must form an expression SQL accepts there,
			// such as a subquery.
			if ( Condittion.StartsWith("select"))
			{
				// With an asset number set, this branch is skipped and the asset filter below is
				// tried instead.
				if (Assets_No.Length == 0 ) 
				{
					DateTime fromDate=DateTime.Now;
					DateTime toDate=DateTime.Now;

					if (Isyear.Length > 0)
					{
						int year =DateTime.Now.Year ;
						fromDate = new DateTime(year  , 1 , 1) ;
						// Ending one tick before the next year starts covers the whole last day,
						// including times after midnight.
						toDate = fromDate.AddYears(1).AddTicks(-1);
					}
					// A month value overrides the year range: toDate is the same time of day on
					// the day before the same date next month, so the first of a month at midnight
					// gives the last day of that month at midnight.
					if (MuthWork.Length > 0)
					{
						fromDate = Convert.ToDateTime(MuthWork);
						toDate = fromDate.AddMonths(1).AddDays(-1);
					}
					else if (Isyear.Length == 0)
					{
						fromDate =new DateTime(DateTime.Now.Year,1,1);
						toDate = fromDate.AddYears(1).AddTicks(-1);
					}
					if (GARRERIAMain .IsMultiOrganization )
					{
						// Users of organisation "00000" also get the filter text from
						// GetOrganizationFilter appended, while other users get only the date
						// condition.
						if (GARRERIAMain.UserInfo .OrganizationID =="00000")
						{
							sql = sql  + " WHERE As_Assets_Daily_Working.Org_ID=" + Condittion + " AND As_Assets_Daily_Working.AssetsDaily_Date >= @0 AND As_Assets_Daily_Working.AssetsDaily_Date <= @1" + this.GetOrganizationFilter();

						}
						else
						{
							// This text uses @0 and @1, which are added below, so this query
							// returns only the chosen dates for the organisation.
							sql=sql +" WHERE As_Assets_Daily_Working.Org_ID=" + Condittion + " AND As_Assets_Daily_Working.AssetsDaily_Date >= @0 AND As_Assets_Daily_Working.AssetsDaily_Date <= @1";

						}
					}
					else 
					{ sql=sql +" WHERE As_Assets_Daily_Working.Org_ID=" + Condittion + " AND As_Assets_Daily_Working.AssetsDaily_Date >= @0 AND As_Assets_Daily_Working.AssetsDaily_Date <= @1";    
					}
					dbCommand=GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					GARRERIAMain.DbMain.AddInParameter(dbCommand, "@0",  DbType.DateTime,   fromDate );
					GARRERIAMain.DbMain.AddInParameter(dbCommand, "@1",  DbType.DateTime,   toDate );
					// Clearing first keeps rows from an earlier load from staying alongside the
					// new result in the same table.
					if (DataTable!=null) 
					{DataTable.Clear();}
					GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName) ;
					// The table is read back from the DataSet after filling, since on a first load
					// it exists only once LoadDataSet has created it.
					DataTable=DataSet.Tables[TableName];
					LoadOtherDm();
					return;
				}
			}
			// If Assets_No is set but MuthWork is empty, this block is skipped and the general
			// Condittion query below runs.
			if (Assets_No.Length > 0)
			{
				if (MuthWork.Length > 0)
				{	
					DateTime fromDate=DateTime.Now;
					DateTime toDate=DateTime.Now;
					if (MuthWork=="1") 
					{
						int year =DateTime.Now.Year ;
						fromDate = new DateTime(year  , 1 , 1) ;
						toDate = fromDate.AddYears(1).AddTicks(-1);
					}
					else 
					{
                        fromDate = Convert.ToDateTime(MuthWork);
						toDate = fromDate.AddMonths(1).AddDays(-1);						
					}

                    // Unlike the branch above, this query has no Org_ID condition, so it is
                    // filtered only by date range and asset number.
                    sql = @"SELECT *  FROM As_Assets_Daily_Working " + " WHERE AssetsDaily_Date >= @0 AND AssetsDaily_Date<= @1 and Assets_No= " + "@Assets_No";
					dbCommand=GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					GARRERIAMain.DbMain.AddInParameter(dbCommand, "@0",  DbType.DateTime,   fromDate );
					GARRERIAMain.DbMain.AddInParameter(dbCommand, "@1",  DbType.DateTime,   toDate );
					GARRERIAMain.DbMain.AddInParameter(dbCommand, "Assets_No", DbType.String, Assets_No);
					if (DataTable!=null) 
					{DataTable.Clear();}
					GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName) ;
					DataTable=DataSet.Tables[TableName];
					LoadOtherDm();
					return;
				}
			}
			// Reached when no branch above returned, and here Condittion forms the whole WHERE
			// clause.
			sql = sql + " WHERE " + Condittion;
			dbCommand=GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			if (DataTable!=null) 
			{DataTable.Clear();}
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName) ;
			DataTable=DataSet.Tables[TableName];
			LoadOtherDm();

		}
		
		public override void LoadEmptyData()
		{
            // An ID of -1 matches no row as long as no record has that ID, so the table gets its
            // columns with no rows, ready for new entries.
            string sql = @"SELECT *  FROM As_Assets_Daily_Working WHERE AssetsDaily_ID=-1";
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName) ;
			DataTable=DataSet.Tables[TableName];
			LoadOtherDm();
		}
		
		/// <summary>
		/// Fetches the asset in Assets_No from DateUsed to the parsed MonthlastDay, and text that
		/// Convert.ToDateTime cannot parse throws a FormatException. Unlike LoadData, it neither
		/// clears DataTable first nor calls LoadOtherDm, so rows already loaded stay in the table.
		/// </summary>
		public void LoadDailyMonth(DateTime DateUsed,string MonthlastDay)
		{
			string Sql="";
            Sql = @"SELECT *  FROM As_Assets_Daily_Working " + " WHERE AssetsDaily_Date >= @0 AND AssetsDaily_Date<= @1 and Assets_No= " + "@Assets_No";
			DbCommand dbCommand=GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@0",  DbType.DateTime,   DateUsed );
			DateTime toDate=Convert.ToDateTime(MonthlastDay);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@1",  DbType.DateTime,   toDate );
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "Assets_No", DbType.String, Assets_No);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName) ;
			DataTable=DataSet.Tables[TableName];
		}

		public override void SetRole()
		{
			mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_DAILY_WORKING;
		}
	}
}
