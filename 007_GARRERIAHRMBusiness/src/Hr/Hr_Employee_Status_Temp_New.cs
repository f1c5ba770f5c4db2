/*
 * Loads, shapes and creates rows of a temporary employee-status table inside the shared DataSet
 * inherited from ObjectBase. Each constructor optionally calls LoadData and then always calls
 * LoadFields. LoadData and LoadDataByFrkey read the table left-joined to COM_SETTING_DATA_ROLE and
 * filter it by a key. LoadEmptyData loads only the schema, fills Status_Is_Working and then calls
 * LoadOtherDm for the lookup tables. Both AddNew overloads stamp audit and draft values and share
 * dtNextRecord, which moves forward one day per call so that successive rows get consecutive
 * DATE_TO dates.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using System;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.JobOfferManagement;

    public partial class Hr_Employee_Status_Temp_New : ObjectBase
    {
        #region Fields
        //Dieu kien de tim kiem nhung bang ghi
        public Guid fr_key;
        /// <summary>
        /// Second filter key. LoadData uses it only when fr_key matches the "no key" reference
        /// value, and AddNew() copies it into each new row.
        /// </summary>
        public Guid fr_key_info;
        /// <summary>
        /// Date written to DATE_TO by AddNew. It is raised to dtserver.Date if it is earlier, then
        /// advanced one day after every AddNew call. Example: with dtserver on the 10th and this on
        /// the 8th, the first row gets the 10th and the next row gets the 11th.
        /// </summary>
        public DateTime dtNextRecord = DateTime.Today;
        /// <summary>
        /// Reference date, today by default. AddNew uses it as the lower bound for dtNextRecord and
        /// as the CREATED_DATE value.
        /// </summary>
        public DateTime dtserver = DateTime.Today;
        /// <summary>
        /// Copied into EMPLOYEE_ID by AddNew(); the column itself is listed in ExcludedFieldList by
        /// LoadFields.
        /// </summary>
        public string Employee_ID = string.Empty;

        /// <summary>
        /// Filled by LoadEmptyData from Dm_Employee_Status and stamped into rows by both AddNew
        /// overloads, so it stays empty until LoadEmptyData has run.
        /// </summary>
        public string Status_Is_Working = string.Empty;

        #endregion


        #region     Constructors
        /// <summary>
        /// When isempty is true the database read is skipped. LoadFields runs after LoadData, so at
        /// that point the field list has not yet been built.
        /// </summary>
        public Hr_Employee_Status_Temp_New(GARRERIAMain garreRiaMain, bool isempty)
            : base(garreRiaMain, Hr_Employee_Status_Temp_New.TABLE_NAME)
        {
            //Goi ham khoi tao tu cap cha
            if (!isempty)
            {
                // Runs before the caller can set fr_key or fr_key_info, so the filter uses
                // whatever values those fields hold at construction.
                this.LoadData();
            }
            this.LoadFields();
        }

        //Nap trinh DM de lay mau bao cao

        public Hr_Employee_Status_Temp_New(GARRERIAMain garreRiaMain, bool isempty, bool nodanhmuc)
            : base(garreRiaMain, Hr_Employee_Status_Temp_New.TABLE_NAME, nodanhmuc)
        {
            //Goi ham khoi tao tu cap cha
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        #endregion
        #region HAM TRUU TUONG TU CAP CHA

        //Ham config cac truong
        public override void LoadFields()
        {
            // Creates a new list on each call, so calling LoadFields again replaces the
            // configuration instead of appending duplicates.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();


            // The auto key is registered first; the remaining GetFieldInfo calls follow the same
            // pattern with the column's DbType and a flag.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_AUTO_KEY, DbType.Guid, true));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_FR_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_DATE_FROM, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_DATE_TO, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_STATUS_IS_WORKING, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_NEW_EMPLOYEE_STATUS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_UPDATE_SALARY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_NOTE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_STATUS_IS_WORKING, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_DEPARMENT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_PROJECT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_DEPENDANT_DEPENDANT_KEY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_DESIGNATION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_APPOINTMENT_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_LABOUR_CONTACT_START_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_SUB_DEPARMENT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_JOIN_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_LABOUR_CONTACT_END_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_COM_SETTING_DATA_DIVISION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_COM_SETTING_DATA_AREA_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_DATA_BRANCH_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_SPOUSE_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_IS_PART_TIME, DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_NOT_ID_CARD, DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_NATIVE_COUNTRY_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_MANAGER_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_EMPLOYEE_PRODUCTIVITY_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_CREATE_BY_FORM, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_RELEASE_IDCARD_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_RELEASE_IDCARD_PLACE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_WORK_LOCATION, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_LEVEL_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_JOB_POSITION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_CONTRACT_TYPE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_IS_RECRUITMENT_COST, DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_RECRUITMENT_COST, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_EMPLOYEE_RETURN_LEVEL_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_RECRUITMENT_INDENT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_AGENIO_RANK, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, COLUMN_MODIFIED_USER, DbType.String, false));

            // EMPLOYEE_ID is registered above but also named here as the excluded field; AddNew()
            // fills its value from the Employee_ID field.
            this.ExcludedFieldList = COLUMN_EMPLOYEE_ID;
        }

        public override void LoadData()
        {
            // Reference value compared against fr_key and fr_key_info to decide whether a key has
            // been supplied.
            Guid guid = new Guid();
            guid.NullGuid();
            // The left join keeps rows that have no matching COM_SETTING_DATA_ROLE row.
            string strCmd = "select * from " + this.TableName + "  left join " + COM_SETTING_DATA_ROLE + " on " + TableName + "." + COLUMN_FR_KEY + "=" + COM_SETTING_DATA_ROLE + "." + COLUMN_FR_KEY + " ";
            // fr_key takes precedence over fr_key_info. If neither differs from the reference
            // value, "1=0" returns no rows but still yields the column schema.
            if (fr_key != guid)
            {
                strCmd += " where " + " Fr_key  =" + GARRERIAMain.BuildParameterName(COLUMN_FR_KEY);
            }
            else if (fr_key_info != guid)
            {
                strCmd += " where " + " Fr_key_info  =" + GARRERIAMain.BuildParameterName(COLUMN_FR_KEY_INFO);
            }
            else
            {
                strCmd += " where " + " 1=0 ";
            }
            DbCommand sqlstringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
            // Both parameters are added whichever branch was taken; only the one named in the
            // where clause is referenced by the SQL.
            this.GARRERIAMain.DbMain.AddInParameter(sqlstringCommand, COLUMN_FR_KEY, DbType.Guid, fr_key);
            this.GARRERIAMain.DbMain.AddInParameter(sqlstringCommand, COLUMN_FR_KEY_INFO, DbType.Guid, fr_key_info);
            // Clears the rows already held in the table, so a reload replaces them instead of
            // adding to the rows from an earlier load.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(sqlstringCommand, this.DataSet, this.TableName);
        }
        public override void LoadEmptyData()
        {
            // top(0) returns the joined column layout with no rows, giving an empty table to add
            // new records to.
            string strCmd = "select top(0) * from " + this.TableName + "   left join " + COM_SETTING_DATA_ROLE + " on " + TableName + "." + COLUMN_FR_KEY + "=" + COM_SETTING_DATA_ROLE + "." + COLUMN_FR_KEY + " ";
            DbCommand sqlstringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(sqlstringCommand, this.DataSet, this.TableName);
            // Unlike LoadData, this also points the DataTable property at the loaded table.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Reuses an HR_EMPLOYEE table already in the DataSet when there is one; otherwise it
            // calls the overload that takes only GARRERIAMain.
            if (this.DataSet.Tables.IndexOf(HR_EMPLOYEE) >= 0)
            {
                Status_Is_Working = Dm_Employee_Status.GetEmployee_Status_IsWorking(this.GARRERIAMain, this.DataSet.Tables[HR_EMPLOYEE]);
            }
            else
            {
                Status_Is_Working = Dm_Employee_Status.GetEmployee_Status_IsWorking(this.GARRERIAMain);
            }
            // Runs after the status lookup, so an HR_EMPLOYEE table that LoadOtherDm loads here is
            // not used for Status_Is_Working in this call.
            LoadOtherDm();
        }
        /// <summary>
        /// The parameter shadows the fr_key_info field. The query always filters by the argument,
        /// ignores fr_key and has no "1=0" fallback.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key_info)
        {
            string strCmd = "select * from " + this.TableName + "  left join " + COM_SETTING_DATA_ROLE + " on " + TableName + "." + COLUMN_FR_KEY + "=" + COM_SETTING_DATA_ROLE + "." + COLUMN_FR_KEY + " " + " where " + " Fr_key_info  =" + GARRERIAMain.BuildParameterName(COLUMN_FR_KEY_INFO);
            DbCommand sqlstringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
            this.GARRERIAMain.DbMain.AddInParameter(sqlstringCommand, COLUMN_FR_KEY_INFO, DbType.Guid, fr_key_info);
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(sqlstringCommand, this.DataSet, this.TableName);
        }

        public override void LoadOtherDm()
        {
            // Lookup tables are loaded only when NoDanhmuc is false.
            if (!this.NoDanhmuc)
            {
                #region Quy trinh tuyển dụng
                // Each lookup table is loaded only if the DataSet does not already contain it, so
                // repeated calls do not reload or duplicate tables.
                if (this.DataSet.Tables.IndexOf(QUY_TRINH_TUYEN_DUNG) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, QUY_TRINH_TUYEN_DUNG, INITIAL_DATA_DIVISION, "ADMIN");
                }
                #endregion


                #region CAP BAC
                if (this.DataSet.Tables.IndexOf(JOB_LEVEL) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, JOB_LEVEL, INITIAL_DATA_DIVISION, "ADMIN");
                }
                #endregion


                #region HR EMPLOYEE
                if (this.DataSet.Tables.IndexOf(HR_EMPLOYEE) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_EMPLOYEE, INITIAL_DATA_DIVISION, "ADMIN");
                }
                #endregion


                #region BACK GROUND RETURN LEVEL
                if (this.DataSet.Tables.IndexOf(HR_BACK_GROUND_RETURN_LEVEL) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_BACK_GROUND_RETURN_LEVEL, INITIAL_DATA_DIVISION, "ADMIN");
                }
                #endregion

                #region DM EMPLOYEE STATUS
                if (this.DataSet.Tables.IndexOf(DM_EMPLOYEE_STATUS) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DM_EMPLOYEE_STATUS, INITIAL_DATA_DIVISION, "ADMIN");
                }
                #endregion

                #region COM_SETTING_DATA_DIVISION
                if (this.DataSet.Tables.IndexOf(COM_SETTING_DATA_DIVISION) < 0)
                {
                    // This lookup is loaded with this class's own division constant, whereas the
                    // others use INITIAL_DATA_DIVISION.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, COM_SETTING_DATA_DIVISION, HR_EMPLOYEE_STATUS_TEMP_NEW_DIVISION, "ADMIN");
                }
                #endregion

            }
        }
        #endregion

        /// <summary>
        /// Creates a blank draft row for the current keys and employee, filled from the fields set
        /// on this object and the current user's Local_network.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow add = base.AddNew();
            // Clamps the next date so that DATE_TO is never earlier than dtserver.Date.
            if (this.dtNextRecord.CompareTo(dtserver.Date) < 0)
            {
                this.dtNextRecord = dtserver.Date;
            }

            // DATE_FROM takes the current clock time, including the time of day, while
            // CREATED_DATE below uses dtserver.Date with no time part.
            add[COLUMN_DATE_FROM] = System.DateTime.Now;
            add[COLUMN_FR_KEY_INFO] = fr_key_info;
            add[COLUMN_FR_KEY] = fr_key;
            add[COLUMN_ROW_STATE] = Status_Row_State.Added;
            add[COLUMN_CREATED_USER] = GARRERIAMain.UserInfo.Local_network;
            add[COLUMN_MODIFIED_USER] = GARRERIAMain.UserInfo.Local_network;
            add[COLUMN_DATE_TO] = dtNextRecord;
            add[COLUMN_EMPLOYEE_ID] = Employee_ID;
            add[COLUMN_UPDATE_SALARY] = 0;
            add[COLUMN_STATUS_IS_WORKING] = Status_Is_Working;
            add[COLUMN_CREATED_DATE] = dtserver.Date;
            add[COLUMN_NEW_EMPLOYEE_STATUS] = string.Empty;
            // Every new row starts as DRAFT with UPDATE_SALARY 0 and an empty NEW_EMPLOYEE_STATUS.
            add[COLUMN_TRAN_STATUS] = Job_Tran_Status.DRAFT;
            add[COLUMN_NOTE] = "ADMIN";
            add.EndEdit();
            // Advances after the row is built, so the next call gets the following day.
            this.dtNextRecord = this.dtNextRecord.AddDays(1.0);
            return add;
        }

        /// <summary>
        /// Builds a draft row that mirrors an edit to the given source row and returns that draft.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            // The new row gets its own AUTO_KEY and links back to the source row through FR_KEY,
            // which takes the source's AUTO_KEY. It also gets a fresh FR_KEY_INFO.
            DataRow add = base.AddNew(row);
            if (this.dtNextRecord.CompareTo(dtserver.Date) < 0)
            {
                this.dtNextRecord = dtserver.Date;
            }
            add[COLUMN_AUTO_KEY] = Guid.NewGuid();
            add[COLUMN_FR_KEY] = row[COLUMN_AUTO_KEY];
            add[COLUMN_DATE_FROM] = DateTime.Now;
            add[COLUMN_FR_KEY_INFO] = Guid.NewGuid();
            // The source row's DataRowState picks the ROW_STATE marker. Added fills the full
            // defaults and Modified only marks the row. Every other state, including Unchanged and
            // Detached, is marked Deleted.
            if (row.RowState == DataRowState.Added)
            {
                // Only the Added branch writes DATE_TO, but dtNextRecord still advances by one day
                // after every call.
                add[COLUMN_DATE_TO] = dtNextRecord;
                add[COLUMN_ROW_STATE] = Status_Row_State.Added;
                add[COLUMN_STATUS_IS_WORKING] = Status_Is_Working;
                add[COLUMN_CREATED_DATE] = dtserver.Date;
                add[COLUMN_NEW_EMPLOYEE_STATUS] = string.Empty;
            }
            else if (row.RowState == DataRowState.Modified)
            {
                add[COLUMN_ROW_STATE] = Status_Row_State.Modifiled;
            }
            else
            {
                add[COLUMN_ROW_STATE] = Status_Row_State.Deleted;

            }
            add[COLUMN_CREATED_USER] = GARRERIAMain.UserInfo.Local_network;
            add[COLUMN_MODIFIED_USER] = GARRERIAMain.UserInfo.Local_network;
            add[COLUMN_UPDATE_SALARY] = 0;
            add[COLUMN_TRAN_STATUS] = Job_Tran_Status.DRAFT;
            add[COLUMN_NOTE] = "ADMIN";
            // Approval starts at level 0 with no confirming user. The *_USERS columns take UserID,
            // while CREATED_USER and MODIFIED_USER take Local_network.
            add[COLUMN_CONFIRM_LEVEL] = 0;
            add[COLUMN_MODIFIED_USERS] = GARRERIAMain.UserInfo.UserID;
            add[COLUMN_CREATED_USERS] = GARRERIAMain.UserInfo.UserID;
            add[COLUMN_CONFIRM_USER_ID] = string.Empty;
            add.EndEdit();
            this.dtNextRecord = this.dtNextRecord.AddDays(1.0);
            return add;
        }

        public override void SetRole()
        {
            // Chooses which permission field to set based on the security mode. Only one of
            // mMIRORIAFunction and GARRERIAFunction is assigned per call.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_STATUS_TEMP_NEW;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_TEMP_NEW;
            }
        }
    }



}
