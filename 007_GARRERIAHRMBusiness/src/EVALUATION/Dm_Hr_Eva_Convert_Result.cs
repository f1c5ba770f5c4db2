/*
 * Maps an evaluation score, as of a given date, to a result row of hr_eva_convert_result, whose
 * fields also carry a wages table and a row level. Instances wrap that table through ObjectBase.
 * The constructors load or attach data and then register the field list, and SetRole ties the
 * object to one CRUD function. New rows get audit stamps when they are created and again when they
 * are saved. The two static helpers run the same threshold query without needing an instance, and
 * they differ only in the columns they return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// Quy đổi số điểm đánh giá sang ngạch, bậc lương
    /// </summary>
    public partial class Dm_Hr_Eva_Convert_Result : ObjectBase
    {
        #region Constructors
        /// <summary>
        /// Reads the table's rows before registering fields. All four constructors call LoadFields
        /// last, so FieldCollection is set however the object is built.
        /// </summary>
        public Dm_Hr_Eva_Convert_Result(GARRERIAMain ftsmain)
            : base(ftsmain, STR_TABLENAME)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, no rows are read from the database, but the field list is still
        /// registered.
        /// </summary>
        public Dm_Hr_Eva_Convert_Result(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, STR_TABLENAME)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Attaches to a DataSet the caller already holds instead of querying, so only the fields
        /// are set up here.
        /// </summary>
        public Dm_Hr_Eva_Convert_Result(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, STR_TABLENAME)
        {
            LoadFields();
        }

        /// <summary>
        /// Hands both the caller's tablename and STR_TABLENAME to the base class, and loads no rows
        /// itself.
        /// </summary>
        public Dm_Hr_Eva_Convert_Result(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, STR_TABLENAME)
        {
            LoadFields();
        }
        #endregion

        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling LoadFields again does not duplicate
            // entries. Only comment passes true as the last argument, and the other nine fields
            // pass false.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "result_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "result_name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "point", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_end", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "stt", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wages_table_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wages_row_level", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sys_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sys_user", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "comment", DbType.AnsiString, true));

        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_EVA_CONVERT_RESULT;
        }

        public override void UpdateData()
        {
            // Only rows in the Added state get the current time and the logged-in user's employee
            // id. Modified rows keep their stored audit values. Stamping happens before
            // base.UpdateData, so the values go out in the same save.
            foreach (DataRow dr in DataTable.Rows)
            {
                switch (dr.RowState)
                {
                    case System.Data.DataRowState.Added:
                        dr["sys_date"] = DateTime.Now;
                        dr["sys_user"] = GARRERIAMain.UserInfo.EmployeeId;
                        dr.EndEdit();
                        break;

                }
            }
            base.UpdateData();

        }

        public override DataRow AddNew()
        {
            // Only sys_date is filled here. sys_user stays unset until UpdateData stamps the row
            // on save, and that save also replaces sys_date with the save time.
            DataRow dr = base.AddNew();
            dr["sys_date"] = DateTime.Now;
            dr.EndEdit();
            return dr;
        }


        /// <summary>
        /// Lấy xếp loại tốt, trung bình, v.v... theo số điểm xếp loại
        /// </summary>
        public static string GetResult_Id_Convert_From_Point(GARRERIAMain ftsmain, out string result_name, out string comment, DateTime date_end, decimal point)
        {
            // Keeps the rules from the newest date_end that is not later than date_end, and among
            // those the highest point threshold that is not above point. For example, with
            // thresholds 50, 70 and 90 on that date and a score of 75, the 70 row is chosen. A
            // score of 40 matches nothing, so the method returns empty strings.
            string[] cmdLst = new string[7];


            cmdLst[0] = "select result_id, result_name, isnull(comment, '') comment from hr_eva_convert_result "
                + "where date_end = ( "
                + "select Max(date_end) from hr_eva_convert_result "
                + "where date_end <= ";
            cmdLst[1] = ftsmain.BuildParameterName("date_end");
            cmdLst[2] = ") and point <= ";
            cmdLst[3] = ftsmain.BuildParameterName("point");
            // This subquery finds the highest threshold under the score for the same effective
            // date, so the outer filter keeps only the rows with that threshold.
            cmdLst[4] = " and point = (" + "select Max(point) from hr_eva_convert_result "
                + "where date_end = ( "
                + "select Max(date_end) from hr_eva_convert_result "
                + "where date_end <= @date_end) "
                + "and point <= ";
            cmdLst[5] = ftsmain.BuildParameterName("point");
            cmdLst[6] = ")";
            string cmdString = string.Concat(cmdLst);
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(cmdString);
            ftsmain.DbMain.AddInParameter(cmd, "date_end", DbType.DateTime, date_end);
            // The score is bound as DbType.Decimal to match the decimal column, so the
            // comparison does not depend on text formatting.
            ftsmain.DbMain.AddInParameter(cmd, "point", DbType.Decimal, point);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, STR_TABLENAME);
            // If several rows share the winning date and threshold, Rows[0] is whichever one the
            // database returns first, because the query has no ordering.
            if (dt != null)
            {
                if (dt.Rows.Count >= 1)
                {
                    result_name = dt.Rows[0]["result_name"].ToString();
                    comment = dt.Rows[0]["comment"].ToString();
                    return dt.Rows[0]["result_id"].ToString();
                }
            }

            result_name = string.Empty;
            comment = string.Empty;
            return string.Empty;
        }

        /// <summary>
        /// Runs the same threshold query as GetResult_Id_Convert_From_Point but selects only
        /// result_name. It returns an empty string when no rule applies.
        /// </summary>
        public static string GetResult_Name_Convert_From_Point(GARRERIAMain ftsmain, DateTime date_end, decimal point)
        {
            string[] cmdLst = new string[7];

            cmdLst[0] = "select result_name from hr_eva_convert_result "
                + "where date_end = ( "
                + "select Max(date_end) from hr_eva_convert_result "
                + "where date_end <= ";
            cmdLst[1] = ftsmain.BuildParameterName("date_end");
            cmdLst[2] = ") and point <= ";
            cmdLst[3] = ftsmain.BuildParameterName("point");
            cmdLst[4] = " and point = (" + "select Max(point) from hr_eva_convert_result "
                + "where date_end = ( "
                + "select Max(date_end) from hr_eva_convert_result "
                + "where date_end <= @date_end) "
                + "and point <= ";
            cmdLst[5] = ftsmain.BuildParameterName("point");
            cmdLst[6] = ")";
            string cmdString = string.Concat(cmdLst);
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(cmdString);
            ftsmain.DbMain.AddInParameter(cmd, "date_end", DbType.DateTime, date_end);
            ftsmain.DbMain.AddInParameter(cmd, "point", DbType.Decimal, point);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, STR_TABLENAME);
            if (dt != null)
            {
                if (dt.Rows.Count >= 1)
                {
                    return dt.Rows[0]["result_name"].ToString();
                }
            }

            return string.Empty;
        }
    }
}
