/*
 * Loads meal forgot-card records from the database into a shared DataSet and describes their
 * fields to the ObjectBase framework. With FR_KEY empty, LoadData reads the whole
 * View_Meal_Forgot_Card_Detail view. With FR_KEY set, it reads one record joined to employee, meal
 * plan, timecard and registration data, and adds a LATE_ALLOW flag. Callers must set FR_KEY and
 * StartDate before calling LoadData for one record, because the constructors load while FR_KEY is
 * still null. LoadOtherDm adds lookup tables to the same DataSet. LoadDataUpdate and LoadDataEmp
 * are other reads of the base Meal_Forgot_Card table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.OfficeManagement.Meal
{
    public class Meal_Forgot_Card_Detail : ObjectBase
    {
        // ReSharper disable once InconsistentNaming
        public string FR_KEY;
        // ReSharper disable once InconsistentNaming
        public DateTime StartDate;

        /// <summary>
        /// Always loads data; FR_KEY is null here, so this load reads the full view.
        /// </summary>
        public Meal_Forgot_Card_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Meal_Forgot_Card_Detail")
        {
            // string.IsNullOrEmpty on a non-empty literal is false, so IsCheckId is set to false.
            IsCheckId = string.IsNullOrEmpty("1");
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true the object gets its field list but no rows.
        /// </summary>
        public Meal_Forgot_Card_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Meal_Forgot_Card_Detail")
        {
            IsCheckId = string.IsNullOrEmpty("0");

            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the two-argument constructor, but it also passes nodanhmuc to the base
        /// constructor.
        /// </summary>
        public Meal_Forgot_Card_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Meal_Forgot_Card_Detail", nodanhmuc)
        {
            IsCheckId = string.IsNullOrEmpty("0");
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #region ObjectBase Members

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FYEAR", DbType.Decimal, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONTH", DbType.Decimal, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY", DbType.Decimal, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDDATE", DbType.DateTime, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_KEY", DbType.String, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDUSER", DbType.String, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDTIME", DbType.DateTime, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_KEY", DbType.String, string.IsNullOrEmpty("1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_NAME", DbType.String, string.IsNullOrEmpty("1")));

            ExcludedFieldList = "FR_KEY";
        }


        /// <summary>
        /// Picks the query from FR_KEY, binds its parameters, and loads the rows into DataSet under
        /// TableName.
        /// </summary>
        public override void LoadData()
        {
            var sql = "Select * From View_Meal_Forgot_Card_Detail ";
            if (!string.IsNullOrEmpty(FR_KEY))
            {
                // LATE_ALLOW is '1' when ADDDATE is not day-of-week 1 (Sunday under SQL Server's
                // default DATEFIRST) and falls on or before REGIST_ENDDATE. It is also '1' when
                // ADDDATE is day 1 and falls exactly two days after REGIST_ENDDATE, e.g. end
                // Friday, added Sunday gives DATEDIFF 2. Otherwise it is '0'. The registration,
                // factor and group joins are left joins, so a record with no approved (stat 3)
                // card still returns with nulls. Any inner join without a match, such as no
                // timecard row for that date, drops the record. The off-table function starts at
                // the earliest START_DATE among up to two approved import periods that contain
                // @MonthStart.
                sql = @"select *
,case when datepart(dw,tt.ADDDATE) <> 1 and DATEDIFF(DAY,tt.[REGIST_ENDDATE],tt.ADDDATE) <= 0 then '1'
when  datepart(dw,tt.ADDDATE) = 1 and DATEDIFF(DAY,tt.[REGIST_ENDDATE],tt.ADDDATE) = 2 then '1' else '0' end LATE_ALLOW
from (
SELECT EMP_GROUP.GROUP_KEY GROUP_KEY, Meal_Forgot_Card.*, isnull(v2.GROUP_MEAL_COUNT, 0) OFFICE_MEAL, EMP.LABOR_TYPE_KEY LABOR_TYPE_KEY, 
                  View_Meal_Card_Emp.MEAL_KEY MEAL_KEY, View_Meal_Card_Emp.DATE DATE, isnull(MEAL_BOM.AMOUNT, 0) AMOUNT, isnull(MEAL_BOM.OVER_TIME, 0) OVER_TIME, isnull(MEAL_BOM.LATE, 0) LATE, 
                  View_Meal_Card_Emp.IN1 IN1, View_Meal_Card_Emp.OUT2 OUT2, isnull(MEAL_BOM.OVER_TIME_LATE, 0) OVER_TIME_LATE, isnull(MEAL_BOM.BREAKFAST, 0) BREAKFAST, isnull(MEAL_BOM.LUNCH, 0) LUNCH, 
                  isnull(MEAL_BOM.DINNER, 0) DINNER, isnull(MEAL_BOM.SUPPER, 0) SUPPER, isnull(MEAL_BOM.EXTRA_AMOUNT, 0) EXTRA_AMOUNT, EMP.EMP_ID EMP_ID, EMP.EMP_NAME EMP_NAME, MEAL_BOM.CONDITION, 
                  EMP_GROUP.MIN_WORK_TIME, EMP_GROUP.TYPE, EMP_GROUP.MIN_OT_TIME, ORG_COMPANY.CODE, MEAL_BOM.MISSED_CARD_TIMES,Meal_Forgot_Card.DAY_LIMIT_REG_EL,Meal_Forgot_Card.MONTH_LIMIT_REG,
				  V5.[HOUR],V5.[REGIST_FROMDATE],V5.[REGIST_TODATE],V5.[REGIST_ENDDATE],V5.FR_KEY FR_KEY_EL,V7.TYPE TYPE_EL,
				  V9.FROMTIME FROMTIME_EL,V9.TOTIME TOTIME_EL
FROM     Meal_Forgot_Card left join HRM_EL_CARD_ID V5 on Meal_Forgot_Card.ADDDATE BETWEEN V5.REGIST_FROMDATE AND V5.REGIST_TODATE
  and Meal_Forgot_Card.EMP_KEY = V5.emp_key and V5.stat = 3 
  left join HRM_EL_FACTOR V7 on V5.factor_key = V7.FR_KEY AND V7.type = 2 and V7.TYPE_SERVICE = 0 
   left join HRM_EL_FACTOR_GROUP V9 on V7.FR_KEY = V9.FACTOR_KEY left join EMP_GROUP on V9.EMP_GROUP_KEY = EMP_GROUP.FR_KEY
                  inner join EMP on Meal_Forgot_Card.EMP_KEY = EMP.FR_KEY inner join View_Meal_Card_Emp on Meal_Forgot_Card.EMP_KEY = View_Meal_Card_Emp.EMP_KEY
                  and Meal_Forgot_Card.ADDDATE = View_Meal_Card_Emp.DATE inner join MEAL_BOM on View_Meal_Card_Emp.MEAL_KEY = MEAL_BOM.FR_KEY inner join ORG_COMPANY on EMP.ORG_KEY = ORG_COMPANY.FR_KEY left join
                      (SELECT     *
                        FROM          dbo.Fn_Meal_Emp_Off_Table_Group((select top 1 [START_DATE] from (
SELECT top 2 * from [dbo].[Sys_ImportDataShift]
WHERE Convert(DATE,@MonthStart) BETWEEN [START_DATE] AND [END_DATE] and STATUSMEAL <3
AND [STATUS] = 3) u Order by [START_DATE])
, (select Convert(date,ADDDATE,101) ADDDATE from Meal_Forgot_Card m where m.FR_KEY = @FR_KEY)
, (select EMP_KEY from Meal_Forgot_Card m where m.FR_KEY = @FR_KEY))) AS v2 ON Meal_Forgot_Card.EMP_KEY = v2.EMP_KEY AND View_Meal_Card_Emp.DATE = v2.ADDDate
WHERE Meal_Forgot_Card.FR_KEY = @FR_KEY)tt
                        /*and V5.FR_KEY in (select FR_KEY from dbo.View_Fn_EL_CARD_License(null,(select FR_KEY from HRM_EL_FACTOR where type = 2 and TYPE_SERVICE = 0))
						where CONVERT (NVARCHAR(10),REGIST_FROMDATE,103) <> CONVERT (NVARCHAR(10),REGIST_TODATE,103)
						)*/";
            }

            // The detail query also uses @MonthStart, which is bound from StartDate together
            // with @FR_KEY.
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Rows from an earlier load are cleared, so they are not kept beside the reloaded
            // ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            if (!string.IsNullOrEmpty(FR_KEY))
            {
                // Guid.Parse throws a FormatException if FR_KEY is not a valid GUID string.
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "@FR_KEY", DbType.String, Guid.Parse(FR_KEY));
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "@MonthStart", DbType.DateTime, StartDate);
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            // Reassigned after every load, so the first call creates the DataTable reference from
            // the filled DataSet.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Each lookup table is added only if the DataSet does not already have one by that name,
        /// so repeated calls add no duplicates.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("View_HRM_Employee_NP") < 0)
            {
                var empDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "View_HRM_Employee_NP", "C.FR_KEY EMP_KEY, C.EMP_ID, C.EMP_NAME, C.ORG_NAME", "ORG_NAME,EMP_NAME");
            }
            if (DataSet.Tables.IndexOf("OFFICE_MEAL") < 0)
            {
                var empDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "OFFICE_MEAL", "FR_KEY,EMP_KEY,FYEAR,OFFICE_MEAL", "FYEAR");
            }
            if (DataSet.Tables.IndexOf("HRM_ORGANIZATION") < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("MEAL_BOM") < 0)
            {
                var empDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MEAL_BOM", "FR_KEY", "MEAL_NAME");
            }
        }

        #endregion
        /// <summary>
        /// Reads the base Meal_Forgot_Card table into DataSet under TableName. Unlike LoadData, it
        /// does not reassign DataTable.
        /// </summary>
        public void LoadDataUpdate()
        {
            var sql = @"Select * From Meal_Forgot_Card ";

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "@CurrentDate", DbType.DateTime, StartDate);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // With an empty FR_KEY no @FR_KEY parameter is added. A non-GUID value throws here.
            if (!string.IsNullOrEmpty(FR_KEY))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "@FR_KEY", DbType.String, Guid.Parse(FR_KEY));
            }
            
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
        }
        /// <summary>
        /// Returns a new table named Meal_Forgot_Card_Detail with selected Meal_Forgot_Card
        /// columns. It leaves DataSet and DataTable unchanged.
        /// </summary>
        public DataTable LoadDataEmp()
        {
            var sql = @" SELECT [dbo].[Meal_Forgot_Card].[FR_KEY]
      ,[dbo].[Meal_Forgot_Card].[EMP_KEY]
      ,[dbo].[Meal_Forgot_Card].[ADDDATE]
      ,[dbo].[Meal_Forgot_Card].[BREAKFAST]
      ,[dbo].[Meal_Forgot_Card].[BREAKFAST_EXTRA]
      ,[dbo].[Meal_Forgot_Card].[LUNCH]
      ,[dbo].[Meal_Forgot_Card].[LUNCH_EXTRA]
      ,[dbo].[Meal_Forgot_Card].[DINNER]
      ,[dbo].[Meal_Forgot_Card].[DINNER_EXTRA]
      ,[dbo].[Meal_Forgot_Card].[SUPPER]
      ,[dbo].[Meal_Forgot_Card].[SUPPER_EXTRA]
      ,[dbo].[Meal_Forgot_Card].[DINNER_OTLATE]
      ,[dbo].[Meal_Forgot_Card].[DINNER_OTLATE_EXTRA]
      ,[dbo].[Meal_Forgot_Card].[ADDUSER]
      ,[dbo].[Meal_Forgot_Card].[ADDTIME]
      ,[dbo].[Meal_Forgot_Card].[LAST_UPDATE]
      ,[dbo].[Meal_Forgot_Card].[REASON]
      ,[dbo].[Meal_Forgot_Card].[MEAL_ADD]
      ,[dbo].[Meal_Forgot_Card].[MEAL_HOT]
      ,[dbo].[Meal_Forgot_Card].[MEAL_HOT_EXTRA]
      ,[dbo].[Meal_Forgot_Card].[MONTH_LIMIT_REG]
      ,[dbo].[Meal_Forgot_Card].[DAY_LIMIT_REG_EL]
      ,[dbo].[Meal_Forgot_Card].[DATE_ADD_TOTAL]
      ,[dbo].[Meal_Forgot_Card].[NIGHT_MEAL_ADD]
      ,[dbo].[Meal_Forgot_Card].[IN1]
      ,[dbo].[Meal_Forgot_Card].[OUT2]
  FROM [dbo].[Meal_Forgot_Card]";

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (!string.IsNullOrEmpty(FR_KEY))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "@FR_KEY", DbType.String, Guid.Parse(FR_KEY));
            }

            // The caller owns the returned table. This object keeps no reference to it.
            return GARRERIAMain.DbMain.LoadDataTable(dbCmd, "Meal_Forgot_Card_Detail");
        }
    }
}
