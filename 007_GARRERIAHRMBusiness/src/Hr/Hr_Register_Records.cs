/*
 * Loads, edits and saves HR register records filtered by employee ID, on the shared ObjectBase
 * data-table framework. The constructors set the employee filter and then call LoadData and
 * LoadFields, so the filter must be set before any load. LoadData picks one of three queries from
 * that filter and rebinds the DataTable to the refreshed table in the DataSet. AddNew stamps new
 * rows with the same employee ID. UpdateData writes an audit log entry for each pending row and
 * then passes the save to the base class.
 */
namespace GARRERIA.HRMBusiness.HR
{
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using System.Data;
	using System.Data.Common;
	using GARRERIA.Base.Security;

    public class Hr_Register_Records : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Employee filter that is shared by LoadData, AddNew and the Employee_ID property. An
        /// empty string selects the LoadData branch that takes no employee value.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        /// <summary>
        /// When isempty is true, no rows are queried and only the field list is built. Otherwise
        /// LoadData runs with an empty filter.
        /// </summary>
        public Hr_Register_Records(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TableAgr.Hr_Register_Records)
        {
            if(isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Register_Records(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, TableAgr.Hr_Register_Records)
        {
            pEmployee_ID = employee_id;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Reuses a caller's DataSet through the base constructor. Here the field list is built
        /// before the data is loaded, the reverse of the other constructor.
        /// </summary>
        public Hr_Register_Records(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, TableAgr.Hr_Register_Records)
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        public string Employee_ID
        {
            get
            {
                return pEmployee_ID;
            }
            set
            {
                pEmployee_ID = value;
            }
        }
        /// <summary>
        /// Rebuilds the field list from scratch on each call, so repeated calls do not add
        /// duplicates. The list holds ten entries from Hr_Register_BonusFields, each fetched from
        /// the FieldManager for this table.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Hr_Register_BonusFields.Log_ID, DbType.Boolean, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Hr_Register_BonusFields.Employee_ID, DbType.Boolean, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Hr_Register_BonusFields.Admin_Name, DbType.Boolean, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Hr_Register_BonusFields.Last_Name, DbType.Boolean, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Hr_Register_BonusFields.Middle_Name, DbType.Boolean, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Hr_Register_BonusFields.First_Name, DbType.Boolean, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Hr_Register_BonusFields.Kin_Name, DbType.Boolean, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Hr_Register_BonusFields.Created_By, DbType.Boolean, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Hr_Register_BonusFields.Created_Date, DbType.Boolean, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Hr_Register_BonusFields.Created_From, DbType.Boolean, false));


        }
        public override void SetRole()
        {
        }
        /// <summary>
        /// Chooses the query from pEmployee_ID. For example, "E01" takes the first branch: equality
        /// on the employee column, with "E01" bound as a parameter. A value equal to Gc.ALL takes
        /// the LIKEORDER query with no parameter. An empty value takes the NOTEQUAL query.
        /// </summary>
        public override void LoadData()
        {
            DbCommand cmd = null;
            string sqlString = string.Empty;
            if(pEmployee_ID.Length > 0 && pEmployee_ID != Gc.ALL)
            {
                // The column name is lower-cased in the SQL text, while the parameter keeps the
                // field name as-is.
                sqlString = string.Concat(Gt.SEL, base.TableName, Ft.WH + Hr_Register_BonusFields.Employee_ID.ToLowerInvariant() + Gs.EQUAL, GARRERIAMain.BuildParameterName(Hr_Register_BonusFields.Employee_ID));
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Register_BonusFields.Employee_ID, DbType.String, pEmployee_ID);
            }
            else if (pEmployee_ID == Gc.ALL)
            {
                sqlString = string.Concat(Gt.SEL, base.TableName, Ft.WH + Hr_Register_BonusFields.Employee_ID.ToLower() + Gs.LIKEORDER);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            }
            else
            {
                sqlString = string.Concat(Gt.SEL, base.TableName, Ft.WH + Hr_Register_BonusFields.Employee_ID.ToLowerInvariant() + Gs.NOTEQUAL);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            }
            // Clears any earlier rows so the reload does not merge with stale results.
            if((base.DataTable != null))
            {
                base.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            // Rebinds DataTable to the table that LoadDataSet filled under this table name.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
        /// <summary>
        /// Runs the same query as the empty-filter branch of LoadData, then registers the lookup
        /// tables that LoadData does not register.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlString = string.Concat(Gt.SEL, base.TableName, Ft.WH + Hr_Register_BonusFields.Employee_ID.ToLowerInvariant() + Gs.NOTEQUAL);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            if((base.DataTable != null))
            {
                base.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Sets the current employee ID on each new row, so added records belong to whichever
        /// employee was loaded.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow addNew = base.AddNew();
            addNew[Hr_Register_BonusFields.Employee_ID] = pEmployee_ID;
            addNew.EndEdit();
            return addNew;
        }
        /// <summary>
        /// Adds the company and staff-mobility lookup tables to the DataSet only when they are
        /// missing, which keeps each one from being registered twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            if(base.DataSet.Tables.IndexOf(TableAgr.Sys_Company) < 0)
            {
                DataTable dtSys_Company = GARRERIAMain.TableManager.fnRegister(base.DataSet, TableAgr.Sys_Company, Sys_CompanyFields._Company_ID, Global.SQLTableName);
            }

            if (base.DataSet.Tables.IndexOf(TableAgr.Hr_Staff_Mobility) < 0)
            {
                DataTable dtHr_Staff_Mobility = GARRERIAMain.TableManager.fnRegister(base.DataSet, TableAgr.Hr_Staff_Mobility, Hr_Staff_MobilityFields._Employee_ID, Global.SQLTableName);
            }
        }
        /// <summary>
        /// Unlike LoadOtherDm, this calls fnRegister for both lookup tables without first checking
        /// whether they already exist.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtSys_Company = GARRERIAMain.TableManager.fnRegister(base.DataSet, TableAgr.Sys_Company, Sys_CompanyFields._Company_ID, Global.SQLTableName);
            DataTable dtHr_Staff_Mobility = GARRERIAMain.TableManager.fnRegister(base.DataSet, TableAgr.Hr_Staff_Mobility, Hr_Staff_MobilityFields._Employee_ID, Global.SQLTableName);
        }

        /// <summary>
        /// The audit pass runs before the base save so it can still read each row's pending
        /// RowState to decide between add, edit and delete.
        /// </summary>
        public override void UpdateData()
        {
            tmpRow_recordLog();
            base.UpdateData();
        }        
        /// <summary>
        /// Walks every row and builds one log message per row from the table name, the employee ID,
        /// the Log_ID, the user ID and the client machine name. Valid rows that are unchanged
        /// produce no entry.
        /// </summary>
        private void tmpRow_recordLog()
        {
            if((base.DataTable.Rows.Count > 0))
            {
                IEnumerator ienum = base.DataTable.Rows.GetEnumerator();
                try
                {
                    while(ienum.MoveNext())
                    {
                        DataRow aRow = (DataRow)(ienum.Current);
                        // A row that IsValidRow accepts is logged by state: Added becomes ADD and
                        // Modified becomes EDIT.
                        if(base.IsValidRow(aRow))
                        {                            
                            if(aRow.RowState == DataRowState.Added)
                            {
                                GARRERIA.Base.Security.Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.ADD, string.Concat(new string[] {"", base.TableName, Hr_Register_BonusFields.Employee_ID.ToString(), aRow[Hr_Register_BonusFields.Employee_ID].ToString(), Gc.TBDnVo , aRow[Hr_Register_BonusFields.Log_ID].ToString(), Gc.TBDsdxtc, GARRERIAMain.UserInfo.UserID, Gc.TBDctvd, GARRERIAMain.UserInfo.ClientMachineName}), false);

                            }
                            else if(aRow.RowState == DataRowState.Modified)
                            {
                                GARRERIA.Base.Security.Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.EDIT, string.Concat(new string[] {"", base.TableName, Hr_Register_BonusFields.Employee_ID.ToString(), aRow[Hr_Register_BonusFields.Employee_ID].ToString(), Gc.TBDnVo, aRow[Hr_Register_BonusFields.Log_ID].ToString(), Gc.TBDsuxth, GARRERIAMain.UserInfo.UserID, Gc.TBDctvd, GARRERIAMain.UserInfo.ClientMachineName}), false);
                            }
                        }
                        else
                        {
                            // A row that IsValidRow rejects is logged as DELETE. Its values come
                            // from DataRowVersion.Original because a deleted DataRow throws when
                            // its current values are read.
                            GARRERIA.Base.Security.Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.DELETE, string.Concat(new string[] {"", base.TableName, Hr_Register_BonusFields.Employee_ID.ToString(), aRow[Hr_Register_BonusFields.Employee_ID, DataRowVersion.Original].ToString(), Gc.TBDnVo , aRow[Hr_Register_BonusFields.Log_ID, DataRowVersion.Original].ToString(), Gc.TBDxNV, GARRERIAMain.UserInfo.UserID, Gc.TBDctvd, GARRERIAMain.UserInfo.ClientMachineName}), false);
                        }
                    }
                }
                finally
                {
                    // Disposes the enumerator if it supports IDisposable, even when a logging call
                    // throws.
                    IDisposable disposable = ienum as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }
    }
}
