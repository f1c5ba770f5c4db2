/*
 * Builds the data for a planning-fee HTML report covering one project and phase. The constructor
 * stores the two ids, and Load fetches planning rows through Job_Planning and fills in each row's
 * department name. Load then appends three tables to mDataSet in order: a copy of the planning
 * view, SourceTable with per-source sums and Cost_View with two summary rows. GetParameter answers
 * named template placeholders from system variables or from the loaded phase data, and GetVarList
 * lists the placeholder names. Load must run before GetParameter is asked for Phase_Value, because
 * only Load assigns j_Planning.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.TR;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public  class Rpt_Planning_Fee : TemplateHtm
    {

        #region Contrustor Variable
        private object fDataTable_Dm_BP;
        /// <summary>
        /// Created by Load and read again by GetParameter for Phase_Value, so it is null until Load
        /// has run.
        /// </summary>
        private Job_Planning j_Planning;
        private DateTime fDate = DateTime.Today;

        #endregion

        /// <summary>
        /// Filters copied from the constructor arguments; Load hands them to Job_Planning before
        /// loading.
        /// </summary>
        string SProject_Id = string.Empty; string SPhase_Id = string.Empty;
        #region Contructor Method 
        /// <summary>
        /// The ids are stored before Load is called because Load reads them straight away to filter
        /// the planning data.
        /// </summary>
        public Rpt_Planning_Fee(GARRERIAMain garreriaMain, string Project_Id, string Phase_Id) : base(garreriaMain, "Planning_Fee.htm")
        {
            SProject_Id = Project_Id; SPhase_Id = Phase_Id;
            Report_File_Name = "Planning_Fee.htm";
            Load(null);
            LoadParameter();
        }
        #endregion

        #region Method

        private void Load(DataTable pDataTable)
        {

            // A new Job_Planning is built on each call, so data from an earlier load is not
            // reused.
            j_Planning = new Job_Planning(GARRERIAMain, false);

            // Both filters are set before LoadData so that the loaded rows are limited to this
            // project and phase.
            j_Planning.mProject_Id = SProject_Id;
            j_Planning.mPhase_Id = SPhase_Id;
            j_Planning.LoadData();

            // The column is added to the loaded view itself, so the copy added to mDataSet below
            // carries the department names.
            DataColumn dtConumnT1 = j_Planning.DataSet.Tables["Job_Planning_View"].Columns.Add("Department_Name", typeof(string));
            foreach (DataRow dr in j_Planning.DataSet.Tables["Job_Planning_View"].Rows)
            {
                DataRow[] DepartRow = j_Planning.DataSet.Tables["v_Dm_DEPARTMENT"].Select("Department_Id = '" + dr["Department_ID"].ToString() + "'");
                // A planning row with no matching department keeps DBNull in Department_Name; when
                // several departments match, the first one is used.
                if (DepartRow.Length != 0)
                {
                    dr["Department_Name"] = DepartRow[0]["Department_Name"].ToString();
                }
            }
            /****************************************************************
            Table 0 ThongTinPhanBoDuAn trả về từ j_Planning.LoadData().
            ******************************************************************/
            mDataSet.Tables.Add(j_Planning.DataSet.Tables["Job_Planning_View"].Copy());

            /*******************************Add source to planning fee table report************************/

            #region add source to planning fee table report
            DataTable SourceTable = new DataTable("SourceTable");
            // SourceTable's columns are a text label, one decimal column per source in
            // Dm_SOURCE_VIEW order, and then the ThanhRenbevan total.
            DataColumn Source_Name1 = SourceTable.Columns.Add("Source_Name", Type.GetType("System.String"));
            foreach (DataRow source in j_Planning.DataSet.Tables["Dm_SOURCE_VIEW"].Rows)
            {
                // Each source name becomes a column name. Two sources with the same name make
                // Columns.Add throw a DuplicateNameException, and so does a source named
                // "Source_Name" or "ThanhRenbevan".
                DataColumn Source_column = SourceTable.Columns.Add((string)source["Source_Name"], Type.GetType("System.Decimal"));
            }
            DataColumn ThanhRenbevan1 = SourceTable.Columns.Add("ThanhRenbevan", Type.GetType("System.Decimal"));

            DataRow dr1 = SourceTable.NewRow();
            // The table holds a single row, labelled "1", which carries the per-source sums.
            dr1["Source_Name"] = "1";

            foreach (DataRow source in j_Planning.DataSet.Tables["Dm_SOURCE_VIEW"].Rows)
            {
                string Source_name = source["Source_Name"].ToString();
                decimal SumSource = 0;
                foreach (DataRow dr in j_Planning.DataSet.Tables["Job_Planning_View"].Rows)
                {
                    // Every planning row must have a column named after the source with "2"
                    // appended, so source "A" reads column "A2". A DBNull value turns into an
                    // empty string here, and decimal.Parse throws a FormatException on it.
                    SumSource += Decimal.Parse(dr[Source_name + "2"].ToString());
                }
                dr1[Source_name] = SumSource;
            }
            SourceTable.Rows.Add(dr1);

            // This must run after the row is added, because it reads back the per-source sums. For
            // example, sources summing to 100 and 250 give a ThanhRenbevan of 350.
            foreach (DataRow dr in SourceTable.Rows)
            {
                decimal SummSource = 0;
                foreach (DataRow source in j_Planning.DataSet.Tables["Dm_SOURCE_VIEW"].Rows)
                {
                    string Source_name = source["Source_Name"].ToString();
                    SummSource += decimal.Parse(dr[Source_name].ToString());
                }
                dr["ThanhRenbevan"] = SummSource;
            }
            mDataSet.Tables.Add(SourceTable);
            #endregion
            /***********************************************************************************************/

            DataTable Cost_View = new DataTable("Cost_View");
            // Cost_View uses the same column layout as SourceTable, so the two can be read the
            // same way.
            DataColumn Source_Name2 = Cost_View.Columns.Add("Source_Name", Type.GetType("System.String"));
            foreach (DataRow source in j_Planning.DataSet.Tables["Dm_SOURCE_VIEW"].Rows)
            {
                DataColumn Source_Name = Cost_View.Columns.Add((string)source["Source_Name"], Type.GetType("System.Decimal"));
            }
            DataColumn ThanhRenbevan2 = Cost_View.Columns.Add("ThanhRenbevan", Type.GetType("System.Decimal"));

            // Cost_View has two rows labelled for the template: a total row and a base-pay row.
            // Both get one cell per source and a ThanhRenbevan cell.
            DataRow dr2 = Cost_View.NewRow(); dr2["Source_Name"] = "Tổng";
            DataRow dr3 = Cost_View.NewRow(); dr3["Source_Name"] = "Lương cơ bản";
            foreach (DataRow source in j_Planning.DataSet.Tables["Dm_SOURCE_VIEW"].Rows)
            {
                // For each source, Sum_total adds up the "2" columns and Sum_male adds up the "1"
                // columns across all planning rows.
                string Source_name = source["Source_Name"].ToString(); decimal Sum_total = 0, Sum_male = 0;
                foreach (DataRow dr4 in j_Planning.DataSet.Tables["Job_Planning_View"].Rows)
                {
                    Sum_total = Sum_total + decimal.Parse(dr4[Source_name + "2"].ToString());
                    Sum_male = Sum_male + decimal.Parse(dr4[Source_name + "1"].ToString());
                }
                // The first row gets the "1" sum, and the second row gets Mu.Divide called with
                // the "2" sum first. For example, a "1" sum of 40 and a "2" sum of 120 put 40 in
                // the total row and Mu.Divide(120, 40) in the base-pay row.
                dr2[Source_name] = Sum_male; dr3[Source_name] = Mu.Divide(Sum_total, Sum_male);
            }
            Cost_View.Rows.Add(dr2); Cost_View.Rows.Add(dr3);

            // ThanhRenbevan adds the source cells across each Cost_View row, including the base-pay
            // row. Any source cell left DBNull makes the parse throw.
            foreach (DataRow dr5 in Cost_View.Rows)
            {
                decimal ThanhRenbevan = 0;
                foreach (DataRow nguon in j_Planning.DataSet.Tables["Dm_SOURCE_VIEW"].Rows)
                {
                    string Source_name = nguon["Source_Name"].ToString();
                    ThanhRenbevan = ThanhRenbevan + decimal.Parse(dr5[Source_name].ToString());
                }
                dr5["ThanhRenbevan"] = ThanhRenbevan;
            }
            mDataSet.Tables.Add(Cost_View);
        }

        #endregion

        #region Parameter
        /// <summary>
        /// Placeholder names with no case here, including Company_Tel from GetVarList, fall through
        /// to an empty string. Each system-variable lookup is converted with ToString, so a null
        /// value would throw.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string SCompany_Id = GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ID").ToString();
            DataRow drList = null;

            switch (paraname)
            {
                case "DM_KEY":
                    return GARRERIAMain.SystemVars.GetSystemVar("DM_KEY").ToString().Trim();
                case "Project_Name":
                    return GARRERIAMain.SystemVars.GetSystemVar("Project_Name").ToString().Trim();
                case "Phase_Name":
                    return GARRERIAMain.SystemVars.GetSystemVar("Phase_Name").ToString().Trim();
                case "Project_Description":
                    return GARRERIAMain.SystemVars.GetSystemVar("Project_Description").ToString().Trim();
                case "Company_Logo":
                    return GARRERIAMain.SystemVars.GetSystemVar("Project_Code").ToString().Trim();
                case "Company_Name":
                    return GARRERIAMain.SystemVars.GetSystemVar("Company_Name").ToString().Trim();
                case "Company_Address":
                    return GARRERIAMain.SystemVars.GetSystemVar("Company_Address").ToString().Trim();
                case "DateSys":
                    // Uses local time formatted in the current culture.
                    return System.DateTime.Now.ToString();
                case "LoadDate_Format":
                    if (drList != null) return drList["LoadDate_Format"].ToString();
                    return System.DateTime.Now.ToString();
                case "EffDate_Format":
                    if (drList != null) return drList["EffDate_Format"].ToString();
                    return "";
                case "Department_Name":
                    if (drList != null) return drList["Department_Name"].ToString();
                    return "";
                case "Phase_Id":
                    if (drList != null) return drList["Phase_Id"].ToString();
                    return "";
                case "Employee_Name":
                    if (drList != null) return drList["Employee_Name"].ToString();
                    return "";
                case "Planning_Code":
                    if (drList != null) return drList["Planning_Code"].ToString();
                    return "";
                case "Phase_Value":
                    // Uses only the first planning row's Phase_Id, on the assumption that every
                    // row belongs to the same phase. It returns an empty string when there are no
                    // planning rows or no matching phase.
                    if (j_Planning.DataSet.Tables["Job_Planning_View"].Rows.Count > 0)
                    {
                        DataRow drPhase_Value = j_Planning.DataSet.Tables["Job_Planning_View"].Rows[0];
                        DataRow[] dtrPhase_Value = j_Planning.DataSet.Tables["Dm_Phase_View"].Select("Phase_Id = '" + drPhase_Value["Phase_Id"].ToString() + "'");
                        if (dtrPhase_Value.Length != 0)
                        {
                            // N0 adds group separators and rounds to whole numbers, so 1234567.8
                            // prints as "1,234,568" in an English culture. That figure is appended
                            // after Phase_Value with one space.
                            return dtrPhase_Value[0]["Phase_Value"].ToString() + " " + string.Format("{0:N0}", dtrPhase_Value[0]["Phase_Amount"]).Trim();
                        }
                        return "";
                    }
                    return "";
            }
            return "";
        }


        /// <summary>
        /// Returns the 16 placeholder names the template may use, indexed 0 to 15. Adding a name
        /// means raising the count passed to Mu.ArrayAdd and adding a matching case in
        /// GetParameter.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] fList = Mu.ArrayAdd(16);

            fList[0] = "DM_KEY";
            fList[1] = "Project_Name";
            fList[2] = "Phase_Name";
            fList[3] = "Project_Description";
            fList[4] = "Company_Logo";
            fList[5] = "Company_Name";
            fList[6] = "Company_Address";
            fList[7] = "Company_Tel";
            fList[8] = "DateSys";
            fList[9] = "EffDate_Format";
            fList[10] = "LoadDate_Format";
            fList[11] = "Department_Name";
            fList[12] = "Phase_Id";
            fList[13] = "Employee_Name";
            fList[14] = "Planning_Code";
            fList[15] = "Phase_Value";
            return new List<string>(fList);
        }
        #endregion
    }
}
