/*
 * Loads and saves the daily salary and attendance item rows kept in DataSet under TableName, using
 * GARRERIAMain.DbMain to build commands and fill tables. LoadData fetches one Date_Work day, keys
 * a companion table, calls Creat_TimeSheet if nothing came back, then fills "pr_pay_att_extra"
 * either once per allowance row of "pr_patt_emp" or with a single query. Before each load the
 * target table is cleared so rows from an earlier load are not kept beside the new ones.
 * UpdateData refuses to save while Is_lock is set. Check_LockData keeps the lock state in field
 * c7cce5f38e3c7a5dcedaf7de1c7c4083d.
 */
using System;
using System.Linq;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Employee_Salary_Sp : ObjectBase
    {
        //---------------------------------------
        #region Load_Function
        public void LoadDataByEmployee()
        {
            // Joins six fragments into the command text, with placeholders from
            // BuildParameterName; the three parameters added below are bound by name to fields
            // cb8d368a79b7aad7e47559a9683fcd4d0, c8243badc6a5905726e2f04ab7b07a33a and
            // c04c5fe441e424bb853538bbebdae891b.
            string sSql = string.Empty;
            string[] args = new string[6];
            args[0] = "start_date";
            args[1] = GARRERIAMain.BuildParameterName("start_date");
            args[2] = "emp_code";
            args[3] = GARRERIAMain.BuildParameterName("end_date");
            args[4] = "emp_code";
            args[5] = GARRERIAMain.BuildParameterName("emp_code");
            sSql = string.Concat(args);
            DbCommand oCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(oCmd, "start_date", DbType.Date, cb8d368a79b7aad7e47559a9683fcd4d0);
            GARRERIAMain.DbMain.AddInParameter(oCmd, "end_date", DbType.Date, c8243badc6a5905726e2f04ab7b07a33a);
            GARRERIAMain.DbMain.AddInParameter(oCmd, "emp_code", DbType.String, c04c5fe441e424bb853538bbebdae891b);

            // On the first load DataTable is still null, so there is nothing to clear.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(oCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        //---------------------------------------
        public override void LoadData()
        {
            string sSql = string.Empty;
            string[] args3 = new string[8];
            args3[0] = "start_date";
            args3[1] = GARRERIAMain.BuildParameterName("work_date");
            args3[2] = "emp_code";
            args3[3] = GARRERIAMain.BuildParameterName("pay_code");
            args3[4] = "emp_code";
            args3[5] = GARRERIAMain.BuildParameterName("space");
            args3[6] = "emp_code";
            args3[7] = GARRERIAMain.BuildParameterName("pay_code_2");
            sSql = string.Concat(args3);
            DbCommand oCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // start_date, end_date and work_date all take Date_Work, so the query covers a single
            // day.
            GARRERIAMain.DbMain.AddInParameter(oCmd, "start_date", DbType.Date, Date_Work);
            GARRERIAMain.DbMain.AddInParameter(oCmd, "end_date", DbType.Date, Date_Work);
            GARRERIAMain.DbMain.AddInParameter(oCmd, "work_date", DbType.Date, Date_Work);
            GARRERIAMain.DbMain.AddInParameter(oCmd, "pay_code", DbType.String, ccd280f88b4a12db4546de7d42cc47412);
            GARRERIAMain.DbMain.AddInParameter(oCmd, "space", DbType.String, cc90128dac88f8dc34074cc89f920ab87);
            GARRERIAMain.DbMain.AddInParameter(oCmd, "pay_code_2", DbType.String, c4555bab9772e9527d7ea648da9a97aae);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(oCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            //---------------------------------------
            //create primary key
            DataTable oTable = DataSet.Tables["clock,pay_code2"];
            // Keys the table on work_date plus emp_code, so each employee has at most one row per
            // day and rows can be found by that pair. The assignment throws if the loaded rows
            // already repeat a pair, or if no table named "clock,pay_code2" was loaded.
            DataColumn[] col = new DataColumn[2];
            col[0] = DataSet.Tables["clock,pay_code2"].Columns["work_date"];
            col[1] = DataSet.Tables["clock,pay_code2"].Columns["emp_code"];
            oTable.PrimaryKey = col;
            //---------------------------------------
            if (DataTable.Rows.Count == 0)
                Creat_TimeSheet();
            //---------------------------------------

            if (DataSet.Tables["pr_pay_att_extra"] != null)
                DataSet.Tables["pr_pay_att_extra"].Clear();


            //Tinh nhiều mã phụ cấp
            if (c63c2f0cd7b1b27bef9e1da9623eb0d85)
            {
                // The command text is used as it stands, with no parameters, to list the
                // employee's allowance codes into "pr_patt_emp".
                sSql = "chon tat phu cap cua nhan vien";
                oCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                if (DataSet.Tables["pr_patt_emp"] != null)
                    DataSet.Tables["pr_patt_emp"].Clear();
                GARRERIAMain.DbMain.LoadDataSet(oCmd, DataSet, "pr_patt_emp");

                string pt_list = string.Empty;
                //Cho vao lan luot tung ma phu cap cua nhan vien
                foreach (DataRow oRow in DataSet.Tables["pr_patt_emp"].Rows)
                {
                    #region    DataBase
                    // Each allowance row gives its pt_code to its own query. "pr_pay_att_extra" is
                    // cleared once before the loop and not per pass, so each pass adds its rows to
                    // those of earlier codes.
                    pt_list = oRow["pt_code"].ToString();
                    string[] args1 = new string[7];
                    args1[0] = "start_date";
                    args1[1] = GARRERIAMain.BuildParameterName("pay_code_2");
                    args1[2] = "emp_code";
                    args1[3] = GARRERIAMain.BuildParameterName("start_date");
                    args1[4] = "emp_code";
                    args1[5] = GARRERIAMain.BuildParameterName("pt_code");
                    args1[6] = "emp_code";
                    sSql = string.Concat(args1);
                    oCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.AddInParameter(oCmd, "start_date", DbType.Date, Date_Work);
                    GARRERIAMain.DbMain.AddInParameter(oCmd, "pt_code", DbType.String, pt_list);
                    GARRERIAMain.DbMain.AddInParameter(oCmd, "pay_code_2", DbType.String, c4555bab9772e9527d7ea648da9a97aae);
                    GARRERIAMain.DbMain.LoadDataSet(oCmd, DataSet, "pr_pay_att_extra");
                    #endregion
                }

            }
            else
            {
                // Single-query path: one lookup by Date_Work and the second pay code, with no
                // pt_code filter.
                string[] args2 = new string[5];
                args2[0] = "start_date";
                args2[1] = GARRERIAMain.BuildParameterName("pay_code_2");
                args2[2] = "emp_code";
                args2[3] = GARRERIAMain.BuildParameterName("start_date");
                args2[4] = "emp_code";
                sSql = string.Concat(args2);
                oCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(oCmd, "start_date", DbType.Date, Date_Work);
                GARRERIAMain.DbMain.AddInParameter(oCmd, "pay_code_2", DbType.String, c4555bab9772e9527d7ea648da9a97aae);
                GARRERIAMain.DbMain.LoadDataSet(oCmd, DataSet, "pr_pay_att_extra");
                if (DataSet.Tables["pr_pay_att_extra"].Rows.Count > 0)
                {
                    // Only the first row's pay_code is kept, converted to decimal; a value that
                    // cannot be converted throws here.
                    c6231339d81fe3c5289739e0dd31b14dc = Convert.ToDecimal(DataSet.Tables["pr_pay_att_extra"].Rows[0]["pay_code"]);
                }
            }
            // The returned value is not used; the call refreshes the lock field as a side effect
            // of loading.
            bool isLocked = Check_LockData(Date_Work);
        }
        //---------------------------------------
        public override void LoadEmptyData()
        {
            string sSql = string.Empty;
            // The condition 1=2 matches no rows, so the fill brings only the column schema and
            // leaves an empty table to add rows to.
            sSql = "select * from pr_employee where 1=2";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            //--------------------------------
            LoadOtherDm();
            //--------------------------------
            mDecimal_Qty_Place = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("Datasetctv"));
            //-------------------------------
        }
        #endregion
        //---------------------------------------
        #region Update_Function
        public override void UpdateData()
        {
            // While locked, nothing is written, not even the base save.
            if (Is_lock)
                return;

            //--------------------------------
            if (Is_Step)
            {
                try
                {
                    string str = string.Empty;
                    foreach (DataRow oRow in DataTable.Rows)
                    {
                        if (oRow.RowState != DataRowState.Unchanged)
                        {
                            // Steps through the odd numbers 1 to 31, sixteen column pairs. For
                            // example, i = 5 reads "emp_code5"; if it holds 2.5 and
                            // "emp_code5pay_code" holds 0, the latter becomes 1.
                            for (int i = 1; i <= 31; i += 2)
                            {
                                str = string.Concat("emp_code", i.ToString());
                                // A DBNull or a missing column throws here, and the empty catch
                                // ends the whole pass, so later rows stay unmarked while
                                // base.UpdateData still runs.
                                if (Convert.ToDecimal(oRow[str]) != 0)
                                {
                                    if (Convert.ToDecimal(oRow[string.Concat(str, "pay_code")]) == 0)
                                    {
                                        oRow[string.Concat(str, "pay_code")] = 1;
                                        oRow.EndEdit();
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            //-------------------------
            base.UpdateData();
        }
        #endregion
        //---------------------------------------

        //---------------------------------------        
        #region Functions & Procedures

        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // Asks Pr_Sa_Lock whether the PR_SA_ITEM period holding start_date is locked and
                // stores the answer in the field.
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SA_ITEM);
            }
            catch
            {
                // Any failure of the check is treated as locked, which also blocks UpdateData.
                return c7cce5f38e3c7a5dcedaf7de1c7c4083d = true;
            }
            return c7cce5f38e3c7a5dcedaf7de1c7c4083d;
        }
        #endregion
    }
}
