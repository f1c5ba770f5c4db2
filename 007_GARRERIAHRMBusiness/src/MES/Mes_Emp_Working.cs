/*
 * Loads working-time rows for employees from MES_EMP_WORKING into the DataSet inherited from
 * ObjectBase, optionally narrowed by date range and by the user's organizations. It can also add
 * lookup tables for working-day types and formulas. The constructor calls LoadData unless isEmpty
 * is set, then LoadFields. Type_Working_Day supplies the code/label pairs for the working-day
 * lookup.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Emp_Working : ObjectBase
    {
        /// <summary>
        /// Day_Start and Day_End act as inclusive bounds on work_day, but only when Condittion is
        /// non-empty; both default to the creation time.
        /// </summary>
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        public string Employee_Id = string.Empty;
        public DateTime Work_Day = DateTime.Now;
        /// <summary>
        /// Field initializers run before this body, so a LoadData call made here sees an empty
        /// Employee_Id and the default dates, and therefore loads rows for all employees.
        /// </summary>
        public Mes_Emp_Working(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "MES_EMP_WORKING", NoDanhMuc)
        {
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
                {
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_id", DbType.Int32, false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.Int32, false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "update_time", DbType.DateTime, false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "update_user", DbType.String, false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_hour", DbType.Double, false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_day", DbType.DateTime, false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "formula_id", DbType.Int32, false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type", DbType.Int32, false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rate", DbType.Int32, false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "count", DbType.Double, false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total", DbType.Double, false)
                };
            // Lists, as one comma-separated string, the same eleven names as FieldCollection
            // above.
            ExcludedFieldList = "group_id,employee_id,update_time,update_user,work_hour,work_day,formula_id,type,rate,count,total";

        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                //TYPE_WORKING_DAY
                if (DataSet.Tables.IndexOf("TYPE_WORKING_DAY") < 0)
                {
                    List<ItemCombobox> lstType = Type_Working_Day.GetWorkingDay(GARRERIAMain);

                    DataTable dt = new DataTable("TYPE_WORKING_DAY");
                    DataColumn DC_ID = dt.Columns.Add("ID");
                    DataColumn DC_NAME = dt.Columns.Add("NAME");
                    foreach (ItemCombobox item in lstType)
                    {
                        DataRow drNew = dt.NewRow();
                        drNew["ID"] = item.Id;
                        drNew["NAME"] = item.Name;
                        dt.Rows.Add(drNew);
                    }
                    this.DataSet.Tables.Add(dt);
                }

                //FORMULA
                if (DataSet.Tables.IndexOf("FORMULA") < 0)
                {
                    // Loaded into the shared DataSet only when no FORMULA table exists yet.
                    DataTable dtFor = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "FORMULA", "SYS_CODE", "PRO_TEAM");
                }

            }
        }

        public override void LoadEmptyData()
        {
            // "1 = 0" matches no rows, so the fill yields an empty table that still carries the
            // column schema; the lookup tables are then added.
            string strSql = "SELECT * FROM " + TableName + " WHERE employee_id = @employee_id AND 1 = 0";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, Employee_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // With Employee_Id set to "42", only rows whose employee_id equals 42 pass; with an
            // empty value, the first test is true for every row.
            string strSql = "SELECT * FROM " + TableName + " WHERE (@employee_id = '' OR employee_id = @employee_id)";
            // The content of Condittion is never added to the SQL; it only switches on the date
            // and organization filters below.
            if (!string.IsNullOrEmpty(Condittion))
            {
                // The formatted dates and the organization id list are written straight into the
                // SQL text, and both date bounds are inclusive.
                string[] para =
                {
                    strSql,
                    " AND work_day >= '",
                    Functions.ParseDate(Day_Start),
                    "' AND work_day <= '",
                    Functions.ParseDate(Day_End),
                    "' AND organization_id IN (",
                    Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID),
                    ")"
                };
                strSql = string.Concat(para);
                // Rows are sorted by employee and then by day only when all employees are loaded
                // and the filters are on.
                if (Employee_Id == string.Empty)
                {
                    strSql += " ORDER BY MES_EMP_WORKING.EMPLOYEE_ID,MES_EMP_WORKING.WORK_DAY";
                }
            }
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, Employee_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is pointed at the table just filled, so later work on this object uses
            // these rows.
            DataTable = DataSet.Tables[TableName];
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

    }

    /// <summary>
    /// Unlike the reward types, each label's resource key here is the bare code itself, such as
    /// "KS".
    /// </summary>
    public static class Type_Working_Day
    {
        public static string SAMPLE = "KS";
        public static string RENOVATION = "CT";
        public static string BUSSINESS = "CA";

        public static List<ItemCombobox> GetWorkingDay(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
                {
                    new ItemCombobox(SAMPLE, garreriaMain.ResourceManager.GetLocalizedText(SAMPLE, "KHẢO SÁT" )),
                    new ItemCombobox(RENOVATION, garreriaMain.ResourceManager.GetLocalizedText(RENOVATION, "CẢI TIẾN" )),
                    new ItemCombobox(BUSSINESS, garreriaMain.ResourceManager.GetLocalizedText(BUSSINESS, "RA NGOÀI" ))
                };
        }
    }
}
