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
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "LANDID",DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "LANDCODE",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "LANDNAME",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "STATUS",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "PROVINCENAME",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "AREA",DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "RENTPRICE",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "OWNERPRICE",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "PROJECTPRICE",DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "CUSTOMERNAME",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "PURPOSE",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "DESCRIPTION",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "DONGIAONGAY",DbType.String, false));			
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "TUNGAY",DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "DENNGAY",DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "NGUOIGIAO",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "NGUOINHAN",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "ORGID",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "QD", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "TaxCode", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "owneradd", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "position", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "projectname", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "ownername", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "rentalfee", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "apartmentnumber", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "leavedate", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "returndate", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "ARNO", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "VATID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "CODE", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "ISACUITY", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "RENTFEE", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "OWNERNAME_NEW", DbType.String, false));
            ExcludedFieldList="ISACUITY";
			
		}
		
		public override void LoadOtherDm()
		{
			if(DataSet.Tables.IndexOf("DM_LAND_STATUS")<0)
			{
				DataSet.Tables.Add(Dm.Land_Status.DM_LAND_STATUS(GARRERIAMain));
			}
			if(DataSet.Tables.IndexOf("Company")<0)
			{
				DataTable dt=GARRERIAMain.TableManager.GetTableFromView(DataSet,"Company","DM_AllOrganization","DM");
			}
			if(DataSet.Tables.IndexOf("Currency")<0)
			{
				DataTable dt=GARRERIAMain.TableManager.GetTableFromView(DataSet,"Currency","DM_Currency","DM");
			}
			if(DataSet.Tables.IndexOf("Organization")<0)
			{
				DataTable dt=GARRERIAMain.TableManager.GetTableFromView(DataSet,"Organization","DM_AllOrganization","DM");
			}
			if(DataSet.Tables.IndexOf("User")<0)
			{
				DataTable dt=GARRERIAMain.TableManager.GetTableFromView(DataSet,"User","DM_AllUser","DM");
			}
		}
		
		public override void LoadData()
		{
            
		 	string strSql="Select ld_landmis.* From Ld_Landmis";
			
			//USER DEFINED QUERIES 
			
			if(FieldList.Length>0)
			{
				strSql=string.Concat("Select ",FieldList," From ",TableNameOrig);
			}
			
			//UDQ CONDITION
			
			if (Condittion.Length>0)
			{
				if(this.IsOrganizationFilter)
				{
					strSql=String.Concat(strSql," WHERE ",Condittion," AND ",GetOrganizationFilter());
				}
				else
				{
					strSql=String.Concat(strSql," WHERE ",Condittion," AND ",GARRERIAMain.IdManager .GetId(TableNameOrig ,GARRERIAMain.UserInfo.OrganizationID)," AND ",GARRERIAMain.OrgManager .GetOrganizationAndUser ( TableNameOrig,GARRERIAMain.UserInfo.OrganizationID ,GARRERIAMain.UserInfo.UserID ));
				}
			}
			else if(IsOrganizationFilter)
			{
				strSql=string.Concat(strSql, " WHERE " ,GetOrganizationFilter());
			}
			else
			{
				strSql=string.Concat(strSql," WHERE ",GARRERIAMain.IdManager .GetId(TableNameOrig ,GARRERIAMain.UserInfo.OrganizationID)," AND ",GARRERIAMain.OrgManager .GetOrganizationAndUser ( TableNameOrig,GARRERIAMain.UserInfo.OrganizationID ,GARRERIAMain.UserInfo.UserID ));
			}
			
			//IDFIELD
			
			if (IdField.Length>0)
			{
				strSql=string.Concat(strSql," And LANDID = ",IdField);
			}
            
            if (DataTable!=null) {DataTable.Clear();}
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql),DataSet,TableName);
			LoadOtherDm();
		}
		
    }
}
