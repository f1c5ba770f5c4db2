/*
 * Business object for the HR_TIME_WORK_TYPE table: it declares the table's fields, loads the
 * HR_ORGANIZATION lookup filtered by organization, and assigns its CRUD permission under the new
 * security check. Before saving, it rejects any non-deleted row with a blank code or name. The
 * constructors differ in where rows come from, either loaded here or taken from a supplied
 * DataSet, but every one of them ends by calling LoadFields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
	
	#region Class for Table TABLE
	public partial class Hr_Time_Work_Type : ObjectBase
    {
        #region Constructors and Initializers
        //----------------------------------------------------------------------------
        public Hr_Time_Work_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "HR_TIME_WORK_TYPE")
        {
            // Rows are loaded before the field list is built.
            LoadData();
            LoadFields();
        }

        //----------------------------------------------------------------------------
        public Hr_Time_Work_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_TIME_WORK_TYPE")
        {
            // Passing isempty as true builds the object with its field list only and no rows.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        //----------------------------------------------------------------------------
        public Hr_Time_Work_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HR_TIME_WORK_TYPE")
        {
            // Rows come from the supplied DataSet, so LoadData is not called.
            LoadFields();
        }

        //----------------------------------------------------------------------------
        public Hr_Time_Work_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "HR_TIME_WORK_TYPE")
        {
            LoadFields();
        }

        //----------------------------------------------------------------------------
        #endregion

    #region Methods and Override Methods
	//----------------------------------------------------------------------------
	// Override LoadFields import information for each Table
	//----------------------------------------------------------------------------
	public override void LoadFields()
	{
		// The order of the adds sets the indexes noted in the trailing comments, and code that
		// reads fields by index relies on that order. The last argument is true only for ORDER_NO
		// and DESCRIPTION.
		FieldCollection = new List<FieldInfo>();
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_TIME_WORK_TYPE_CODE", DbType.String, false));  //0
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_TIME_WORK_TYPE_NAME", DbType.String, false));  //1
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_NO", DbType.Int32, true)); //2
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INACTIVE", DbType.Int32, false)); //3
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, true)); //4
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_CODE", DbType.String, false)); //5
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRANCH_CODE", DbType.String, false)); //6
	}
    //-------------------------------------------------------------------
     public override void LoadOtherDm()
     {

         // The lookup is loaded only when missing, while RefreshDm reloads it every time.
         if (DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
         {

             // The filter is appended after an always-true condition. An empty filter therefore
             // leaves "1 = 1 " and loads every organization row.
             string WHERE = "1 = 1 " + GetOrganizationFilter() + "";
             DataTable MyTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_ORGANIZATION", TableName, "ORGANIZATION_NAME", WHERE);
         }
     }
     //-------------------------------------------------------------------
     public override void SetRole()
     {
         // The permission is set only when the new security check is on; otherwise it is left
         // unchanged.
         if(GARRERIAMain.IsCheckSecurityNew)  mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_TYPE;
     }
     //-------------------------------------------------------------------
     public override void RefreshDm()
     {

         string WHERE =  "1 = 1 " + GetOrganizationFilter() + "";
         DataTable MyTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_ORGANIZATION", TableName, "ORGANIZATION_NAME", WHERE);
     }
	 public override void CheckBusinessRules()
     {
         // Base rules run first, and any exception they throw stops these checks.
         base.CheckBusinessRules();
         int Line = 1;
         foreach (DataRow dr in DataTable.Rows)
         {

             if (dr.RowState != DataRowState.Deleted)
             {
                 #region Check null
                 // The code is checked before the name. The first blank value throws, so one call
                 // reports at most one error, and whitespace-only text counts as blank.
                 if (dr["HR_TIME_WORK_TYPE_CODE"].ToString().Trim() == string.Empty)
                 {
                     throw new GARRERIAException(String.Format(rm.GetString("NOT_EMPTY"), "HR_TIME_WORK_TYPE_CODE"), "HR_TIME_WORK_TYPE_CODE", Line, "HR_TIME_WORK_TYPE");
                 }
                 else if (dr["HR_TIME_WORK_TYPE_NAME"].ToString().Trim() == string.Empty)
                 {
                     throw new GARRERIAException(String.Format(rm.GetString("NOT_EMPTY"), "HR_TIME_WORK_TYPE_NAME"), "HR_TIME_WORK_TYPE_NAME", Line, "HR_TIME_WORK_TYPE");
                 }
                 #endregion

             }
             Line++;
         }
     }
     #endregion
    }
    #endregion
}
