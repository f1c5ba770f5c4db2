/*
 * Describes the DM_PRIORITY_LEVEL table with an ID, a name, comments, a user ID and an active
 * marker. Constructors read rows unless isempty is true or a DataSet is passed, then build the
 * field list; no lookup tables are added.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
        
        public class Dm_Priority_Level:ObjectBase
	    {
		    public Dm_Priority_Level(GARRERIAMain ftsmain):base(ftsmain,"DM_PRIORITY_LEVEL")
		    {
			    LoadData();
			    LoadFields();
		    }
		    public Dm_Priority_Level(GARRERIAMain ftsmain, bool isempty):base(ftsmain,"DM_PRIORITY_LEVEL")
		    { 
			    if(!isempty) LoadData();
			    LoadFields();
		    }

		    public Dm_Priority_Level(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"DM_PRIORITY_LEVEL")
		    {
			    LoadFields();
		    }

		    public override void LoadFields()
		    {

                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRIORITY_LEVEL_ID", DbType.String, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRIORITY_LEVEL_NAME", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
			   
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
			    // ACTIVE is declared DbType.Int16 and is added last, after USER_ID.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false));
			}

		    /// <summary>
		    /// The override has an empty body, so no GARRERIAFunction is assigned for this table.
		    /// </summary>
		    public override void SetRole()
		    {
		    }
	    }
    
}
