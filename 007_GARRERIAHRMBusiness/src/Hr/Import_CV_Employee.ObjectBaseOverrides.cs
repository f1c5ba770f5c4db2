/*
 * Loads the HR CV import data from a query kept in resources into the shared DataSet and
 * DataTable, sets the permission code for this screen, and reads one worksheet of an Excel file
 * through OLE DB into a DataTable. Both load methods refill the table named TableName and then
 * call LoadOtherDm. Only LoadData sets Dep_ID as the primary key. UpdateData has an empty body.
 */
using System;
using System.Data;
using System.Data.OleDb;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_CV_Employee : GARRERIA.Base.Classes.ObjectBase
    {
        public override void LoadData()
        {
            string sql = string.Empty;
            sql = ResHR._660497_Query;

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Rows from an earlier load are emptied before refilling; on the first call DataTable
            // is null and this step is skipped.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Keying on Dep_ID lets rows be looked up by that column; duplicate Dep_ID values in
            // the result make this assignment throw.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Dep_ID"] };
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            string sql = string.Empty;
            sql = ResHR._660497_Query;

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Unlike LoadData, no primary key is set here.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            // EndEdit commits the new row's pending edit before the caller gets it.
            dr.EndEdit();

            return dr;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void SetRole()
        {
            // IsCheckSecurityNew decides which of the two permission fields is assigned.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_IMPORT_CV;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_IMPORT_CV;
        }

        public override void UpdateData()
        {
        }

        public DataTable ReadDataFromExcelFile(string file_path, string sheet_name)
        {
            string Excel03ConString = string.Format(ResHR._674503_File_Path, file_path.Trim());
            OleDbConnection cnn = new OleDbConnection(Excel03ConString);
            DataTable dt = new DataTable();
            try
            {
                cnn.Open();
                // Each closing bracket is doubled, so a sheet named a]b becomes a]]b; a null name
                // becomes an empty string.
                string safeSheetName = (sheet_name ?? string.Empty).Replace("]", "]]");
                OleDbCommand cmd = new OleDbCommand(string.Format(ResHR._322951_OleDbCommand, safeSheetName), cnn);
                OleDbDataAdapter dAdapter = new OleDbDataAdapter();
                dAdapter.SelectCommand = cmd;

                DataSet ds = new DataSet();
                int records = dAdapter.Fill(ds);

                // The first table that the adapter filled is the result.
                dt = ds.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed whether the read succeeds or throws.
                cnn.Close();
            }
            return dt;
        }
    }
}
