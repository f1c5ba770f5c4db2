/*
 * Header record for sale_cost. It registers ten columns with the field manager, with PR_KEY as a
 * Guid key. Every new row is stamped with the transaction id given to the constructor or set later
 * through SetTranId. The DataSet comes from the caller, and CheckBusinessRules only defers to
 * ObjectBase.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
	public class Sale_Cost:ObjectBase
	{
		/// <summary>
		/// Tran_Id is read only in AddNew, so SetTranId affects rows added after the call, not rows
		/// that already exist.
		/// </summary>
		string Tran_Id;

        public Sale_Cost(GARRERIAMain ftsmain, DataSet dataset, string tran_id):base(ftsmain,dataset,"sale_cost",true)
        {		
            Tran_Id= tran_id;
            LoadFields();
        }
        
        public void SetTranId(string tranid)
        {
            Tran_Id=tranid;
        }
        
        public override void LoadFields()
        {
            FieldCollection=new List<FieldInfo>();
            // PR_KEY is the only field registered with the flag set to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY",DbType.Guid,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO",DbType.String,false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE",DbType.Date,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCUMENT_TRAN_NO",DbType.String,false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCUMENT_TRAN_DATE",DbType.Date,false));        
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS",DbType.String,false));         
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID",DbType.String,false));          
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE",DbType.Boolean,false));                
        }
		
		public override DataRow AddNew()
		{
			DataRow row=base.AddNew();
			// EndEdit commits the tran_id assignment before the row is returned to the caller.
			row["tran_id"]=Tran_Id;            
            row.EndEdit();
            return row;            
		}

		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
		}

	}
}
