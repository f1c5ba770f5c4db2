/*
 * Maps the CA_Account_Config table as a business object. The constructor loads its rows and then
 * registers the typed column list. LoadOtherDm adds lookup tables for accounts, expense classes,
 * jobs and cost applications to the same DataSet, and AddNew gives each new row a default. Lookups
 * are added only when absent, while RefreshDm forces a reload of the account list alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.AccBusiness.Cost
{
  public  partial class CA_Account_Config:ObjectBase
    {
      public CA_Account_Config(GARRERIAMain ftsmain)
          : base(ftsmain, "CA_Account_Config")
        {
            LoadData();
            LoadFields();
        }
    
      /// <summary>
      /// Rebuilds the field list from scratch on each call. PR_KEY is the only Guid column and the
      /// only entry passed true as the last argument; the NOT_ and BY_ flags are Boolean and the
      /// code columns are strings.
      /// </summary>
      public override void LoadFields()
      {
          FieldCollection = new List<FieldInfo>();
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBIT_CREDIT", DbType.String, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOT_ACCOUNT_CONTRA", DbType.Boolean, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOT_JOB", DbType.Boolean, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CLASS_ID", DbType.String, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_ACCOUNT_CONTRA", DbType.Boolean, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_PR_DETAIL", DbType.Boolean, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_ITEM", DbType.Boolean, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_QUANTITY", DbType.Boolean, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_APPLICATION_ID", DbType.String, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_BALANCE", DbType.Boolean, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_LIST_ID", DbType.String, false));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOT_ORGANIZATION_LIST_ID", DbType.Boolean, false));
 
      }
      
      
      public override void SetRole()
      {
            this.GARRERIAFunction = GARRERIAFunctionCollection.CA_ACCOUNT_CONFIG;
      }
        /// <summary>
        /// Each lookup is loaded only when the DataSet has no table of that name, so repeat calls
        /// keep tables already present. The three localized lists bring only their ID and name
        /// columns for rows where ACTIVE=1, while COST_APPLICATION comes through the organization
        /// loader instead.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ACCOUNT")<0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT","ACCOUNT_ID,ACCOUNT_NAME","ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_EXPENSE_CLASS") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE_CLASS","EXPENSE_CLASS_ID,EXPENSE_CLASS_NAME","ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB","JOB_ID,JOB_NAME","ACTIVE=1");
            if (DataSet.Tables.IndexOf("COST_APPLICATION") < 0)
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "COST_APPLICATION");
        }
          /// <summary>
          /// Reloads only DM_ACCOUNT, with no presence check and with the same columns and ACTIVE=1
          /// filter as LoadOtherDm; the other lookups stay as first loaded.
          /// </summary>
          public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT","ACCOUNT_ID,ACCOUNT_NAME","ACTIVE=1");            
        }
          /// <summary>
          /// Takes the row built by the base class and sets BY_BALANCE to 1, so every new
          /// configuration line starts with that flag on.
          /// </summary>
          public override DataRow AddNew()
          {
              DataRow dr=base.AddNew();
              dr["BY_BALANCE"]=1;
              return dr;
          }

    }
}
