/*
 * Wraps the Sys_Report_Para table as an ObjectBase so report parameter rows can be loaded into the
 * shared DataSet, keyed, and added with the report value prefilled. An object is built in one of
 * three ways: it queries at once using Report_Id, skips the query, or adopts an existing DataSet.
 * Each way then registers the six field descriptors. Loading runs a parameterized select and ends
 * with LoadOtherDm.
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
    public class Sys_Report_Para : ObjectBase
    {
        /// <summary>
        /// Bound as the query parameter in LoadData and copied into Report_Numb of each row AddNew
        /// creates; empty unless the report_id constructor sets it.
        /// </summary>
        public string Report_Id = string.Empty;

        public Sys_Report_Para(GARRERIAMain ftsmain, string report_id)
            : base(ftsmain, "Sys_Report_Para")
        {
            // Must be assigned before LoadData, which reads it to bind the parameter.
            Report_Id = report_id;
            LoadData();
            LoadFields();
        }
        public Sys_Report_Para(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Sys_Report_Para")
        {
            // Passing true gives an empty object: no query runs, and only the field list is built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Sys_Report_Para(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Sys_Report_Para")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Report_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Report_Numb", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Para_Numb", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Para_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Default_Sql", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Int_Order", DbType.Int32, true));
        }

        public override void LoadData()
        {
            string report_sql = "select * from " + TableNameOrig;

            if (FieldList != string.Empty)
            {
                report_sql = "select " + FieldList + " from " + TableNameOrig;
            }

            // The Report_Id value is not concatenated into the SQL text; it is supplied through
            // the parameter added below.
            report_sql = report_sql + " where " + GARRERIAMain.BuildParameterName("Report_Id");

            // Clearing first makes a reload replace the existing rows instead of appending to
            // them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(report_sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Report_Id", DbType.String, Report_Id);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // A row is identified by its Report_Id, Report_Numb and Para_Numb together.
            DataTable.PrimaryKey = new DataColumn[3] { DataTable.Columns["Report_Id"], DataTable.Columns["Report_Numb"], DataTable.Columns["Para_Numb"] };

            LoadOtherDm();
        }

        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            // Prefills Report_Numb with this object's Report_Id, then EndEdit commits the pending
            // edit on the new row.
            newRow["Report_Numb"] = Report_Id;
            newRow.EndEdit();
            return newRow;
        }

        public override void SetRole()
        {
            // Assigns the not-permission function value unconditionally.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }
}
