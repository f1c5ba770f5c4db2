/*
 * Wraps the Sys_Report_Para1 table as an ObjectBase holding named default values per report, with
 * the same loading flow as its sibling class. The report_id constructor queries immediately, the
 * bool constructor can skip the query, and the DataSet constructor adopts rows already loaded.
 * Every path registers four field descriptors. Rows are keyed by Report_Id alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.ReportBase
{
    public class Sys_Report_Para1 : ObjectBase
    {
        /// <summary>
        /// Bound as the query parameter and written into Report_Numb of rows created by AddNew.
        /// </summary>
        public string Report_Id = string.Empty;

        public Sys_Report_Para1(GARRERIAMain ftsmain, string report_id)
            : base(ftsmain, "Sys_Report_Para1")
        {
            Report_Id = report_id;
            LoadData();
            LoadFields();
        }
        public Sys_Report_Para1(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Sys_Report_Para1")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Uses a DataSet that has already been filled, so no query is run here.
        /// </summary>
        public Sys_Report_Para1(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Sys_Report_Para1")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Report_Numb", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Param_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Default_Value", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Int_Order", DbType.Int32, true));
        }

        public override void LoadData()
        {
            string report_sql = "select * from " + TableNameOrig;

            // A nonempty FieldList narrows the select to those columns; otherwise every column is
            // read.
            if (FieldList != string.Empty)
            {
                report_sql = "select " + FieldList + " from " + TableNameOrig;
            }

            report_sql = report_sql + " where " + GARRERIAMain.BuildParameterName("Report_Id");

            // Clearing the current rows keeps a repeated LoadData from mixing old and new results.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(report_sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Report_Id", DbType.String, Report_Id);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // The single-column key allows at most one row per Report_Id value in this table.
            DataTable.PrimaryKey = new DataColumn[1] { DataTable.Columns["Report_Id"] };

            LoadOtherDm();
        }

        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            // New rows get Report_Numb set from Report_Id before EndEdit commits the edit.
            newRow["Report_Numb"] = Report_Id;
            newRow.EndEdit();
            return newRow;
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }
}
