/*
 * Loads the data behind HR charts and defines the lookup values that chart screens use.
 * LoadOutputList queries saved chart outputs for a given data type and returns them as a
 * ChartOutputObject. The LoadData methods each run a named database command bounded by the
 * object's Day_Start and Day_End and refill one named table in the shared DataSet. They first
 * clear that table, so a repeated call replaces its rows rather than adding to them. The helper
 * classes supply string codes for row and chart types, combobox item lists for chart types and
 * years, and database function names for chart sources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Web.UI.WebControls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using System.Data;
namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : GARRERIA.Base.Classes.ObjectBase
    {

        /// <summary>
        /// LoadOutputList 
        /// </summary>
        public ChartOutputObject LoadOutputList(string tranid)
        {

           

            // The variable starts as null, so the condition on the next line always holds and the
            // organization table definition, with its level_name column, is loaded on every call.
            DataTable dt_org_structure = null;
            if (dt_org_structure == null || dt_org_structure.Columns.IndexOf("level_name") < 3)
                dt_org_structure = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("HRM_DM_ORGANIZATION", "a1.*,a41.level_name", "");


            //Filter organization
            string org_list = Dm_Organization.GetParentOrganizationStringList(dt_org_structure, GARRERIAMain.UserInfo.OrganizationID);

            // The query limits results to rows created by users of the caller's organization or of
            // any organization in org_list. tran_id and organization_id are bound as parameters.
            // org_list is passed through PopulateString and placed directly inside the IN (...)
            // text.
            string sqlString = string.Empty;
            

            string[] strParameter = new string[7];
            strParameter[0] = @"select key,ts as output_name from [dbo].[HRM_DATA_CHART_HEADER] where data_type=";
            strParameter[1] = GARRERIAMain.BuildParameterName("tran_id");
            strParameter[2] = @" and cre_id in(select user_id from [Common_SEC_Users] where organization_id = ";
            strParameter[3] = GARRERIAMain.BuildParameterName("organization_id");
            strParameter[4] = " or organization_id in (";
            strParameter[5] = GARRERIA.Base.Utilities.Functions.PopulateString(org_list);
            strParameter[6] = "))";
            sqlString = string.Concat(strParameter);
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tranid);
            GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            DataTable oDataTable = GARRERIAMain.DbMain.LoadDataTable(cmd, "Table");
            // Each loop pass replaces the previous object, so the method returns the object built
            // from the last row. If there are no rows, it returns null.
            ChartOutputObject ochartobj = null;
            foreach (DataRow dr in oDataTable.Rows)
            {

                // Any "{0}" in the stored name is replaced by the key as a whole number. For
                // example, key 12 and the name "Report {0}" give "Report 12". Is_Copy is always
                // set to 3 here.
                ochartobj = new ChartOutputObject(Convert.ToDecimal(dr["key"]), dr["output_name"].ToString().Replace("{0}", Convert.ToInt64(dr["key"]).ToString()),Convert.ToInt16(3));
            }

            return ochartobj;

            
        }

        /// <summary>
        /// Fills the DataSet table "Data_By_Lv2" from the named command, using the date range set
        /// on this object.
        /// </summary>
        public void LoadDataEmployee_Pr_Org_Lv2()
        {

            string sSql = "Pri_HRM_BI_HRMList_LV2_YD";
            // Clearing the existing table before the load keeps rows from an earlier date range
            // from mixing with the new result.
            if (this.DataSet.Tables["Data_By_Lv2"] != null) this.DataSet.Tables["Data_By_Lv2"].Clear();

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Date_From", DbType.DateTime, this.Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Date_To", DbType.DateTime, this.Day_End);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Data_By_Lv2");

        }

        /// <summary>
        /// Same pattern as the level-2 load, but for the "Data_By_Career" table.
        /// </summary>
        public void LoadDataEmployee_Career_ID()
        {

            string sSql = "Pri_Career_ID_YD";
            if (this.DataSet.Tables["Data_By_Career"] != null) this.DataSet.Tables["Data_By_Career"].Clear();

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Date_From", DbType.DateTime, this.Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Date_To", DbType.DateTime, this.Day_End);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Data_By_Career");

        }

        /// <summary>
        /// Fills "WorkPlaceId" for the date range. org chooses how the organization filter is
        /// applied.
        /// </summary>
        public void LoadDataEmpWorkPlaceId(string org)
        {
            string brchIds = null;


            // brchIds is null on entry, so this branch always runs. Any exception raised while
            // reading the "WorkPlace" system variable leaves brchIds empty, and then no workplace
            // substitution is made.
            if (String.IsNullOrEmpty(brchIds))
            {
                try
                {
                    brchIds = GARRERIAMain.SystemVars.GetSystemVar("WorkPlace").ToString();
                }
                catch
                {
                    brchIds = "";
                }
            }

            string sSql = "PRI_HRM_BI_HRMList_WPlaceId_YD";
            if (!String.IsNullOrEmpty(brchIds))
            {

                sSql = sSql.Replace("/*PRAM_WPLACE*/", Functions.PopulateString(brchIds));

            }

            bool hasOrgParameter = false;
            if (!String.IsNullOrEmpty(org))
            {
                if (org.IndexOf(".") != -1)
                {
                    sSql = sSql + " or (q.organization_id = @Organization_ID)";
                    // This flag makes sure @Organization_ID is added to the command only when the
                    // appended clause refers to it.
                    hasOrgParameter = true;
                }
                else
                    sSql = sSql.Replace("/*PRAM_ORG*/", Functions.PopulateString(org));
            }



            sSql = sSql + "/*PRAM_ORG*/";


            //Filter Date
            if (this.DataSet.Tables["WorkPlaceId"] != null) this.DataSet.Tables["WorkPlaceId"].Clear();
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Date_From", DbType.DateTime, this.Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Date_To", DbType.DateTime, this.Day_End);
            if (hasOrgParameter)
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Organization_ID", DbType.String, org);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "WorkPlaceId");
        }


        /// <summary>
        /// Same pattern as the other loads, filling "Data_By_Level".
        /// </summary>
        public void LoadDataEmployee_Level_ID()
        {

            string sSql = "Pri_Level_ID_YD";
            if (this.DataSet.Tables["Data_By_Level"] != null) this.DataSet.Tables["Data_By_Level"].Clear();

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Date_From", DbType.DateTime, this.Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Date_To", DbType.DateTime, this.Day_End);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Data_By_Level");

        }
    }

    /// <summary>
    /// String codes that name the kinds of total rows: new, quit and current.
    /// </summary>
    public class TYPE_ROW_DATA
    {
        public static string TOTAL_NEW = "Total_New";

        public static string TOTAL_QUIT = "Total_Quit";

        public static string TOTAL_CURRENT = "Total_Current";
    }

    /// <summary>
    /// String codes for chart types. They serve both as combobox values and, after the
    /// "TBaoCaoBieuDo" prefix, as localization keys.
    /// </summary>
    public class CHART_DATA_TYPE
    {
        public static string CHART_NEW_QUIT_BY_DAY = "New_Quit_by_Day";

        public static string CHART_NEW_QUIT_BY_MONTH = "New_Quit_By_Month";

        public static string CHART_NEW_QUIT_ORGANIZATION_BY_MONTH = "New_Quit_By_Org_Month";

        public static string CHART_MANPOWER_DAILY = "Manpower_Daily";

        public static string CHART_TOTAL_CONTRACT = "Total_Contract";

        public static string CHART_TOTAL_SEX = "Total_Sex";

        public static string CHART_TIMEKEEPING = "Timekeeping";

        public static string CHART_SALARY = "Salary";

        /// <summary>
        /// Returns items only for the first four codes: by day, by month, by organization per month
        /// and daily manpower. For example, the first item's text is the localized value of
        /// "TBaoCaoBieuDoNew_Quit_by_Day".
        /// </summary>
        public static List<ItemCombobox> GetChartDataTypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> itemcol = new List<GARRERIA.Base.Classes.ItemCombobox>() { new ItemCombobox(CHART_NEW_QUIT_BY_DAY, ftsmain.MsgManager.Localize("TBaoCaoBieuDo" + CHART_NEW_QUIT_BY_DAY)),
                                                                                        new ItemCombobox(CHART_NEW_QUIT_BY_MONTH,ftsmain.MsgManager.Localize("TBaoCaoBieuDo" + CHART_NEW_QUIT_BY_MONTH)),
                                                                                        new ItemCombobox(CHART_NEW_QUIT_ORGANIZATION_BY_MONTH,ftsmain.MsgManager.Localize("TBaoCaoBieuDo" + CHART_NEW_QUIT_ORGANIZATION_BY_MONTH)),
                                                                                       new ItemCombobox(CHART_MANPOWER_DAILY,ftsmain.MsgManager.Localize("TBaoCaoBieuDo" + CHART_MANPOWER_DAILY))};
            return itemcol;
        }

    }

    public class CHART_DATA_YEAR
    {
        /// <summary>
        /// Returns four items, for the current year and the three years before it. The newest year
        /// comes first, and each item uses the same year text as both value and display text.
        /// </summary>
        public static List<ItemCombobox> GetChartYearPeriodList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> itemcol = new List<GARRERIA.Base.Classes.ItemCombobox>() { };
            for (int i = 0; i < 4; i = i + 1)
            {
                itemcol.Add(new ItemCombobox((DateTime.Today.AddYears(-i).Year).ToString(), (DateTime.Today.AddYears(-i).Year).ToString()));

            }
           
           
            return itemcol;
        }

    }

    /// <summary>
    /// Holds one saved chart output: its key, its display name and a copy flag.
    /// </summary>
    public class ChartOutputObject
    {
        public decimal Pr_Key;
        public string Output_Name;
        public short Is_Copy;

        public ChartOutputObject(decimal key, string outputname, short iscopy)
        {
            this.Is_Copy = iscopy;
            this.Pr_Key = key;
            this.Output_Name = outputname;
            
        }

        /// <summary>
        /// Returns the name, so list and combobox controls show Output_Name when they display the
        /// object.
        /// </summary>
        public override string ToString()
        {
            return this.Output_Name;
        }
    }

    /// <summary>
    /// Names of database functions for each chart source. These are instance fields rather than
    /// static ones, so reading them requires creating an instance.
    /// </summary>
    public class CHART_SOURCE_TYPE
    {
        public string HRM_INFO_SUMMARY = "fn_data_hrm_emp_header_count";

        public string HRM_SENIORIRY = "fn_data_hrm_service_year_header_count";

        public string HRM_ADRESSLEVEL = "fn_data_hrm_addresslevel_header_count";

        public string SA_SUMMARY = "fn_data_sa_summary_header_count";

        public string TIME_WORK_OT = "fn_data_time_work_ot_header_count";
    }
}
