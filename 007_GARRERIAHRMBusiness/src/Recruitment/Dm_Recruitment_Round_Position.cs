/*
 * Loads and edits recruitment-round positions within a date window set by the public Day_Start and
 * Day_End fields, which must be set before LoadData runs. LoadData builds its SQL from a template
 * whose placeholder either gains a lower date bound or is removed, then binds exactly the
 * parameters that text names. LoadEmptyData fetches the table's shape with no rows and then pulls
 * in the position, round and status lookup tables through LoadOtherDm. Those lookup tables join
 * the same DataSet, and each is added only if it is not already there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Recruitment
{
	public class Dm_Recruitment_Round_Position: ObjectBase
	{
        /// <summary>
        /// Both bounds default to today, so by default a load returns positions dated today.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        public DateTime Day_End = DateTime.Today;

        public Dm_Recruitment_Round_Position(GARRERIAMain ftsmain): base(ftsmain, "Dm_Recruitment_Round_Position")
		{
			LoadData();
            LoadFields();
		}

        /// <summary>
        /// With isempty set to true, no query runs here and only the field list is prepared.
        /// </summary>
        public Dm_Recruitment_Round_Position(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Recruitment_Round_Position")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        { 
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TDate", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Effective_Date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Position_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Branch_No", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Application_No", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_ID", DbType.String, true));
        }

        public override void LoadEmptyData()
        {
            // The condition 1 = 0 matches no rows, so the load brings the table's columns into the
            // DataSet without any data.
            string sql = @"SELECT * FROM Dm_Recruitment_Round_Position WHERE 1 = 0";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookups are loaded here only; LoadData does not call LoadOtherDm.
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            // Only positions dated on or before Day_End, and on or after Day_Start when both bounds
            // are set, are read, sorted by Code.
            string sql = @"SELECT * FROM Dm_Recruitment_Round_Position WHERE TDate <= @TDate <@command> ORDER BY Code";
            // The lower bound is added only when neither field equals the fixed date below. For
            // example, with Day_Start one week before Day_End the query reads TDate <= @TDate AND
            // TDate >= @TDate_Start; if either field holds the fixed date, only TDate <= @TDate
            // remains.
            if (this.Day_Start != new DateTime(1899, 12, 30))
            {
                if (this.Day_End != new DateTime(1899, 12, 30))
                {
                    sql = sql.Replace("<@command>", " AND TDate >= @TDate_Start");
                }
            }
            // When the lower bound was added this Replace finds nothing; otherwise it strips the
            // placeholder so the SQL stays valid.
            sql = sql.Replace("<@command>", "");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The @TDate parameter takes Day_End and @TDate_Start takes Day_Start.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TDate", DbType.DateTime, this.Day_End);
            // The parameter is bound only when the text refers to it, which keeps the parameter
            // list in step with the placeholders.
            if (sql.Contains("@TDate_Start"))
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "TDate_Start", DbType.DateTime, this.Day_Start);
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a missing table, so each lookup is loaded at most once per
            // DataSet even across repeated calls.
            if (this.DataSet.Tables.IndexOf("Dm_Position") < 0)
            {
                DataTable ftstable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Position", "Position_ID", "Position_Name");
            }

            if (this.DataSet.Tables.IndexOf("Dm_Recruitment_Round") < 0)
            {
                // Round names are keyed by Code, the same column that positions carry, which lets
                // position rows be matched to their round.
                DataTable ftstable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Recruitment_Round", "Code", "Recruitment_Round_Name");
            }

            if (this.DataSet.Tables.IndexOf("Dm_Recruitment_Round_Position_Status") < 0)
            {
                DataTable ftstable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Recruitment_Round_Position_Status", "Status_ID", "Status_Name");
            }
        }
	}
}
