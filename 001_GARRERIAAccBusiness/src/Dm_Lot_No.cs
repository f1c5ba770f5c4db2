/*
 * Binds the dm_lot_no table to the ObjectBase framework and registers its lot number, manufacture
 * date and expiry date columns, keyed by KEY_COLUMN, with the field manager. The constructors
 * differ only in where the rows come from: loaded from the database, not loaded when isempty is
 * true, or taken from a DataSet the caller supplies.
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
	public class Dm_Lot_No:ObjectBase
	{
		public Dm_Lot_No(GARRERIAMain ftsmain):base(ftsmain, "dm_lot_no")
		{
			LoadData();            
            LoadFields();
		}
        
        public Dm_Lot_No(GARRERIAMain ftsmain, bool isempty):base(ftsmain, "dm_lot_no")
        {
            if (!isempty)
                LoadData();            
            LoadFields();
        }
        
        public Dm_Lot_No(GARRERIAMain ftsmain, DataSet ds):base(ftsmain, ds, "dm_lot_no")
		{
            LoadFields();
		}
				
		public override void LoadFields()
		{
            FieldCollection=new List<FieldInfo>();
            // KEY_COLUMN is the only field registered with the last argument set to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KEY_COLUMN",DbType.String,true));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOT_NO",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_DATE",DbType.Date,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRED_DATE",DbType.Date,false));                        
		}
    }
}
