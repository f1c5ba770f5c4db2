/*
 * Loads, edits and saves employee exit records (exit type, reason, dates, document sending,
 * replacement and handover details) on top of ObjectBase. A constructor sets the employee key,
 * optionally calls LoadData, and registers the column metadata in LoadFields. LoadData picks one
 * of three queries from the shape of pEmployee_ID, refills the table named TableName in the shared
 * DataSet, and then loads four lookup tables through LoadOtherDm. UpdateData either logs each
 * pending row change and saves through the base class, or hands the object to Json_Data under the
 * key in Fr_Key_Json. Employee_ID and Is_foreign should be set before LoadData or AddNew, since
 * both read them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Data.Common;
using GARRERIA.HRMBusiness.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Profile_Exit:ObjectBase
    {
        #region Private Variables
        /// <summary>
        /// Read in three places: the first LoadData branch passes it as "1" or "0", AddNew writes
        /// it into each new row, and LoadEmptyData loads lookups only when it is true.
        /// </summary>
        private bool _Is_foreign = false;
        #endregion

        #region Public Variables
        /// <summary>
        /// Backing value of Employee_ID; LoadData branches on its length and format, and AddNew
        /// copies it into every new row.
        /// </summary>
        public string pEmployee_ID = String.Empty;
        /// <summary>
        /// Empty means no JSON entry exists yet; the first JSON save in UpdateData stores a new
        /// Guid string here so that later saves update that entry.
        /// </summary>
        public string Fr_Key_Json = string.Empty;
        /// <summary>
        /// Chooses the save path in UpdateData: false saves rows through ObjectBase, true writes
        /// through Json_Data instead.
        /// </summary>
        public Boolean IsUsingJsonData = false;
        /// <summary>
        /// Passed to Json_Data only when an existing JSON entry is updated; it is not used when a
        /// new entry is added.
        /// </summary>
        public int Step_ID = 0;
        
        #endregion

        #region Constructors
        /// <summary>
        /// With isempty true no rows are loaded, but LoadFields still runs, so AddNew and the field
        /// metadata remain usable.
        /// </summary>
        public Hr_Profile_Exit(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Hr_TableCollection.HR_PROFILE_EXIT)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// The key is assigned before LoadData because LoadData decides its query from
        /// pEmployee_ID.
        /// </summary>
        public Hr_Profile_Exit(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, Hr_TableCollection.HR_PROFILE_EXIT)
        {
            pEmployee_ID = employee_id;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Works on a DataSet supplied by the caller, so any lookup tables already in it are kept
        /// and skipped by LoadOtherDm.
        /// </summary>
        public Hr_Profile_Exit(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, Hr_TableCollection.HR_PROFILE_EXIT)
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }
        #endregion

        #region Properties
        public bool Is_foreign
        {
            get { return _Is_foreign; }
            set { _Is_foreign = value; }
        }
        public string Employee_ID
        {
            get { return pEmployee_ID; }
            set { pEmployee_ID = value; }
        }
        #endregion

        #region ObjectBase Members

        /// <summary>
        /// Rebuilds FieldCollection from scratch on every call, registering each HR_PROFILE_EXIT
        /// column with the DbType used to handle its values; the false flag is the same for every
        /// column.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.EMPLOYEE_ID, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.REF_KEY, DbType.Guid, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.IS_INTERNAL, DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.EXIT_TYPE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.EXIT_REASON_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.DATE_OF_EXIT, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.TURN_IN_DAY, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.PERMIT_FORTEST, DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.PURPOSE_SEND_DOCUMENT, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.SEND_DOCUMENT_ADDRESS, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.SEND_DOCUMENT_METHOD, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.NOTE, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.CONVERT_STATUS, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.SEND_DOCUMENT_DEADLINE, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.SEND_DOCUMENT_NUMBER, DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.STATUS_TYPE_CERTIFICATE, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.EMPLOYEE_REPLACE_ID, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.REPLACE_STATUS_REQUEST, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.TASK_OR_CONSTRUCTION_PERFORMED, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.TASK_OF_CURRENT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.TASK_OF_STAY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.RECOMMEND, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.IS_FOREIGN, DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PROFILE_EXIT.IS_APPROVED, DbType.Boolean, false));
                      

            // Names three of the registered columns as one comma-separated string; the names must
            // match the column constants used above.
            ExcludedFieldList = "REF_KEY,IS_INTERNAL,EMPLOYEE_ID";
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PROFILE_EXIT;
        }

        /// <summary>
        /// Three branches by key shape: a value longer than 10 characters that IsEmployeeId rejects
        /// (for example a 36-character Guid string) is bound as a parameter; a value IsEmployeeId
        /// accepts uses the store command without a bound parameter; anything else, such as a short
        /// rejected value, falls to the unfiltered query.
        /// </summary>
        public override void LoadData()
        {
            DbCommand dbCommand = null;
            string sqlSelectBookmarkDt = string.Empty;
            if (pEmployee_ID.Length > 10 && !UtilityService.IsEmployeeId(pEmployee_ID))
            {
                // The extra items name the employee parameter and pass the foreign flag as text:
                // true becomes Int16 1 and then "1", false becomes "0".
                sqlSelectBookmarkDt = SqlGenerator.GetSelectStoreCommand(new string[]
                    {
                        "HR_PROFILE_EXIT_LOAD"
                        ,REF_KEY
                        ,BaseTableName
                        ,BookMarkDt.Is_Foreign
                        ,GARRERIAMain.FieldManager.GetCode(HR_PROFILE_EXIT.EMPLOYEE_ID)
                        ,Convert.ToInt16(Convert.ToBoolean(_Is_foreign)).ToString()
                        ,BookMarkDt.Fr_Key_Json
                    });

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelectBookmarkDt);

                // The parameter name comes from the same GetCode call that was written into the
                // command text, so the two stay in step.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.FieldManager.GetCode(HR_PROFILE_EXIT.EMPLOYEE_ID), DbType.String, pEmployee_ID);
            }
            else if (UtilityService.IsEmployeeId(pEmployee_ID))
            {
                sqlSelectBookmarkDt = SqlGenerator.GetSelectStoreCommand(new string[]
                        {
                            "HR_PROFILE_EXIT_LOAD"
                            ,REF_KEY
                            ,BaseTableName
                            ,BookMarkDt.Is_Foreign
                            ,BookMarkDt.Fr_Key_Json
                        });

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelectBookmarkDt);
            }
            else
            {
                // The "1=1" condition adds no filter and binds no parameter, so this query does
                // not narrow by employee.
                sqlSelectBookmarkDt = SqlGenerator.GetSelectCommand(new string[]
                        {
                            "HR_PROFILE_EXIT_LOAD_FROM_EMP"
                            ,TableName                            
                            ,"1=1"
                        });

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelectBookmarkDt);
            }

            // Existing rows are cleared first so a reload does not append to rows from an earlier
            // load, and DataTable is then re-pointed at the table inside DataSet.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded on every LoadData, but LoadOtherDm skips any that are
            // already present.
            LoadOtherDm();
        }

        /// <summary>
        /// Builds its select from BaseTableName, the bookmark table name and its IS_FOREIGN column,
        /// then refills DataTable the same way LoadData does.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlSelectEmptyBookmarkDt = SqlGenerator.GetSelectCommand(
                BaseTableName, BookMarkDt.TableName
                , BookMarkDt.IS_FOREIGN);

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelectEmptyBookmarkDt);

            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookups are loaded here only for foreign records, unlike LoadData, which always
            // loads them.
            if (_Is_foreign)
                LoadOtherDm();
        }

        /// <summary>
        /// Each of the four lookup tables is loaded only when DataSet.Tables.IndexOf returns -1,
        /// meaning it is absent, so repeated calls or a shared DataSet do not query again;
        /// RefreshDm is the path that reloads them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(PROFILE_DM.TableName) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PROFILE_DM.TableName, PROFILE_DM.EMPLOYEE_ID, PROFILE_DM.EMPLOYEE_NAME);

            if (DataSet.Tables.IndexOf(ERP_RECRUIT_SOURCE_DM.TableName) < 0)
            {
                string selectColumns = ERP_RECRUIT_SOURCE_DM.RECRUIT_SOURCE_ID;
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, ERP_RECRUIT_SOURCE_DM.TableName, ERP_RECRUIT_SOURCE_DM.RECRUIT_SOURCE_ID, ERP_RECRUIT_SOURCE_DM.DESCRIPTION, selectColumns);
            }

            if (DataSet.Tables.IndexOf(EMP_DM.TableName) < 0)
            {
                // Selects every column of the employee lookup plus HR_DEPARTMENT.PARENT_ID, so
                // that lookup also carries each employee's department parent.
                string selectColumns = EMP_DM.TableName + ".*" + ",HR_DEPARTMENT.PARENT_ID";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, EMP_DM.TableName, EMP_DM.EMPLOYEE_ID, EMP_DM.EMPLOYEE_NAME, selectColumns);                
            }

            if (DataSet.Tables.IndexOf(REPLACE_EMP_DM.TableName) < 0)
            {
                string selectColumns = REPLACE_EMP_DM.TableName + ".*" + ",HR_DEPARTMENT.PARENT_ID";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, REPLACE_EMP_DM.TableName, REPLACE_EMP_DM.EMPLOYEE_ID, REPLACE_EMP_DM.EMPLOYEE_NAME, selectColumns);
            }
        }

        /// <summary>
        /// Reloads all four lookup tables without the presence checks used in LoadOtherDm, picking
        /// up changes made since they were first loaded.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtFmEmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PROFILE_DM.TableName, PROFILE_DM.EMPLOYEE_ID, PROFILE_DM.EMPLOYEE_NAME);

            string selectColumns = ERP_RECRUIT_SOURCE_DM.RECRUIT_SOURCE_ID;

            DataTable dtRecruitSource = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, ERP_RECRUIT_SOURCE_DM.TableName, ERP_RECRUIT_SOURCE_DM.RECRUIT_SOURCE_ID, ERP_RECRUIT_SOURCE_DM.DESCRIPTION, selectColumns);

            selectColumns = EMP_DM.TableName + ".*" + ",HR_DEPARTMENT.PARENT_ID";
            DataTable dtEmp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, EMP_DM.TableName, EMP_DM.EMPLOYEE_ID, EMP_DM.EMPLOYEE_NAME, selectColumns);

            selectColumns = REPLACE_EMP_DM.TableName + ".*" + ",HR_DEPARTMENT.PARENT_ID";
            DataTable dtEmpReplace = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, REPLACE_EMP_DM.TableName, EMP_DM.EMPLOYEE_ID, EMP_DM.EMPLOYEE_NAME, selectColumns);
        }

        /// <summary>
        /// After the base class creates the row, the foreign flag and the current employee key are
        /// stamped into it and EndEdit commits the edit, so Employee_ID must be set before calling.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();

            row[HR_PROFILE_EXIT.IS_FOREIGN] = _Is_foreign;
            row[HR_PROFILE_EXIT.EMPLOYEE_ID] = pEmployee_ID;
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// On the database path, logging runs before base.UpdateData so that it can still read each
        /// row's pending RowState.
        /// </summary>
        public override void UpdateData()
        {
            if (!IsUsingJsonData)
            {
                AddChangeStatusforNewRow();
                base.UpdateData();
            }
            else
            {
                Json_Data jsonData = new Json_Data(GARRERIAMain);

                // The JSON entry is always marked as not foreign here, whatever _Is_foreign holds.
                jsonData.Is_Foreign = false;

                // Business rules are checked directly before any JSON write, on both the update
                // and the add branch.
                CheckBusinessRules();

                if (Fr_Key_Json != String.Empty)
                {
                    jsonData.UpdateJsonDataFromObjectBase(this, Fr_Key_Json, Step_ID);
                }
                else
                {
                    // The new key is kept in Fr_Key_Json, so the next UpdateData call on this
                    // object takes the update branch with Step_ID instead of adding a second
                    // entry.
                    Fr_Key_Json = Guid.NewGuid().ToString();

                    jsonData.AddToTable(this, string.Empty, string.Empty, new Guid(Fr_Key_Json), false);
                }
            }
        }    
        
        /// <summary>
        /// Writes one log entry for each row whose change is pending: rows that IsValidRow accepts
        /// are logged as ADD when Added or EDIT when Modified, unchanged accepted rows are not
        /// logged, and every row it rejects is logged as DELETE.
        /// </summary>
        private void AddChangeStatusforNewRow()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            // AddToString receives the table, the tracking category, the employee
                            // key, and then label/value pairs; the employee key serves as the
                            // value for the "PROFILE_EXIT_ID" label.
                            GARRERIAMain.Log( ActionType.ADD,
                                            Hr_ActionTracking.AddToString( TableName
                                                       , Hr_ActionTracking.PROFILE_EXIT 
                                                       , row[HR_PROFILE_EXIT.EMPLOYEE_ID].ToString() 
                                                       , "PROFILE_EXIT_ID" 
                                                       , row[HR_PROFILE_EXIT.EMPLOYEE_ID].ToString() 
                                                       , "GARRERIAMain.UserInfo.UserID"
                                                       ,GARRERIAMain.UserInfo.UserID
                                                       ,"CLIENT_MACHINE_NAME"
                                                       ,GARRERIAMain.UserInfo.ClientMachineName));

                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            GARRERIAMain.Log( ActionType.EDIT,
                                            Hr_ActionTracking.AddToString( TableName
                                                       , Hr_ActionTracking.PROFILE_EXIT
                                                       , row[HR_PROFILE_EXIT.EMPLOYEE_ID].ToString()
                                                       , "PROFILE_EXIT_ID"
                                                       , row[HR_PROFILE_EXIT.EMPLOYEE_ID].ToString()
                                                       , "UPDATED_BY"
                                                       , GARRERIAMain.UserInfo.UserID
                                                       , "CLIENT_MACHINE_NAME"
                                                       , GARRERIAMain.UserInfo.ClientMachineName 
                                                       ));
                        }
                    }
                    else
                    {
                        // Values are read through DataRowVersion.Original because a deleted
                        // DataRow exposes only its original values, and reading the current
                        // version would throw.
                        GARRERIAMain.Log(ActionType.DELETE,
                                            Hr_ActionTracking.AddToString( TableName
                                                       , Hr_ActionTracking.PROFILE_EXIT
                                                       , row[HR_PROFILE_EXIT.EMPLOYEE_ID,DataRowVersion.Original].ToString() 
                                                       , "PROFILE_EXIT_ID"
                                                       , row[HR_PROFILE_EXIT.EMPLOYEE_ID, DataRowVersion.Original].ToString() 
                                                       , "UPDATED_BY" 
                                                       , GARRERIAMain.UserInfo.UserID
                                                       , "CLIENT_MACHINE_NAME" 
                                                       , GARRERIAMain.UserInfo.ClientMachineName));
                    }

                }
            }
        }

        #endregion
    }
}
