/*
 * Describes the Dm_Pr_Detail_Class2 table, which carries a PR_DETAIL_CLASS1_ID column. LoadOtherDm
 * brings the active rows of DM_PR_DETAIL_CLASS1 into the same DataSet as a lookup for that column.
 * Constructors read rows unless isempty is true or a DataSet is passed, then build the field list.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;

        
        public class Dm_Pr_Detail_Class2:ObjectBase
	    {
		    public Dm_Pr_Detail_Class2(GARRERIAMain ftsmain):base(ftsmain,"Dm_Pr_Detail_Class2")
		    {
			    LoadData();
			    LoadFields();
		    }
		    public Dm_Pr_Detail_Class2(GARRERIAMain ftsmain, bool isempty):base(ftsmain,"Dm_Pr_Detail_Class2")
		    { 
			    if(!isempty) LoadData();
			    LoadFields();
		    }

		    public Dm_Pr_Detail_Class2(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"Dm_Pr_Detail_Class2")
		    {
			    LoadFields();
		    }

		    public override void LoadFields()
		    {

                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_CLASS2_ID", DbType.String, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_CLASS2_NAME", DbType.String, false));
			    // Two fields are passed true in the last argument: this one and
			    // PR_DETAIL_CLASS2_ID.
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_CLASS1_ID", DbType.String, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));

			}
		    public override void LoadOtherDm()
		    {
			    // Loaded only when the DataSet lacks DM_PR_DETAIL_CLASS1, with just the ID and
			    // name columns of rows where ACTIVE=1. This class has no RefreshDm override to
			    // reload it.
			    if (!(DataSet.Tables.IndexOf("DM_PR_DETAIL_CLASS1") >=0)) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL_CLASS1", "PR_DETAIL_CLASS1_ID,PR_DETAIL_CLASS1_NAME", "ACTIVE=1");
		    }

		    /// <summary>
		    /// The override has an empty body, so no GARRERIAFunction is assigned here.
		    /// </summary>
		    public override void SetRole()
		    {
		    }
	    }
    
}
