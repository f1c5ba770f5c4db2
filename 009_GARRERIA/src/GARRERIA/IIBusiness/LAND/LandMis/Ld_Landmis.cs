/*
 * Loads land records from the Ld_Landmis table into a shared DataSet, together with the lookup
 * tables bound alongside them. LoadFields registers the column metadata. LoadData builds one SQL
 * SELECT from an optional field list, a condition, an organization part and an ID part, fills the
 * table, and then calls LoadOtherDm to add any lookup tables not yet present. The two constructors
 * differ only in whether data is loaded and in the order of that load relative to LoadFields.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Transactions;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.LAND.LandMis
{
	public class Ld_Landmis : ObjectBase
	{
		//Constructor with ftmain
		public Ld_Landmis(GARRERIAMain ftsmain) : base(ftsmain,"Ld_Landmis")	
		{
			LoadFields();
			LoadData();
		}

		/// <summary>
		/// With isempty true, only the field list is set up and no query runs. With false, the data
		/// is loaded before LoadFields is called.
		/// </summary>
		public Ld_Landmis(GARRERIAMain ftsmain,bool isempty) : base(ftsmain,"Ld_Landmis")
		{
			if(!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		public override void LoadFields()
		{
             
			FieldCollection=new List<FieldInfo>();
			// LANDID is the only field passed true; every other field passes false.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LANDID",DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LANDCODE",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LANDNAME",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROVINCENAME",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AREA",DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RENTPRICE",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OWNERPRICE",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROJECTPRICE",DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOMERNAME",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURPOSE",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DONGIAONGAY",DbType.String, false));			
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TUNGAY",DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DENNGAY",DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGUOIGIAO",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGUOINHAN",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGID",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QD", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxCode", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "owneradd", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "projectname", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ownername", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rentalfee", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "apartmentnumber", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leavedate", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "returndate", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ARNO", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VATID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISACUITY", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RENTFEE", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OWNERNAME_NEW", DbType.String, false));
            // ISACUITY is registered above and is also named here in ExcludedFieldList.
            ExcludedFieldList="ISACUITY";
			
		}
		
		public override void LoadOtherDm()
		{
			// Each lookup table is added only when its name is absent, so reloading does not add a
			// table name twice, which DataSet.Tables.Add would reject.
			if(DataSet.Tables.IndexOf("DM_LAND_STATUS")<0)
			{
				DataSet.Tables.Add(Dm.Land_Status.DM_LAND_STATUS(GARRERIAMain));
			}
			if(DataSet.Tables.IndexOf("Company")<0)
			{
				// Company and Organization are both loaded from DM_AllOrganization under different
				// table names.
				DataTable dt=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Company","DM_AllOrganization","DM");
			}
			if(DataSet.Tables.IndexOf("Currency")<0)
			{
				DataTable dt=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Currency","DM_Currency","DM");
			}
			if(DataSet.Tables.IndexOf("Organization")<0)
			{
				DataTable dt=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Organization","DM_AllOrganization","DM");
			}
			if(DataSet.Tables.IndexOf("User")<0)
			{
				DataTable dt=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"User","DM_AllUser","DM");
			}
		}
		
		public override void LoadData()
		{
            
		 	// The default query reads every column; a non-empty FieldList replaces it with just
		 	// those columns from TableNameOrig.
		 	string strSql="Select ld_landmis.* From Ld_Landmis";
			
			//USER DEFINED QUERIES 
			
			if(FieldList.Length>0)
			{
				strSql=string.Concat("Select ",FieldList," From ",TableNameOrig);
			}
			
			//UDQ CONDITION
			
			if (Condittion.Length>0)
			{
				// With a condition, the WHERE clause is the condition joined by AND to either the
				// organization filter or the two clauses from IdManager and OrgManager for the
				// user's organization. Without a condition, that same filter stands alone.
				// Example: the condition STATUS='1inStock' with IsOrganizationFilter set gives
				// Select ld_landmis.* From Ld_Landmis WHERE STATUS='1inStock' AND, followed by the
				// organization filter.
				if(this.IsOrganizationFilter)
				{
					strSql=String.Concat(strSql," WHERE ",Condittion," AND ",GetOrganizationFilter());
				}
				else
				{
					strSql=String.Concat(strSql," WHERE ",Condittion," AND ",GARRERIAMain.IdManager .GetStringValue(TableNameOrig ,GARRERIAMain.UserInfo.OrganizationID)," AND ",GARRERIAMain.OrgManager .GetCodeValue ( TableNameOrig,GARRERIAMain.UserInfo.OrganizationID ,GARRERIAMain.UserInfo.UserID ));
				}
			}
			else if(IsOrganizationFilter)
			{
				strSql=string.Concat(strSql, " WHERE " ,GetOrganizationFilter());
			}
			else
			{
				strSql=string.Concat(strSql," WHERE ",GARRERIAMain.IdManager .GetStringValue(TableNameOrig ,GARRERIAMain.UserInfo.OrganizationID)," AND ",GARRERIAMain.OrgManager .GetCodeValue ( TableNameOrig,GARRERIAMain.UserInfo.OrganizationID ,GARRERIAMain.UserInfo.UserID ));
			}
			
			//IDFIELD
			
			if (IdField.Length>0)
			{
				// Every branch above leaves a WHERE clause, so the ID test is joined with And;
				// IdField is appended as given, with no quoting added here.
				strSql=string.Concat(strSql," And LANDID = ",IdField);
			}
            
            // Rows from an earlier load are cleared before the table is filled again.
            if (DataTable!=null) {DataTable.Clear();}
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql),DataSet,TableName);
			// Lookup tables are added after the fill, so they are present whenever LoadData has
			// run.
			LoadOtherDm();
		}
		
    }
}
