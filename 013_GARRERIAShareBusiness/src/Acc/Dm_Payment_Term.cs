/*
 * Describes the Dm_Payment_Term table, which holds due-date and discount settings along with
 * payment-day and duration columns. Constructors read rows and build the field list. SetRole binds
 * the object to DM_PAYMENT_TERM, and AddNew presets both date-type columns so a fresh row starts
 * with day-based values.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;

        
        public class Dm_Payment_Term:ObjectBase
	    {
		    public Dm_Payment_Term(GARRERIAMain ftsmain):base(ftsmain,"Dm_Payment_Term")
		    {
			    LoadData();
			    LoadFields();
		    }
		    public Dm_Payment_Term(GARRERIAMain ftsmain, bool isempty):base(ftsmain,"Dm_Payment_Term")
		    { 
			    if(!isempty) LoadData();
			    LoadFields();
		    }

		    public Dm_Payment_Term(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"Dm_Payment_Term")
		    {
			    LoadFields();
		    }

		    public override void LoadFields()
		    {

                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_TERM_ID", DbType.String, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_TERM_NAME", DbType.String, false));
			    // DUE_DATE_TYPE and DISCOUNT_DATE_TYPE are both preset by AddNew below.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DUE_DATE_TYPE", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DUE_DAYS", DbType.Int32, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DUE_DAYS1", DbType.Int32, false));
			    // DISCOUNT_RATE uses DbType.Currency, and DISCOUNT_DAYS is declared Int16 while
			    // the other day counts use Int32.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_RATE", DbType.Currency, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_DATE_TYPE", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_DAYS", DbType.Int16, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
                // The payment-day and duration columns are all Int32, except DURATION_START, the
                // only date field in this list.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_DAY_SAME_MONTH", DbType.Int32, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_DAY_NEXT_MONTH", DbType.Int32, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_DAY_NEXT_MONTH1", DbType.Int32, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_DAY_NEXT_MONTH2", DbType.Int32, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DURATION_START", DbType.Date, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DURATION_GAS", DbType.Int32, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DURATION_VB", DbType.Int32, false));
			}

		    public override void SetRole()
		    {
			    GARRERIAFunction = GARRERIAFunctionCollection.DM_PAYMENT_TERM;
		    }

		    /// <summary>
		    /// Lets the base class create the row, then overwrites the two date-type columns with
		    /// DateType.DAY before returning it. Callers therefore get those defaults without
		    /// setting them, and every other column keeps whatever the base assigned.
		    /// </summary>
		    public override DataRow AddNew()
		    {
			    var dr = base.AddNew();
			    dr["DUE_DATE_TYPE"] = DateType.DAY;
			    dr["DISCOUNT_DATE_TYPE"] = DateType.DAY;
			    return dr;
		    }
	    }
    
}
