/*
 * Manages employee evaluation classification records on top of ObjectBase, together with a small
 * rating lookup table. The constructor can load data first, and then registers field metadata.
 * LoadOtherDm adds the rating lookup to the shared DataSet unless lookups are turned off, and it
 * adds it only when no table named Dm_Rate is already there. CheckBusinessRules rejects added or
 * modified rows that share employee, evaluator and record date with another loaded row. Dm_Rate
 * builds the lookup from six keys, each paired with localized text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Excel = OfficeOpenXml;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Emp_Evaluation_Classification : ObjectBase
    {
        /// <summary>
        /// Both fields default to the moment the object is constructed.
        /// </summary>
        public DateTime Day_Start = DateTime.Now,
        Day_End = DateTime.Now;

        public String Employee_Id_Eva = String.Empty;
        public String Employee_Id = String.Empty;
        public String Fr_Key = String.Empty;
        /// <summary>
        /// Passing isEmpty as true skips LoadData. LoadFields runs in both cases, after any
        /// loading.
        /// </summary>
        public Hr_Emp_Evaluation_Classification(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "hr_emp_evaluation_classification", NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        #region Override funciton
        public override void LoadFields()
        {
            // A new list is created on every call, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cost_center_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.CreateUser, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.CreateDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.ModificationDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.ModificationUser, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.Timestamp, DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // DataSet.Tables.Add throws on a duplicate table name, so this check keeps
                // repeated calls from failing.
                if (DataSet.Tables.IndexOf("Dm_Rate") < 0)
                {
                    DataSet.Tables.Add(Dm_Rate.Get_Dm_Rate(GARRERIAMain));
                }
            }
        }

        public override void LoadData()
        {
            base.LoadData();
        }
        public override void CheckBusinessRules()
        {
            // Base rules run first, so any failure there stops the method before the duplicate
            // scan.
            base.CheckBusinessRules();

            // The index moves by a fixed offset for each row, which ties an error to a row
            // position. For example, the third row reports ErrorIndexStart plus two times
            // RowErrorObjectOffset.
            int Index = GARRERIAConstant.ErrorIndexStart;
            foreach (DataRow Row in DataTable.Rows)
            {
                if (Row.RowState == DataRowState.Added)
                {
                    // The filter leaves out the row itself by ID_EVALUATION. DataTable.Select
                    // searches only rows held in this table. For example, two new rows with
                    // different IDs but the same employee, evaluator and date make the first of
                    // them throw.
                    if (DataTable.Select(string.Format("ID_EVALUATION <> {0} AND EMPLOYEE_ID = '{1}' AND EMPLOYEE_ID_EVA = '{2}' AND RECORD_DATE = CONVERT('{3}', 'System.DateTime')", Row["ID_EVALUATION"], Row["EMPLOYEE_ID"], Row["EMPLOYEE_ID_EVA"], Row["RECORD_DATE"], Row["RECORD_DATE"])).Length > 0)
                    {
                        // The message key carries only the employee and the date, joined by ";".
                        // The evaluator is not included.
                        throw new GARRERIAException(null, "err_CommonPrimaryKey", TableName, Row["EMPLOYEE_ID"].ToString() + ";" + Row["RECORD_DATE"].ToString(), Index);
                    }
                }
                else if (Row.RowState == DataRowState.Modified)
                {
                    // This is the same test as for added rows, but it reports a separate error key
                    // for an edited row that now clashes.
                    if (DataTable.Select(string.Format("ID_EVALUATION <> {0} AND EMPLOYEE_ID = '{1}' AND EMPLOYEE_ID_EVA = '{2}' AND RECORD_DATE = CONVERT('{3}', 'System.DateTime')", Row["ID_EVALUATION"], Row["EMPLOYEE_ID"], Row["EMPLOYEE_ID_EVA"], Row["RECORD_DATE"], Row["RECORD_DATE"])).Length > 0)
                    {
                        throw new GARRERIAException(null, "err_CommonChangedPrimaryKey", TableName, Row["EMPLOYEE_ID"].ToString() + ";" + Row["RECORD_DATE"].ToString(), Index);
                    }
                }
                Index += GARRERIAConstant.RowErrorObjectOffset;
            }
        }

        #endregion

    }

    public static class Dm_Rate
    {
        #region Datafield name
        /// <summary>
        /// These fields are public, static and writable, so changing one changes the keys that
        /// later Get_Dm_Rate calls produce.
        /// </summary>
        public static string A = "A";
        public static string B= "B";
        public static string C = "C";
        public static string D = "D";
        public static string E = "E";
        public static string F = "F";
        #endregion

        /// <summary>
        /// Each call builds a new table with KEY and VALUE columns. Rows are added in order A to F.
        /// Each VALUE is looked up by a resource path made from "Dm_Rate" and the key, and the key
        /// is also passed as the second argument.
        /// </summary>
        public static DataTable Get_Dm_Rate(GARRERIAMain ftsmain)
        {
            DataTable Dm = new DataTable("Dm_Rate");
            DataColumn dc = Dm.Columns.Add("KEY");
            dc = Dm.Columns.Add("VALUE");

            DataRow dr = Dm.NewRow();
            dr["KEY"] = A;
            dr["VALUE"] = ftsmain.ResourceManager.GetLocalizedText(string.Format(GARRERIAMain.DebugLanguagePath, "Dm_Rate", A), A);
            Dm.Rows.Add(dr);

            dr = Dm.NewRow();
            dr["KEY"] = B;
            dr["VALUE"] = ftsmain.ResourceManager.GetLocalizedText(string.Format(GARRERIAMain.DebugLanguagePath, "Dm_Rate", B), B);
            Dm.Rows.Add(dr);

            dr = Dm.NewRow();
            dr["KEY"] = C;
            dr["VALUE"] = ftsmain.ResourceManager.GetLocalizedText(string.Format(GARRERIAMain.DebugLanguagePath, "Dm_Rate", C), C);
            Dm.Rows.Add(dr);

            dr = Dm.NewRow();
            dr["KEY"] = D;
            dr["VALUE"] = ftsmain.ResourceManager.GetLocalizedText(string.Format(GARRERIAMain.DebugLanguagePath, "Dm_Rate", D), D);
            Dm.Rows.Add(dr);

            dr = Dm.NewRow();
            dr["KEY"] = E;
            dr["VALUE"] = ftsmain.ResourceManager.GetLocalizedText(string.Format(GARRERIAMain.DebugLanguagePath, "Dm_Rate", E), E);
            Dm.Rows.Add(dr);

            dr = Dm.NewRow();
            dr["KEY"] = F;
            dr["VALUE"] = ftsmain.ResourceManager.GetLocalizedText(string.Format(GARRERIAMain.DebugLanguagePath, "Dm_Rate", F), F);
            Dm.Rows.Add(dr);


            // The returned table belongs to no DataSet. LoadOtherDm attaches it.
            return Dm;
        }
    }

}
