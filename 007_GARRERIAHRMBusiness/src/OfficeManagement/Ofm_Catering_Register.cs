/*
 * Wraps the OFM_CATERING_REGISTER table as an ObjectBase business object and builds meal-count
 * reports from it. The public filter fields must be set before LoadData runs, because LoadData
 * reads them to pick and extend one of two SQL texts. The result is loaded into the shared DataSet
 * under TableName. LoadOtherDm puts lookup tables, including HRM_EMPLOYEE and HRM_EMPLOYEE_IN_OUT,
 * into the same DataSet, and MealDetail reads those tables to write per-employee totals into a
 * "MEAL_DETAIL" table. SumColumn and LoadDataByEmp are standalone helpers over a given table or a
 * single employee and day.
 */
#region DllImport

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

#endregion DllImport

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    /// <summary>
    /// Passes the OFM_CATERING_REGISTER business-object name to ObjectBase and uses the TableName,
    /// DataSet and DataTable it exposes for every load.
    /// </summary>
    public class Ofm_Catering_Register : ObjectBase
    {
        /// <summary>
        /// When true, LoadData throws away the query built so far and uses the per-employee manager
        /// query instead.
        /// </summary>
        public bool Is_Manager = false;
        /// <summary>
        /// Day_Start and Day_End default to the moment of construction. LoadData formats them with
        /// Functions.ParseDate and splices them into the SQL text inside TO_DATE(...,
        /// 'DD-MM-YYYY').
        /// </summary>
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        /// <summary>
        /// A non-empty value makes LoadData append the Day_Start/Day_End range. It is bound as a
        /// parameter only if the final SQL contains :EMPLOYEE_ID.
        /// </summary>
        public string Employee_Id = string.Empty;
        /// <summary>
        /// In manager mode, an empty value selects the date-range clause. It is bound as :WORK_DATE
        /// only if that placeholder appears in the final SQL.
        /// </summary>
        public string Select_Day = string.Empty;
        /// <summary>
        /// A non-empty value appends a :MEAL_TYPE filter. The exact value "TT" also adds a
        /// CONTROL_TIME condition in manager mode.
        /// </summary>
        public string MEAL_TYPE = string.Empty;
        /// <summary>
        /// Field initializers have already run, so this LoadData call sees the defaults: Is_Manager
        /// false and empty strings. It therefore always runs the base query without any appended
        /// clause except the final ORDER BY.
        /// </summary>
        public Ofm_Catering_Register(GARRERIAMain ftsmain)
            : base(ftsmain, new BOName().OFM_CATERING_REGISTER)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true no query runs, but LoadFields still runs so the field metadata
        /// exists. Callers can then set the filter fields and call LoadData themselves.
        /// </summary>
        public Ofm_Catering_Register(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, new BOName().OFM_CATERING_REGISTER)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }


        /// <summary>
        /// Each entry comes from FieldManager for this table's column, with its DbType and a flag
        /// whose use lies in FieldManager.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVING_TIME", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEAL_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEAL_COUNT", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_MODIFIED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_MODIFIED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_6", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_7", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_8", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_9", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_10", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_11", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_12", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_13", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_14", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_15", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_16", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_17", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_18", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_19", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_20", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_21", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_22", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_23", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK_24", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID", DbType.String, false));

            // Names the same columns, in the same order, as FieldCollection, as one
            // comma-separated string. A column added to one list has to be added to the other by
            // hand.
            ExcludedFieldList = "EMPLOYEE_ID,WORK_DATE,SERVING_TIME,MEAL_TYPE,MEAL_COUNT,CREATED_BY,CREATED_DATE,LAST_MODIFIED_BY,LAST_MODIFIED_DATE,REMARK_1,REMARK_2,REMARK_3,REMARK_4,REMARK_5,REMARK_6,REMARK_7,REMARK_8,REMARK_9,REMARK_10,REMARK_11,REMARK_12,REMARK_13,REMARK_14,REMARK_15,REMARK_16,REMARK_17,REMARK_18,REMARK_19,REMARK_20,REMARK_21,REMARK_22,REMARK_23,REMARK_24,ORG_ID";
        }


        /// <summary>
        /// The always-false 0=1 condition returns no rows but carries the table's columns, so
        /// DataTable gets the full schema and zero rows. The lookup tables are then loaded on top.
        /// </summary>
        public override void LoadEmptyData()
        {

            string strSql = @"SELECT * FROM OFM_CATERING_REGISTER WHERE 0=1";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Each lookup is loaded only when the DataSet has no table of that name yet. Repeated
        /// calls therefore reuse what is there and do not reload or duplicate it. Each call names
        /// the table, its key column and the column shown for it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("OFM_MEAL_TYPE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "OFM_MEAL_TYPE", "MEAL_ID", "MEAL_NAME");
            }
            if (DataSet.Tables.IndexOf("HRM_COMMON_CODE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_COMMON_CODE", "CODE_ID", "CODE_NAME");
            }
            if (DataSet.Tables.IndexOf("HRM_VIETNAMESE_HOLIDAYS_TYPE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_VIETNAMESE_HOLIDAYS_TYPE", "HOLIDAYS_TYPE_ID", "HOLIDAYS_TYPE_NAME");
            }
            if (DataSet.Tables.IndexOf("HRM_EMPLOYEE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_EMPLOYEE", "EMPLOYEE_ID", "FULL_NAME");
            }
            if (DataSet.Tables.IndexOf("OFM_MEAL_TIME") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "OFM_MEAL_TIME", "MEAL_ID", "START_TIME");
            }
            if (DataSet.Tables.IndexOf("HRM_EMPLOYEE_IN_OUT") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_EMPLOYEE_IN_OUT", "MEAL_ID", "MEAL_NAME");
            }
        }

        /// <summary>
        /// Builds one SQL text in steps: base query, optional appended clauses, an optional full
        /// replacement in manager mode, and a trailing ORDER BY. It then binds only the
        /// placeholders present, clears old rows and fills TableName.
        /// </summary>
        public override void LoadData()
        {
            // Joins work-calendar days to organizations and to C, a union of meal counts per work
            // date, organization and TIME label. Only register rows with REMARK_2 = 'Y' and
            // REMARK_3 null are counted. TIME is 'LN' followed by the meal start as HH24:MI, so a
            // start of 11:30 gives 'LN11:30'. ORD is the day-of-week text of WORK_DATE. Each
            // MAX(CASE ...) moves the count into the column whose code equals ORD; for example,
            // ORD 'T3' with COUNT 5 fills TOTAL_T3 with 5. The date window, employee and parent
            // organization are literals in this text.
            string strSql = @"SELECT A.DAY, B.ORG_NAME, A.TIME, MAX(CASE WHEN ORD='T2' THEN COUNT END) AS TOTAL_T2, MAX(CASE WHEN ORD='T3' THEN COUNT END) AS TOTAL_T3, MAX(CASE WHEN ORD='T4' THEN COUNT END) AS TOTAL_T4, MAX(CASE WHEN ORD='T5' THEN COUNT END) AS TOTAL_T5, MAX(CASE WHEN ORD='T6' THEN COUNT END) AS TOTAL_T6, MAX(CASE WHEN ORD='T7' THEN COUNT END) AS TOTAL_T7, MAX(CASE WHEN ORD='CN' THEN COUNT END) AS TOTAL_CN FROM HRM_WORK_CALENDAR A LEFT JOIN HRM_ORGANIZATION B ON A.ORG_ID=B.ORG_ID LEFT JOIN
                                        (SELECT WORK_DATE, COUNT(MEAL_TYPE) AS COUNT,ORG_ID, (LN||OD) AS TIME , TO_CHAR(WORK_DATE,'DY') AS ORD  FROM (SELECT A.WORK_DATE, A.MEAL_TYPE, TO_CHAR(A.SERVING_TIME, 'HH24:MI') AS SERVING_TIME, 'LN' AS LN, TO_CHAR(B.START_TIME, 'HH24:MI') AS OD, B.ORG_ID
                                        FROM OFM_CATERING_REGISTER A JOIN OFM_MEAL_TIME B ON A.MEAL_TYPE = B.MEAL_ID WHERE A.REMARK_2 = 'Y' AND A.REMARK_3 IS NULL)
                                        WHERE TO_DATE(SERVING_TIME, 'HH24:MI') <= OD
                                        GROUP BY LN||OD, WORK_DATE,ORG_ID 
                                        
                                        UNION
                                        
                                        SELECT WORK_DATE, COUNT(MEAL_TYPE) AS COUNT,ORG_ID, (LN||" + @"TO_CHAR(START_TIME,'HH24:MI') END_TIME)  AS TIME , TO_CHAR(WORK_DATE,'DY') AS ORD  FROM (SELECT WORK_DATE, MEAL_TYPE, TO_CHAR(START_TIME, 'HH24:MI') AS START_TIME, ORG_ID, 'LN' AS LN
                                        FROM OFM_CATERING_REGISTER A JOIN OFM_MEAL_TIME B ON A.MEAL_TYPE = B.MEAL_ID WHERE REMARK_2 = 'Y' AND REMARK_3 IS NULL AND TO_BE_SERVED = 'Y') GROUP BY LN || START_TIME, WORK_DATE, ORG_ID
                                        ) C ON A.DAY = C.WORK_DATE AND B.ORG_ID=C.ORG_ID
                                        WHERE TO_DATE(A.DAY, 'DD-MM-YYYY') BETWEEN TO_DATE('30-11-2020', 'DD-MM-YYYY') AND TO_DATE('27-12-2020', 'DD-MM-YYYY') 
                                        AND EMPLOYEE_ID = '456'
                                        AND A.ORG_ID IN (SELECT ORG_ID FROM HRM_ORGANIZATION WHERE PARENT_ID ='MIRORIA')
                                        GROUP BY A.DAY, B.ORG_NAME, A.TIME
                                        ORDER BY A.DAY";
            // Comparing against "" ignoring case amounts to a plain emptiness test. Only a
            // non-empty Employee_Id adds the range text, and the value itself is not placed in the
            // SQL.
            if (!"".Equals(Employee_Id, StringComparison.OrdinalIgnoreCase))
            {
                string[] strArr = new string[]{strSql,
                    " U WHERE U.DAY >= TO_DATE('", Functions.ParseDate(Day_Start),
                    "', 'DD-MM-YYYY') AND U.DAY<= TO_DATE('", Functions.ParseDate(Day_End),
                    "', 'DD-MM-YYYY') "};
                strSql = String.Concat(strArr);
            }
            // The :MEAL_TYPE placeholder added here is what later causes MEAL_TYPE to be bound as
            // a parameter.
            if (!string.Equals(MEAL_TYPE, string.Empty, StringComparison.OrdinalIgnoreCase))
            {
                strSql += @" WHERE W.MEAL_TYPE = :MEAL_TYPE";
            }
            // Assigns strSql afresh, so any clauses added above for Employee_Id or MEAL_TYPE are
            // dropped in manager mode.
            if (Is_Manager == true)
            {

                // The inner query A is the same weekday pivot as the base query, with EMPLOYEE_ID
                // fixed to 'ALL'. Its day range uses the {'START_DAY'} and {'END_DAY'} markers,
                // which are plain text because the literal has no $ prefix. C adds per-employee
                // counts per day. Employees are left out when WORKING_STATUS is 0 or their ORG_ID
                // does not contain 'WORK'.
                strSql = @"SELECT 
                            A.EMPLOYEE_ID, 
                            C.EMPLOYEE_CODE ,
                            C.FULL_NAME ,
                            B.USER_NAME,
                            A.TIME,
                            D.TOTAL_T2,
                            D.TOTAL_T3,
                            D.TOTAL_T4,
                            D.TOTAL_T5,
                            D.TOTAL_T6,
                            D.TOTAL_T7,
                            D.TOTAL_CN
                        FROM
                            (SELECT 'ALL' AS EMPLOYEE_ID,
                            TIME,
                            MAX(CASE
                                    WHEN ORD = 'T2' THEN COUNT
                                END) AS TOTAL_T2,
                            MAX(CASE
                                    WHEN ORD = 'T3' THEN COUNT
                                END) AS TOTAL_T3,
                            MAX(CASE
                                    WHEN ORD = 'T4' THEN COUNT
                                END) AS TOTAL_T4,
                            MAX(CASE
                                    WHEN ORD = 'T5' THEN COUNT
                                END) AS TOTAL_T5,
                            MAX(CASE
                                    WHEN ORD = 'T6' THEN COUNT
                                END) AS TOTAL_T6,
                            MAX(CASE
                                    WHEN ORD = 'T7' THEN COUNT
                                END) AS TOTAL_T7,
                            MAX(CASE
                                    WHEN ORD = 'CN' THEN COUNT
                                END) AS TOTAL_CN FROM HRM_WORK_CALENDAR A
                            LEFT JOIN
                                HRM_ORGANIZATION B ON A.ORG_ID = B.ORG_ID
                            LEFT JOIN 
                                    (SELECT 
                                        WORK_DATE,
                                        COUNT(MEAL_TYPE) AS COUNT,
                                        ORG_ID,
                                        (LN || OD) AS TIME,
                                        TO_CHAR(WORK_DATE, 'DY') AS ORD 
                                    FROM
                                        (SELECT 
                                            A.WORK_DATE,
                                                A.MEAL_TYPE,
                                                TO_CHAR(A.SERVING_TIME, 'HH24:MI') AS SERVING_TIME,
                                                'LN' AS LN,
                                                TO_CHAR(B.START_TIME, 'HH24:MI') AS OD,
                                                B.ORG_ID
                                        FROM
                                            OFM_CATERING_REGISTER A
                                        JOIN OFM_MEAL_TIME B ON A.MEAL_TYPE = B.MEAL_ID
                                        WHERE
                                            A.REMARK_2 = 'Y' AND A.REMARK_3 IS NULL) WHERE
                                        TO_DATE(SERVING_TIME,
                                            'HH24:MI') <= OD
                                    GROUP BY LN || OD , WORK_DATE , ORG_ID UNION SELECT 
                                        WORK_DATE,
                                        COUNT(MEAL_TYPE) AS COUNT,
                                        ORG_ID,
                                        (LN || TO_CHAR(START_TIME, 'HH24:MI') END_TIME) AS TIME,
                                        TO_CHAR(WORK_DATE, 'DY') AS ORD 
                                    FROM
                                        (SELECT 
                                            WORK_DATE,
                                                MEAL_TYPE,
                                                TO_CHAR(START_TIME, 'HH24:MI') AS START_TIME,
                                                ORG_ID
                                                ,'LN' AS LN
                                        FROM
                                            OFM_CATERING_REGISTER A
                                        JOIN OFM_MEAL_TIME B ON A.MEAL_TYPE = B.MEAL_ID
                                        WHERE
                                            REMARK_2 = 'Y' AND REMARK_3 IS NULL) GROUP BY LN || START_TIME , WORK_DATE , ORG_ID) C ON A.DAY = C.WORK_DATE
                            AND B.ORG_ID = C.ORG_ID WHERE
                            A.DAY >= TO_DATE('{'START_DAY'}', 'DD-MM-YYYY') AND A.DAY <= TO_DATE('{'END_DAY'}', 'DD-MM-YYYY') AND A.ORG_ID IN (SELECT 
                                    ORG_ID
                                FROM
                                    HRM_ORGANIZATION
                                WHERE
                                    PARENT_ID = 'MIRORIA') GROUP BY A.DAY , B.ORG_NAME , A.TIME ORDER BY A.DAY) A
                                LEFT JOIN 
                                    (SELECT WORK_DATE , COUNT(MEAL_TYPE) AS COUNT, EMPLOYEE_ID, (LN || OD) AS TIME , TO_CHAR(WORK_DATE, 'DY') AS ORD 
                                        FROM 
                                            (SELECT A.WORK_DATE, A.EMPLOYEE_ID, A.MEAL_TYPE, TO_CHAR(A.SERVING_TIME, 'HH24:MI') AS SERVING_TIME, 'LN' AS LN, TO_CHAR(B.START_TIME, 'HH24:MI') AS OD, B.ORG_ID
                                            FROM OFM_CATERING_REGISTER A JOIN OFM_MEAL_TIME B ON A.MEAL_TYPE = B.MEAL_ID WHERE A.REMARK_2 = 'Y' AND A.REMARK_3 IS NULL) 
                                    WHERE TO_DATE(SERVING_TIME, 'HH24:MI') <= OD GROUP BY LN||OD,EMPLOYEE_ID, WORK_DATE,ORG_ID 
                                    UNION
                                        SELECT WORK_DATE, COUNT(MEAL_TYPE) AS COUNT, EMPLOYEE_ID, (LN||" + @"TO_CHAR(START_TIME,'HH24:MI') END_TIME)  AS TIME , TO_CHAR(WORK_DATE,'DY') AS ORD  FROM (SELECT WORK_DATE, MEAL_TYPE, TO_CHAR(START_TIME, 'HH24:MI') AS START_TIME, ORG_ID, 'LN' AS LN
                                        FROM OFM_CATERING_REGISTER A JOIN OFM_MEAL_TIME B ON A.MEAL_TYPE = B.MEAL_ID WHERE REMARK_2 = 'Y' AND REMARK_3 IS NULL AND TO_BE_SERVED = 'Y') GROUP BY LN || START_TIME , WORK_DATE , ORG_ID
                            ) C ON A.DAY = C.WORK_DATE
                                LEFT JOIN HRM_ORGANIZATION B ON C.ORG_ID = B.ORG_ID
                                LEFT JOIN HRM_EMPLOYEE C ON C.EMPLOYEE_ID = A.EMPLOYEE_ID
                        WHERE A.EMPLOYEE_ID NOT IN (SELECT EMPLOYEE_ID FROM HRM_EMPLOYEE WHERE WORKING_STATUS = 0 OR ORG_ID NOT LIKE '%WORK%') 
                            ";
                // With no Select_Day, three copies of the same Day_Start/Day_End range are
                // appended, followed by the 'ALL' exclusion and the ordering. With a Select_Day,
                // only the exclusion and ordering are appended.
                if (string.Equals(Select_Day, string.Empty))
                {
                    string[] strArr = new string[]{strSql,
                                    " AND U.DAY >= TO_DATE('", Functions.ParseDate(Day_Start),
                                    "', 'DD-MM-YYYY') AND U.DAY<= TO_DATE('", Functions.ParseDate(Day_End),
                                    "', 'DD-MM-YYYY') AND U.DAY >= TO_DATE('", Functions.ParseDate(Day_Start),
                                    "', 'DD-MM-YYYY') AND U.DAY<= TO_DATE('", Functions.ParseDate(Day_End),
                                    "', 'DD-MM-YYYY') AND U.DAY >= TO_DATE('", Functions.ParseDate(Day_Start),
                                    "', 'DD-MM-YYYY') AND U.DAY<= TO_DATE('", Functions.ParseDate(Day_End),
                                    "', 'DD-MM-YYYY') AND EMPLOYEE_ID <> 'ALL'  ORDER BY W.CODE"};
                    strSql = String.Concat(strArr);
                }
                else
                {
                    strSql += @" AND EMPLOYEE_ID <> 'ALL'  ORDER BY W.CODE ";
                }

                // Works by text replacement, so it depends on the exact " ORDER BY W.CODE" suffix
                // appended in both branches above. If that suffix is changed, the CONTROL_TIME
                // condition is silently never added.
                if (string.Equals(MEAL_TYPE, "TT"))
                {
                    strSql = strSql.Replace(" ORDER BY W.CODE", " AND CONTROL_TIME is NULL ORDER BY W.CODE");
                }


            }

            // Appended in every mode, after any ORDER BY the manager branch has already added.
            strSql += @" ORDER BY EMPLOYEE_ID ASC,D2 ASC,OD ASC ";

            // Each parameter is bound only when its placeholder name occurs in the final text.
            // Adding or removing a placeholder in the SQL therefore changes which values are sent,
            // with no other edit needed.
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (strSql.Contains(":EMPLOYEE_ID")) this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, Employee_Id);
            if (strSql.Contains(":WORK_DATE")) this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "WORK_DATE", DbType.DateTime, Select_Day);
            if (strSql.Contains(":MEAL_TYPE")) this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "MEAL_TYPE", DbType.String, MEAL_TYPE);

            // Clearing first means rows from an earlier load are not kept alongside the newly
            // loaded rows in the same table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Saving is handled entirely by ObjectBase.UpdateData.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
        }
        /// <summary>
        /// Computes, for each employee in the DataSet's HRM_EMPLOYEE table, a TOTAL_TT and a
        /// TOTAL_STT over the month containing Select_Day, and appends one row per employee to
        /// MEAL_DETAIL. Select_Day is parsed with Convert.ToDateTime, so unparsable text throws
        /// FormatException. Its day number picks the calendar column that is checked.
        /// </summary>
        public void MealDetail(string Select_Day, string mapping_field)
        {
            DateTime currentTime = Convert.ToDateTime(Select_Day);
            int currentDay = currentTime.Day;

            // Finds the last day of the month as the first of the next month minus one day. For 15
            // Feb 2021 this gives 1 Feb 2021 to 28 Feb 2021. December is handled separately
            // because month 13 would make the DateTime constructor throw.
            DateTime start_Time = new DateTime(currentTime.Year, currentTime.Month, 1);
            DateTime end_Time = new DateTime();
            if (Convert.ToInt32(currentTime.Month) == 12)
            {
                end_Time = new DateTime(currentTime.Year, 12, 31);
            }
            else
            {
                end_Time = new DateTime(currentTime.Year, currentTime.Month + 1, 1);
                end_Time = end_Time.AddDays(-1);
            }


            string strSqlBookingMealTime = @"SELECT MEAL_ID, START_TIME , END_TIME, B.ORG_ID, B.HOLIDAYS_TYPE_ID 
                                            FROM OFM_MEAL_TIME A
                                            INNER JOIN HRM_ORGANIZATION B ON A.ORG_ID=B.ORG_ID";
            // Meal-time rows and the per-employee rows added below share the MEAL_DETAIL table.
            // Each call also loads the meal times into it again.
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlBookingMealTime), this.DataSet, "MEAL_DETAIL");
            DataTable replyTable = this.DataSet.Tables["MEAL_DETAIL"];
            // Columns are added only when missing, so a second call does not throw on duplicate
            // column names.
            if (!replyTable.Columns.Contains("EMPLOYEE_ID")) replyTable.Columns.Add("EMPLOYEE_ID", typeof(string));
            if (!replyTable.Columns.Contains("EMPLOYEE_CODE")) replyTable.Columns.Add("EMPLOYEE_CODE", typeof(string));
            if (!replyTable.Columns.Contains("TOTAL_TT")) replyTable.Columns.Add("TOTAL_TT", typeof(decimal));
            if (!replyTable.Columns.Contains("TOTAL_CN")) replyTable.Columns.Add("TOTAL_CN", typeof(decimal));
            if (!replyTable.Columns.Contains("TOTAL_STT")) replyTable.Columns.Add("TOTAL_STT", typeof(decimal));

            //Lấy danh sách nhân viên
            string strSqlEmployee = @"select A.*, B.ORG_NAME from HRM_EMPLOYEE A JOIN HRM_ORGANIZATION B ON A.ORG_ID=B.ORG_ID
                                        WHERE WORKING_STATUS<>0 AND A.ORG_ID IN (SELECT ORG_ID FROM HRM_ORGANIZATION WHERE PARENT_ID='MIRORIA' AND ORG_ID<>'WORK071') 
                                        AND A.EMPLOYEE_ID NOT IN (SELECT EMPLOYEE_ID FROM HRM_EMPLOYEE WHERE UPPER(FULL_NAME) LIKE '%TEST%')
                                        ORDER BY A.EMPLOYEE_CODE";
            // Selects working employees (WORKING_STATUS not 0) in organizations under the fixed
            // parent except WORK071, leaves out names containing TEST, and orders them by
            // EMPLOYEE_CODE.
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlEmployee);
            DataTable dataEmployee = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "DATA");
            // mapping_field is spliced into the SQL only in this branch, after it has been found
            // among the returned column names. Otherwise the broad list is kept. Either way, the
            // loop below reads a column named mapping_field + "_COUNT".
            if (dataEmployee.Columns.Contains(mapping_field))
            {
                strSqlEmployee = @"SELECT * FROM HRM_EMPLOYEE WHERE " + mapping_field + "=:VALUE";
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlEmployee);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "VALUE", DbType.DateTime, Select_Day);
                dataEmployee = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "DATA");
            }

            // Work-calendar rows for the whole month, bound as DbType.Date, so only the date part
            // of the bounds counts.
            strSqlBookingMealTime = @"SELECT * FROM HRM_WORK_CALENDAR WHERE WORK_DATE BETWEEN :START_TIME AND :END_TIME";
            DbCommand dbCommandM1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlBookingMealTime);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommandM1, "START_TIME", DbType.Date, start_Time);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommandM1, "END_TIME", DbType.Date, end_Time);
            DataTable dtWorkDate = this.GARRERIAMain.DbMain.LoadDataTable(dbCommandM1, "DATA");

            // Monthly register rows whose MON equals the parsed Select_Day, including any time
            // part it carries.
            strSqlBookingMealTime = @"SELECT * FROM OFM_CATERING_REGISTER_MON WHERE MON=:MON";
            DbCommand dbCommandM2 = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlBookingMealTime);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommandM2, "MON", DbType.DateTime, currentTime);
            DataTable dtBookingRegister = this.GARRERIAMain.DbMain.LoadDataTable(dbCommandM2, "DATA");

            decimal Total_TT = 0;
            decimal Total_CN = 0;
            decimal Total_STT = 0;

            // The outer loop runs over the DataSet's HRM_EMPLOYEE table, not dataEmployee. That
            // table must already be loaded by LoadOtherDm, or Tables[...] returns null here.
            foreach (DataRow dataRow in this.DataSet.Tables["HRM_EMPLOYEE"].Rows)
            {
                // The totals are reset for each employee, so every output row holds only that
                // employee's sums.
                Total_TT = 0;
                Total_CN=0;
                Total_STT=0;
                foreach (DataRow dr in dtWorkDate.Rows)
                {
                    // Counts calendar rows where the column for the selected day holds this
                    // employee's id. For Select_Day on the 15th, the column checked is D15.
                    if (dr[string.Format("D{0}", currentDay)].ToString().Equals(dataRow["EMPLOYEE_ID"].ToString()))
                    {
                        Total_TT = Total_TT + 1;
                    }
                }
                foreach (DataRow dr in dataEmployee.Rows)
                {
                    if (dr["EMPLOYEE_ID"].ToString().Equals(dataRow["EMPLOYEE_ID"].ToString()))
                    {
                        // Adds the absolute value of the count, so -3 adds 3 and 0 adds nothing. A
                        // DBNull value becomes "" and makes Convert.ToInt32 throw FormatException.
                        if(Convert.ToInt32(dr[mapping_field + "_COUNT"].ToString())!=0)
                        {
                            Total_TT=Total_TT+ Convert.ToInt32(Math.Abs(Convert.ToInt32(dr[mapping_field + "_COUNT"].ToString())));
                        }
                    }
                }

                // For each in/out row of the employee, a monthly booking counts when its
                // START_TIME falls strictly inside START_TIME..END_TIME, or strictly inside
                // COUNT_TIME (held in after_TI) .. AFTER_START_TIME (held in before_TI).
                foreach (DataRow dr in this.DataSet.Tables["HRM_EMPLOYEE_IN_OUT"].Rows)
                {
                    if (dataRow["EMPLOYEE_ID"].ToString().Equals(dr["EMPLOYEE_ID"].ToString()))
                    {
                        DateTime start_TI = Convert.ToDateTime(dr["START_TIME"].ToString());
                        DateTime end_TI = Convert.ToDateTime(dr["END_TIME"].ToString());
                        DateTime after_TI = Convert.ToDateTime(dr["COUNT_TIME"].ToString());
                        DateTime before_TI = Convert.ToDateTime(dr["AFTER_START_TIME"].ToString());
                        foreach (DataRow drB in dtBookingRegister.Rows)
                        {
                            DateTime serving_time = Convert.ToDateTime(drB["START_TIME"].ToString()); //thời gian phục vụ
                            // Only TimeOfDay is compared, so dates are ignored. With a window of
                            // 06:00 to 14:00, a serving at 11:30 counts, but one at exactly 14:00
                            // does not, because both bounds are strict.
                            if ((start_TI.TimeOfDay < serving_time.TimeOfDay && serving_time.TimeOfDay < end_TI.TimeOfDay)
                            || (after_TI.TimeOfDay<serving_time.TimeOfDay && serving_time.TimeOfDay<before_TI.TimeOfDay))
                            {
                                // Adds the absolute MEAL_COUNT of every matching booking, so a
                                // booking falling in both windows is still added once.
                                Total_STT = Total_STT + Convert.ToDecimal(Math.Abs(Convert.ToInt32(drB["MEAL_COUNT"].ToString())));
                            }
                        }
                    }
                }

                // One row is added per employee, even when both totals are zero.
                DataRow row = replyTable.NewRow();
                row["EMPLOYEE_ID"] = dataRow["EMPLOYEE_ID"].ToString();
                row["EMPLOYEE_CODE"] = dataRow["EMPLOYEE_CODE"].ToString();
                row["TOTAL_TT"] = Total_TT;
                row["TOTAL_CN"] = Total_CN;
                row["TOTAL_STT"] = Total_STT;

                replyTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Sums an integer column over the rows that IsValidRow accepts. A non-empty condition is a
        /// DataView row filter over current rows. For example, with condition "ORG_ID = 'A'" and
        /// matching values 2 and 3, the sum is 5. A null condition throws at the Length check.
        /// </summary>
        public int SumColumn(DataTable dataTable, string field, string condition)
        {
            int sum = 0;
            if (condition.Length > 0)
            {
                // Filtered rows go through Convert.ToInt32, which throws on DBNull. Unfiltered
                // rows go through Functions.ConvertToInt instead.
                DataView dv = new DataView(dataTable, condition, string.Empty, DataViewRowState.CurrentRows);
                foreach (DataRowView dr in dv)
                {
                    if (IsValidRow(dr.Row))
                    {
                        sum += Convert.ToInt32(dr[field]);
                    }
                }
            }
            else
            {
                foreach (DataRow dr in dataTable.Rows)
                {
                    if (IsValidRow(dr))
                    {
                        sum += Functions.ConvertToInt(dr[field]);
                    }
                }
            }
            return sum;
        }



        /// <summary>
        /// Loads the register rows for one employee on one day into TableName, replacing the
        /// previous rows. The TO_DATE mask expects Time as DD-MM-YYYY.
        /// </summary>
        public void LoadDataByEmp(string Emp, string Time)
        {
            string strSql = @"SELECT * FROM OFM_CATERING_REGISTER WHERE EMPLOYEE_ID=:EMPLOYEE_ID AND WORK_DATE=TO_DATE(:WORK_DATE, 'DD-MM-YYYY')";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, Emp);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "WORK_DATE", DbType.DateTime, Time);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
