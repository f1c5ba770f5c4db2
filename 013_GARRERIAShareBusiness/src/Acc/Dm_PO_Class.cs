/*
 * Describes the dm_po_class table to ObjectBase with four fields. The three constructors differ
 * only in how rows arrive before the field list is built: they are always loaded, skipped when
 * isempty is true, or taken from a passed DataSet.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;

        
        public class Dm_PO_Class:ObjectBase
	    {
		    public Dm_PO_Class(GARRERIAMain ftsmain):base(ftsmain,"dm_po_class")
		    {
			    LoadData();
			    LoadFields();
		    }
		    public Dm_PO_Class(GARRERIAMain ftsmain, bool isempty):base(ftsmain,"dm_po_class")
		    { 
			    if(!isempty) LoadData();
			    LoadFields();
		    }

		    public Dm_PO_Class(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"dm_po_class")
		    {
			    LoadFields();
		    }

		    public override void LoadFields()
		    {

                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			    // PO_CLASS_ID is the only field passed true as the last GetFieldInfo argument.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PO_CLASS_ID", DbType.String, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PO_CLASS_NAME", DbType.String, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));

			}

		    /// <summary>
		    /// The override has an empty body, so this class assigns no GARRERIAFunction.
		    /// </summary>
		    public override void SetRole()
		    {
		    }
	    }
    
}
