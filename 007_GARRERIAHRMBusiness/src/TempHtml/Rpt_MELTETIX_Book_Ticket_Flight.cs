/*
 * Loads flight ticket booking rows from MELTETIX_VIEW for an HTML report template and fills its
 * placeholders. Each constructor first sets the filter state, then LoadHeaderInfo queries the view
 * by a single Pr_Key or by a caller-supplied condition. The result goes into the shared dataset
 * and becomes the base DataTable, and the first row's Status is overwritten according to its
 * MELTETIX_Status. GetParameter resolves placeholders from system variables, and GetVarList names
 * the same seven placeholders.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.CUS.MELTETIX;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_MELTETIX_Book_Ticket_Flight : TemplateHtm
    {
        /// <summary>
        /// Set only by the three-argument constructor, from its Pr_Key argument. When it is null or
        /// empty, LoadHeaderInfo filters by Condittion instead.
        /// </summary>
        private string mCuatom_Id;
        /// <summary>
        /// Condition is appended verbatim after " AND ", so it must be a complete SQL predicate. It
        /// is assigned before LoadHeaderInfo because the query reads it.
        /// </summary>
        public Rpt_MELTETIX_Book_Ticket_Flight(GARRERIAMain garreriaMain, string Condition) : base(garreriaMain, "Table1")
        {
            Report_File_Name = "Rpt_MELTETIX_Book_Ticket_Flight";
            this.Condittion = Condition;
            LoadHeaderInfo(mDataSet.Tables[mTableName]);
            LoadParameter();
        }

        /// <summary>
        /// mCuatom_Id is assigned before LoadHeaderInfo so that a non-empty Pr_Key selects the
        /// keyed filter over Condittion.
        /// </summary>
        public Rpt_MELTETIX_Book_Ticket_Flight(GARRERIAMain garreriaMain, string Customer_Id, string Pr_Key) : base(garreriaMain, "Table1")
        {
            Report_File_Name = "Rpt_MELTETIX_Book_Ticket_Flight";
            this.Condittion = " ";
            mCuatom_Id = Pr_Key;
            LoadHeaderInfo(mDataSet.Tables[mTableName]);
            LoadParameter();
        }

        private void LoadHeaderInfo(DataTable dataTable)
        {
            // "WHERE 1 = 1" lets either branch append its filter with a leading AND. With Pr_Key
            // set, this becomes "... WHERE 1 = 1  AND Pr_Key = " followed by the built parameter
            // name.
            string cmdStr = " SELECT * FROM [dbo].[MELTETIX_VIEW] WHERE 1 = 1 ";
            if (!string.IsNullOrEmpty(mCuatom_Id))
            {
                cmdStr = cmdStr + " AND Pr_Key = " + GARRERIAMain.BuildParameterName("Pr_Key");
            }
            else
            {
                cmdStr = cmdStr + " AND " + Condittion;
            }
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdStr);
            // The Pr_Key parameter is added in both branches, with mCuatom_Id as its value.
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "Pr_Key", DbType.AnsiStringFixedLength, mCuatom_Id);
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, mDataSet, mTableName);
            // The template reads rows through base.DataTable, so it is pointed at the table just
            // filled in mDataSet.
            base.DataTable = mDataSet.Tables[mTableName];
            // The row-count guard keeps an empty result from failing on Rows[0]. Only the first
            // row's Status is rewritten, so any further rows keep the view's value.
            if (base.DataTable.Rows.Count > 0)
            {
                if (base.DataTable.Rows[0]["MELTETIX_Status"].ToString() == MELTETIX_Status.WAITTING)
                {
                    base.DataTable.Rows[0]["Status"] = "";
                }
                if (base.DataTable.Rows[0]["MELTETIX_Status"].ToString() == MELTETIX_Status.CHECK)
                {
                    base.DataTable.Rows[0]["Status"] = "";
                }
                if (base.DataTable.Rows[0]["MELTETIX_Status"].ToString() == MELTETIX_Status.APPROVED)
                {
                    base.DataTable.Rows[0]["Status"] = "";
                }
                if (base.DataTable.Rows[0]["MELTETIX_Status"].ToString() == MELTETIX_Status.CANCEL)
                {
                    base.DataTable.Rows[0]["Status"] = "";
                }
                if (base.DataTable.Rows[0]["MELTETIX_Status"].ToString() == MELTETIX_Status.USER_CHECK)
                {
                    base.DataTable.Rows[0]["Status"] = "";
                }
            }
        }

        /// <summary>
        /// Maps a template placeholder to a system variable and trims the result. Any name not
        /// listed returns an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            switch (paraname)
            {
            case "PARA":
                return GARRERIAMain.SystemVars.GetSystemVar("PARA").ToString().Trim();
            case "PARA_Company_Name":
                return GARRERIAMain.SystemVars.GetSystemVar("Company_Name").ToString().Trim();
            case "PARA_Deparment_Name":
                return GARRERIAMain.SystemVars.GetSystemVar("DYM").ToString().Trim();
            case "PARA_Confirm_bss_Email":
                return GARRERIAMain.SystemVars.GetSystemVar("Email").ToString().Trim();
            case "PARA_Confirm_bss_Person":
                return GARRERIAMain.SystemVars.GetSystemVar("UserName").ToString().Trim();
            case "PARA_days":
                return GARRERIAMain.SystemVars.GetSystemVar("PARA_days").ToString().Trim();
            case "PARA_number_day":
                return GARRERIAMain.SystemVars.GetSystemVar("PARA_number_day").ToString().Trim();
            default:
                return "";
            }
        }

        /// <summary>
        /// These seven names match the cases in GetParameter, so a new placeholder needs an entry
        /// in both.
        /// </summary>
        public override List<string> GetVarList()
        {
            return new List<string>(new string[7]
            {
                "PARA",
                "PARA_Company_Name",
                "PARA_Deparment_Name",
                "PARA_Confirm_bss_Email",
                "PARA_Confirm_bss_Person",
                "PARA_days",
                "PARA_number_day"
            });
        }

        private int GetSumWorkingDays(DateTime StartDate, DateTime EndDate)
        {
            int dayCount = 1;
            for (DateTime day = StartDate; DateTime.Compare(day, EndDate) < 0; day = day.AddDays(1.0))
            {
                dayCount++;
            }
            return dayCount;
        }
    }
}
