/*
 * Describes the dm_network_maketing_type6 table to the ObjectBase framework. A constructor fills
 * the row data and then the column list, and SetRole ties the object to its entry in
 * GARRERIAFunctionCollection.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;

        
        public class Dm_Network_Maketing_Type6:ObjectBase
	    {
		    public Dm_Network_Maketing_Type6(GARRERIAMain ftsmain):base(ftsmain,"dm_network_maketing_type6")
		    {
			    LoadData();
			    LoadFields();
		    }
		    /// <summary>
		    /// When isempty is true, LoadData is skipped, so only the field list is built and no
		    /// rows are read.
		    /// </summary>
		    public Dm_Network_Maketing_Type6(GARRERIAMain ftsmain, bool isempty):base(ftsmain,"dm_network_maketing_type6")
		    { 
			    if(!isempty) LoadData();
			    LoadFields();
		    }

		    /// <summary>
		    /// Wraps a DataSet supplied by the caller instead of loading one, so only the field
		    /// metadata is built here.
		    /// </summary>
		    public Dm_Network_Maketing_Type6(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"dm_network_maketing_type6")
		    {
			    LoadFields();
		    }

		    public override void LoadFields()
		    {

                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			    // The last argument to GetFieldInfo is true only for this ID column in the list.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE6_ID", DbType.String, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE6_NAME", DbType.String, false));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));

			}

		    public override void SetRole()
		    {
			    GARRERIAFunction = GARRERIAFunctionCollection.DM_NETWORK_MAKETING_TYPE6;
		    }
	    }
    
}
