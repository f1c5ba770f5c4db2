using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// The formula lines of a report (SYS_REPORT_FORMULA) and their factors
    /// (Sys_Report_Formula_Detail), edited together in FrmFormula.
    /// </summary>
    public class Report_FormulaManager : ManagerBase
    {
        private Sys_Report_Formula mSys_Report_Formula;
        private Sys_Report_Formula_Detail mSys_Report_Formula_Detail;

        public Report_FormulaManager(GARRERIAMain ftsmain, string tranid, string reportid)
            : base(ftsmain, tranid)
        {
            mSys_Report_Formula = new Sys_Report_Formula(ftsmain, DataSet, reportid);
            mSys_Report_Formula_Detail = new Sys_Report_Formula_Detail(ftsmain, DataSet, reportid);
            ObjectList.Add(mSys_Report_Formula);
            ObjectList.Add(mSys_Report_Formula_Detail);
        }

        public Sys_Report_Formula Sys_Report_Formula
        {
            get { return mSys_Report_Formula; }
        }

        public Sys_Report_Formula_Detail Sys_Report_Formula_Detail
        {
            get { return mSys_Report_Formula_Detail; }
        }

        /// <summary>
        /// Adds a factor line to the detail object detailid, linked to the formula whose key is
        /// fr_key.
        /// </summary>
        public DataRow AddNewDetail(int detailid, decimal fr_key)
        {
            DataRow row = AddNewDetail(detailid);
            if (row.Table.Columns.IndexOf("FR_KEY") >= 0)
                row["FR_KEY"] = fr_key;
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Deletes the formula line at pos (its position in the formula list).
        /// </summary>
        public void DeleteData(int pos)
        {
            mSys_Report_Formula.DeleteAtPosition(pos);
        }

        /// <summary>
        /// Adds a copy of the formula line source, last in the list.
        /// </summary>
        public DataRow CopyRecord(DataRow source)
        {
            if (source == null)
                return null;
            DataRow row = mSys_Report_Formula.AddNew(source);
            row.EndEdit();
            return row;
        }
    }

    /// <summary>
    /// The formula lines of one report.
    /// </summary>
    public class Sys_Report_Formula : ObjectBase
    {
        public string report_id;

        public Sys_Report_Formula(GARRERIAMain ftsmain, DataSet ds, string reportid)
            : base(ftsmain, ds, "Sys_Report_Formula")
        {
            report_id = reportid;
            LoadFields();
            LoadData();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Report_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "No", DbType.Int32, true));
            foreach (string name in new string[] { "Name1", "Description1", "Name2", "Description2", "Description", "Coment", "Notes", "Memo" })
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Factor", DbType.Decimal, true));
            foreach (string name in new string[] { "IsLastRow", "IsLastColumn", "IsPrintZero", "IsUpperCase", "IsHide" })
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, name, DbType.Boolean, true));
        }

        public override void LoadData()
        {
            if (DataTable != null)
                DataTable.Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select * from " + TableNameOrig + " where Report_ID = "
                + GARRERIAMain.BuildParameterName("Report_ID") + " order by No");
            GARRERIAMain.DbMain.AddInParameter(cmd, "Report_ID", DbType.String, report_id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
