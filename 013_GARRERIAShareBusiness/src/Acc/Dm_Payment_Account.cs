/*
 * Describes the Dm_Payment_Account table. Its rows are keyed by a Guid and carry an account, a
 * source account, a field list, a debit/credit value and six boolean switches. Constructors read
 * rows and build the field metadata. LoadOtherDm adds an account lookup with ID and name to the
 * same DataSet, and RefreshDm reloads it.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;

        
        public class Dm_Payment_Account:ObjectBase
	    {
		    public Dm_Payment_Account(GARRERIAMain ftsmain):base(ftsmain,"Dm_Payment_Account")
		    {
			    LoadData();
			    LoadFields();
		    }
		    public Dm_Payment_Account(GARRERIAMain ftsmain, bool isempty):base(ftsmain,"Dm_Payment_Account")
		    { 
			    if(!isempty) LoadData();
			    LoadFields();
		    }

		    public Dm_Payment_Account(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"Dm_Payment_Account")
		    {
			    LoadFields();
		    }

		    public override void LoadFields()
		    {

                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			    // PR_KEY is typed DbType.Guid and is the only field flagged true in the last
			    // argument.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SOURCE_ACCOUNT_ID", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_LIST", DbType.String, false));
			    // The six IS_ fields are booleans, while DEBIT_CREDIT below is stored as a string.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_PR_DETAIL", DbType.Boolean, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_DEPARTMENT", DbType.Boolean, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_DEALER", DbType.Boolean, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_INSURANCE_SOURCE", DbType.Boolean, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_EMPLOYEE", DbType.Boolean, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_BY_TAX", DbType.Boolean, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBIT_CREDIT", DbType.String, false));

			}

		    public override void SetRole()
		    {
		    }

		    public override void LoadOtherDm()
		    {
			    // The filter "1=1" matches every row, so DM_ACCOUNT is loaded with no row
			    // restriction, and only if the DataSet does not hold it yet.
			    if (!(DataSet.Tables.IndexOf("DM_ACCOUNT") >=0)) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "1=1");
		    }
		    public override void RefreshDm()
		    {
			    // Reloads the same unrestricted account lookup without checking whether the table
			    // is already present.
			    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "1=1");
		    }
	    }
    
}
