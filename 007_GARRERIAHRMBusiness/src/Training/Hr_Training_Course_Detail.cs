/*
 * Maps the hr_training_course_detail table onto the ObjectBase data framework. The constructors
 * decide whether to query the table, and they all finish with LoadFields, which declares the
 * column list with a DbType for each column. LoadOtherDm adds lookup tables to the same DataSet
 * unless NoDanhmuc is set. The instance loaders fill DataSet under TableName and then point
 * DataTable at that table, so later code reads rows through DataTable. The static helpers run one
 * parameterized query through a given GARRERIAMain and turn the rows into a string array or a
 * single string, returning null or string.Empty when nothing fits.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Tools;
using System.Data.Common;
using System.Data;
using System;
namespace GARRERIA.HRMBusiness.Training
{
    /// <summary>
    /// Every constructor passes the same table name to the base and calls LoadFields last, so
    /// FieldCollection is rebuilt whichever constructor is used.
    /// </summary>
    public class Hr_Training_Course_Detail : ObjectBase
    {
        /// <summary>
        /// Runs LoadData before LoadFields, so the object starts with an empty but correctly shaped
        /// DataTable and any lookup tables.
        /// </summary>
        public Hr_Training_Course_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "hr_training_course_detail"){
            LoadData();
            LoadFields();
        }

        public Hr_Training_Course_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain,"hr_training_course_detail")
        {
            // Passing true skips the query entirely, so neither DataTable nor the lookup tables
            // are filled by this constructor; only the field list is built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The extra flag goes to the base constructor; LoadOtherDm reads NoDanhmuc to decide
        /// whether lookup tables are loaded.
        /// </summary>
        public Hr_Training_Course_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "hr_training_course_detail", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// No query runs here: the caller's DataSet is handed to the base together with the flag
        /// true, and only the field list is built on top of it.
        /// </summary>
        public Hr_Training_Course_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "hr_training_course_detail", true)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection =
                new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // Each call looks up one column of TableName with the DbType it is bound as; a column
            // added to the table needs its own entry here to become part of FieldCollection.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CLASS_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COURSE_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTENT_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBDUPSTATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBUPUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBUPTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBDUPUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBDUPTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPRSTATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPRUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPRTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPDUPSTATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPDUPUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPDUPTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANCELUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANCELTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANCELSTATUS", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANUPDUPSTATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANUPDUPUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANUPDUPTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDUSER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDUSER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IPADDUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IPUPDUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IPSUBDUPDUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IPAPPRUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IPAPPDUPUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IPCANCELUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IPCANUPDDUPUSER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPNAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRANCHCODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VNWINTERMINALID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VNWTERMINALLOCATION", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SYSTEM_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LATEST_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUTTON_ACTIVE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAILY_STATUS", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMBO_ACTIVE", DbType.AnsiString, false));
            // The names are comma-separated with no spaces; both columns stay in FieldCollection
            // and are also listed here.
            ExcludedFieldList = "SYSTEM_DATE,LATEST_DATE";
        }

        public override void LoadOtherDm()
        {
            //Load other form category table if need
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when no table has that name, so each lookup table is loaded
                // at most once per DataSet and later calls reuse the copy already there.
                if (DataSet.Tables.IndexOf("Hr_Training_Class_List") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Training_Class_List", "hr_training_class_list",
                        "CLASS_ID");
                }
                if (DataSet.Tables.IndexOf("hr_training_content") < 0)
                {
                    // The content table is loaded through LoadTableByFilter with CLASS_ID rather
                    // than as a localized table like the other three.
                    GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_training_content",
                        "CLASS_ID");
                }
                if (DataSet.Tables.IndexOf("hr_training_course_list") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_training_course_list", "hr_training_course_list",
                        "COURSE_ID");
                }
                if (DataSet.Tables.IndexOf("hr_training_course_content") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_training_course_content", "hr_training_course_list",
                        "COURSE_ID");
                }
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, these loads are not guarded by IndexOf or by NoDanhmuc, so they run
        /// on every call.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable coContract =
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Training_Class_List", "hr_training_class_list",
                                                       "CLASS_ID");
            DataTable gl =
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_training_content", "CLASS_ID", "CLASS_ID");
            DataTable coContact =
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_training_content", "hr_training_course_list", "CLASS_ID");
        }
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TRAINING_COURSE_DETAIL;
        }

        /// <summary>
        /// Base rules run first, so any rule they enforce applies before this override continues.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow kh in DataTable.Rows)
            {
                var mste = kh.RowState;
            }
        }

        public override void LoadData()
        {
            // The condition 0=1 is false for every row, so the query returns the column layout
            // with zero rows. This gives an empty DataTable ready for new entries.
            string sqry = "SELECT * FROM " + TableName + " WHERE 0=1";
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(sqry);
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            // DataTable is reassigned after the fill so it refers to the table that LoadDataSet
            // put into DataSet under TableName.
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded after the main table, so they join the same DataSet.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // Same empty-schema load as LoadData, but the table name is written into the query
            // instead of taken from TableName.
            string sqry = @"SELECT * FROM hr_training_course_detail WHERE 0=1";
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(sqry);
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // The foreign key given by the caller is matched against CLASS_ID, so this loads every
            // detail row of one class.
            string sqry = "SELECT * FROM hr_training_course_detail WHERE CLASS_ID = " + GARRERIAMain.BuildParameterName("CLASS_ID");
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(sqry);
            // Existing rows are cleared before the fill so that rows from an earlier key are not
            // left beside the new ones; the null check covers an object built with isempty true,
            // where DataTable was never loaded.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.AddInParameter(com, "CLASS_ID", DbType.String, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            // Lookup tables are not loaded here, unlike LoadData.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns CONTENT_ID from each row whose TRAN_NO matches, in the order the query returns
        /// them. For example, three matching rows give an array of length 3.
        /// </summary>
        public static string[] GetHr_Training_Content_Info(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_no)
        {
            string sqry = "SELECT * FROM hr_training_course_detail WHERE TRAN_NO = " + ftsmain.BuildParameterName("tran_no");
            DbCommand com = ftsmain.DbMain.GetSqlStringCommand(sqry);
            ftsmain.DbMain.AddInParameter(com, "tran_no", DbType.AnsiString, tran_no);
            DataTable dt = ftsmain.DbMain.LoadDataTable(com, "hr_training_course_detail");
            if (dt.Rows.Count > 0)
            {
                var rt = new string[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rt[i] = dt.Rows[i]["CONTENT_ID"].ToString();
                }
                return rt;
            }
            // No match yields null rather than an empty array, so callers must check for null
            // before reading the result.
            return null;
        }

        /// <summary>
        /// Reads the teacher list rather than the course detail table and returns four values per
        /// matching row.
        /// </summary>
        public static string[] GetHr_Training_Lecturer_Info(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_no)
        {
            string sqry = "SELECT * FROM hr_training_class_teacher_list WHERE TRAN_NO = " + ftsmain.BuildParameterName("tran_no");
            DbCommand com = ftsmain.DbMain.GetSqlStringCommand(sqry);
            ftsmain.DbMain.AddInParameter(com, "tran_no", DbType.AnsiString, tran_no);
            DataTable dt = ftsmain.DbMain.LoadDataTable(com, "hr_training_class_teacher_list");
            if (dt.Rows.Count > 0)
            {
                // The array holds exactly four slots per row. For example, two rows give eight
                // entries.
                var rt = new string[dt.Rows.Count*4];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        // j runs from 0 to 3, so k runs from 3 to 6 and the columns read are
                        // EMP_ID3 through EMP_ID6.
                        var k = j + 3;
                        // Row i fills indices i*4 to i*4+3. In the two-row example, row 1's
                        // EMP_ID5 lands at index 6. A DBNull value becomes an empty string, and a
                        // missing column throws when it is indexed.
                        rt[i * 4 + j] = dt.Rows[i]["EMP_ID" + k.ToString()].ToString();
                    }
                }
                return rt;
            }
            return null;
        }
        
        /// <summary>
        /// Looks up the COURSE_ID of one content entry within one transaction.
        /// </summary>
        public static string GetHr_Training_Content_With_Level(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_no, string content_id)
        {
            string sqry = "SELECT * FROM hr_training_course_detail WHERE TRAN_NO = " + ftsmain.BuildParameterName("tran_no") +
                          " AND CONTENT_ID = " + ftsmain.BuildParameterName("CONTENT_ID");
            DbCommand com = ftsmain.DbMain.GetSqlStringCommand(sqry);
            ftsmain.DbMain.AddInParameter(com, "tran_no", DbType.AnsiString, tran_no);
            ftsmain.DbMain.AddInParameter(com, "CONTENT_ID", DbType.AnsiString, content_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(com, "hr_training_course_detail");
            // Only an exact single match counts: zero rows or more than one row both return
            // string.Empty, so a duplicated TRAN_NO and CONTENT_ID pair reads the same as no
            // match.
            if (dt.Rows.Count == 1)
            {
                return dt.Rows[0]["COURSE_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Fills DataTable with every detail row for one TRAN_NO. Unlike LoadDataByFrkey it does
        /// not clear DataTable first, and it loads no lookup tables.
        /// </summary>
        public void LoadDataByTranNo(string tran_no)
        {
            string sqry = "SELECT * FROM hr_training_course_detail WHERE TRAN_NO = " + GARRERIAMain.BuildParameterName("tran_no");
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(sqry);
            GARRERIAMain.DbMain.AddInParameter(com, "tran_no", DbType.AnsiString, tran_no);
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
