/*
 * Describes the dm_reference_no table, whose rows tie a transaction ID, number and date to an
 * account, a job, a description and two currency amounts. It overrides only the constructors and
 * LoadFields, so role, lookup and refresh behaviour come entirely from ObjectBase.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;

        
        public class Dm_Reference_No:ObjectBase
	    {
		    public Dm_Reference_No(GARRERIAMain ftsmain):base(ftsmain,"dm_reference_no")
		    {
			    LoadData();
			    LoadFields();
		    }
		    public Dm_Reference_No(GARRERIAMain ftsmain, bool isempty):base(ftsmain,"dm_reference_no")
		    { 
			    if(!isempty) LoadData();
			    LoadFields();
		    }

		    /// <summary>
		    /// Uses the caller's DataSet as is and builds only the field list.
		    /// </summary>
		    public Dm_Reference_No(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"dm_reference_no")
		    {
			    LoadFields();
		    }

		    public override void LoadFields()
		    {

                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			    // KEY_COLUMN, not TRAN_ID, is the one field passed true as the last argument.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KEY_COLUMN", DbType.String, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
			    // AMOUNT_ORIG and VAT_TAX_AMOUNT_ORIG are both declared DbType.Currency.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
			}
		}
    
}
