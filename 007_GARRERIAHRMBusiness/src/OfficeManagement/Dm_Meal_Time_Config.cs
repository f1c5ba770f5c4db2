/*
 * Holds a configuration table as an ObjectBase entity. The constructors choose whether rows come
 * from the database, from a DataSet the caller already has, or are not loaded, and each then
 * builds the field list. LoadData and LoadEmptyData fill the shared DataSet under TableName and
 * point DataTable at that table; only LoadEmptyData also adds lookup tables through LoadOtherDm.
 * CheckBusinessRules walks DataTable and throws on the first row that breaks a rule. GetMealTimeId
 * runs its own query and returns the codes it finds, each with and without a suffix, as one joined
 * string.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    /// <summary>
    /// Class cấu hình điểm danh bữa ăn
    /// </summary>
    public class Dm_Meal_Time_Config : ObjectBase
    {
        #region "Contructor"
        /// <summary>
        /// Runs the row query first and then builds the field list. All three constructors pass the
        /// same looked-up table key to the base.
        /// </summary>
        public Dm_Meal_Time_Config(GARRERIAMain ftsmain) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1770552)) { LoadData(); LoadFields(); }

        /// <summary>
        /// With isempty true no query runs and only the field list is built, so rows must be loaded
        /// by a later call such as LoadData or LoadEmptyData.
        /// </summary>
        public Dm_Meal_Time_Config(GARRERIAMain garreRiaMain, bool isempty) : base(garreRiaMain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1770552)) { if (!isempty) LoadData(); LoadFields(); }

        /// <summary>
        /// Works on the caller's DataSet and table name, so no query runs here and only the field
        /// list is built.
        /// </summary>
        public Dm_Meal_Time_Config(GARRERIAMain ftsmain, DataSet ds, String tablename) : base(ftsmain, ds, tablename, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1770552)) { LoadFields(); }
        #endregion

        #region"Properties"
        private DateTime m_Day_Start;
        public DateTime Day_Start
        {
            get
            {
                return m_Day_Start;
            }
            set
            {
                m_Day_Start = value;
            }
        }
        private DateTime m_Day_End;
        public DateTime Day_End
        {
            get
            {
                return m_Day_End;
            }
            set
            {
                m_Day_End = value;
            }
        }
        #endregion
        #region "override Function"
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not add the
            // fields twice.
            FieldCollection = new List<FieldInfo>();
            // Each entry pairs TableName with a looked-up column name and a DbType. The last
            // argument is true when the looked-up number is not zero. The column keys used here
            // come back in the checks below: 3876587 is read as a string, 151836 as a number,
            // 1771398 as a time and 2352804 as a flag.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285), DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351552) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876587), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351560) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876612), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351568) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1756646), DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351576) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1771398), DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351584) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1771417), DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351592) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(151836), DbType.Decimal, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351600) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12406), DbType.Boolean, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351608) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2352804), DbType.Boolean, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351616) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12435), DbType.Boolean, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351624) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351632) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36334), DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351640) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876641), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351648) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876664), DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351656) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876683), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351664) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3540570), DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351672) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876710), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351680) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876733), DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351688) != 0));
        }

        /// <summary>
        /// Sets the function-rights value to the no-permission member for this entity.
        /// </summary>
        public override void SetRole()
        {
            ///--Security
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        public override void LoadEmptyData()
        {
            //Load dữ liệu rỗng từ DataTable
            String sql_sqlstr = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876752);
            // Builds a command from the looked-up SQL text and fills DataSet under TableName.
            // DataTable is then pointed at that table so later calls see the loaded rows.
            System.Data.Common.DbCommand cmd_sqlstr = GARRERIAMain.DbMain.GetSqlStringCommand(sql_sqlstr);
            //nạp dữ liệu vào DataSet
            GARRERIAMain.DbMain.LoadDataSet(cmd_sqlstr, DataSet, TableName);
            //Khởi tạo Table dữ liệu
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadData, the empty load also adds the lookup tables to the same DataSet.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            //Load DataSet với tham số đối tượng
            String sql_sqlstr = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876839);
            System.Data.Common.DbCommand cmd_sqlstr = GARRERIAMain.DbMain.GetSqlStringCommand(sql_sqlstr);
            //nạp dữ liệu vào DataSet
            GARRERIAMain.DbMain.LoadDataSet(cmd_sqlstr, DataSet, TableName);
            //Khởi tạo Table dữ liệu
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            // DataTableCollection.IndexOf returns -1 when no table has that name. Each guard
            // compares that index with a looked-up number and calls LoadLocalizedTable only when
            // the index is below it. Each call passes the table name and two more looked-up names.
            // The last two tables share both their second and third arguments.
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1756764)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351692))
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1756764), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13907));
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6937)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351696))
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6937), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876975), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31283)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351700))
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31283), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31517));
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157925)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351704))
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(157925), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31517));
        }

        public override void CheckBusinessRules()
        {
            // The base checks run first, and if they throw, none of the row checks below run.
            base.CheckBusinessRules();
            foreach (DataRow r in DataTable.Rows)
            {
                // Rows whose RowState, compared as an integer, equals the looked-up number are
                // skipped, so those rows can never trigger the exceptions below.
                if ((int)r.RowState == A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(351708)) continue;
                // DBNull converts to an empty string with ToString, so a missing value and a blank
                // one both throw. A value made only of spaces passes, because the test is
                // IsNullOrEmpty.
                if (string.IsNullOrEmpty(r[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876587)].ToString()))//Meal_Time_Code
                    throw new Exception(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3877018));
                // The same empty check is applied to the second string column, with its own
                // message.
                if (string.IsNullOrEmpty(r[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876612)].ToString()))//Meal_Time_Name
                    throw new Exception(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3877063));
                // The filter text is formatted from the row's numeric column, converted with
                // Convert.ToInt32, and its string column. If DataTable.Select returns any row, the
                // exception is thrown. Convert.ToInt32 rounds a decimal to the nearest even
                // integer, so 2.5 becomes 2 and 3.5 becomes 4. A DBNull in the numeric column
                // throws InvalidCastException before the filter is built.
                if (DataTable.Select(string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3877112), Convert.ToInt32(r[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(151836)]), r[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876587)])).Length != 0)
                    throw new Exception(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3877197));//check Seq_NO and Meal_time_Code
                // Only the hour of the time column is tested. Any time from 00:00 through 00:59
                // throws unless the flag column is true. For example, 00:30 with the flag false
                // throws, 00:30 with the flag true passes, and 01:00 passes either way. A DBNull
                // in either column makes the Convert call throw.
                if (Convert.ToDateTime(r[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1771398)]).Hour == 0 && !Convert.ToBoolean(r[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2352804)]))
                {
                    throw new Exception(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3877244));
                }
            }
        }
        #endregion

        public string GetMealTimeId()
        {
            string sql = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3877281);
            // The query result goes into a standalone DataTable rather than into DataSet, so the
            // entity's loaded rows are left as they are.
            DataTable dtMeal = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1770552));
            List<string> deptIdList = new List<string>();
            foreach (DataRow dr in dtMeal.Rows)
            {
                // Each row adds two entries: the bare code and the code followed by a looked-up
                // suffix. For rows "A" and "B" the list becomes A, A+suffix, B, B+suffix.
                deptIdList.Add(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876587)].ToString());
                deptIdList.Add(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3876587)].ToString() + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3877443));
            }

            // Remove duplicates using LINQ
            var sli = (deptIdList.AsEnumerable().Select(s => s).Distinct()).ToList();
            // Duplicate codes are removed before joining with the looked-up separator. When the
            // query returns no rows, string.Join returns an empty string.
            return string.Join(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5024), sli);
        }
    }
}
