/*
 * Loads, edits and saves an employee's qualification records from the HR_Employee_Qualification
 * table, using the ObjectBase data layer. The constructors set the employee filter and date
 * window, then call LoadData to fill DataTable and LoadFields to declare column metadata.
 * LoadOtherDm and RefreshDm put lookup tables into the shared DataSet, and the two colour helpers
 * read rows from two of those tables. AddNew, UpdateData and DeleteRow wrap the base editing
 * calls: they stamp defaults and audit columns and limit who may delete a row. CheckBusinessRules
 * rejects any live row whose Name and Content are both empty.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System.Collections.Generic;
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Employee_Qualification : ObjectBase
    {
        #region Thuc tinh Load thong tin
        public bool check_businessRule;
        /// <summary>
        /// Date window that bounds the approval query in LoadData; AddNew also copies it into each
        /// new row.
        /// </summary>
        private DateTime _Start_date;
        private DateTime _End_date;
        /// <summary>
        /// Employee filter read by LoadData, LoadOtherDm and RefreshDm; an APPROVAL-prefixed value
        /// longer than 20 characters selects the date-window query instead.
        /// </summary>
        private string _EMPLOYEE_ID;

        public DateTime Start_date { get => _Start_date; set => _Start_date = value; }
        public DateTime End_date { get => _End_date; set => _End_date = value; }
        public string EMPLOYEE_ID { get => _EMPLOYEE_ID; set => _EMPLOYEE_ID = value; }
        #endregion
        #region Khoi tao he thong

        /// <summary>
        /// Khoi tao co so du lieu
        /// </summary>
        /// <param name="ftsmain">Lop database</param>
        public Hr_Employee_Qualification(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_Employee_Qualification")
        {
            // EMPLOYEE_ID is still null here, so LoadData takes its WHERE 0=1 branch and yields an
            // empty table that carries only the schema.
            LoadData();
            LoadFields();
        }

        public Hr_Employee_Qualification(GARRERIAMain ftsmain, string employee_id, DateTime start_date, DateTime end_date)
            : base(ftsmain, "HR_Employee_Qualification")
        {
            // The filter and window must be assigned before LoadData runs, because LoadData reads
            // all three values.
            EMPLOYEE_ID = employee_id;
            Start_date = start_date;
            End_date = end_date;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khoi tao cac truong
        /// </summary>
        public override void LoadFields()
        {
            // Builds a new list on every call, so calling this again replaces the column metadata
            // instead of adding to it.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Content", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMPORTANT_DEGREE_ID_Value", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMPORTANT_DEGREE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEGREE_OF_DELAY_ID_Value", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEGREE_OF_DELAY_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEES_KNOW_ID_Value", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEES_KNOW_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEES_BEHAVE_ID_Value", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEES_BEHAVE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_coefficient", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_version_number", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Data_period", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Manager_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCK", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_DOWLOAD", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CAUSE_DATE", DbType.DateTime, true));

        }

        /// <summary>
        /// kiem tra cac luat truoc khi cap nhat vao co so du lieu.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first; a failure there stops this method before the row loop starts.
            base.CheckBusinessRules();
            // One-based position counted only over rows that are not deleted. For example, with
            // rows [deleted, valid, no Name and no Content], the deleted row is skipped without
            // counting, the valid row moves RowSort to 2, and the third row throws with 2.
            int RowSort = 1;
            foreach (DataRow Row in DataTable.Rows)
            {
                if (Row.RowState != DataRowState.Deleted)
                {
                    // ToString on a DBNull cell gives an empty string, so a null Name is treated
                    // as empty. The first row that breaks the rule throws, and later rows are not
                    // checked.
                    if (Row["NAME"].ToString() == string.Empty)
                    {
                        if (Row["Content"].ToString() == string.Empty)
                        {
                            throw new GARRERIAException(null, "STA00111", TableName, "Content", RowSort);
                        }
                    }
                    RowSort += 1;
                }
            }
        }

        #endregion

        #region Thiet lap quyen truy cap
        
        /// <summary>
        /// Thiết lập các quyền sử dụng
        /// </summary>
        public override void SetRole()
        {
            // The security mode chooses which of the two permission properties is assigned; the
            // other one is left unset.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_QUALIFICATION;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_QUALIFICATION;
            }
        }
        #endregion

        #region Kiem tra cac bang tham chieu
        /// <summary>
        /// Load các danh mục tham chiếu
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet lacks it, so repeated calls reuse
            // tables already loaded; RefreshDm forces a reload.
            if (DataSet.Tables.IndexOf("HR_Employee_Qualification_DM") < 0)
            {
                var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Employee_Qualification_DM", "ID", "Name");
            }
            if (DataSet.Tables.IndexOf("CAT_IMPORTANCE_ASSESSMENT") < 0)
            {
                var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CAT_IMPORTANCE_ASSESSMENT", "ID", "Name");
            }
            if (DataSet.Tables.IndexOf("CAT_TYPE_EVALUATION_CLASSIFICATION") < 0)
            {
                var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CAT_TYPE_EVALUATION_CLASSIFICATION", "ID", "Name");
            }
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_IMPORTANT_DEGREE") < 0)
            {
                var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_IMPORTANT_DEGREE", "ID", "Name");
            }
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_DEGREE_OF_DELAY") < 0)
            {
                var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_DEGREE_OF_DELAY", "ID", "Name");
            }
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_BASIC") < 0)
            {
                // Single quotes are doubled so an ID that contains a quote stays inside the string
                // literal. A null ID becomes an empty string, which keeps Replace from throwing.
                // Because this load is skipped once the table exists, a later change to
                // EMPLOYEE_ID has no effect here until RefreshDm runs.
                string sql = "select * from HR_EMPLOYEE_BASIC where EMPLOYEE_ID = '" + (EMPLOYEE_ID ?? string.Empty).Replace("'", "''") + "'";
                var dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_EMPLOYEE_BASIC", sql);
            }
            if (DataSet.Tables.IndexOf("HR_EVALUATION_CLASSIFICATION_ID") < 0)
            {
                var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EVALUATION_CLASSIFICATION_ID", "ID", "NAME");
            }
        }
        /// <summary>
        /// Reloads all seven reference tables whether or not they are present, including the
        /// HR_EMPLOYEE_BASIC row for the current EMPLOYEE_ID.
        /// </summary>
        public override void RefreshDm()
        {
            var dt0 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Employee_Qualification_DM", "ID", "Name");
            var dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CAT_IMPORTANCE_ASSESSMENT", "ID", "Name");
            var dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CAT_TYPE_EVALUATION_CLASSIFICATION", "ID", "Name");
            var dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_IMPORTANT_DEGREE", "ID", "Name");
            var dt4 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_DEGREE_OF_DELAY", "ID", "Name");
            var dt6 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EVALUATION_CLASSIFICATION_ID", "ID", "NAME");
            string sql = "select * from HR_EMPLOYEE_BASIC where EMPLOYEE_ID = '" + (EMPLOYEE_ID ?? string.Empty).Replace("'", "''") + "'";
            var dt5 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_EMPLOYEE_BASIC", sql);
        }
        #endregion
        #region Xu ly cac logic lien quan den view: Load - AddNew - UpdateData - DeleteRow
        /// <summary>
        /// Lay danh sach cac dong du lie tu ma he thong
        /// </summary>
        public override void LoadData()
        {
            string sqlCommand = string.Empty;
            DbCommand DbCommand = null;
            // Both tests must pass: an ID that starts with APPROVAL but is 20 characters or
            // shorter falls through to the plain per-employee query.
            if (EMPLOYEE_ID != null && EMPLOYEE_ID.Length > 20)
            {
                if (EMPLOYEE_ID.StartsWith("APPROVAL"))
                {
                    // The thirteen pieces form an employee match plus two date clauses. Let A be
                    // the name built for START_DATE and B the one built for END_DATE. The clauses
                    // read (A <= start AND B >= start) OR (A >= start AND A <= end), which is an
                    // overlap test of [A,B] against the window. With a window of 1 Feb to 31 Mar,
                    // a period of 15 Jan to 10 Feb passes the first clause and one starting 1 Mar
                    // passes the second.
                    var conditionApproval = new string[13];
                    conditionApproval[0] = "SELECT * FROM ";
                    conditionApproval[1] = TableName;
                    conditionApproval[2] = " WHERE ";
                    conditionApproval[3] = GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
                    conditionApproval[4] = "=@EMPLOYEE_ID AND ((";
                    conditionApproval[5] = GARRERIAMain.BuildParameterName("START_DATE");
                    conditionApproval[6] = "<=@START_DATE AND ";
                    conditionApproval[7] = GARRERIAMain.BuildParameterName("END_DATE");
                    conditionApproval[8] = ">=@START_DATE) OR (";
                    conditionApproval[9] = GARRERIAMain.BuildParameterName("START_DATE");
                    conditionApproval[10] = ">=@START_DATE AND ";
                    conditionApproval[11] = GARRERIAMain.BuildParameterName("START_DATE");
                    conditionApproval[12] = "<=@END_DATE))";
                    sqlCommand = string.Concat(conditionApproval);
                    DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(DbCommand, "EMPLOYEE_ID", DbType.String, EMPLOYEE_ID);
                    GARRERIAMain.DbMain.AddInParameter(DbCommand, "START_DATE", DbType.DateTime, Start_date);
                    GARRERIAMain.DbMain.AddInParameter(DbCommand, "END_DATE", DbType.DateTime, End_date);
                    // The table is cleared before the fill so that afterwards it holds only this
                    // query's result.
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
                    // DataTable is pointed at the DataSet table because the fill may have created
                    // that table.
                    DataTable = DataSet.Tables[TableName];

                    // The approval path also reloads HR_EMPLOYEE_BASIC for the same ID, then
                    // returns so that the plain queries below do not overwrite the result.
                    sqlCommand = ObjectUtils.FormatCommand("SELECT * FROM {0} w WHERE w.{1}=@{1}", "HR_EMPLOYEE_BASIC", "EMPLOYEE_ID");
                    DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(DbCommand, "EMPLOYEE_ID", DbType.String, EMPLOYEE_ID);
                    if (DataSet.Tables["HR_EMPLOYEE_BASIC"] != null)
                    {
                        DataSet.Tables["HR_EMPLOYEE_BASIC"].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, "HR_EMPLOYEE_BASIC");
                    return;
                }
            }
            if (!string.IsNullOrEmpty(EMPLOYEE_ID))
                {
                    sqlCommand = ObjectUtils.FormatCommand("SELECT * FROM {0} w WHERE w.{1}=@{1}", TableName, "EMPLOYEE_ID");
                    DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(DbCommand, "EMPLOYEE_ID", DbType.String, EMPLOYEE_ID);
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
                else
                {
                    // WHERE 0=1 returns no rows but still gives the columns, so AddNew has a
                    // schema to build rows from when no employee is set.
                    sqlCommand = ObjectUtils.FormatCommand("SELECT * FROM {0} {1}", TableName, "WHERE 0=1");
                    DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];

                }
            
        }
        /// <summary>
        /// Cap nhat du lieu tu view vao co so du lieu
        /// </summary>
        public override void UpdateData()
        {
            // Only Modified rows get the audit stamp here. Added rows keep the UPDATE_BY that
            // AddNew set and get no UPDATE_DATE from this loop.
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Modified)
                {
                    row["UPDATE_DATE"] = DateTime.Now;

                    // When the current user has no employee ID, the row's existing UPDATE_BY value
                    // is kept.
                    if(GARRERIAMain.UserInfo.EmployeeId != null)
                    {
                        row["UPDATE_BY"] = GARRERIAMain.UserInfo.EmployeeId;
                    }
                    
                    row.EndEdit();
                }
            }
            // Persisting happens in the base only after every modified row has been stamped.
            base.UpdateData();
        }

        /// <summary>
        /// Khoi tao cac gia tri mac dinh don gian tren luoi nhap.
        /// </summary>
        /// <returns>Dong du lieu bang ToDataRow</returns>
        public override DataRow AddNew()
        {
            // Data_period 0 and Manager_ID set to the current user are exactly the two conditions
            // DeleteRow checks, so the creator can delete the row until Data_period changes.
            DataRow newRow = base.AddNew();
            newRow["EMPLOYEE_ID"] = EMPLOYEE_ID;
            newRow["Data_period"] = Convert.ToDecimal(0);
            // The new row takes the window from the constructor; with the one-argument constructor
            // these are default DateTime values.
            newRow["Start_date"] = Start_date;
            newRow["End_date"] = End_date;
            newRow["Manager_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            newRow["UPDATE_BY"] = GARRERIAMain.UserInfo.EmployeeId;
            newRow.EndEdit();
            return newRow;
        }
        /// <summary>
        /// Xóa một đối tượng (Chi danh nguoi tao moi dc xoa)
        /// </summary>
        /// <param name="row">Dòng dữ liệu xóa</param>
        public override void DeleteRow(DataRow row)
        {
            // A row that fails any check is left as is without an error, so callers cannot tell
            // that the delete was refused. A DBNull Data_period makes Convert.ToInt16 throw.
            if (row != null)
            {
                if (Convert.ToInt16(row["Data_period"]) == 0)
                {
                    if (row["Manager_ID"].ToString() == GARRERIAMain.UserInfo.EmployeeId)
                    {
                        base.DeleteRow(row);
                    }
                }
            }
        }
        #endregion
        #region Cac ham bo sung (neu can)
        /// <summary>
        /// Scans HR_EMPLOYEE_IMPORTANT_DEGREE row by row and returns the COLOR of the first row
        /// whose ID text matches, or an empty string if none does. The table must already be loaded
        /// by LoadOtherDm or RefreshDm.
        /// </summary>
        public string Get_Important_Color(string IMPORTANT_DEGREE_ID)
        {
            foreach (DataRow dr in DataSet.Tables["HR_EMPLOYEE_IMPORTANT_DEGREE"].Rows)
            {
                if (dr["IMPORTANT_DEGREE_ID"].ToString() == IMPORTANT_DEGREE_ID)
                {
                    return dr["COLOR"].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Works the same way as Get_Important_Color but against HR_EMPLOYEE_DEGREE_OF_DELAY,
        /// matching on DEGREE_OF_DELAY_ID.
        /// </summary>
        public string Get_delay_Color(string DEGREE_OF_DELAY_ID)
        {
            foreach (DataRow dr in DataSet.Tables["HR_EMPLOYEE_DEGREE_OF_DELAY"].Rows)
            {
                if (dr["DEGREE_OF_DELAY_ID"].ToString() == DEGREE_OF_DELAY_ID)
                {
                    return dr["COLOR"].ToString();
                }
            }
            return string.Empty;
        }
        #endregion
    }
}
