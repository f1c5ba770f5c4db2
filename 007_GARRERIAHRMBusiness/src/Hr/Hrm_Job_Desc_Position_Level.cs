/*
 * Loads, describes and bulk-creates rows that link a job description to a job position, title,
 * level and work place. The constructors either run LoadData's joined query or wrap a DataSet the
 * caller supplies, and they always finish with LoadFields to register the table's columns.
 * LoadData and LoadEmptyData fill the same DataSet table from the same SELECT, and LoadEmptyData
 * also pulls in the description and position lookup tables through LoadOtherDm.
 * InsertAllJobDescriptionPositions works straight against the database: it reads each active
 * position and inserts one row per position, keyed by a new GUID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hrm_Job_Desc_Position_Level : ObjectBase
    {
        public DateTime StartDate;
        public DateTime EndDate;

        /// <summary>
        /// Runs LoadData before LoadFields, so the instance comes back with rows already queried.
        /// </summary>
        public Hrm_Job_Desc_Position_Level(GARRERIAMain ftsmain)
            : base(ftsmain, HSysTable.Table(SystemTablesName.Hrm_Job_Description_Position_Level))
        {
            this.LoadData();
            this.LoadFields();
        }

        public Hrm_Job_Desc_Position_Level(GARRERIAMain garreRiaMain, bool isempty)
            : base(garreRiaMain, HSysTable.Table(SystemTablesName.Hrm_Job_Description_Position_Level))
        {
            // With isempty true no query runs and only the field list is built, leaving DataTable
            // as the base constructor set it.
            if (!isempty) this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds, so no query is issued here.
        /// </summary>
        public Hrm_Job_Desc_Position_Level(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, HSysTable.Table(SystemTablesName.Hrm_Job_Description_Position_Level))
        {
            this.LoadFields();
        }

        /// <summary>
        /// Same as the DataSet overload, but passes an explicit table name to the base constructor
        /// as well.
        /// </summary>
        public Hrm_Job_Desc_Position_Level(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, HSysTable.Table(SystemTablesName.Hrm_Job_Description_Position_Level))
        {
            this.LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so calling it twice does not
        /// duplicate entries; each entry pairs a column constant with the DbType declared for it
        /// here.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_UNID, DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_JOB_DESCRIPTION_UNID, DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_JOB_POSITION_UNID, DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_JOB_LEVEL_UNID, DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_JOB_LEVEL_VALUE, DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_JOB_POSITION_ID, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_JOB_TITLE_ID, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_OPERATION_UNID, DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_WORK_PLACE_UNID, DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_AREA_UNID, DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_SHIFT_GROUP_UNID, DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_TOTAL_HC, DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_EMP_CANDIDATE_ID, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NOTES, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_RECORD_STATUS, DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_LASTED_DATE, DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_USER_PREPARED, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_ATTACHED_FILES, DbType.String));
            // Assigned rather than appended, so FIELD_UNID is the only excluded field and any
            // earlier value is replaced.
            this.ExcludedFieldList = FIELD_UNID;
        }

        /// <summary>
        /// Each lookup is loaded only when the DataSet has no table of that name yet, because
        /// IndexOf returns -1 for a missing table. Repeated calls therefore do not reload or
        /// duplicate them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(HSysTable.Table(SystemTablesName.Hrm_Job_Description)) < 0)
            {
                DataTable dtjobdesc = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HSysTable.Table(SystemTablesName.Hrm_Job_Description), FIELD_JOB_TITLE_ID, LOAD_FULL_DATA);
            }

            if (this.DataSet.Tables.IndexOf(HSysTable.Table(SystemTablesName.Hrm_Job_Position)) < 0)
            {
                DataTable dtjobpos = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HSysTable.Table(SystemTablesName.Hrm_Job_Position), FIELD_JOB_POSITION_ID, LOAD_FULL_DATA);
            }
        }

        public override void LoadData()
        {
            // Every join is INNER, so a link row is returned only when its description has
            // RECORD_STATUS 1 and its position, level and work place are not inactive; the title
            // join has no inactive filter. A row whose JOB_TITLE_UNID is NULL never matches the
            // title join and is left out of the result.
            string sqlstring = @"SELECT DESC_LEVEL.*, TBLPOS.DISPLAYNAME AS JOB_POSITION_NAME, TBLPOS.ENDDATE AS END_DATE_POS, TBLPOS.STARTDATE AS START_DATE_POS,  " +
                "TBLTITLE.DISPLAYNAME AS JOB_TITLE_NAME, TBLTITLE.ENDDATE AS END_DATE_TITLE, TBLTITLE.STARTDATE AS START_DATE_TITLE, " +
                "TBLLEVEL.DISPLAYNAME AS JOB_LEVEL_NAME, TBLLEVEL.ENDDATE AS END_DATE_LEVEL, TBLLEVEL.STARTDATE AS START_DATE_LEVEL, " +
                "TBLLWORKPLACE.DISPLAYNAME AS WORK_PLACE_NAME, TBLLWORKPLACE.ENDDATE AS END_DATE_WORK_PLACE, TBLLWORKPLACE.STARTDATE AS START_DATE_WORK_PLACE FROM " +
                HSysTable.Table(SystemTablesName.Hrm_Job_Desc_Position_Level) + " DESC_LEVEL INNER JOIN " + HSysTable.Table(SystemTablesName.Hrm_Job_Description) + " DESCJOB ON DESC_LEVEL.JOB_DESCRIPTION_UNID = DESCJOB.UNID AND DESCJOB.RECORD_STATUS = 1" +
                " INNER JOIN " + HSysTable.Table(SystemTablesName.Hrm_Job_def_Job_Position) + " TBLPOS ON DESC_LEVEL.JOB_POSITION_UNID = TBLPOS.UNID AND (TBLPOS.INACTIVE IS NULL OR TBLPOS.INACTIVE = 0)" +
                " INNER JOIN " + HSysTable.Table(SystemTablesName.Hrm_Job_def_Job_Title) + " TBLTITLE ON DESC_LEVEL.JOB_TITLE_UNID = TBLTITLE.UNID" +
                " INNER JOIN " + HSysTable.Table(SystemTablesName.Hrm_Job_Def_Job_Level) + " TBLLEVEL ON DESC_LEVEL.JOB_LEVEL_UNID = TBLLEVEL.UNID  AND (TBLLEVEL.INACTIVE IS NULL OR TBLLEVEL.INACTIVE = 0)" +
                " INNER JOIN " + HSysTable.Table(SystemTablesName.Hrm_Adm_MD_Work_Place) + " TBLLWORKPLACE ON DESC_LEVEL.WORK_PLACE_UNID = TBLLWORKPLACE.UNID AND (TBLLWORKPLACE.INACTIVE IS NULL OR TBLLWORKPLACE.INACTIVE = 0)";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // Clearing first makes a reload replace the rows instead of adding the new result
            // after the old one.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // The table reference is fetched again after the fill, so DataTable also points at the
            // right table when it was null before this call.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadEmptyData()
        {
            // Uses the same joined SELECT as LoadData, so existing rows are loaded here too.
            string sqlstring = @"SELECT DESC_LEVEL.*, TBLPOS.DISPLAYNAME AS JOB_POSITION_NAME, TBLPOS.ENDDATE AS END_DATE_POS, TBLPOS.STARTDATE AS START_DATE_POS,  " +
                "TBLTITLE.DISPLAYNAME AS JOB_TITLE_NAME, TBLTITLE.ENDDATE AS END_DATE_TITLE, TBLTITLE.STARTDATE AS START_DATE_TITLE, " +
                "TBLLEVEL.DISPLAYNAME AS JOB_LEVEL_NAME, TBLLEVEL.ENDDATE AS END_DATE_LEVEL, TBLLEVEL.STARTDATE AS START_DATE_LEVEL, " +
                "TBLLWORKPLACE.DISPLAYNAME AS WORK_PLACE_NAME, TBLLWORKPLACE.ENDDATE AS END_DATE_WORK_PLACE, TBLLWORKPLACE.STARTDATE AS START_DATE_WORK_PLACE FROM " +
                HSysTable.Table(SystemTablesName.Hrm_Job_Desc_Position_Level) + " DESC_LEVEL INNER JOIN " + HSysTable.Table(SystemTablesName.Hrm_Job_Description) + " DESCJOB ON DESC_LEVEL.JOB_DESCRIPTION_UNID = DESCJOB.UNID AND DESCJOB.RECORD_STATUS = 1" +
                " INNER JOIN " + HSysTable.Table(SystemTablesName.Hrm_Job_def_Job_Position) + " TBLPOS ON DESC_LEVEL.JOB_POSITION_UNID = TBLPOS.UNID AND (TBLPOS.INACTIVE IS NULL OR TBLPOS.INACTIVE = 0)" +
                " INNER JOIN " + HSysTable.Table(SystemTablesName.Hrm_Job_def_Job_Title) + " TBLTITLE ON DESC_LEVEL.JOB_TITLE_UNID = TBLTITLE.UNID" +
                " INNER JOIN " + HSysTable.Table(SystemTablesName.Hrm_Job_Def_Job_Level) + " TBLLEVEL ON DESC_LEVEL.JOB_LEVEL_UNID = TBLLEVEL.UNID  AND (TBLLEVEL.INACTIVE IS NULL OR TBLLEVEL.INACTIVE = 0)" +
                " INNER JOIN " + HSysTable.Table(SystemTablesName.Hrm_Adm_MD_Work_Place) + " TBLLWORKPLACE ON DESC_LEVEL.WORK_PLACE_UNID = TBLLWORKPLACE.UNID AND (TBLLWORKPLACE.INACTIVE IS NULL OR TBLLWORKPLACE.INACTIVE = 0)";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // The lookups are added after the main fill, and only on this path; LoadData alone
            // does not load them.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Streams active positions (INACTIVE NULL or 0) through a reader and issues one
        /// parameterised INSERT per position while the reader is still open. Nothing is returned to
        /// the caller.
        /// </summary>
        public void InsertAllJobDescriptionPositions()
        {
            string sqlstring = "SELECT * FROM " + HSysTable.Table(SystemTablesName.Hrm_Job_def_Job_Position) + " WHERE INACTIVE IS NULL OR INACTIVE = 0";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);

            using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
            {
                int result = 0;
                while (dr.Read())
                {
                    // Both values are read through ToString, so a DBNull display name becomes an
                    // empty string and skips the cleanup block.
                    string un = dr[FIELD_UNID].ToString();
                    string pos = dr[FIELD_DISPLAY_NM].ToString();

                    // Each inserted row gets its own GUID string as UNID, so running the method
                    // twice inserts a second full set of rows.
                    string newUnid = Guid.NewGuid().ToString();
                    string jobdesc = "";
                    if (!string.IsNullOrEmpty(pos))
                    {
                        jobdesc = pos;
                        // The replacements run in order and are case-sensitive, so a shorter
                        // pattern can consume text before a longer one is tried. For example
                        // "Senior Business Administrator" loses "Business Administrator" first and
                        // becomes "Senior ", and "Senior Assurance Lead" becomes "- Lead".
                        jobdesc = jobdesc.Replace("ASSURANCE", "-").Replace("Junior Assurance", "-").Replace("Senior Assurance", "-");
                        jobdesc = jobdesc.Replace("BUSINESS ADMIN", "").Replace("Business Administrator", "").Replace("Senior Business Administrator", "").Replace("Junior Business Administrator", "").Replace("COMMUNICATION", "").Replace("Senior Communication", "");
                        jobdesc = jobdesc.Replace("Communication", "-").Replace("Junior Communication", "-").Replace("HSE", "HSE").Trim();

                        // Only a single leading dash is removed, and the text is not trimmed
                        // again, so "- Lead" becomes " Lead".
                        if (jobdesc.StartsWith("-"))
                        {
                            jobdesc = jobdesc.Substring(1);
                        }

                        // The loop removes every trailing dash; "Senior Assurance-" turns into
                        // "--", loses its leading dash to become "-", and the loop then leaves "".
                        while (jobdesc.EndsWith("-"))
                        {
                            jobdesc = jobdesc.Substring(0, jobdesc.Length - 1);
                        }
                    }

                    // The cleaned text is URL-encoded, so "HSE Officer" becomes
                    // "HSE+Officer".
                    string jobdescXml = System.Web.HttpUtility.UrlEncode(jobdesc);

                    // The table name is written literally here, not taken from HSysTable as in the
                    // SELECT statements.
                    string sqlinsert = "INSERT INTO Hrm_Job_Description_Position_Level(UNID, JOB_POSITION_UNID, JOB_DESCRIPTION_UNID, " +
                        "JOB_TITLE_UNID, JOB_LEVEL_UNID, WORK_PLACE_UNID, JOB_POSITION_ID, JOB_TITLE_ID, RECORD_STATUS, LASTED_DATE, USER_PREPARED, ATTACHED_FILES) " +
                        "VALUES(@UNID, @JOB_POSITION_UNID, @JOB_DESCRIPTION_UNID, @JOB_TITLE_UNID, @JOB_LEVEL_UNID, @WORK_PLACE_UNID, @JOB_POSITION_ID, @JOB_TITLE_ID, @RECORD_STATUS, @LASTED_DATE, @USER_PREPARED, @ATTACHED_FILES)";

                    DbCommand dbInsertCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlinsert);

                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_UNID, DbType.String, newUnid);
                    // The position key comes from the reader as text and is bound as a string,
                    // while the other keys are bound as empty strings.
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_JOB_POSITION_UNID, DbType.String, un);
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_JOB_DESCRIPTION_UNID, DbType.String, "");
                    // The title key is written as NULL; the cleaned name is not a key.
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_JOB_TITLE_UNID, DbType.String, DBNull.Value);
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_JOB_LEVEL_UNID, DbType.String, "");
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_WORK_PLACE_UNID, DbType.String, "");
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_JOB_POSITION_ID, DbType.String, "");
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_JOB_TITLE_ID, DbType.String, "");
                    // RECORD_STATUS 1 matches the status the SELECT requires of job descriptions.
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_RECORD_STATUS, DbType.Int32, 1);
                    // Uses local machine time, so the stamp follows the server's clock and time
                    // zone.
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_LASTED_DATE, DbType.DateTime, DateTime.Now);
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_USER_PREPARED, DbType.String, GARRERIAMain.UserId);
                    GARRERIAMain.DbMain.AddInParameter(dbInsertCommand, FIELD_ATTACHED_FILES, DbType.String, "");

                    // A failing insert stops the loop and is passed on to the caller.
                    // Earlier inserts stay in place.
                    try
                    {
                        // The counter goes up only after ExecuteNonQuery returns without throwing.
                        int i = GARRERIAMain.DbMain.ExecuteNonQuery(dbInsertCommand);
                        result += 1;
                    }
                    catch (Exception)
                    { throw; }
                }
            }
        }
    }
}
