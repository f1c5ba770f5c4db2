/*
 * Wraps the HR_RECRUITMENT_POSITION table as an ObjectBase business object for recruitment
 * positions, one row per position. Constructors choose whether rows come from the database or from
 * a supplied DataSet, and each then builds the field metadata list. Before saving,
 * CheckBusinessRules validates every live row and UpdateData stamps a generated key on new rows
 * ahead of the base save. The static helpers change or read one position's status or start date by
 * its id, either through a full object load or through a direct parameterized query.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

#endregion

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Recruitment_Position : ObjectBase
    {
        #region Constructors

        /// <summary>
        /// Loads the rows first and the field list second, so the object is usable for editing and
        /// saving as soon as it is constructed.
        /// </summary>
        public Hr_Recruitment_Position(GARRERIAMain ftsmain) : base(ftsmain, "HR_RECRUITMENT_POSITION")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips LoadData, which gives an object with field metadata but no rows
        /// fetched, for example to add new positions without reading existing ones.
        /// </summary>
        public Hr_Recruitment_Position(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_RECRUITMENT_POSITION")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Works on the caller's DataSet without loading from the database, so the rows must
        /// already be present.
        /// </summary>
        public Hr_Recruitment_Position(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "HR_RECRUITMENT_POSITION")
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but the rows live in the given table name while the
        /// object still maps to HR_RECRUITMENT_POSITION.
        /// </summary>
        public Hr_Recruitment_Position(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "HR_RECRUITMENT_POSITION")
        {
            LoadFields();
        }

        #endregion Construction

        #region Override

        #region LoadFields

        /// <summary>
        /// Replaces FieldCollection on each call with 26 entries, typed by column: dates as
        /// DateTime, the candidate counts and IS_DELETED as Int32, the rest as String. The last
        /// argument is whether TablePr_Hr_Recruitment_Position actually has that column.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("NAME")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE_CODE", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("TITLE_CODE")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_RECRUITMENT_POSITION_ID", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("HR_RECRUITMENT_POSITION_ID")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTES", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("NOTES")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECRUITMENT_STATUS", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("RECRUITMENT_STATUS")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REGISTRATION_CODE", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("REGISTRATION_CODE")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REGISTRATION_DATE", DbType.DateTime, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("REGISTRATION_DATE")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_MANAGER_CODE", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("STATE_MANAGER_CODE")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_NATURE_CODE", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("JOB_NATURE_CODE")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MAX_CANDIDATE_NUMBER", DbType.Int32, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("MAX_CANDIDATE_NUMBER")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MIN_CANDIDATE_NUMBER", DbType.Int32, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("MIN_CANDIDATE_NUMBER")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_DATE", DbType.DateTime, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("START_DATE")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("ORGANIZATION_ID")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE_NAME", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("TITLE_NAME")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_OF_DESCRIPTION", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("WORK_OF_DESCRIPTION")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_NATURE_NAME", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("JOB_NATURE_NAME")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("POSITION")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_NAME", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("POSITION_NAME")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUEST_POSITION_ID", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("REQUEST_POSITION_ID")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("CREATED_BY")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("CREATED_DATE")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_BY", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("MODIFIED_BY")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_DATE", DbType.DateTime, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("MODIFIED_DATE")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_BY", DbType.String, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("DELETED_BY")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_DATE", DbType.DateTime, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("DELETED_DATE")));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DELETED", DbType.Int32, this.GARRERIAMain.TablePr_Hr_Recruitment_Position.HasColumn("IS_DELETED")));
        }

        #endregion LoadFields

        #region LoadOtherDm

        /// <summary>
        /// Adds the lookup tables the position data refers to, and only those missing from the
        /// DataSet, so calling it again does not reload tables already present.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("HR_RECRUITMENT_POSITION") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_RECRUITMENT_POSITION", "HR_RECRUITMENT_POSITION_ID", "NAME");
            }

            // HR_ORGANIZATION is added as a copy of the shared TablePr_Hr_Organization table, so
            // changes in this DataSet do not reach the shared one.
            if (this.DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
            {
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (this.DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_ORGANIZATION", "CODE", "NAME");
            }

            if (this.DataSet.Tables.IndexOf("PR_HR_BUSINESSAREA") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_HR_BUSINESSAREA", "CODE", "NAME");
            }

            if (this.DataSet.Tables.IndexOf("PR_HR_POSITION_NAME") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_HR_POSITION_NAME", "CODE", "NAME");
            }

            if (this.DataSet.Tables.IndexOf("HR_JOB_NATURE") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_JOB_NATURE", "CODE", "NAME");
            }
        }
        #endregion LoadOtherDm

        #region RefreshDm

        /// <summary>
        /// Unlike LoadOtherDm, this reloads all five localized lookup tables regardless of what is
        /// already in the DataSet. Only afterwards does it add the organization copy, and only if
        /// no table with that name is present.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt1 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_RECRUITMENT_POSITION", "HR_RECRUITMENT_POSITION_ID", "NAME");
            DataTable dt2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_ORGANIZATION", "CODE", "NAME");
            DataTable dt3 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_HR_BUSINESSAREA", "CODE", "NAME");
            DataTable dt4 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_HR_POSITION_NAME", "CODE", "NAME");
            DataTable dt5 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_JOB_NATURE", "CODE", "NAME");

            if (this.DataSet.Tables.IndexOf(this.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
        }

        #endregion RefreshDm

        #region SetRole

        /// <summary>
        /// Role-based settings are left untouched; this override does nothing.
        /// </summary>
        public override void SetRole()
        {
        }

        #endregion SetRole

        #region AddNew

        /// <summary>
        /// EndEdit ends the edit on the new row returned by base.AddNew before it reaches the
        /// caller.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr.EndEdit();
            return dr;
        }

        #endregion AddNew

        #region CheckBusinessRules
        
        /// <summary>
        /// Runs the base checks first, then checks each row that is not deleted and stops at the
        /// first rule that fails. The order of the checks decides which error the user sees when a
        /// row breaks several rules.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // ToString().Trim() makes a null, empty or whitespace-only id count as empty.
                    // The id is also stamped in UpdateData, which runs after these checks.
                    if (dr["HR_RECRUITMENT_POSITION_ID"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, GARRERIAError.FIELD_EMPTY, TableName, "HR_RECRUITMENT_POSITION_ID", dr.Table.Columns["HR_RECRUITMENT_POSITION_ID"].Caption);
                    }

                    if (dr["RECRUITMENT_STATUS"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, GARRERIAError.FIELD_EMPTY, TableName, "RECRUITMENT_STATUS", dr.Table.Columns["RECRUITMENT_STATUS"].Caption);
                    }

                    if (dr["REGISTRATION_CODE"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, GARRERIAError.FIELD_EMPTY, TableName, "REGISTRATION_CODE", dr.Table.Columns["REGISTRATION_CODE"].Caption);
                    }

                    if (dr["ORGANIZATION_ID"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, GARRERIAError.FIELD_EMPTY, TableName, "ORGANIZATION_ID", dr.Table.Columns["ORGANIZATION_ID"].Caption);
                    }

                    // Zero and negative counts are rejected. A null value is not reported as
                    // FIELD_ILLEGAL, because Convert.ToInt32 on DBNull throws InvalidCastException
                    // instead. MIN_CANDIDATE_NUMBER is not checked here.
                    if (Convert.ToInt32(dr["MAX_CANDIDATE_NUMBER"]) <= 0)
                    {
                        throw new GARRERIAException(null, GARRERIAError.FIELD_ILLEGAL, TableName, "MAX_CANDIDATE_NUMBER", dr.Table.Columns["MAX_CANDIDATE_NUMBER"].Caption);
                    }

                    // Fails when START_DATE is later than REGISTRATION_DATE, and the error is
                    // reported against REGISTRATION_DATE. For example, start day 10 and
                    // registration day 5 of the same month compare as greater than 0 and throw,
                    // while equal dates pass. A null date throws from Convert.ToDateTime before
                    // the comparison.
                    if (DateTime.Compare(Convert.ToDateTime(dr["START_DATE"]), Convert.ToDateTime(dr["REGISTRATION_DATE"])) > 0)
                    {
                        throw new GARRERIAException(null, GARRERIAError.FIELD_ILLEGAL, TableName, "REGISTRATION_DATE", dr.Table.Columns["REGISTRATION_DATE"].Caption);
                    }
                }
            }
            
        }
        #endregion

        #region UpdateData

        /// <summary>
        /// Rows in the Added state get a new key from GetPr_key before base.UpdateData writes them.
        /// Rows already saved keep their id.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (dr.RowState == DataRowState.Added)
                    {
                        // The key source is asked once for each added row, and the decimal is
                        // formatted with Default.Double before being stored in the string id
                        // column.
                        decimal pr_id = this.TableName.ToUpper().GetPr_key(this.GARRERIAMain);
                        dr["HR_RECRUITMENT_POSITION_ID"] = pr_id.ToString(Default.Double);
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Rethrowing with throw ex resets the exception's stack trace to this line. Other
                // exception types bypass this catch and propagate unchanged.
                throw ex;
            }

            base.UpdateData();
        }

        #endregion
        
        #endregion Override

        #region Functions

        #region Swicth_Status_Recruitment

        /// <summary>
        /// Forward và übdate trạng thái tuyển dụng
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="hr_recruitment_position_id"></param>
        /// <param name="recruitment_status"></param>
        public static void Swicth_Status_Recruitment(GARRERIAMain garreriaMain, string hr_recruitment_position_id,
            string recruitment_status)
        {
            // An empty id or status makes the method return without doing anything. A null id
            // passes this check, but it never equals a row id below, so nothing is changed.
            if (hr_recruitment_position_id != string.Empty)
            {
                if (recruitment_status != string.Empty)
                {
                    // Builds a fully loaded object, reading every row the default LoadData
                    // returns, and then searches it in memory for the position.
                    Hr_Recruitment_Position mrbData = new Hr_Recruitment_Position(garreriaMain);
                    if (mrbData.DataTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in mrbData.DataTable.Rows)
                        {
                            // The stored id is trimmed but the argument is not, and Equals is
                            // case-sensitive and ordinal. An argument with surrounding spaces
                            // therefore matches nothing.
                            if (dr["HR_RECRUITMENT_POSITION_ID"].ToString().Trim().Equals(hr_recruitment_position_id))
                            {
                                dr["RECRUITMENT_STATUS"] = recruitment_status; // cập nhật trạng thái tuyển dụng
                                dr.EndEdit();
                                // Saving through mrbData.UpdateData runs this class's save path,
                                // so only the first matching row is changed and saved before break
                                // ends the loop.
                                mrbData.UpdateData();
                                break;
                            }
                        }
                    }
                }
            }
        }

        #endregion Swicth_Status_Recruitment

        #region Check_RecruitmentStatus

        /// <summary>
        /// Tìm trạng thái tuyển dụng cuối cùng
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="hr_recruitment_position_id"></param>
        /// <returns></returns>
        public static string Check_RecruitmentStatus(GARRERIAMain garreriaMain, string hr_recruitment_position_id)
        {
            // The query skips soft-deleted rows (IS_DELETED = 0). string.Format is called with no
            // arguments, so the text is used exactly as written, and the id is bound through
            // @HR_RECRUITMENT_POSITION_ID rather than placed in the SQL text.
            string sql = string.Format(@"
SELECT 
        A.HR_RECRUITMENT_POSITION_ID
        , A.RECRUITMENT_STATUS
                FROM
	                    HR_RECRUITMENT_POSITION A
	            WHERE 1=1
	                and  a.IS_DELETED = 0 
                    and a.HR_RECRUITMENT_POSITION_ID = @HR_RECRUITMENT_POSITION_ID");
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCommand, "HR_RECRUITMENT_POSITION_ID", DbType.String, hr_recruitment_position_id);

            DataTable positionTable = garreriaMain.DbMain.LoadDataTable(dbCommand, "HR_RECRUITMENT_POSITION");

            // Returns a status only when exactly one live row matches. No rows, or duplicate rows
            // with the same id, both give string.Empty, so callers cannot tell an unknown id apart
            // from an ambiguous one.
            if (positionTable.Rows.Count == 1)
            {
                return positionTable.Rows[0]["RECRUITMENT_STATUS"].ToString();
            }
            return string.Empty;
        }

        #endregion

        #region Check_Recruitment_StartDate

        /// <summary>
        /// Lấy ngày bắt đầu tuyển dụng
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="hr_recruitment_position_id"></param>
        /// <returns></returns>
        public static string Check_Recruitment_StartDate(GARRERIAMain garreriaMain, string hr_recruitment_position_id)
        {
            // Same query shape as Check_RecruitmentStatus, but it reads START_DATE for live rows
            // with the given id.
            string sql = string.Format(@"
SELECT 
        A.HR_RECRUITMENT_POSITION_ID
        , A.START_DATE
                FROM
	                    HR_RECRUITMENT_POSITION A
	            WHERE 1=1
	                and  a.IS_DELETED = 0 
                    and a.HR_RECRUITMENT_POSITION_ID = @HR_RECRUITMENT_POSITION_ID");
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCommand, "HR_RECRUITMENT_POSITION_ID", DbType.String, hr_recruitment_position_id);

            DataTable positionTable = garreriaMain.DbMain.LoadDataTable(dbCommand, "HR_RECRUITMENT_POSITION");

            // As in Check_RecruitmentStatus, a result requires exactly one matching row.
            if (positionTable.Rows.Count == 1)
            {
                // The date is returned as text from ToString, so its format follows the current
                // culture. A null START_DATE comes back as an empty string, the same value as not
                // found.
                return positionTable.Rows[0]["START_DATE"].ToString();
            }
            return string.Empty;
        }

        #endregion Check_Recruitment_StartDate

        #endregion Functions
    }
}
