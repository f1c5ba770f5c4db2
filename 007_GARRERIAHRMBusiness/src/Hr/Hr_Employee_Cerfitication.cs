/*
 * Holds the certification records of employees in one table of a shared DataSet, together with
 * lookup tables for classifications, exceptions, specialisms, education and language levels.
 * Constructors store the employee id and key, then call LoadData and LoadFields. LoadData picks a
 * query from the employee id and IS_UPDATE, fills DataSet under TableName, rebinds DataTable and
 * pulls the lookup tables in through LoadOtherDm. New and copied rows are stamped with the
 * employee, the key and a number derived from contract training rows. UpdateData either logs each
 * pending row change and defers to the base save, or writes the object into JSON data keyed by
 * FrKeyJsonData.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR

{
    public class Hr_Employee_Cerfitication : ObjectBase
    {
        /// <summary>
        /// Copied into FR_KEY of every row created by AddNew for a single employee; set by the
        /// three-argument constructor or through Fr_key.
        /// </summary>
        private Guid _fr_key;

        /// <summary>
        /// Empty until the first JSON save, which generates a Guid and keeps it here, so later
        /// saves update that same JSON entry instead of adding another; "new" hides a member of the
        /// same name on the base class.
        /// </summary>
        public new string FrKeyJsonData = string.Empty;
        /// <summary>
        /// Chooses the save path in UpdateData: false logs changes and saves through the base
        /// class, true writes the object into JSON data instead.
        /// </summary>
        public bool IsloadFromJsonData = false;
        /// <summary>
        /// When true, LoadData discards the employee-based command and runs the plan query filtered
        /// by YEAR_PLAN.
        /// </summary>
        public bool IS_UPDATE = false;
        /// <summary>
        /// Passed to UpdateJsonDataFromObjectBase on every JSON save after the first.
        /// </summary>
        public int Step_ID = 0;
        /// <summary>
        /// Defaults to the current year at construction time and is read only by LoadData when
        /// IS_UPDATE is set.
        /// </summary>
        public int YEAR_PLAN = DateTime.Now.Year;

        /// <summary>
        /// Drives the query in LoadData: empty loads no rows, a multi-choice value loads from the
        /// _MULTI table, and any other value filters by employee; it is also written into new rows.
        /// </summary>
        private string _employee_id = string.Empty;

        /// <summary>
        /// With isempty true, LoadData is skipped and DataTable stays unset until LoadData or
        /// LoadEmptyData runs; field metadata is loaded either way.
        /// </summary>
        public Hr_Employee_Cerfitication(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Cerfitication")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as above, but nodanhmuc goes to the base class, and LoadOtherDm reads it back
        /// through NoDanhmuc to skip all lookup tables.
        /// </summary>
        public Hr_Employee_Cerfitication(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Employee_Cerfitication", nodanhmuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// The key is stored before LoadData, so rows later created by AddNew carry it in FR_KEY.
        /// </summary>
        public Hr_Employee_Cerfitication(GARRERIAMain ftsmain, string employee_id, Guid _fr_key)
            : base(ftsmain, "Hr_Employee_Cerfitication")
        {
            this._employee_id = employee_id;
            this._fr_key = _fr_key;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Works on a caller-supplied DataSet: the certification table is loaded into it, and
        /// lookup tables already present there are not reloaded by LoadOtherDm.
        /// </summary>
        public Hr_Employee_Cerfitication(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, "Hr_Employee_Cerfitication")
        {
            this._employee_id = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// LoadFields runs before LoadData here, the reverse of the other constructors; _fr_key
        /// stays Guid.Empty unless Fr_key is set later.
        /// </summary>
        public Hr_Employee_Cerfitication(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "Hr_Employee_Cerfitication")
        {
            this._employee_id = employee_id;

            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Changing the key affects only rows added afterwards; existing rows keep their FR_KEY
        /// value.
        /// </summary>
        public Guid Fr_key
        {
            set { _fr_key = value; }
            get { return _fr_key; }
        }
        /// <summary>
        /// The setter does not reload; call LoadData afterwards to query the new employee.
        /// </summary>
        public string EMPLOYEE_ID
        {
            set { _employee_id = value; }
            get { return _employee_id; }
        }

        /// <summary>
        /// Rebuilds the field metadata list from scratch on every call, one entry per column with
        /// its DbType, fetched from the field manager by TableName.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ID", DbType.Int64, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "START_DATE", DbType.DateTime, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "END_DATE", DbType.DateTime, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CERTIFICATION_TYPE", DbType.Int64, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CERTIFICATION_DATE", DbType.DateTime, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "RESULT", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LEFT_REASON_ID", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CERTIFICATION_ID", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CERTIFICATION_NAME", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CENTER_ID", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "RESULT_REMARK", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CLASSIFICATION_ID_PRE", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CLASSIFICATION_ID", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SPECIALIZED_ID_PRE", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SPECIALIZED_ID", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SPECIALIZED_LEVEL", DbType.String, false));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXCEPT_ID", DbType.String, false));



            // ID stays described in FieldCollection but is named in ExcludedFieldList, which the
            // base class reads.
            ExcludedFieldList = "ID,";
        }

        /// <summary>
        /// Only one of the two permission fields is set per call, chosen by IsCheckSecurityNew.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CERFITICATION;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_CERFITICATION;
        }

        /// <summary>
        /// Each lookup table is loaded only if DataSet has no table of that name yet, so repeated
        /// LoadData calls and shared DataSets do not reload it; with NoDanhmuc set, nothing is
        /// loaded. Each localized table is ordered by its own id column.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Dm_Cer_Classification") < 0)
                {
                    DataTable tableName = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Cer_Classification", "ORDER BY CLASSIFICATION_ID", "OrderByName");
                }
                if (DataSet.Tables.IndexOf("Dm_Cer_Except") < 0)
                {
                    DataTable tableName = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Cer_Except", "ORDER BY EXCEPT_ID", "OrderByName");
                }
                if (DataSet.Tables.IndexOf("Dm_Cer_Specialized") < 0)
                {
                    DataTable tableName4 = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Cer_Specialized", "ORDER BY SPECIALIZED_ID", "OrderByName");
                }
                if (DataSet.Tables.IndexOf("Dm_Education_Level") < 0)
                {
                    DataTable tableName5 = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Education_Level", "ORDER BY EDUCATION_LEVEL_ID", "OrderByName");
                }
                if (DataSet.Tables.IndexOf("Dm_Education_Type") < 0)
                {
                    DataTable tableName6 = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Education_Type", "ORDER BY EDUCATION_TYPE_ID", "OrderByName");
                }
                if (DataSet.Tables.IndexOf("Dm_Lang_Level") < 0)
                {
                    DataTable tableName7 = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Lang_Level", "ORDER BY LANG_LEVEL_ID", "OrderByName");
                }
                if (DataSet.Tables.IndexOf("Dm_Certification") < 0)
                {
                    DataTable tableName8 = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Certification", "ORDER BY CERTIFICATION_ID", "OrderByName");
                }
                if (DataSet.Tables.IndexOf("Dm_Lang_Type") < 0)
                {
                    // Adds a copy of the main object's organization table, so edits made through
                    // this DataSet do not reach the shared table.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, reloads five lookup tables every time and ignores NoDanhmuc; the
        /// organization copy is added only when no table with its name exists.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable Dm_Cer_Classification = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Cer_Classification", "ORDER BY CLASSIFICATION_ID", "OrderByName");
            DataTable Dm_Cer_Except = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Cer_Except", "ORDER BY EXCEPT_ID", "OrderByName");
            DataTable Dm_Cer_Specialized = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Cer_Specialized", "ORDER BY SPECIALIZED_ID", "OrderByName");
            DataTable Dm_Education_Level = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Education_Level", "ORDER BY EDUCATION_LEVEL_ID", "OrderByName");
            DataTable Dm_Lang_Level = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Lang_Level", "ORDER BY LANG_LEVEL_ID", "OrderByName");

            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
        }

        /// <summary>
        /// Query choice: a multi-choice id loads the whole _MULTI table unfiltered, a plain id
        /// loads that employee's rows newest START_DATE first, and an empty id uses WHERE 1
        /// &lt;&gt; 1, which returns the schema with zero rows so the table exists for AddNew. Any
        /// exception is rethrown to the caller.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                DbCommand dbCommand;

                string sql = string.Empty;

                if (StringEx.IsContainMultiChoice(_employee_id.Trim()))
                {
                    sql = "SELECT * FROM " + TableName + "_MULTI ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                }
                else if (!string.Empty.Equals(_employee_id))
                {
                    sql = TableProperty.SELECT + TableName + " ";
                    sql += "WHERE ";
                    sql += "EMPLOYEE_ID = @EMPLOYEE_ID ";
                    sql += "ORDER BY ";
                    sql += "START_DATE DESC";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // The employee id goes in as a parameter, not concatenated into the SQL text.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, _employee_id);
                }
                else
                {
                    sql = TableProperty.SELECT + TableName + " WHERE 1 <> 1 ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                }

                // Replaces whichever command was built above, so IS_UPDATE takes precedence over
                // the employee id; YEAR_PLAN is passed as a string parameter.
                if (IS_UPDATE)
                {
                    sql = "SELECT PE.* FROM Hr_Employee_Cerfitication PE WHERE EMPLOYEE_ID IN (SELECT Dm_Employee.EMPLOYEE_ID FROM Dm_Employee INNER JOIN Dm_Employee_Plan WITH (NOLOCK) ON Dm_Employee.EMPLOYEE_ID = Dm_Employee_Plan.EMPLOYEE_ID AND Dm_Employee_Plan.YEAR_PLAN = @YEAR_PLAN WHERE Dm_Employee.LEFT_DATE >= '2999-12-31') OR EXISTS (SELECT TOP 1000 T.EMPLOYEE_ID FROM (SELECT DISTINCT EMPLOYEE_ID FROM Dm_Employee_Plan WHERE YEAR_PLAN = @YEAR_PLAN AND IS_UPDATE = 1)";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "YEAR_PLAN", DbType.String, YEAR_PLAN);
                }

                // Existing rows are cleared first so rows from an earlier load do not remain
                // beside the new ones.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                // The reference is taken again from DataSet because on the first load the table
                // only exists after LoadDataSet.
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Always loads the empty schema-only result, whatever _employee_id and IS_UPDATE hold,
        /// then ensures the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql;
            DbCommand dbCommand;
            sql = TableProperty.SELECT + TableName + " ";
            sql = sql + "WHERE 1 <> 1 ";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// For a single employee the new row gets EMPLOYEE_ID, FR_KEY and EXCEPT_ID from
        /// GetID_FromRoot; for the multi-choice value the row is returned as the base class created
        /// it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();

            if (StringEx.NotEquals(_employee_id.Trim(), StringEx.MULTIPLE_CHOICE))
            {
                row["EMPLOYEE_ID"] = _employee_id;
                row["FR_KEY"] = _fr_key;
                row["EXCEPT_ID"] = GetID_FromRoot(GARRERIAMain, _employee_id);

                row.EndEdit();
            }
            return row;
        }

        /// <summary>
        /// The copy keeps the values copied by the base class except EXCEPT_ID, which is computed
        /// again for the current employee.
        /// </summary>
        public override DataRow CopyRecord(DataRow row)
        {
            DataRow rtnRow = base.CopyRecord(row);

            if (StringEx.NotEquals(_employee_id.Trim(), StringEx.MULTIPLE_CHOICE))
            {
                rtnRow["EXCEPT_ID"] = GetID_FromRoot(GARRERIAMain, _employee_id);

                rtnRow.EndEdit();
            }
            return rtnRow;
        }

        public override void UpdateData()
        {
            if (!IsloadFromJsonData)
            {
                // updateLog runs first so it sees the pending row states before base.UpdateData
                // saves them.
                updateLog();
                base.UpdateData();
            }
            else
            {
                // First JSON save: a new Guid is generated, kept in FrKeyJsonData and used to add
                // the entry; later saves update the entry under that key with Step_ID.
                Json_Data jsonData = new Json_Data(GARRERIAMain, true);
                if (StringEx.Equals(this.FrKeyJsonData, string.Empty))
                {
                    FrKeyJsonData = Guid.NewGuid().ToString();
                    jsonData.AddToTable(this, "", "", Guid.Parse(FrKeyJsonData), true);
                }
                else
                {
                    jsonData.UpdateJsonDataFromObjectBase(this, this.FrKeyJsonData, Step_ID);
                }
            }
        }

        /// <summary>
        /// Writes one log entry per pending change: Added rows as ADD, Modified rows as EDIT, and
        /// rows that IsValidRow rejects as DELETE. Valid unchanged rows produce no entry. Deletions
        /// read ID and EMPLOYEE_ID from the Original version, which a deleted DataRow still holds
        /// while its current values cannot be read.
        /// </summary>
        private void updateLog()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (IsValidRow(dr))
                    {
                        if (dr.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, ActionType.ADD, CommonLog.Insert(TableName, "HR", dr["ID"].ToString(), dr["EMPLOYEE_ID"].ToString(), "", "", GARRERIAMain.UserInfo.UserID, GARRERIAMain.UserInfo.LoginTime.ToString(), GARRERIAMain.UserInfo.ClientMachineName), true);
                            
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, ActionType.EDIT, CommonLog.Update(TableName, "HR", dr["ID"].ToString(), dr["EMPLOYEE_ID"].ToString(), "", "", string.Empty, GARRERIAMain.UserInfo.UserID, GARRERIAMain.UserInfo.LoginTime.ToString(), GARRERIAMain.UserInfo.ClientMachineName), true);
                            
                        }
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.DELETE, CommonLog.Delete(TableName, "HR", dr["ID", DataRowVersion.Original].ToString(), dr["EMPLOYEE_ID", DataRowVersion.Original].ToString(), "", "", string.Empty, GARRERIAMain.UserInfo.UserID, GARRERIAMain.UserInfo.LoginTime.ToString(), GARRERIAMain.UserInfo.ClientMachineName), true);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the employee's contract training rows ordered by START_DATE ascending, takes a
        /// value from the earliest row and adds one; for example 4 gives 5. With no rows the result
        /// is 0.
        /// </summary>
        private int GetID_FromRoot(GARRERIAMain ftsmain, string employee_id)
        {
            string sql = TableProperty.SELECT + "ID FROM Hr_Recruit_Contract_Training WITH (NOLOCK) ";
            sql += "WHERE EMPLOYEE_ID = @EMPLOYEE_ID ";
            sql += "ORDER BY START_DATE";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, employee_id);
            DataTable myTable = ftsmain.DbMain.LoadDataTable(dbCommand, "ID");

            if (myTable.Rows.Count > 0)
            {
                return Convert.ToInt32(myTable.Rows[0]["EXCEPT_ID"]) + 1;
            }

            return 0;
        }

        /// <summary>
        /// Returns the trimmed CERTIFICATION_NAME of the employee's passed record in the given
        /// specialism with the highest CERTIFICATION_TYPE, or "" when none match. The pass value is
        /// embedded in the SQL text while the ids are parameters.
        /// </summary>
        public static string Get_Result_Certification_Max(GARRERIAMain ftsmain, string employee_id, string spectalized_id)
        {
            string sql = string.Concat("SELECT CERTIFICATION_NAME FROM Hr_Employee_Cerfitication WITH (NOLOCK) WHERE ",
            "EMPLOYEE_ID = @EMPLOYEE_ID AND ",
            "RESULT = '", DelegateCollection.EMPLOYEE_TRAIN_PASS, "' AND ",
            "SPECIALIZED_ID = @SPECIALIZED_ID ",
            "ORDER BY CERTIFICATION_TYPE DESC");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(dbCommand, "SPECIALIZED_ID", DbType.String, spectalized_id);
            DataTable myTable = ftsmain.DbMain.LoadDataTable(dbCommand, "GET_RESULT");
            string result = "";
            if (myTable.Rows.Count > 0)
            {
                result = myTable.Rows[0]["CERTIFICATION_NAME"].ToString().Trim();
            }
            return result;

        }

        /// <summary>
        /// Takes the employee's row with the highest CERTIFICATION_TYPE and returns SPECIALIZED_ID,
        /// the type's name looked up in Dm_Certification, and RESULT joined by "|", for example
        /// "A|B|C"; returns "" when the employee has none.
        /// </summary>
        public static string Get_Certification_Id_Max(GARRERIAMain ftsmain, string employee_id)
        {
            string sql = string.Concat("SELECT SPECIALIZED_ID, CERTIFICATION_TYPE, RESULT FROM Hr_Employee_Cerfitication WITH (NOLOCK) WHERE ",
            "EMPLOYEE_ID = @EMPLOYEE_ID ",
            "ORDER BY CERTIFICATION_TYPE DESC");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, employee_id);
            DataTable myTable = ftsmain.DbMain.LoadDataTable(dbCommand, "GET_RESULT");
            if (myTable.Rows.Count > 0)
            {
                string SPECIALIZED_ID = myTable.Rows[0]["SPECIALIZED_ID"].ToString().Trim();
                string CERTIFICATION_TYPE_NAME = Dm_Certification.GetCertification_Name(ftsmain, myTable.Rows[0]["CERTIFICATION_TYPE"].ToString().Trim());

                string result = myTable.Rows[0]["RESULT"].ToString().Trim();
                return SPECIALIZED_ID + "|" + CERTIFICATION_TYPE_NAME + "|" + result;
            }
            return "";

        }

        /// <summary>
        /// Joins every CERTIFICATION_NAME of the employee with ", " in the order the database
        /// returns them, since there is no ORDER BY. The ref parameter receives the first row's
        /// name. For rows X, Y, Z the result is "X, Y, Z" and certification_name_max is "X"; with
        /// no rows both are empty.
        /// </summary>
        public static string Get_All_Certification_Name(GARRERIAMain ftsmain, string employee_id, ref string certification_name_max)
        {
            string sql = string.Concat("SELECT CERTIFICATION_NAME FROM Hr_Employee_Cerfitication WITH (NOLOCK) WHERE ",
            "EMPLOYEE_ID = @EMPLOYEE_ID ");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, employee_id);
            DataTable myTable = ftsmain.DbMain.LoadDataTable(dbCommand, "Hr_Employee_Cerfitication");
            string result = string.Empty;
            string certification_name = string.Empty;
            string each = ", ";
            for (int i = 0; i < myTable.Rows.Count; i = i + 1)
            {
                if (i == 0)
                {
                    certification_name = myTable.Rows[i]["CERTIFICATION_NAME"].ToString().Trim();
                    result = certification_name;
                }
                else
                {
                    result = result + each + myTable.Rows[i]["CERTIFICATION_NAME"].ToString().Trim();
                }

            }
            certification_name_max = certification_name;
            return result;

        }

        /// <summary>
        /// Loads the active, mandatory certification ids for the position, reloads this employee's
        /// records, and adds one placeholder row for each required certification the employee does
        /// not yet have. The rows come from NewRow rather than AddNew, so EMPLOYEE_ID, FR_KEY and
        /// EXCEPT_ID are not stamped here.
        /// </summary>
        public void GetCertificationEmployee(string Position_Id, string Employee_Id)
        {
            string sql = @"     SELECT CERTIFICATION_ID
                                  FROM Hr_Recruit_Position_Cer WITH (NOLOCK)
                                 WHERE POSITION_ID = @POSITION_ID AND STATUS_CODE = 'A' AND IS_MANDATORY = 1";
            DbCommand myCMD = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(myCMD, "POSITION_ID", DbType.String, Position_Id);
            GARRERIAMain.DbMain.AddInParameter(myCMD, "EMPLOYEE_ID", DbType.String, Employee_Id);
            DataTable dtPosition_Cer = GARRERIAMain.DbMain.LoadDataTable(myCMD, "Hr_Recruit_Position");

            // The employee id must be set before LoadData so the reload filters by this employee,
            // unless IS_UPDATE switches to the plan query.
            this._employee_id = Employee_Id;
            LoadData();

            DataTable = DataSet.Tables[TableName];
            foreach (DataRow drPosition_Cer in dtPosition_Cer.Rows)
            {
                // Apostrophes are doubled so an id containing a quote still forms a valid
                // DataTable.Select filter; an empty match means the certification is missing.
                if (DataTable.Select("CERTIFICATION_ID = '" + drPosition_Cer["CERTIFICATION_ID"].ToString().Replace("'", "''") + "'").Length <= 0)
                {
                    DataRow newRow = DataTable.NewRow();
                    // Placeholder rows get a fixed default date and empty text fields rather than
                    // nulls.
                    newRow["CERTIFICATION_DATE"] = new DateTime(1900, 1, 1, 0, 0, 0);
                    newRow["LEFT_REASON_ID"] = string.Empty;
                    newRow["CERTIFICATION_ID"] = drPosition_Cer["CERTIFICATION_ID"];
                    newRow["RESULT"] = string.Empty;
                    newRow["CENTER_ID"] = string.Empty;
                    newRow["RESULT_REMARK"] = string.Empty;
                    newRow["SPECIALIZED_ID"] = string.Empty;
                    DataTable.Rows.Add(newRow);
                }
            }
        }
    }
}
