/*
 * Loads rows of the Dg_Implementation_Htcn table into the DataSet held by the ObjectBase parent,
 * filtered by public fields set before the load. The constructors run LoadData unless asked to
 * start empty, then LoadFields registers column metadata. LoadData builds its WHERE text step by
 * step from Start, End, ItemClass, employee_id_sup and Job_Tran_Id, binds all five as parameters,
 * and replaces DataTable. LoadEmptyData fetches only the schema and then calls LoadOtherDm, which
 * adds each lookup table to the same DataSet once.
 */
using System;

using System.Data.Common;

using System.Collections.Generic;

using System.Data;

using GARRERIA.Base.Systems;

using GARRERIA.Global;

using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Digital
{

    public class Dg_Implementation_Htcn : ObjectBase
    {
        /// <summary>
        /// Start and End bound the check date, inclusive by calendar day; the date filter applies
        /// only when both differ from the sentinel value tested in LoadData.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        public bool CheckPr;
        /// <summary>
        /// Bound as the employee id parameter in both branches of LoadData; when empty, the query
        /// matches plans where that id is the employee or the supervisor, otherwise only plans
        /// where it is the supervisor.
        /// </summary>
        public string employee_id_sup = string.Empty; // DÀNH CHO LẤY SỐ LIỆU TỔNG HỢP CHẤM CÔNG TỪ TRƯỞNG BỘ PHẬN
        /// <summary>
        /// When not empty, restricts rows to one job; it is also passed to Dg_Dm_Purpose.Dg_Purpose
        /// when the purpose lookup is first built.
        /// </summary>
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// When not empty, filters Dg_Plan_Tran.Item_Class by exact match.
        /// </summary>
        public string ItemClass = string.Empty;

        /// <summary>
        /// Filter fields still hold their initial values here, so this first load runs with empty
        /// strings and default Start and End.
        /// </summary>
        public Dg_Implementation_Htcn(GARRERIAMain ftsmain) : base(ftsmain, "Dg_Implementation_Htcn")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true the query is skipped, so filter fields can be set first and LoadData
        /// or LoadEmptyData called afterwards.
        /// </summary>
        public Dg_Implementation_Htcn(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dg_Implementation_Htcn")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// When NoDanhmuc is true, LoadOtherDm skips every lookup table.
        /// </summary>
        public Dg_Implementation_Htcn(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Dg_Implementation_Htcn", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so repeated calls do not pile up
            // entries; each column is registered with its DbType and the same true flag.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dg_Implementation_Htcn_Id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_Tran_Id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Tran_Id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "T_Check_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Time", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Time", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Result", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Manday", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hours_Total", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dg_Purpose_Tran_Id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dg_Calculate_Htcn_Tran_Id", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dg_Content_Htcn_Tran_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Location_Tran_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_User", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Write_User", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Write_Date", DbType.DateTime, true));
        }
        public string GetStringField()
        {
            return "*";
        }
        public string GetStringSql(string fieldList = "")
        {
            if (string.IsNullOrEmpty(fieldList))
            {
                fieldList = GetStringField();
            }
            // WHERE 1=1 lets each appended filter begin with AND whether or not earlier filters
            // were added.
            return @"SELECT * FROM Dg_Implementation_Htcn WHERE 1=1";
        }
        public override void LoadEmptyData()
        {
            // AND 1 != 1 matches no row, so the fill brings back only the column schema.
            string sql = string.Concat(GetStringSql(), " AND 1 != 1");
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Unlike LoadData, this path also brings in the lookup tables.
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string sql = string.Concat(GetStringSql(), " ");
            if (!string.IsNullOrEmpty(ItemClass))
            {
                sql = string.Concat(sql, "AND Dg_Plan_Tran.Item_Class = @INPUT_ITEM_CLASS ");
            }
            sql = string.Concat(sql, "AND Dg_Plan_Tran.Delete_Flag = 0 ");
            // The date filter is left out when either bound equals the sentinel.
            if (Start != new DateTime(1900, 01, 01, 0, 0, 0) && End != new DateTime(1900, 01, 01, 0, 0, 0))
            {
                // DATEADD(day, DATEDIFF(day,0,x),0) cuts T_Check_Date to midnight; the first test
                // keeps days on or before End, the second days on or after Start. A check at 18:00
                // on the End day truncates to that day, DATEDIFF gives 0, and the row is kept.
                sql = string.Concat(sql, "AND DATEDIFF(day, DATEADD(day, DATEDIFF(day,0,T_Check_Date),0), @INPUT_ENDDAY)>=0 AND DATEDIFF(day, DATEADD(day, DATEDIFF(day,0,T_Check_Date),0), @INPUT_STARTDAY)<=0 ");
            }
            // Each branch appends a clause on the employee id parameter, so that parameter is
            // always referenced.
            if (string.IsNullOrEmpty(employee_id_sup))// KHÔNG PHẢI NGƯỜI QUẢN LÝ
            {
                sql = string.Concat(sql, "AND (Dg_Plan_Tran.Employee_Tran_Id = @INPUT_EMPLOYEE_TRAN_ID OR Dg_Plan_Tran.Employee_Sup = @INPUT_EMPLOYEE_TRAN_ID) ");

            }
            else // LÀ NGƯỜI QUẢN LÝ 
            {
                sql = string.Concat(sql, "AND Dg_Plan_Tran.Employee_Sup = @INPUT_EMPLOYEE_TRAN_ID ");
            }
            if (!string.IsNullOrEmpty(Job_Tran_Id))
            {
                sql = string.Concat(sql, "AND Dg_Plan_Tran.Job_Tran_Id = @INPUT_Job_Tran_Id ");
            }
            // Rows come back ordered by plan id.
            sql = string.Concat(sql, "ORDER BY Dg_Plan_Tran.Plan_Tran_Id ");
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All five parameters are added whatever filters were appended; their values come
            // straight from the public fields.
            GARRERIAMain.DbMain.AddInParameter(com, "INPUT_STARTDAY", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(com, "INPUT_ENDDAY", DbType.DateTime, End);
            GARRERIAMain.DbMain.AddInParameter(com, "INPUT_Job_Tran_Id", DbType.Int32, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(com, "INPUT_EMPLOYEE_TRAN_ID", DbType.Int32, employee_id_sup);
            GARRERIAMain.DbMain.AddInParameter(com, "INPUT_ITEM_CLASS", DbType.String, ItemClass);

            // Clear drops rows from an earlier load before the fill.
            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the freshly loaded rows Unchanged, so only later edits count as
            // pending changes.
            DataTable.AcceptChanges();
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each lookup is added only if its name is missing, so repeated calls keep one
                // copy of each table and Tables.Add never meets a duplicate name.
                if (DataSet.Tables.IndexOf("Employee_Dm") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Employee_Dm", "vw_Employee", "Dg_Plan_Tran.Employee_Tran_Id = vw_Employee.Employee_Tran_Id");
                }
                if (DataSet.Tables.IndexOf("Employee_Dm_Sup") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Employee_Dm_Sup", "vw_Employee", "vw_Employee_Dm.Employee_Tran_Id = vw_Employee_Sup.Employee_Tran_Id");
                }
                if (DataSet.Tables.IndexOf("Kd_Position_Tran") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Kd_Position_Tran", "vw_Position", "Dg_Plan_Tran.Kd_Position_Tran_Id = vw_Position.Kd_Position_Tran_Id");
                }
                if (DataSet.Tables.IndexOf("Dg_Checkclock_Htcn_Dm") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Checkclock_Htcn_Dm", "vw_Dg_Checkclock_Htcn", "Dg_Plan_Tran.Dg_Checkclock_Htcn_Tran_Id = vw_Dg_Checkclock_Htcn.Dg_Checkclock_Htcn_Tran_Id");
                }
                if (DataSet.Tables.IndexOf("Dg_Location_Dm") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Location_Dm", "vw_Dg_Location_Htcn", "Dg_Plan_Tran.Location_Tran_Id = vw_Dg_Location_Htcn.Dg_Location_Tran_Id");
                }
                if (DataSet.Tables.IndexOf("Dg_Global_Group_Tran") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Global_Group_Tran", "vw_Dg_Global_Group", "Dg_Plan_Tran.Global_Group_Tran_Id = vw_Dg_Global_Group.Dg_Global_Group_Tran");
                }
                if (DataSet.Tables.IndexOf("Dg_Plan_Detail_Dm") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Plan_Detail_Dm", "vw_Dg_Plan_Detail", "Dg_Plan_Tran.Plan_Tran_Detail_Id = vw_Dg_Plan_Detail.Plan_Tran_Detail_Id");
                }

                if (DataSet.Tables.IndexOf("Dg_Calculate_Htcn_Dm") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Calculate_Htcn_Dm", "vw_Calculate_Htcn", "Dg_Plan_Tran.Dg_Calculate_Htcn_Tran_Id = vw_Calculate_Htcn.Dg_Calculate_Htcn_Tran_Id");
                }
                if (DataSet.Tables.IndexOf("Dg_Purpose_Dm") < 0)
                {
                    // Built from Job_Tran_Id on the first call; because it is skipped once
                    // present, a later change to Job_Tran_Id does not rebuild it.
                    DataSet.Tables.Add(Dg_Dm_Purpose.Dg_Purpose(GARRERIAMain, Job_Tran_Id));
                }
            }
        }


    }
}
