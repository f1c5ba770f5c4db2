/*
 * Exposes rows of REMAINPRINTSDATA through ObjectBase with a fixed field list and no lookup tables
 * or other overrides. The first constructor loads rows, the second loads them only when isempty is
 * false, and the third wraps a caller's DataSet without querying.
 */
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using System.Collections.Generic;

namespace GARRERIA.AccBusiness.Sale
{
	public class RemainPrintsData : ObjectBase
	{
		#region ClassConstructor

		public RemainPrintsData(GARRERIAMain ftsmain) : base(ftsmain,"REMAINPRINTSDATA")
		{
			LoadData();
			LoadFields();
		}

		public RemainPrintsData(GARRERIAMain ftsmain,bool isempty) : base(ftsmain,"REMAINPRINTSDATA")
		{
			if (!isempty)
				LoadData();
			LoadFields();
		}

		public RemainPrintsData(GARRERIAMain ftsmain,DataSet ds) : base(ftsmain,ds,"REMAINPRINTSDATA")
		{
			LoadFields();
		}
		#endregion

		#region OverridedMethods

		public override void LoadFields()
		{
            FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PRINTS_SERIE",DbType.String,false));			

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RECEIPT_DATE",DbType.Date,false));	
								
			// UNIT_PRICE is the only field here passed true, and every numeric field, quantities
			// included, is typed DbType.Currency.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"UNIT_PRICE",DbType.Currency,true));				

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"QUANTITY",DbType.Currency,false));	
								
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"AMOUNT",DbType.Currency,false));	
								
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"BATCH_QUANTITY",DbType.Currency,false));
        }

		#endregion
	}
}
