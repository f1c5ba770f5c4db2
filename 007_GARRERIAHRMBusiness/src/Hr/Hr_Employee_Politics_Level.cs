/*
 * Maps one table of employee political-level records onto the ObjectBase data model. The
 * constructors set the employee id and the level type, build the field list and, unless asked for
 * an empty object, load rows. LoadData picks a stored-procedure statement depending on whether
 * those two keys are empty, fills the shared DataSet, then brings in two lookup tables. New rows
 * take both keys from the instance. Before saving, CheckBusinessRules makes sure one live row is
 * flagged default and logs the row changes. UpdateData either saves through the base class or,
 * when the JSON flag is set, hands the object to a JSON store keyed by FrKeyJson.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Politics_Level : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Key values that filter LoadData and are copied into every row AddNew creates; both start
        /// empty, which LoadData treats as "no filter".
        /// </summary>
        string employee_id = string.Empty;
        string politics_level_type = string.Empty;

        /// <summary>
        /// When true, UpdateData skips the base save and writes through Json_Data instead.
        /// </summary>
        public bool IsLoadFromJsonData=false;

        /// <summary>
        /// JSON record key: empty means UpdateData creates a new record and stores the generated
        /// GUID here, so a second save updates that same record.
        /// </summary>
        public string FrKeyJson = string.Empty;
        /// <summary>
        /// Passed to the JSON update call only; the add path ignores it.
        /// </summary>
        public int Step_ID = 0;

        /// <summary>
        /// With isempty false this loads at once with both keys still empty, so LoadData takes an
        /// unfiltered branch.
        /// </summary>
        public Hr_Employee_Politics_Level(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Hr_Employee_Politics_LevelTable.TABLE_NAME)
        {
            this.LoadFields();
            if (!isempty)
                this.LoadData();
        }
        public Hr_Employee_Politics_Level(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Hr_Employee_Politics_LevelTable.TABLE_NAME, nodanhmuc)
        {
            this.LoadFields();
            if (!isempty)
                this.LoadData();
        }
        /// <summary>
        /// Unlike the other constructors, this one runs LoadData before LoadFields, so the field
        /// list is built only after the rows are filled.
        /// </summary>
        public Hr_Employee_Politics_Level(GARRERIAMain ftsmain, bool isempty,bool nodanhmuc,string _politics_level_type)
            : base(ftsmain, Hr_Employee_Politics_LevelTable.TABLE_NAME, nodanhmuc)
        {
            this.politics_level_type = _politics_level_type;
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Always loads, filtered by the given employee and, when it is non-empty, by the level
        /// type.
        /// </summary>
        public Hr_Employee_Politics_Level(GARRERIAMain ftsmain, string employee_id,string _politics_level_type)
            : base(ftsmain, Hr_Employee_Politics_LevelTable.TABLE_NAME)
        {
            this.politics_level_type = _politics_level_type;
            this.employee_id = employee_id;
            this.LoadFields();
            this.LoadData();
        }
        /// <summary>
        /// Works on a caller-supplied DataSet, so the rows and lookup tables land in a set other
        /// objects may share.
        /// </summary>
        public Hr_Employee_Politics_Level(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc,string employee_id, string _politics_level_type)
            : base(ftsmain, ds, nodanhmuc, Hr_Employee_Politics_LevelTable.TABLE_NAME)
        {
            this.politics_level_type = _politics_level_type;
            this.employee_id = employee_id;
            this.LoadFields();
            this.LoadData();
        }

        public string Politics_level_type
        {
            get { return politics_level_type; }
            set { politics_level_type = value; }
        }
        public string EMPLOYEE_ID
        {
            get { return employee_id; }
            set { employee_id = value; }
        }
        /// <summary>
        /// Describes each column with its DbType for the base class; the list is recreated on every
        /// call so repeated calls do not add duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.ID, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.EMPLOYEE_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_TYPE, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.ISDEFAULT, DbType.Boolean, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.STARTDATE, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.ENDDATE, DbType.DateTime, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_NO, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_AUTH, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_DOCNO, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_DOCDATE, DbType.DateTime, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_AUTHID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_SPECIALIZATION, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_SPEC_GRADE, DbType.String, true));


            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_OVER_TIME_END, DbType.String, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_RESIGN_DATE, DbType.DateTime, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_RESIGN_REASON, DbType.String, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_RESIGN_FROMDATE, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_RESIGN_TODATE, DbType.DateTime, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.REMARK, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.CREATED_BY, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.CREATED_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.LAST_EDITED_BY, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.LAST_EDITED_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Politics_LevelTable.SIGN, DbType.String, true));
        }
        /// <summary>
        /// Ties this object to the CRUD_HR_EMPLOYEE_POLITICS_LEVEL entry of
        /// MIRORIAFunctionCollection.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_POLITICS_LEVEL;
        }
        /// <summary>
        /// Adds the Dmdoituongtable and Dmnguoithamgiatable lookup tables to the DataSet, but only
        /// when NoDanhmuc is false. A table already in the set by that name is left alone, so
        /// repeated loads and shared DataSets do not refetch it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(Dmdoituongtable.TABLE_NAME) < 0)
                {
                    DataTable dmdoituong = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dmdoituongtable.TABLE_NAME, Dmdoituongtable.TABLE_NAME, string.Empty);
                }
                if (this.DataSet.Tables.IndexOf(Dmnguoithamgiatable.TABLE_NAME) < 0)
                {
                    DataTable dmnguoithamgia = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dmnguoithamgiatable.TABLE_NAME, Dmnguoithamgiatable.TABLE_NAME, string.Empty);
                }
            }
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads both lookup tables on every call, whether or not they
        /// are already present and regardless of NoDanhmuc.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dmdoituong = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dmdoituongtable.TABLE_NAME, Dmdoituongtable.TABLE_NAME, string.Empty);
            DataTable dmnguoithamgia = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dmnguoithamgiatable.TABLE_NAME, Dmnguoithamgiatable.TABLE_NAME, string.Empty);
        }

        /// <summary>
        /// Chooses one of three command shapes: the plain load-single statement with no parameters,
        /// a statement filtered by employee and level type, or one filtered by employee only. It
        /// then refills the table and loads the lookups.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                DbCommand dbCommand = null;
                string sql = string.Empty;

                // When the two-argument emptiness check on employee_id passes, the generic
                // load-single statement is used with no parameters at all.
                if (Base.Utils.GARRERIAUtility.CheckEmptyString(this.employee_id, Hr_Employee_Politics_LevelTable.EMPLOYEE_ID))
                {

                    sql = DataAccessHelper.CreateStoreSQLSP(Hr_Employee_Politics_LevelSPList.SP_LoadSingle, this.TableName);
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                }
                else
                {
                    if (!Base.Utils.GARRERIAUtility.CheckEmptyString(this.employee_id))
                    {
                        // Example: employee "E01" with a non-empty type sends both EMPLOYEE_ID and
                        // POLITICS_LEVEL_TYPE. With an empty type, the else branch sends only
                        // EMPLOYEE_ID.
                        if (!Base.Utils.GARRERIAUtility.CheckEmptyString(this.politics_level_type))
                        {

                            // The statement is assembled from a string array whose slots are
                            // chosen by the SPList index constants: procedure name, table, second
                            // table, then parameter names.
                            string[] objsql = Base.Utils.StoreSQLUtility.Empty4Array();
                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_FUNCTION_NAME] = Hr_Employee_Politics_LevelSPList.SP_LoadSingle;

                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_TABLE_NAME] = this.TableName;
                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_SECOND_TABLE_NAME] = string.Empty;
                            // The ID, EMPLOYEE_ID and POLITICS_LEVEL_TYPE parameter names fill the
                            // slots at INDEX_PARAMETER_LIST, +2 and +3. The command below adds
                            // values only for EMPLOYEE_ID and POLITICS_LEVEL_TYPE.
                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_PARAMETER_LIST] = GARRERIAMain.BuildParameterName(Hr_Employee_Politics_LevelTable.ID);
                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_PARAMETER_LIST + 2] = GARRERIAMain.BuildParameterName(Hr_Employee_Politics_LevelTable.EMPLOYEE_ID);
                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_PARAMETER_LIST + 3] = GARRERIAMain.BuildParameterName(Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_TYPE);
                       

                            sql = Base.Utils.StoreSQLUtility.CreateStoreSQLSP(objsql);
                            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            // The parameter names passed here must match those built into the
                            // statement text above, or the values will not bind.
                            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Politics_LevelTable.EMPLOYEE_ID, DbType.String, this.employee_id);
                            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_TYPE, DbType.String, this.politics_level_type);
                        }
                        else
                        {

                            // Same array layout as the branch above, but without the
                            // POLITICS_LEVEL_TYPE slot, so the filter is by employee only.
                            string[] objsql = Base.Utils.StoreSQLUtility.Empty4Array();
                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_FUNCTION_NAME] = Hr_Employee_Politics_LevelSPList.SP_LoadSingle;

                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_TABLE_NAME] = this.TableName;
                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_SECOND_TABLE_NAME] = string.Empty;
                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_PARAMETER_LIST] = GARRERIAMain.BuildParameterName(Hr_Employee_Politics_LevelTable.ID);
                            objsql[Hr_Employee_Politics_LevelSPList.INDEX_PARAMETER_LIST + 2] = GARRERIAMain.BuildParameterName(Hr_Employee_Politics_LevelTable.EMPLOYEE_ID);


                            sql = Base.Utils.StoreSQLUtility.CreateStoreSQLSP(objsql);
                            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Politics_LevelTable.EMPLOYEE_ID, DbType.String, this.employee_id);
                        }
                    }
                    else
                    {
                        // Reached when employee_id passes the two-argument check's else path but
                        // is empty under the one-argument check. It falls back to the same
                        // parameterless statement as the first branch.
                        sql = DataAccessHelper.CreateStoreSQLSP(Hr_Employee_Politics_LevelSPList.SP_LoadSingle, this.TableName);
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    }
                   
                }

                

                // Existing rows are cleared before the fill so the table under this name starts
                // empty rather than holding rows from an earlier load.
                if (base.DataTable != null)
                {
                    base.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                // Re-points the base DataTable at the DataSet's table after the fill, then loads
                // the lookups against the same DataSet.
                base.DataTable = this.DataSet.Tables[this.TableName];
                this.LoadOtherDm();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the structure through SP_LoadEmpty, passing FTSIGlobalConstVariable. It follows
        /// the same clear, fill, re-point and lookup order as LoadData.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = DataAccessHelper.CreateStoreSQLSP(Hr_Employee_Politics_LevelSPList.SP_LoadEmpty, this.TableName, FTSIGlobalConstVariable);
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            base.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Stamps the instance's employee_id and politics_level_type on the new row, so set them
        /// through a constructor or the properties before calling this.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();

            newrow[Hr_Employee_Politics_LevelTable.EMPLOYEE_ID] = this.employee_id;
            newrow[Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_TYPE] = this.politics_level_type;
            newrow.EndEdit();
            return newrow;
        }

        public override void UpdateData()
        {
            try
            {
                // Non-JSON saves go entirely to the base class. The JSON path calls
                // CheckBusinessRules itself before storing.
                if (IsLoadFromJsonData == false)
                {
                    base.UpdateData();
                }
                else
                {
                    GARRERIA.HRMBusiness.Common.Json_Data js = new Common.Json_Data(this.GARRERIAMain);
                    this.CheckBusinessRules();
                    // An existing key updates that JSON record at Step_ID. Otherwise a fresh GUID
                    // is generated, kept in FrKeyJson and parsed back for AddToTable, so later
                    // saves take the update path.
                    if (FrKeyJson != "") js.UpdateJsonDataFromObjectBase(this, FrKeyJson, Step_ID);
                    else
                    {
                        this.FrKeyJson = Guid.NewGuid().ToString();
                        js.AddToTable(this, "", "", Guid.Parse(FrKeyJson));
                    }



                }

            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ensures at least one non-deleted row carries ISDEFAULT true, then logs the changes.
        /// Despite its name, isAllowDelete records whether a live default row was found.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            bool isAllowDelete = false;
            // Deleted rows are skipped in both loops, so a default flag on a row being deleted
            // does not count.
            foreach (DataRow newrow in base.DataTable.Rows)
            {
                if (newrow.RowState != DataRowState.Deleted)
                {



                    if (Convert.ToBoolean(newrow[Hr_Employee_Politics_LevelTable.ISDEFAULT]))
                    {
                        if (!isAllowDelete)
                        {
                            isAllowDelete = Convert.ToBoolean(newrow[Hr_Employee_Politics_LevelTable.ISDEFAULT]);
                        }

                    }
                }
            }
            // Example: rows A (deleted, default), B and C (both not default). No live default
            // exists, so B, the first non-deleted row, is set to default and the loop stops there.
            // An empty table is left unchanged.
            if (!isAllowDelete)
            {
                if (base.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow newrow in base.DataTable.Rows)
                    {
                        if (newrow.RowState != DataRowState.Deleted)
                        {
                            newrow[Hr_Employee_Politics_LevelTable.ISDEFAULT] = true;
                            newrow.EndEdit();
                            break;
                        }
                    }
                }
            }
            // Logging runs after the default fix-up, so a row just flagged default is logged as
            // modified.
            this.UpdateLogInfo();
        }

        /// <summary>
        /// Writes one log entry per row based on its state. Valid rows are logged as ADD or EDIT,
        /// and unchanged valid rows produce no entry. Each message holds the table name, employee
        /// id, level type, user id and machine name in the "!=@#" format.
        /// </summary>
        private void UpdateLogInfo()
        {
            if (base.DataTable.Rows.Count > 0)
            {
                foreach (DataRow newrow in base.DataTable.Rows)
                {
                    if (this.IsValidRow(newrow))
                    {
                        if (newrow.RowState == DataRowState.Added)
                        {
                            Logging.Log(this.GARRERIAMain, ActionType.ADD, string.Format("[DATE]!=@#{0}," + Hr_Employee_Politics_LevelTable.EMPLOYEE_ID + "!=@#{1}," + Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_TYPE + "!=@#{2},User_id!=@#{3},Machine_name!=@#{4}", this.TableName, newrow[Hr_Employee_Politics_LevelTable.EMPLOYEE_ID].ToString(), newrow[Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_TYPE].ToString(), this.GARRERIAMain.UserInfo.UserID, this.GARRERIAMain.UserInfo.ClientMachineName));
                        }
                        else if (newrow.RowState == DataRowState.Modified)
                        {
                            Logging.Log(this.GARRERIAMain, ActionType.EDIT, string.Format("[DATE]!=@#{0}," + Hr_Employee_Politics_LevelTable.EMPLOYEE_ID + "!=@#{1}," + Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_TYPE + "!=@#{2},User_id!=@#{3},Machine_name!=@#{4}", this.TableName, newrow[Hr_Employee_Politics_LevelTable.EMPLOYEE_ID].ToString(), newrow[Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_TYPE].ToString(), this.GARRERIAMain.UserInfo.UserID, this.GARRERIAMain.UserInfo.ClientMachineName));
                        }

                    }
                    else
                    {
                        // Rows rejected by IsValidRow are logged as DELETE using their Original
                        // values, because a deleted DataRow's current values cannot be read.
                        Logging.Log(this.GARRERIAMain, ActionType.DELETE, string.Format("[DATE]!=@#{0}," + Hr_Employee_Politics_LevelTable.EMPLOYEE_ID + "!=@#{1}," + Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_TYPE + "!=@#{2},User_id!=@#{3},Machine_name!=@#{4}", this.TableName, newrow[Hr_Employee_Politics_LevelTable.EMPLOYEE_ID, DataRowVersion.Original].ToString(), newrow[Hr_Employee_Politics_LevelTable.POLITICS_LEVEL_TYPE, DataRowVersion.Original].ToString(), this.GARRERIAMain.UserInfo.UserID, this.GARRERIAMain.UserInfo.ClientMachineName));
                    }
                }
            }
        }
    }
}
