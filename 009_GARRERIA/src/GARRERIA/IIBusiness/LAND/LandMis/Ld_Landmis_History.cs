/*
 * Describes the Ld_Landmis_History table, whose rows carry LANDID and RENTINVOICEID with TUNGAY
 * and DENNGAY dates, DAYCOUNT, ORGID, QD and TaxCode. Only the column metadata is defined here,
 * and the constructors call LoadFields and the inherited LoadData in the same pattern as
 * Ld_Landmis.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Transactions;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.LAND.LandMis
{
	public class Ld_Landmis_History : ObjectBase
	{
		//Constructor with ftmain
		public Ld_Landmis_History(GARRERIAMain ftsmain) : base(ftsmain,"Ld_Landmis_History")	
		{
			LoadFields();
			LoadData();
		}

		/// <summary>
		/// With isempty false, LoadData runs before LoadFields; with true, only the fields are set
		/// up.
		/// </summary>
		public Ld_Landmis_History(GARRERIAMain ftsmain,bool isempty) : base(ftsmain,"Ld_Landmis_History")
		{
			if(!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		
		public override void LoadFields()
		{
            //MAIN TABLE
			FieldCollection=new List<FieldInfo>();
			// LANDID is the only field passed true, while RENTINVOICEID, also a Guid, passes
			// false.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LANDID",DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RENTINVOICEID",DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TUNGAY",DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DENNGAY",DbType.Date, false));
			// DAYCOUNT is registered as a string, not a number.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAYCOUNT",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGID",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QD", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxCode", DbType.String, false));
			
		}

	}
}
