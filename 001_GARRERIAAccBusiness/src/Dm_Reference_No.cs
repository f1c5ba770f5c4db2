/*
 * Binds the dm_reference_no table to ObjectBase and registers nine columns with the field manager:
 * the KEY_COLUMN key, transaction id, number and date, a description, account and job codes, and
 * two currency amounts. Rows are read from the database at construction unless isempty is true, or
 * come from a DataSet the caller passes in. Every constructor ends with LoadFields, so
 * FieldCollection is rebuilt each time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness
{
	public class Dm_Reference_No:ObjectBase
	{
		public Dm_Reference_No(GARRERIAMain ftsmain):base(ftsmain, "dm_reference_no")
		{
			LoadData();            
            LoadFields();
		}
        
        public Dm_Reference_No(GARRERIAMain ftsmain, bool isempty):base(ftsmain, "dm_reference_no")
        {
            if (!isempty)
                LoadData();            
            LoadFields();
        }
        
        /// <summary>
        /// LoadData is not called here, so the table holds only what the supplied DataSet already
        /// contains.
        /// </summary>
        public Dm_Reference_No(GARRERIAMain ftsmain, DataSet ds):base(ftsmain, ds, "dm_reference_no")
		{
            LoadFields();
		}
				
		public override void LoadFields()
		{
            FieldCollection=new List<FieldInfo>();
            // As in Dm_Lot_No, KEY_COLUMN is the only field flagged true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KEY_COLUMN",DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE",DbType.Date,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG",DbType.Currency,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency,false));

		}
	}
}
