/*
 * Describes the Dm_Pr_Detail_Class1 table with an ID, a name, an active marker and a user ID.
 * Constructors optionally read rows before building the field list, and SetRole binds the object
 * to DM_PR_DETAIL_CLASS1.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;

        
        public class Dm_Pr_Detail_Class1:ObjectBase
	    {
		    public Dm_Pr_Detail_Class1(GARRERIAMain ftsmain):base(ftsmain,"Dm_Pr_Detail_Class1")
		    {
			    LoadData();
			    LoadFields();
		    }
		    public Dm_Pr_Detail_Class1(GARRERIAMain ftsmain, bool isempty):base(ftsmain,"Dm_Pr_Detail_Class1")
		    { 
			    if(!isempty) LoadData();
			    LoadFields();
		    }

		    public Dm_Pr_Detail_Class1(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"Dm_Pr_Detail_Class1")
		    {
			    LoadFields();
		    }

		    public override void LoadFields()
		    {

                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			    // PR_DETAIL_CLASS1_ID is the only field passed true as the last argument.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_CLASS1_ID", DbType.String, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_CLASS1_NAME", DbType.String, false));
			    // ACTIVE is declared DbType.Int16 here, not Boolean, which fits the ACTIVE=1
			    // filter Dm_Pr_Detail_Class2 applies when it loads this table.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));

			}

		    public override void SetRole()
		    {
			    GARRERIAFunction = GARRERIAFunctionCollection.DM_PR_DETAIL_CLASS1;
		    }
	    }
    
}
