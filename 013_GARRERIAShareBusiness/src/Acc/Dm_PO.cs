/*
 * Describes the dm_po table to ObjectBase and brings an organization lookup table into the same
 * DataSet. Constructors load rows, unless told the object is empty or handed a DataSet, and then
 * build the field list. LoadOtherDm adds DM_ORGANIZATION only once, while RefreshDm requests it
 * again on every call. This class does not override SetRole.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;

        
        public class Dm_PO:ObjectBase
	    {
		    public Dm_PO(GARRERIAMain ftsmain):base(ftsmain,"dm_po")
		    {
			    LoadData();
			    LoadFields();
		    }
		    public Dm_PO(GARRERIAMain ftsmain, bool isempty):base(ftsmain,"dm_po")
		    { 
			    if(!isempty) LoadData();
			    LoadFields();
		    }

		    public Dm_PO(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"dm_po")
		    {
			    LoadFields();
		    }

		    public override void LoadFields()
		    {

                // A new list is created on every call, so calling LoadFields again replaces the
                // earlier field metadata instead of appending to it.
                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PO_ID", DbType.String, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PO_TRAN_NO", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PO_TRAN_ID", DbType.String, false));
			    // PO_TRAN_DATE is the only date column; every other field in this list is a
			    // string.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PO_TRAN_DATE", DbType.Date, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_TERM_ID", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_ID", DbType.String, false));
			}

		    public override void LoadOtherDm()
		    {
			    // Loads DM_ORGANIZATION only when the DataSet has no table of that name, with four
			    // columns and only the rows where ACTIVE=1.
			    if (!(DataSet.Tables.IndexOf("DM_ORGANIZATION") >=0)) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
		    }
		    public override void RefreshDm()
		    {
			    // Unlike LoadOtherDm, this makes no presence check, so the lookup is requested
			    // again each time RefreshDm runs.
			    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
		    }
	    }
    
}
