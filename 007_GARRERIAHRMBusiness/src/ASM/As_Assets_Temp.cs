/*
 * Loads and holds the As_Assets_Temp table in a shared DataSet, together with the lookup tables
 * that its rows refer to. Both constructors call LoadFields first to register column metadata. The
 * first constructor then calls LoadData, while the second does so only when isempty is false.
 * LoadData builds one SQL text from the base class's FieldList, Condittion, organization filter
 * and IdField, fills the main table, and then calls LoadOtherDm. LoadOtherDm adds each lookup
 * table to the same DataSet only if no table of that name is already there. LoadEmptyData gives a
 * zero-row table with the full schema, and SetRole sets the function constant for this entity.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;


namespace GARRERIA.HRMBusiness.ASM
{
public class As_Assets_Temp : GARRERIA.Base.Classes.ObjectBase
{
		#region Constructor
	
		
		/// <summary>
		/// Queries the database as the object is built, so every instance made through this
		/// constructor pays for the main load and any missing lookup loads.
		/// </summary>
		public As_Assets_Temp(GARRERIA.Base.Systems.GARRERIAMain ftsmain):base(ftsmain,"As_Assets_Temp")
		{
			LoadFields();
			LoadData();
								
		}

		/// <summary>
		/// With isempty true only the field metadata is registered and this class loads no rows.
		/// The caller can then use LoadEmptyData for a blank table or call LoadData later.
		/// </summary>
		public As_Assets_Temp(GARRERIA.Base.Systems.GARRERIAMain ftsmain,bool isempty):base(ftsmain,"As_Assets_Temp")
		{
			LoadFields();
			
			if(!isempty)
			{
				LoadData();														
			}											
		}
		
        #endregion
        
          #region  methods

        public override void LoadFields()
		{
			// Builds a new list on each call, so a second call replaces the previous metadata
			// instead of adding duplicate entries.
			FieldCollection=new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // The fourth argument is written as a comparison: 0==1 is false and 1==1 is true. In
            // this list true goes with every DbType.String column and false with every Int64,
            // DateTime and Decimal column, so a new column should follow the same pattern for its
            // type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"BillID",System.Data.DbType.Int64,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"BillCode",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"BillDate",System.Data.DbType.DateTime,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"AssetsTempSetCode",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"AssetSetCode",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"AssetsGroupCode",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OrganizationCode",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EmployerCode",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"RelativeCode",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CustomerCode",System.Data.DbType.String,1==1));
			// Cost1 to Cost10 are decimal columns paired by number with the string columns
			// CostName1 to CostName10 that follow. Depreciation1 to Depreciation10 and
			// DepreciationName1 to DepreciationName10 below repeat the same ten-slot layout.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Cost1",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Cost2",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Cost3",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Cost4",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Cost5",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Cost6",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Cost7",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Cost8",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Cost9",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Cost10",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CostName1",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CostName2",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CostName3",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CostName4",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CostName5",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CostName6",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CostName7",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CostName8",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CostName9",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CostName10",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation1",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation2",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation3",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation4",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation5",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation6",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation7",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation8",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation9",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation10",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DepreciationName1",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DepreciationName2",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DepreciationName3",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DepreciationName4",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DepreciationName5",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DepreciationName6",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DepreciationName7",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DepreciationName8",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DepreciationName9",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DepreciationName10",System.Data.DbType.String,1==1));
			// Six decimal columns Y1 to Y6 are followed by six string columns CollectConfig1 to
			// CollectConfig6. That is six of each, not ten like the cost and depreciation groups.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Y1",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Y2",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Y3",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Y4",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Y5",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Y6",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CollectConfig1",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CollectConfig2",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CollectConfig3",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CollectConfig4",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CollectConfig5",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CollectConfig6",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"WorkingTime",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Rate",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Formular",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OperationCost",System.Data.DbType.Decimal,0==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CategoryCode",System.Data.DbType.String,1==1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Description",System.Data.DbType.String,1==1));
			
            ExcludedFieldList="";
		}
		
		public override void LoadData()
		{
		// Despite its name, this variable ends up holding the whole SQL text given to
		// GetSqlStringCommand, not just a WHERE fragment.
		String condition = string.Empty;

			// When FieldList is empty, condition stays empty, and the string concatenations below
			// then start with " AND " and nothing in front of it.
			if (this.FieldList.Length > 0)
			{
				condition = UtilsManager.GetFieldNames(" ",  this.FieldList, ",", this.TableNameOrig);
			} 
			// A non-empty Condittion is appended with a literal " AND ", and an organization
			// restriction is always appended after it as well. The branches differ only in how
			// that restriction is produced.
			if (this.Condittion.Length>0)
			{
			    // GetOrganizationFilter is used when IsOrganizationFilter is set. Otherwise two
			    // fragments are built from the current user's OrganizationID, the second one also
			    // using UserID, one through IdManager and one through OrgManager, both keyed by
			    // TableNameOrig.
			    if (IsOrganizationFilter)
                {
                  condition = string.Concat(condition , " AND ", Condittion, " AND ", GetOrganizationFilter());  
                }
                else
                {
                condition =string.Concat(condition , " AND ", Condittion,  " AND ", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID)," AND ", GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));
                }
			}
			else
			if (IsOrganizationFilter)
                {
                  // Without a Condittion, the organization filter is joined through BuildCondition
                  // with the "$AND" marker, not through the literal " AND " used on the other
                  // paths.
                  condition = UtilsManager.BuildCondition(condition, "$AND", GetOrganizationFilter());  
                }
                else
                {
                // Traced with condition "S": the result is "S AND " + the IdManager fragment + "
                // AND " + the OrgManager fragment. When condition is empty, the text starts with "
                // AND ".
                condition =string.Concat(condition , " AND ", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID), " AND ", GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));
                }
			// IdField is appended last through BuildCondition, so it narrows whatever the
			// organization filtering has already produced.
			if (this.IdField.Length>0)
			{
				condition = UtilsManager.BuildCondition(condition, "$AND",this.IdField);
			}
			// Clears the rows already loaded so that a repeated LoadData replaces the previous
			// result instead of adding to it. On the first load, while DataTable is null, nothing
			// is cleared.
			if (DataTable!=null)
			{
			    DataTable.Clear();
			   }
          // Fills the DataSet under TableName. Unlike LoadEmptyData, this method does not assign
          // DataTable itself.
          GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(condition), this.DataSet, TableName);
         // The lookup tables are loaded after the main table on every call. Because of the name
         // checks in LoadOtherDm, only the tables still missing are actually fetched.
         LoadOtherDm();																				
		}
		/// <summary>
		/// Each block runs only when DataSet.Tables.IndexOf returns a negative value for that name.
		/// A lookup table that is already loaded, whether by an earlier call or by other code
		/// sharing the DataSet, is therefore never refreshed here. The last argument passed to
		/// LoadLocalizedTable is a code string that this class passes on unchanged.
		/// </summary>
		public override void LoadOtherDm()
		{
			
			if(DataSet.Tables.IndexOf("As_Assets_Status")<0)
			{
				System.Data.DataTable tmpSysEmp=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"As_Assets_Status","GARRERIAMainAccess","$ASM*$ASMASSSTA");
			}
			
			if(DataSet.Tables.IndexOf("As_Assets_Group")<0)
			{
				System.Data.DataTable tmpSysEmp=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"As_Assets_Group","GARRERIAMainAccess","$ASM*$ASMASSGRO");
			}
			
			if(DataSet.Tables.IndexOf("As_Status_Temp")<0)
			{
				System.Data.DataTable tmpSysEmp=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"As_Status_Temp","GARRERIAMainAccess","$ASM*$ASMSTATEM");
			}
			
			
			if(DataSet.Tables.IndexOf("Sy_DataDefine_Assurance_Nation")<0)
			{
				System.Data.DataTable tmpSysEmp=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Sy_DataDefine_Assurance_Nation","GARRERIAMainAccess","$SYM*$SYMONN");
			}
			
			if(DataSet.Tables.IndexOf("Sy_Supplier")<0)
			{
				System.Data.DataTable tmpSysEmp=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Sy_Supplier","GARRERIAMainAccess","$ACM*$ACMSUP");
			}
			
			
			if(DataSet.Tables.IndexOf("Ascv_Assets_Depreciation")<0)
			{
				System.Data.DataTable tmpSysEmp=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Ascv_Assets_Depreciation","GARRERIAMainAccess","$ASM*$ASMASSDEP");
			}
			
			if(DataSet.Tables.IndexOf("Ascv_Assets_Temp_Detail")<0)
			{
				System.Data.DataTable tmpSysEmp=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Ascv_Assets_Temp_Detail","GARRERIAMainAccess","$ASM*$ASMASSTEMDET");
			}
			
			if(DataSet.Tables.IndexOf("As_Assets_Temp_Set")<0)
			{
				System.Data.DataTable tmpSysEmp=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"As_Assets_Temp_Set","GARRERIAMainAccess","$ASM*$ASMASSTEMSET");
			}
			
			if(DataSet.Tables.IndexOf("As_Assets")<0)
			{
				System.Data.DataTable tmpSysEmp ;
								// For the TELRODEX customer, As_Assets comes from explicit SQL
								// that adds employer, organization and department columns through
								// LEFT JOINs. Every other customer gets the table from
								// LoadLocalizedTable.
								if ((int)(this.GARRERIAMain.Customer)== (int)(GARRERIA.Base.CUSTOMER.TELRODEX))
				{
					// DISTINCT removes identical rows that the LEFT JOIN to Ascv_Assets_Quantity
					// would otherwise repeat when one employer code matches several quantity rows
					// with the same department. The query has no WHERE clause, so every asset row
					// is loaded.
					string sqlstring = "SELECT DISTINCT a.*, b.EmployerCode ,b.EmployerName,b.OrganizationCode,b.OrganizationName,c.DepartmentCode ,d.DepartmentName FROM As_Assets a LEFT JOIN Ev_Employer b ON a.EmployerCode  = b.EmployerCode  LEFT JOIN Ascv_Assets_Quantity c ON b.EmployerCode = c.EmployerCode  LEFT JOIN Sy_DataDefine_Department d ON c.DepartmentCode = d.DepartmentCode ";
					System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
					this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet,"As_Assets");
				}
				else
				{
					tmpSysEmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"As_Assets","GARRERIAMainAccess","$ASM*$ASMASS");					
				}
			}
			
			
			if(DataSet.Tables.IndexOf("Ev_Employer")<0)
			{
				System.Data.DataTable tmpSysEmp=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Ev_Employer","GARRERIAMainAccess","$HRM*$HRMEMP");
			}

            if (DataSet.Tables.IndexOf("Sy_Customer_Product") < 0)
            {
                // Priretro passes a literal ProductCode condition as the last argument, while
                // every other customer passes the usual code string.
                if (GARRERIAMain.Customer == GARRERIA.Base.CUSTOMER.Priretro)
                {
                    System.Data.DataTable tmpCus = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sy_Customer_Product", "GARRERIAMainAccess", "ProductCode = 'PRIRETRO_TTML'");
                }
                else
                {
                    System.Data.DataTable tmpCus = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sy_Customer_Product", "GARRERIAMainAccess", "$SYM*$SYMSYSCUSPRO");
                }
            }

			if(DataSet.Tables.IndexOf("As_Assets_Set")<0)
			{
				// As_Assets_Set is read in full with a plain SELECT, without going through
				// TableManager and without any filter.
				string sqlAssetSet = "SELECT * FROM As_Assets_Set";
				GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlAssetSet), DataSet, "As_Assets_Set");
			}

			if(DataSet.Tables.IndexOf("As_Assets_Relative")<0)
			{
				System.Data.DataTable tmpSysEmp=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"As_Assets_Relative","GARRERIAMainAccess","$ASM*$ASMASSREL");
			}
		}

        public override void LoadEmptyData()
        {
            // The WHERE 1=0 clause returns no rows but still gives the table every As_Assets_Temp
            // column plus the listed null columns. Code that reads those names, such as
            // EmployerName or AssetName, therefore finds them on a blank table.
            string condition = @"Select *,Null as EmployeeCode,Null as EmployeeName,Null as EmployerCode,Null as EmployerName,Null as EmployerCode_ASM,Null as EmployerName_RAM,Null as CustomerCode,Null as CustomerName,Null as OrganizationCode,Null as OrganizationName,Null as DepartmentCode,Null as DepartmentName, Null as RelativeName,Null as AssetCode, Null as AssetName,Null as CustomerCode_ASM,Null as CustomerName_RAM  from As_Assets_Temp where 1=0 ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(condition), this.DataSet, this.TableName);
            // DataTable is set here because this path bypasses LoadData, and later code reads
            // DataTable directly.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The lookup tables are still loaded for an empty table, so related codes can be
            // resolved against them.
            LoadOtherDm();
        }
        
        public override void SetRole()
	    {
          
            // Ties this object to the CRUD function constant for As_Assets_Temp, which replaces
            // whatever value mMIRORIAFunction held before.
            mMIRORIAFunction=MIRORIAFunctionCollection.CRUD_AS_ASSETS_TEMP;
        }
        #endregion
}
}
