/*
 * Loads rows of the Question_Recruitment_Answer table into the DataSet held by the ObjectBase base
 * and lists its columns through the field manager. The constructor runs LoadData and then
 * LoadFields. The filter fields are still empty at that point, so they must be set before LoadData
 * is called again. LoadEmptyData fetches the column layout only and then adds the question lookup
 * table through LoadOtherDm. Each load clears the current DataTable rows before filling it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Question_Recruitment_Answer : ObjectBase
    {
        public string EmployeeId = "";  
        public string CandidateId = "";
        /// <summary>
        /// LoadData adds a clause for QuestionId or PositionId only when that field is non-empty.
        /// </summary>
        public string QuestionId = "";
        public string PositionId = "";
        public bool RecruitmentView = false;

        public Question_Recruitment_Answer(GARRERIAMain ftsmain)
            : base(ftsmain, "Question_Recruitment_Answer")
        {
            // QuestionId and PositionId are still empty here, so neither adds a clause to the
            // first query.
            LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreateDate", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedDate", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CancelBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CancelDate", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CancelComment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RecordStatus", DbType.Int32, true));

            // Every listed field except Id is named here, comma-separated with no spaces.
            ExcludedFieldList = "CreatedBy,CreateDate,ModifiedBy,ModifiedDate,CancelBy,CancelDate,CancelComment,RecordStatus";
        }

        public override void LoadEmptyData()
        {
            // TOP 0 returns the table's columns with no rows, giving an empty table that has the
            // right layout.
            string sqlStr = " SELECT TOP 0 * FROM " + this.TableName;
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);

            // DataTable is null on the first load, so there is nothing to clear then.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];

            // The question lookup table is added only after the main table has been filled.
            LoadOtherDm();
        }


        public override void LoadData()
        {


            string sqlStr = " SELECT * FROM " + this.TableName;
            if (!string.IsNullOrEmpty(QuestionId))
            {
                sqlStr += @" AND Question_Recruitment.Id = @QuestionId";
            }
            if (!string.IsNullOrEmpty(PositionId))
            {
                sqlStr += @" And Question_Recruitment.PositionId = @PositionId";
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                // The condition is appended after any Id or PositionId clauses.
                sqlStr = sqlStr += " WHERE " +Condittion;
            }

            // ORDER BY is appended last so that it follows every optional clause.
            sqlStr += " ORDER BY Stt";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);

            // All three parameters are added whether or not the query text refers to them.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "CandidateId", DbType.String, CandidateId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "QuestionId", DbType.String, QuestionId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PositionId", DbType.String, PositionId);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
        }

        public override void LoadOtherDm()
        {
            // IndexOf gives -1 when the table is absent, so the lookup is added once per DataSet
            // and repeated calls do not add a duplicate table.
            if (DataSet.Tables.IndexOf("Dm_Question_Recruitment") < 0)
            {
                DataSet.Tables.Add(Dm_Question_Recruitment.LoadQuestionType(GARRERIAMain));
            }
        }
    }
}
