/*
 * Keeps the Pr_Bonus_Rate table of bonus rates, each with a bonus type, name, year end, date
 * range, two ratios, a remark and an organization list. Every row is read into the object's
 * DataSet. Lookup tables for organizations, bonus types, staff and the HR organization tree are
 * put in the same DataSet: LoadOtherDm adds each one only when it is absent, and RefreshDm reloads
 * them. Before the base save runs, UpdateData rebuilds each live row's Pr_Hr_OrganizationID from
 * its Fx_OrganizationID list, using the Pr_Hr_Organization table. BonusType_Change copies the
 * chosen type's name into a row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.HR;
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Bonus_Rate : ObjectBase
    {
        /// <summary>
        /// Loads every row first, then builds the field list.
        /// </summary>
        public Pr_Bonus_Rate(GARRERIAMain ftsmain) : base(ftsmain, "Pr_Bonus_Rate")
        {
            LoadData();
            LoadFields();
        }

		/// <summary>
		/// When isempty is true, no rows are queried, but the field list is still built.
		/// </summary>
		public Pr_Bonus_Rate(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Pr_Bonus_Rate")		
		{
			if (isempty == false)
			{
				LoadData();
			}
			LoadFields();
		}

        /// <summary>
        /// Builds only the field list; this constructor queries no rows.
        /// </summary>
        public Pr_Bonus_Rate(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, "Pr_Bonus_Rate")
		{
			LoadFields();
		}

        #region Properties
        #endregion

        #region Functions
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Bonus_RateID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Bonus_TypeID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "YearEnd", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateFrom", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateTo", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ratio", DbType.Double, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ratio2", DbType.Double, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Hr_OrganizationID", DbType.String, false));
            this.ExcludedFieldList = "Pr_Bonus_TypeID,";
        } 
                                

        public override void LoadData()
        {
            // There is no WHERE clause, so the whole table is read.
            string sql = "Select Pr_Bonus_Rate.* from Pr_Bonus_Rate";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first makes a reload replace the rows already held instead of adding to
            // them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    
        public override void SetRole()
        {
            // The IsCheckSecurityNew flag decides which of the two function collections sets the
            // role.
            if (GARRERIAMain.IsCheckSecurityNew == true)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_BONUS_RATE;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.PR_BONUS_RATE;
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when its name is not yet in DataSet, so repeated calls
            // leave loaded tables alone.
            if(DataSet.Tables.IndexOf("Fx_Organization") < 0)
			{
			    DataTable Fx_Organization = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Fx_Organization", "Default");
		    }
						if(DataSet.Tables.IndexOf("Pr_Bonus_Type") < 0)
			{
			    DataTable Pr_Bonus_Type = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_Bonus_Type", "Default");
		    }
						if(DataSet.Tables.IndexOf("Fx_Staff") < 0)
			{
			    DataTable Fx_Staff = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Fx_Staff", "Default");
		    }
									if(DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
									{
										// Copy is needed because a DataTable can belong to only
										// one DataSet, and the shared table already has an owner.
										DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
									}
									
			
        }

		public override void RefreshDm()
        {
            // Unlike LoadOtherDm, these three lookups are reloaded on every call.
            DataTable Fx_Organization = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Fx_Organization", "Default");

		    DataTable Pr_Bonus_Type = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_Bonus_Type", "Default");

		    DataTable Fx_Staff = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Fx_Staff", "Default");

							// Tables.Add on a name that already exists is rejected by ADO.NET, so
							// the table is added only when it is not already in DataSet.
							if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
								DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
				
        }

        #endregion
        #region Evens
        public void BonusType_Change(DataRow row)
        {
            // When the table has no rows, the method does nothing, not even EndEdit.
            if (DataTable.Rows.Count > 0)
            {
                // Rows.Find needs a primary key on Pr_Bonus_Type. If no type matches, Name is left
                // as it was, but the edit is still ended.
                DataRow rowType = DataSet.Tables["Pr_Bonus_Type"].Rows.Find(row["Pr_Bonus_TypeID"]);
       			if(rowType != null)
				{
					row["Name"] = rowType["Name"].ToString();
				}

                row.EndEdit();
            }
        }
        #endregion
	
      #region
        /// <summary>
        /// Returns the Pr_Hr_OrganizationID of the first live row for which KeyCode.Contains is
        /// true, or an empty string if no row matches.
        /// </summary>
        private string GetOrganizationIDByListOganizationID(string sOrganizationID)
        {
            string sReturn = string.Empty;

            foreach (DataRow row in DataSet.Tables["Pr_Hr_Organization"].Rows)
			{
				DataRow rowBase = row;

				// Reading fields of a deleted row throws DeletedRowInaccessibleException, so such
				// rows are skipped.
				if (rowBase.RowState == DataRowState.Deleted)
					continue;

				if (KeyCode.Contains(sOrganizationID, rowBase["Fx_OrganizationID"].ToString()))
				{
					return rowBase["Pr_Hr_OrganizationID"].ToString();
				}
            }

            return sReturn;
        }

        public override void UpdateData()
        {
            foreach (DataRow row in this.DataTable.Rows)
			{
				DataRow rowBase = row;

				if (rowBase.RowState == DataRowState.Deleted)
					continue;

                // Example: "A;B" splits into two IDs, and the result becomes child(A) + ";" +
                // child(B). An empty value splits into one empty ID.
                string[] aIDComponents = rowBase["Fx_OrganizationID"].ToString().Split(';');

                String sComponent = String.Empty;

                for (int j = 0; j < aIDComponents.Length; j++)
                {
                    // A separator is added only once sComponent holds text, so an empty first
                    // result gives no leading ";".
                    if (sComponent.Length == 0)
                    {
                        sComponent = GARRERIA.ShareBusiness.HR.Dm_Pr_Organization.GetChildOrganization_HR(DataSet.Tables["Pr_Hr_Organization"], aIDComponents[j]);
                    }
                    else
                    {
                        sComponent = sComponent + ";" + GARRERIA.ShareBusiness.HR.Dm_Pr_Organization.GetChildOrganization_HR(DataSet.Tables["Pr_Hr_Organization"], aIDComponents[j]);
                    }
                }
                rowBase["Pr_Hr_OrganizationID"] = sComponent;
            }

            // The save runs only after every row's organization list has been rebuilt, so the new
            // values are written.
            base.UpdateData();
        }

        #endregion

    }
}
