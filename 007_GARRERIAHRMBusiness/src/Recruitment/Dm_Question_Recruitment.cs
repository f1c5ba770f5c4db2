/*
 * Loads and saves the rows of the DM_QUESTION_RECRUITMENT table through ObjectBase, and supplies a
 * small in-memory lookup of the two question types. The constructors decide whether to query. The
 * plain constructor, and the isempty=false one, run LoadData before LoadFields. The DataSet
 * overloads only register fields against the supplied data. LoadOtherDm adds the type lookup to
 * the shared DataSet once, and both UpdateData overloads give each Added row a formatted Pr_Key
 * before handing over to the base save.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;

    public class Dm_Question_Recruitment : ObjectBase
    {
        public Dm_Question_Recruitment(GARRERIAMain ftsmain)
            : base( ftsmain, @"DM_QUESTION_RECRUITMENT")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, no query runs, so the object starts without loaded rows but still
        /// gets its field list.
        /// </summary>
        public Dm_Question_Recruitment(GARRERIAMain ftsmain, bool isempty)
            : base( ftsmain, @"DM_QUESTION_RECRUITMENT")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        public Dm_Question_Recruitment(GARRERIAMain ftsmain, DataSet ds)
            : base( ftsmain, ds, @"DM_QUESTION_RECRUITMENT")
        {
            this.LoadFields();
        }

        public Dm_Question_Recruitment(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base( ftsmain, ds, tablename, @"DM_QUESTION_RECRUITMENT")
        {
            this.LoadFields();
        }

        public static string TYPE1 = "1";
        public static string TYPE2 = "2";

        /// <summary>
        /// Rebuilds the field list from scratch on every call, with one FieldManager entry per
        /// column and its DbType, starting with Pr_Key.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QSR_GROUP", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QSR_TYPE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QSR_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_INS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_UPD", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_UPD", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_INS", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IP_INS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IP_UPD", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // DataSet.Tables.Add throws if a table with the same name is already present. The
            // lookup is therefore added only when DM_QUESTION_RECRUITMENT_TYPE is missing, and a
            // second call leaves the existing table in place.
            if (this.DataSet.Tables.IndexOf(@"DM_QUESTION_RECRUITMENT_TYPE") < 0)
            {
                DataTable dt = LoadQuestionType(this.GARRERIAMain).Copy();
                this.DataSet.Tables.Add(dt);
            }
        }

        #region LoadData

        public override void LoadData()
        {
            string sql = @"select * from " + this.TableName;
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Empties any rows left from an earlier load before the table is filled again; when no
            // such table exists yet, the indexer returns null and the clear is skipped.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

		/// <summary>
		/// Builds a new two-row lookup of the type codes TYPE1 and TYPE2. Each code is paired with
		/// a display name fetched from the ResourceManager by table name, the column QSR_TYPE and
		/// the code itself.
		/// </summary>
		public static DataTable LoadQuestionType(GARRERIAMain garreriaMain)
		{
			DataTable dt = new DataTable();

            dt.TableName = "DM_QUESTION_RECRUITMENT_TYPE";
			DataColumn cIDLEVEL = dt.Columns.Add("QSR_TYPE", typeof(string));
			DataColumn cIDPARENT = dt.Columns.Add("QSR_TYPE_NAME", typeof(string));
			DataRowCollection rows = dt.Rows;

			rows.Add(new object[] { TYPE1, garreriaMain.ResourceManager.GetString( dt.TableName, @"QSR_TYPE", TYPE1 ) });
			rows.Add(new object[] { TYPE2, garreriaMain.ResourceManager.GetString( dt.TableName, @"QSR_TYPE", TYPE2 ) });
            
			// AcceptChanges marks both rows Unchanged so they are not pending inserts, and the
			// primary key on QSR_TYPE then lets callers look a type up with Rows.Find.
			dt.AcceptChanges();

			dt.PrimaryKey = new DataColumn[] { dt.Columns["QSR_TYPE"] };

			return dt;
		}

        #endregion

        //--------------------------------------
        // Update Data
        //--------------------------------------
        public override void UpdateData()
        {
            String seqformat;
            decimal mykey;

            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Only new rows need a key; existing rows keep theirs and deleted rows cannot be written to.
                if (dr.RowState != DataRowState.Added)
                {
                    continue;
                }

                // Every added row is given a newly fetched key here.
                mykey = Functions.GetPr_key("DM_QUESTION_RECRUITMENT", this.GARRERIAMain);
                // A key is fetched once per added row and formatted with the Seqformat system
                // variable; for example, a fetched key of 15 with a Seqformat of "0" is stored as
                // the string "15".
                seqformat = this.GARRERIAMain.SystemVars["Seqformat"].ToString();
                string strkey = mykey.ToString(seqformat);
                dr["Pr_Key"] = strkey;
            } 

            base.UpdateData();
        }

        /// <summary>
        /// Assigns keys the same way as the parameterless overload, then saves through the base
        /// overload that takes the transaction.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            String seqformat;
            decimal mykey;

            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Added)
                {
                    continue;
                }

                mykey = Functions.GetPr_key("DM_QUESTION_RECRUITMENT", this.GARRERIAMain);
                seqformat = this.GARRERIAMain.SystemVars["Seqformat"].ToString();
                string strkey = mykey.ToString(seqformat);
                dr["Pr_Key"] = strkey;
            } 

            base.UpdateData(tran);
        }
    }
}
