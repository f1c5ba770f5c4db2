/*
 * Wraps the SI_OPTION settings table as an ObjectBase data object: it declares the table's
 * columns, loads the rows that pass the organization filter, loads the HR_STAFF_TYPE lookup table
 * into the same DataSet, picks the security function, and fills defaults into new rows. The
 * constructors either query the database or work on a DataSet the caller supplies, and every one
 * of them calls LoadFields last. LoadData clears and refills DataTable and then calls LoadOtherDm,
 * which loads the lookup table only when the DataSet does not already hold it; RefreshDm reloads
 * it every time.
 */
#region Using
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.Data;
  using System.Data.Common;
  using GARRERIA.Base.Systems;
  using GARRERIA.Tools;
  using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
 #endregion

namespace GARRERIA.HRMBusiness.SI
{  
    public partial class Si_Option : ObjectBase
    {
		#region constructor
	    public Si_Option(GARRERIAMain ftsmain) : base(ftsmain, GARRERIA.Base.TableCollection.SI_OPTION)
        {
			// The query is built from _tablename and the organization filter, so it does not
			// depend on FieldCollection being filled yet.
			LoadData();
			LoadFields();
		}

	    public Si_Option(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, GARRERIA.Base.TableCollection.SI_OPTION)
        {
			// With isempty true no query is run and no rows are loaded; only the field list is
			// built.
			if(!isempty)
        	{
				LoadData();
			}
			LoadFields();
		}

	    /// <summary>
	    /// No query is run here; rows come only from the DataSet the caller passes in.
	    /// </summary>
	    public Si_Option(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, GARRERIA.Base.TableCollection.SI_OPTION)
        {
			LoadFields();
		}

	    public Si_Option(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, GARRERIA.Base.TableCollection.SI_OPTION)
        {
			LoadFields();
		}

		#endregion
		
		#region khoi tao DataSet
	    public override void LoadFields()
		{
		    // A new list is created, so calling LoadFields again replaces the entries rather than
		    // adding duplicates.
		    this.FieldCollection = new List<FieldInfo>();

		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.SETTING_ID, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.KEY_ID, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.YEARS, DbType.Decimal, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.ORG_ID, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.IS_SYSTEM, DbType.Decimal, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.IS_USE, DbType.Decimal, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.DESCRIPTION, DbType.String, false));
		    // VALUE_D, VALUE_N and VALUE_C are declared as a date, a number and a string.
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.VALUE_D, DbType.DateTime, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.VALUE_N, DbType.Decimal, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.VALUE_C, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.LAST_CONFIG, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.LAST_CONFIG_BY, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.LOCK_ROW, DbType.Decimal, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.INTERFACE, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.INTERFACE2, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.INTERFACE3, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.INTERFACE4, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.INTERFACE5, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.INTERFACE6, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.INTERFACE7, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.INTERFACE8, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.INTERFACE9, DbType.String, false));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Base.ColNames.INTERFACE10, DbType.String, false));
		}

        #endregion

		#region override thuoc tinh security
	    public override void SetRole()
		{
		    // Only one of the two permission fields is set per call, depending on which security
		    // scheme IsCheckSecurityNew selects.
		    if (GARRERIAMain.IsCheckSecurityNew)
		        mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_INS_OPTION;

		    else
		        GARRERIAFunction = GARRERIAFunctionCollection.HR_INS_OPTION;
		}

		#endregion

		#region override view detail
	    public override void LoadOtherDm()
		{
		    // IndexOf returns -1 when no table has that name, so the lookup is loaded only once
		    // per DataSet and later calls reuse it.
		    if (DataSet.Tables.IndexOf(GARRERIA.Base.TableCollection.HR_STAFF_TYPE) < 0)
		    {
		        string strConditionborrow = string.Empty;
		        strConditionborrow = GetOrganizationFilter();

                // The staff types are limited by the same organization filter as the main table.
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIA.Base.TableCollection.HR_STAFF_TYPE, string.Format("SELECT * FROM {0} WHERE {1}", GARRERIA.Base.TableCollection.HR_STAFF_TYPE, strConditionborrow));
	        }
		}

	    public override void RefreshDm()
		{
		    string strConditionborrow = string.Empty;
		    strConditionborrow = GetOrganizationFilter();

            // Unlike LoadOtherDm, this loads the lookup table whether or not it is already in the
            // DataSet.
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIA.Base.TableCollection.HR_STAFF_TYPE, string.Format("SELECT * FROM {0} WHERE {1}", GARRERIA.Base.TableCollection.HR_STAFF_TYPE, strConditionborrow));
		}

        #endregion
		#region Override load data
	    public override void LoadData()
		{
            string strsql = string.Format("SELECT * FROM {0} WHERE {1}", _tablename, this.GetOrganizationFilter());

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
		    
            // The old rows are cleared first so that the reload replaces what the table held. On
            // the first load DataTable may still be null, so the clear is skipped.
            if (DataTable != null)
		        DataTable.Clear();
		    GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
		    // The table is looked up again by name because on the first load LoadDataSet is what
		    // puts it into the DataSet.
		    this.DataTable = DataSet.Tables[this.TableName];

            //load cac bang phu
		    this.LoadOtherDm();
		}
        public override void LoadEmptyData()
        {
            // The condition 1=2 never matches, so this returns the table's columns with zero rows.
            string strsql = "SELECT * FROM " + _tablename + " WHERE 1=2";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];

            //load cac bang phu
            this.LoadOtherDm();
        }
   
	    public override DataRow AddNew()
		{
		    // The base creates the row; the lines below overwrite its columns with defaults.
		    DataRow dr = base.AddNew();

            dr[GARRERIA.Base.ColNames.KEY_ID] = string.Empty;
            // YEARS is taken from the session's system variables, so a new option belongs to the
            // working year.
            dr[GARRERIA.Base.ColNames.YEARS] = GARRERIAMain.SystemVars[GARRERIA.Base.ColNames.YEARS].ToString();
            dr[GARRERIA.Base.ColNames.ORG_ID] = GARRERIAMain.SystemVars["TD_GLOBAL_ORG_ID"].ToString();
            dr[GARRERIA.Base.ColNames.IS_SYSTEM] = GARRERIAMain.SystemVars["TD_GLOBAL_IS_SYSTEM_SETTING"].ToString();
            dr[GARRERIA.Base.ColNames.IS_USE] = GARRERIAMain.SystemVars["TD_GLOBAL_IS_USE_SETTING"].ToString();
            // DESCRIPTION starts out with the same TD_GLOBAL_ORG_ID value that ORG_ID gets.
            dr[GARRERIA.Base.ColNames.DESCRIPTION] = GARRERIAMain.SystemVars["TD_GLOBAL_ORG_ID"].ToString();

            // EndEdit commits these default values as the row's current version before the row is
            // returned.
            dr.EndEdit();
		    return dr;
		}

		#endregion
	}
}
