/*
 * Builds a social insurance labor-reduction report. RunReport loads the employee rows of reduction
 * transactions that have a fixed reason code. It then rewrites each row's wage, reason and
 * transaction-type columns into display codes and localized names, and finally calls SetDataSource
 * and SetParameter. LoadData has to finish first, because GetParameter reads mreportTable, which
 * is filled only at the end of LoadData. GetParameter resolves the names listed by
 * GetPrarameterList from the first row of the language table, from system variables or from
 * localized text.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMUI.SI
{
    /// <summary>
    /// Report form over TransactionOutput that fills the inherited DataTable and answers the
    /// report's parameter lookups.
    /// </summary>
    public class Rpt_D02_TS_Labor_Reduction : TransactionOutput
    {

        #region Private Properties
        /// <summary>
        /// Stays empty and is returned for FND_Co_Code only when the language table has no rows.
        /// </summary>
        string myLanguage = string.Empty;
        /// <summary>
        /// Rows of dbo.HR_Language; it is null until LoadData runs, and GetParameter reads only its
        /// first row.
        /// </summary>
        DataTable mreportTable;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Only this constructor calls InitializeComponent, so with the other constructor
        /// components stays null and Dispose skips it.
        /// </summary>
        public Rpt_D02_TS_Labor_Reduction()
        {
            this.InitializeComponent();
        }
        public Rpt_D02_TS_Labor_Reduction(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }
        #endregion

        #region Loads
        /// <summary>
        /// The order matters: SetDataSource and SetParameter rely on DataTable and mreportTable,
        /// which LoadData sets.
        /// </summary>
        public override void RunReport()
        {
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        /// <summary>
        /// Load data from DB
        /// </summary>
        protected void LoadData()
        {
            // Load view data.
            #region GenerateSQLString
            string[] mySqlLst = new string[7];
            // The inner query prefers the working-status resignation date over Leave_Date. A
            // resignation on day 1 counts toward the previous month, so 1 March reports month 2,
            // and 1 January reports month 12 of the prior year. Salary_Scale is the scale plus the
            // position allowance coefficient, and the outer join matches that sum against
            // Salary_Scale_Code.
            mySqlLst[0] = "Select d.*,a.All_Salary_Scale " +
                          "       From (" +
                          "             Select a.Code All_EmployeeCode," +
                          "                    a.Name_V All_Name," +
                          "                    a.Sex As Sex," +
                          "                    f.FND_Position AS Position_Name," +
                          "                    d.GARRERIA_DepartmentEn AS Depart," +
                          "                    a.Contract_Number_T As Book," +
                          "                    a.Salary_Scale+a.Allow_Position_Coefficient As Salary_Scale," +
                          "                    a.Basic_Wages," +
                          "                    a.Working_Date As Date_Work," +
                          "                    a.Leave_Date As Resignation_Date," +
                          "                    g.Co_Name_E AS Co_Name," +
                          "                    g.Co_Address AS Co_Address," +
                          "                    Case When datepart(dd,isnull(r.Resignation_date,a.Leave_Date)) = 1 Then datepart(mm,DATEADD(mm,-1,isnull(r.Resignation_date,a.Leave_Date))) Else  datepart(mm,isnull(r.Resignation_date,a.Leave_Date)) End As SI_ResignMon," +
                          "                    Case When datepart(dd,isnull(r.Resignation_date,a.Leave_Date)) = 1 Then CAST(datepart(yyyy,DATEADD(mm,-1,isnull(r.Resignation_date,a.Leave_Date))) AS varchar) Else CAST(datepart(yyyy,isnull(r.Resignation_date,a.Leave_Date)) AS Varchar) END As SI_ResignYe," +
                          "                    d.GARRERIA_DepartmentEn+' '+f.FND_Position AS BookPosition" +
                          "                        From    HR_Employee_Infor a" +
                          "                    inner join HR_Contract b on a.Contract_Code = b.Contract_Code" +
                          "                    Left Join dbo.HR_Employee_Day_Work c ON c.Employee_Code = a.Code AND c.Flag_Active = 1" +
                          "                    left Join dbo.HR_Configuration_Des d ON d.GARRERIA_ID = c.Department and d.Flag_Active = 1" +
                          "                    LEFT JOIN dbo.HR_Configuration_Des e ON e.GARRERIA_ID =c.Branch AND e.Flag_Active = 1" +
                          "                    LEFT JOIN dbo.HR_Position f ON f.FND_Code = c.Position and f.Flag_Active = 1" +
                          "                    Left Join dbo.HR_Company g ON a.Company = g.Co_Code and g.Flag_Active = 1" +
                          "                    Left Join dbo.HR_Employee_Working_Status r ON a.Code = r.Employee_Code And r.Flag_Active =1" +
                          "                    Where a.Si_Tran_Type = ";
            // The placeholder is built by the platform helper so its syntax matches the parameter
            // added under the same name in the AddInParameter calls below.
            mySqlLst[1] = GARRERIAMain.BuildParameterName("Si_Tran_Type");
            mySqlLst[2] = "              And a.Si_Reason_Type = ";
            mySqlLst[3] = GARRERIAMain.BuildParameterName("Si_Reason_Type");
            mySqlLst[4] = "              And ";
            // The inner query aliases HR_Employee_Infor as a, so table-qualified columns in the
            // inherited filter are rewritten to that alias. The filter must be a non-empty
            // condition, because it follows a literal And.
            mySqlLst[5] = mFilterString.Replace("HR_Employee_Infor.", "a.");
            mySqlLst[6] = "         ) d" +
                          " Left Join PK_Salary_Scale_HCTH a ON  d.Salary_Scale= a.Salary_Scale_Code" +
                          " Left Join dbo.HR_Employee b ON d.All_EmployeeCode = b.Code AND b.Flag_Active = 1";
            string mySql = string.Concat(mySqlLst);
            #endregion
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mySql);
            // Restricts rows to reduction transactions with reason GH; both values are bound as
            // strings.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Si_Tran_Type", DbType.String, Si_Tran_Type.REDUCTION);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Si_Reason_Type", DbType.String, Si_Reason_Type.GH);
            this.DataTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, tablename);

            #region Edit data
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // This check must come before the Sex column is overwritten two lines below,
                    // because after that Sex no longer holds the raw code. Female employees get a
                    // marker appended to their name.
                    if (row["Sex"].ToString() == GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.Female)
                        row["All_Name"] = row["All_Name"].ToString() + " (Nữ)";

                    // The raw sex code is replaced by localized text looked up under SIL001 plus
                    // the code.
                    row["Sex"] = GARRERIAMain.MsgManager.Localize("SIL001" + row["Sex"].ToString());

                    // For adjustments, the insured wage comes from the last adjustment in effect
                    // at the transaction date. If there is none, Si_BasicWage is left untouched.
                    if (row["Si_Tran_Type"].ToString() == Si_Tran_Type.ADJ_INCREASE || row["Si_Tran_Type"].ToString() == Si_Tran_Type.ADJ_REDUCTION)
                    {
                        //Lay thong tin ghi giam
                        DataRow rowTemp = null;
                        rowTemp = Si_Employee_Insurance.GetInfo_Last_Adjustment(GARRERIAMain, Convert.ToDateTime(row["Si_Tran_Date"]), row["All_EmployeeCode"].ToString());
                        if (rowTemp != null)
                        {
                            row["Si_BasicWage"] = rowTemp["Basic_Wages"];
                        }
                    }
                    else if (row["Si_Tran_Type"].ToString() == Si_Tran_Type.REDUCTION)
                    {
                        // For a plain reduction, the current wage moves to Si_BasicWage and
                        // Basic_Wages is zeroed.
                        row["Si_BasicWage"] = row["Basic_Wages"];
                        row["Basic_Wages"] = 0;
                    }
                    // This reads the original reason code, so it has to run before Si_Reason_Type
                    // is overwritten with a display code below.
                    row["Si_Reason_Type_Show"] = GARRERIAMain.MsgManager.Localize("SI001" + row["Si_Reason_Type"].ToString());

                    // Plain increases and reductions are shown as LABOR, and every other type is
                    // shown as PREMIUMS.
                    if (row["Si_Tran_Type"].ToString() == Si_Tran_Type.INCREASE || row["Si_Tran_Type"].ToString() == Si_Tran_Type.REDUCTION)
                    {
                        row["Si_Reason_Type"] = Si_Reason_Type_Show.LABOR;
                        row["Si_Reason_Type_Name"] = GARRERIAMain.MsgManager.Localize("D01_Si_Reason_Type" + Si_Reason_Type_Show.LABOR);
                    }
                    else
                    {
                        row["Si_Reason_Type"] = Si_Reason_Type_Show.PREMIUMS;
                        row["Si_Reason_Type_Name"] = GARRERIAMain.MsgManager.Localize("D01_Si_Reason_Type" + Si_Reason_Type_Show.PREMIUMS);
                    }

                    // The four transaction types collapse into two display types. This step runs
                    // last because the earlier branches compare the raw codes it overwrites.
                    if (row["Si_Tran_Type"].ToString() == Si_Tran_Type.INCREASE || row["Si_Tran_Type"].ToString() == Si_Tran_Type.ADJ_INCREASE)
                    {
                        row["Si_Tran_Type"] = Si_Tran_Type_Show.INCREASE;
                        row["Si_Tran_Type_Name"] = GARRERIAMain.MsgManager.Localize("D01_Si_Tran_Type" + Si_Tran_Type_Show.INCREASE);
                    }
                    else
                    {
                        row["Si_Tran_Type"] = Si_Tran_Type_Show.REDUCTION;
                        row["Si_Tran_Type_Name"] = GARRERIAMain.MsgManager.Localize("D01_Si_Tran_Type" + Si_Tran_Type_Show.REDUCTION);
                    }

                    row.EndEdit();
                }
            }
            #endregion
            // Marks every edited row as unchanged, so the rewrites are not treated as pending
            // changes.
            this.DataTable.AcceptChanges();

            #region Load Language
            // Every column of the language table is loaded, but GetParameter uses only row 0.
            string strSql6 = "Select * from dbo.HR_Language";
            mreportTable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSql6), "dmLanguage");
            #endregion
        }

        /// <summary>
        /// Keeps the integer part and puts a space between every digit. For example, 1234.5 becomes
        /// "1234", and inserts at positions 3, 2 and 1 give "1 2 3 4". The split is on '.', so
        /// under a culture whose decimal separator differs, the fraction stays in the string.
        /// </summary>
        public string GetNumber(decimal num)
        {
            string tmpstr = num.ToString();
            char[] dot = new char[1];
            dot[0] = '.';
            string s2 = tmpstr.Split(dot)[0];
            for (int i = s2.Length, j = 1; j < i; j = j + 1)
            {
                s2 = s2.Insert(i - j, " ");
            }
            return s2;
        }
        #endregion

        #region Parameter
        /// <summary>
        /// Get Data value folow store Parameter
        /// </summary>
        /// <paramname="paraname"></param>
        /// <returns></returns>
        protected override string GetParameter(string paraname)
        {
            // Names that are not listed fall through to an empty string.
            switch (paraname)
            {
                case "FND_Co_Code":
                    // Row 0 of the language table is used when it exists; otherwise the empty
                    // myLanguage is returned.
                    if (mreportTable.Rows.Count > 0) return mreportTable.Rows[0]["FND_Co_Code"].ToString();
                    return this.myLanguage;
                case "@CompanyName":
                    // Passes the @CompanyName key through unchanged, while the other company
                    // fields map to FND_ system variable names.
                    return GARRERIAMain.SystemVars.GetSystemVar("@CompanyName").ToString().Trim();
                case "@CompanyAddress":
                    return GARRERIAMain.SystemVars.GetSystemVar("FND_Co_Address").ToString().Trim();
                case "@CompanyPhone":
                    return GARRERIAMain.SystemVars.GetSystemVar("FND_Co_Phone").ToString().Trim();
                case "@LBL_Day":
                    return GARRERIAMain.SystemVars.GetSystemVar("@LBL_Day").ToString().Trim();

                case "FND_Ddp_Number":
                    // These three cases return empty text when HR_Language has no rows.
                    if (mreportTable.Rows.Count > 0) return mreportTable.Rows[0]["FND_Ddp_Number"].ToString();
                    return string.Empty;

                case "FND_Up_Paper_1":
                    if (mreportTable.Rows.Count > 0) return mreportTable.Rows[0]["FND_Up_Paper_1"].ToString();
                    return string.Empty;

                case "FND_Up_Paper_2":
                    if (mreportTable.Rows.Count > 0) return mreportTable.Rows[0]["FND_Up_Paper_2"].ToString();
                    return string.Empty;

                case "@LBL_FND_Paper_1":
                    return GARRERIAMain.SystemVars.GetSystemVar("LBL_FND_Paper_1").ToString().Trim();
                case "@LBL_FND_Paper_2":
                    return GARRERIAMain.SystemVars.GetSystemVar("LBL_FND_Paper_2").ToString().Trim();

                case "@Label":
                    {
                        // The same key serves as both arguments to GetLocalizedText.
                        return GARRERIAMain.ResourceManager.GetLocalizedText("TITLE", "TITLE");
                    }
                case "@Time":

                    // Builds a label, day, label, month, label, year string separated by single
                    // spaces. For example, day 5 of month 7 gives "<SHR003> 5 <SHR004> 7 <SHR005>
                    // <year>".
                    string[] strTime = new string[11];
                    strTime[0] = (GARRERIAMain.MsgManager.Localize("SHR003"));
                    strTime[1] = (" ");
                    strTime[2] = (DateTime.Today.Day).ToString();
                    strTime[3] = (" ");
                    strTime[4] = (GARRERIAMain.MsgManager.Localize("SHR004"));
                    strTime[5] = (" ");
                    strTime[6] = (DateTime.Today.Month).ToString();
                    strTime[7] = (" ");
                    strTime[8] = (GARRERIAMain.MsgManager.Localize("SHR005"));
                    strTime[9] = (" ");
                    strTime[10] = (DateTime.Today.Year).ToString();

                    return string.Concat(strTime);
            }

            return "";
        }
        #endregion

        #region Getparameter
        /// <summary>
        /// Returns 13 names in order; FND_Co_Code is added twice, at the first and tenth positions.
        /// The indexes returned by Add are not used.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList lstParamater = new ArrayList();
            int ID = lstParamater.Add("FND_Co_Code");
            int CompanyName = lstParamater.Add("@CompanyName");
            int CompanyAddress = lstParamater.Add("@CompanyAddress");
            int CompanyPhone = lstParamater.Add("@CompanyPhone");
            int LBL_Dai = lstParamater.Add("@LBL_Day");
            int LBL_Phong = lstParamater.Add("@LBL_FND_Paper_1");
            int LBL_FND_Paper_2 = lstParamater.Add("@LBL_FND_Paper_2");
            int LBL_FND_Paper_3 = lstParamater.Add("@Label");
            int LBL_FND_Paper_4 = lstParamater.Add("@Time");
            int FND_Code = lstParamater.Add("FND_Co_Code");
            int FND_Co_Code = lstParamater.Add("FND_Ddp_Number");
            int FND_Co_Name = lstParamater.Add("FND_Up_Paper_1");
            int FND_Co_Address = lstParamater.Add("FND_Up_Paper_2");
            return lstParamater;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <paramname="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, and only if
            // InitializeComponent created it.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Creates the component container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
