/*
 * Loads room-booking rows for a report template into the inherited dataset and fills display
 * fields in the first row. Each constructor sets the report file and a filter, then calls
 * f_LoadData before LoadParameter, so the table exists before parameters are read. f_LoadData adds
 * either a Pr_Key parameter placeholder or the stored condition text to the base SELECT, then
 * loads the result into TableName. It then decrypts the first row's name columns and maps its
 * status code to a label. GetParameter answers the variable names that GetVarList publishes,
 * taking each from system variables.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.CUS.MELTETIX;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_MELTETIX_Book_Rooms : TemplateHtm
    {
        #region "Consructors"
        private string mCustomer_Id;
        /// <summary>
        /// Set only by the second constructor; when non-empty, f_LoadData filters by the Pr_Key
        /// parameter instead of Condittion.
        /// </summary>
        private string mPr_Key;
        /// <summary>
        /// The caller's condition text is appended directly to the base SELECT; mPr_Key stays null,
        /// so f_LoadData takes the condition branch.
        /// </summary>
        public Rpt_MELTETIX_Book_Rooms(GARRERIAMain garreriaMain, string Condition) : base(garreriaMain, "MELTETIX")
        {
            Report_File_Name = "Rpt_MELTETIX_Book_Rooms.rtm";
            Condittion = Condition;
            f_LoadData(mDataSet);
            LoadParameter();
        }

        /// <summary>
        /// Condittion is set here but is used only if Pr_Key is null or empty.
        /// </summary>
        public Rpt_MELTETIX_Book_Rooms(GARRERIAMain garreriaMain, string Customer_Id, string Pr_Key) : base(garreriaMain, "MELTETIX")
        {
            Report_File_Name = "Rpt_MELTETIX_Book_Rooms.rtm";
            Condittion = "and CUS_MELTETIX.Ps_Status <> 'X'";
            mCustomer_Id = Customer_Id;
            mPr_Key = Pr_Key;
            // Data must be loaded before LoadParameter runs.
            f_LoadData(mDataSet);
            LoadParameter();
        }

        #endregion

        #region "Funtions"
        private void f_LoadData(DataSet ds)
        {
            string cSQLString = SqlString_SELECT;
            if (!string.IsNullOrEmpty(mPr_Key))
            {
                cSQLString = string.Concat(cSQLString, " ", GARRERIAMain.BuildParameterName("Pr_Key"));
            }
            else
            {
                cSQLString = string.Concat(cSQLString, Condittion);
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cSQLString);
            // The parameter is added in both branches, carrying mPr_Key's value even when the
            // condition text is used instead.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Key", DbType.String, mPr_Key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableName);

            // Stores the loaded table in the inherited DataTable so later code reads the same
            // rows.
            DataTable = ds.Tables[TableName];

            // Only the first row is decrypted and labelled; any other rows keep their stored
            // values.
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Rows[0]["Employee_Name"] = Functions.Decrypt(DataTable.Rows[0]["Employee_Name"].ToString());
                DataTable.Rows[0]["Department_Name"] = Functions.Decrypt(DataTable.Rows[0]["Department_Name"].ToString());
                // Each status is tested separately; if Ps_Status matches none of them,
                // Ps_Status_Name keeps its loaded value.
                if (string.Compare(DataTable.Rows[0]["Ps_Status"].ToString(), MELTETIX_Status.WAITTING) == 0)
                {
                    DataTable.Rows[0]["Ps_Status_Name"] = "Chưa duyệt";
                }
                if (string.Compare(DataTable.Rows[0]["Ps_Status"].ToString(), MELTETIX_Status.CHECK) == 0)
                {
                    DataTable.Rows[0]["Ps_Status_Name"] = "Sếp xem xét";
                }
                if (string.Compare(DataTable.Rows[0]["Ps_Status"].ToString(), MELTETIX_Status.APPROVED) == 0)
                {
                    DataTable.Rows[0]["Ps_Status_Name"] = "Đã duyệt";
                }
                if (string.Compare(DataTable.Rows[0]["Ps_Status"].ToString(), MELTETIX_Status.CANCEL) == 0)
                {
                    DataTable.Rows[0]["Ps_Status_Name"] = "Hủy bỏ";
                }
                if (string.Compare(DataTable.Rows[0]["Ps_Status"].ToString(), MELTETIX_Status.USER_CHECK) == 0)
                {
                    DataTable.Rows[0]["Ps_Status_Name"] = "Tự động duyệt";
                }
            }
        }
        #endregion

        #region "Template Variables"
        public override string GetParameter(string paraname)
        {
            string Cur_MELTETIX_Id = GARRERIAMain.SystemVars.GetSystemVar(SystemVariable.MELTETIX_Id).ToString();

            DataRow dr;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }
            // Each case returns a trimmed system variable; these names must match the entries in
            // GetVarList.
            switch (paraname)
            {
                case "F_Employee_Name":
                    return GARRERIAMain.SystemVars.GetSystemVar("F_Employee_Name").ToString().Trim();

                case "F_Department_Name":
                    return GARRERIAMain.SystemVars.GetSystemVar(SystemVariable.F_Department_Name).ToString().Trim();

                case "F_Room_Name":
                    return GARRERIAMain.SystemVars.GetSystemVar(SystemVariable.F_Room_Name).ToString().Trim();

                case "F_CompanyName":
                    return GARRERIAMain.SystemVars.GetSystemVar(SystemVariable.F_CompanyName).ToString().Trim();

                case "F_GroupName":
                    return GARRERIAMain.SystemVars.GetSystemVar(SystemVariable.F_GroupName).ToString().Trim();

                case "FileName":
                    return GARRERIAMain.SystemVars.GetSystemVar("FileName").ToString().Trim();

                case "ImageFolder":
                    return GARRERIAMain.SystemVars.GetSystemVar("ImageFolder").ToString().Trim();
            }
            // Any name not handled above yields an empty string.
            return "";
        }

        /// <summary>
        /// Lists the seven names GetParameter handles, in a fixed order.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] V = new string[7];
            V[0] = "F_Employee_Name";
            V[1] = "F_Department_Name";
            V[2] = "F_Room_Name";
            V[3] = "F_CompanyName";
            V[4] = "F_GroupName";
            V[5] = "FileName";
            V[6] = "ImageFolder";
            return new List<string>(V);
        }

        #endregion "Template Variables"


        #region Functions

        /// <summary>
        /// Counts days inclusive of both ends: n starts at 1 and gains one for each day stepped
        /// from Date_Fr while it is still before Date_To. For example, 1 Mar to 3 Mar gives 3, and
        /// a Date_To on or before Date_Fr gives 1.
        /// </summary>
        private int Day_Count(DateTime Date_Fr, DateTime Date_To)
        {
            int n = 1;
            for (DateTime dt = Date_Fr; System.DateTime.Compare(dt, Date_To) < 0; dt = dt.AddDays(1))
            {
                n = n + 1;
            }
            return n;
        }
        #endregion
    }
}
