/*
 * Builds the data rows and header parameters for a labor contract report about one employee. The
 * main constructor stores the employee and candidate ids and then calls SetDataSource and
 * SetParameter. SetDataSource loads the employee record with a parameterized query, then enriches
 * each returned row with department, ethnic, nationality, position, identification and salary
 * details from further lookups. GetNumber formats the salary amount with digit grouping.
 * GetParameter supplies header and footer values from system variables for the names that
 * GetPrarameterList returns.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;

// business managers
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;


namespace GARRERIA.HRMUI.Recruitment
{
    public class Rpt_Labor_Contract : TransactionOutput
    {
        /// <summary>
        /// Manager passed in by the caller. The same object is also given to the base constructor,
        /// which takes its table name from Hr_Info.
        /// </summary>
        private Hr_Employee_Manager mProposeManager;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both ids stay empty unless the six-argument constructor assigns them. SetDataSource
        /// binds them into its queries.
        /// </summary>
        private string mEmployee_Id = string.Empty;
        private string mCandidates_Id = string.Empty;
        private DataSet mDataSet = new DataSet();
        /// <summary>
        /// Designer constructor: it creates the component container only and loads no report data.
        /// </summary>
        public Rpt_Labor_Contract()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        ///<summary>
        /// Constructor of Rpt_Labor_Contract class with 6 parameters
        ///</summary>
        /// <param name="ftsmain"> Object's name that pass from caller</param>
        /// <param name="hr_employee_manager">Object's name that pass from caller</param>
        /// <param name="filename">Object's name that pass from caller</param>
        /// <param name="numberblank">Object's name that pass from caller</param>
        /// <param name="employee_id">Object's name that pass from caller</param>
        /// <param name="candidates_id">Object's name that pass from caller</param>
        public Rpt_Labor_Contract(GARRERIAMain ftsmain, Hr_Employee_Manager hr_employee_manager, string filename, int numberblank, string employee_id, string candidates_id)
            : base(ftsmain, hr_employee_manager, null, hr_employee_manager.Hr_Info.TableName, filename, numberblank)
        {
            // The ids must be assigned before SetDataSource runs, because its queries read
            // mEmployee_Id and mCandidates_Id.
            InitializeComponent();
            mProposeManager = hr_employee_manager;
            mEmployee_Id = employee_id;
            mCandidates_Id = candidates_id;
            SetDataSource();
            SetParameter();

        }
        public override void SetDataSource()
        {
            #region [ attempt1 ]
            string dueday = Functions.GetDate2(SystemDate.GetSystemDate().ToString());
            string sqlString = string.Empty;
            this.mFilterString = this.mFilterString.Replace("Employee_Id", "Official_Label_Basic_Salary");

            // The empty placeholder columns (ID_Issue, Perm_District, Education_Name, ID_Expired,
            // ID_Place) give the loop below somewhere to write. Low_Date and Up_Date are the
            // birthday minus and plus three months, in style 103 (dd/mm/yyyy). The two unnamed
            // subqueries build the temporary and permanent addresses as "address [ ward - district
            // - province ]". If no matching ward/district/province row exists, the subquery yields
            // NULL.
            sqlString = @"SELECT '' AS ID_Issue
						,Dm_Position.Description 
                        , '' AS Perm_District 
                        , '' AS Education_Name
						,Hr_Employee_Info.*, ID_Expired = '' , ID_Place = '' 
						, Low_Date = convert(varchar, dateadd(month,-3, birthday), 103) , Up_Date = convert(varchar, dateadd(month,3, birthday), 103)
						, (SELECT TOP 1 ISNULL(Hr_Employee_Info.Temp_Address, '') + ' [ '+ Dm_Income_Ward.WardName +' - '+ Dm_Income_District.DistrictName +' - '+ Dm_Income_Province.ProvinceName + ' ]' FROM Dm_Income_Province, Dm_Income_District, Dm_Income_Ward
						WHERE Dm_Income_Province.ProvinceId = Hr_Employee_Info.Temp_ProvinceId
						  AND Dm_Income_District.ProvinceId = Hr_Employee_Info.Temp_ProvinceId
						  AND Dm_Income_District.DistrictId = Hr_Employee_Info.Temp_DistrictId
						  AND Dm_Income_Ward.ProvinceId = Hr_Employee_Info.Temp_ProvinceId
						  AND Dm_Income_Ward.DistrictId = Hr_Employee_Info.Temp_DistrictId
						  AND Dm_Income_Ward.WardId = Hr_Employee_Info.Temp_WardId)
						, (SELECT TOP 1 ISNULL(Hr_Employee_Info.Parmanent_Address, '') + ' [ '+ Dm_Income_Ward.WardName +' - '+ Dm_Income_District.DistrictName +' - '+ Dm_Income_Province.ProvinceName + ' ]' FROM Dm_Income_Province, Dm_Income_District, Dm_Income_Ward
						WHERE Dm_Income_Province.ProvinceId = Hr_Employee_Info.Perm_ProvinceId
						  AND Dm_Income_District.ProvinceId = Hr_Employee_Info.Perm_ProvinceId
						  AND Dm_Income_District.DistrictId = Hr_Employee_Info.Perm_DistrictId
						  AND Dm_Income_Ward.ProvinceId = Hr_Employee_Info.Perm_ProvinceId
						  AND Dm_Income_Ward.DistrictId = Hr_Employee_Info.Perm_DistrictId
						  AND Dm_Income_Ward.WardId = Hr_Employee_Info.Perm_WardId)

			        FROM Hr_Employee_Info 
			        
			        LEFT JOIN Dm_Position ON Hr_Employee_Info.Position_Id = Dm_Position.Position_Id


			        WHERE Hr_Employee_Info.Employee_Id = " + GARRERIAMain.BuildParameterName("Employee_Id");

            // The employee id is bound as a command parameter rather than concatenated into the
            // SQL text.
            System.Data.Common.DbCommand employeeCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(employeeCommand, "Employee_Id", System.Data.DbType.String, mEmployee_Id);
            base.DataTable = GARRERIAMain.DbMain.LoadDataTable(employeeCommand, tablename);

            System.Data.Common.DbCommand dbCommand = null;

            // The query filters on a single Employee_Id, so each row here belongs to that one
            // employee.
            foreach (DataRow row in base.DataTable.Rows)
            {
                // The department name is appended to the "DEPARTMENT:  [0]" text, and the combined
                // string is passed through the message manager's Localize.
                row["DepartmentName"] = GARRERIAMain.MsgManager.Localize("DEPARTMENT:  [0]" + row["DepartmentName"].ToString());
                // The ethnic code is read from the table's first row, not from the current row,
                // and is resolved to a name.
                row["Ethnics"] = GARRERIA.ShareBusiness.HR.Dm_Ethnics.GetEthincsName(base.GARRERIAMain, base.DataTable.Rows[0]["Ethnics"].ToString());
                // Nationality is looked up through the candidate id, not the employee id.
                row["Nationality_Name"] = Dm_Nationality.GetNationalityName(base.GARRERIAMain, Dm_Nationality.GetNationalityId(base.GARRERIAMain, mCandidates_Id));

                // A NULL Position_Name comes back as the placeholder text, so the concatenation
                // below never sees DBNull for the name.
                sqlString = "SELECT Position_Id, ISNULL(Position_Name, '***Unknow Name***') AS Position_Name, Acronymnize, Description FROM Dm_Position WHERE Position_Id = " + GARRERIAMain.BuildParameterName("Position_Id");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Position_Id", System.Data.DbType.String, row["Position_Id"].ToString());
                DataTable dtPositon = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Position");
                if (dtPositon.Rows.Count > 0)
                {
                    // Example: Id "P01", name "Manager", acronym "MGR", description "Head" gives
                    // "P01-Manager-MGR-Head". Each part is trimmed first. When no position row is
                    // found, the Position column is left untouched.
                    row["Position"] = string.Concat(new string[] {
                        dtPositon.Rows[0]["Position_Id"].ToString().Trim(),
                        "-",
                        dtPositon.Rows[0]["Position_Name"].ToString().Trim(), "-",
                        dtPositon.Rows[0]["Acronymnize"].ToString().Trim(), "-",
                        dtPositon.Rows[0]["Description"].ToString().Trim() });
                }

                // Only the first identification row returned is used.
                sqlString = "SELECT ID_Number, ID_Date, ID_Place FROM Hr_Identification WHERE Employee_Id = " + GARRERIAMain.BuildParameterName("Employee_Id") + "";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", System.Data.DbType.String, mEmployee_Id);
                DataTable dtIdentification = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Hr_Identification");
                if (dtIdentification.Rows.Count > 0)
                {
                    row["ID_Number"] = dtIdentification.Rows[0]["ID_Number"].ToString();
                    // DateTime.Parse throws if ID_Date is NULL or empty, because DBNull.ToString()
                    // returns an empty string. The Replace strips any literal "dd/MM/yyyy" text
                    // from the formatted result.
                    row["ID_Issue"] = GARRERIA.Base.Utilities.Functions.ParseDate(DateTime.Parse(dtIdentification.Rows[0]["ID_Date"].ToString())).Replace("dd/MM/yyyy", "");
                    row["ID_Place"] = dtIdentification.Rows[0]["ID_Place"].ToString();
                }

                // Only the first salary row's Amount is used.
                sqlString = "SELECT ID_Identification, Amount FROM Hr_Salary_Information WHERE Employee_Id = " + GARRERIAMain.BuildParameterName("Employee_Id");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", System.Data.DbType.String, mEmployee_Id);
                DataTable dtinfor = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Hr_Salary_Information");
                if (dtinfor.Rows.Count > 0)
                {
                    // decimal.Parse throws on a NULL Amount for the same reason as above. The
                    // parsed value is grouped by GetNumber.
                    row["Amount"] = GetNumber(decimal.Parse(dtinfor.Rows[0]["Amount"].ToString()));
                }
                // Committing each edited row marks it Unchanged, so the report sees the enriched
                // values as the row's current state.
                row.EndEdit();
                row.AcceptChanges();
            }

            #endregion

            // The whole table is committed again before being handed to the report as its data
            // source.
            base.DataTable.AcceptChanges();
            base.DataSource = base.DataTable;
        }
        public string GetNumber(decimal number)
        {
            // A whole number prints without its scale, so 1500.00 becomes "1500". Any other value
            // keeps its full decimal string.
            string outCam = number == decimal.Truncate(number) ? decimal.Truncate(number).ToString() : number.ToString();

            // Spaces are inserted every three characters, counting back from the original end.
            // Because the insert positions only decrease, earlier inserts never shift later ones.
            // Example: "1500000" (length 7) gets a space at index 4 ("1500 000") and then at index
            // 1 ("1 500 000").
            for (int length = outCam.ToString().Length, i = 3; i < length; i += 3)
            {
                outCam = outCam.Insert(length - i, " ");
            }
            return outCam;
        }
        /// <summary>
        /// Returns the value for each report parameter name. Any name without a case gets an empty
        /// string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "Rpt_Title":
                    return GARRERIAMain.SystemVars["Rpt_Title"].ToString().Trim();
                case "Menu_Title":
                    return GARRERIAMain.SystemVars["Menu_Title"].ToString().Trim();
                case "Menu_Header_1":
                    return GARRERIAMain.SystemVars["Menu_Header_1"].ToString().Trim();
                case "Menu_Header_2":
                    return GARRERIAMain.SystemVars["Menu_Header_2"].ToString().Trim();
                case "Menu_Header_3":
                    return GARRERIAMain.SystemVars["Menu_Header_3"].ToString().Trim();
                case "Rpt_ImageTitle2":
                    return GARRERIAMain.SystemVars["Rpt_ImageTitle2"].ToString().Trim();
                case "Rpt_ImageTitle1":
                    // Combined title formed from the two system variables, e.g.
                    // "MenuTitle-ReportTitle".
                    return GARRERIAMain.SystemVars["Menu_Title"].ToString().Trim() + "-" + GARRERIAMain.SystemVars["Rpt_Title"].ToString().Trim();
                case "Print_User":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("Printed By: ", "Printed By: ");
                case "Print_Day":
                    // Uses today's date with localized labels, producing text such as "DAY: 5
                    // MONTH: 3 YEAR: 2024" (label spacing depends on the localized text).
                    string[] outString3 = new string[] { GARRERIAMain.MsgManager.Localize("DAY:  "), " ", DateTime.Today.Day.ToString(), " ", GARRERIAMain.MsgManager.Localize("MONTH:  "), " ", DateTime.Today.Month.ToString(), " ", GARRERIAMain.MsgManager.Localize("YEAR:  "), " ", DateTime.Today.Year.ToString() };
                    return string.Concat(outString3);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Every name added here has a matching case in GetParameter. The index returned by
        /// ArrayList.Add is not used.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList paraList = new ArrayList();
            int index = paraList.Add("Menu_Title");
            index = paraList.Add("Rpt_Title");
            index = paraList.Add("Menu_Header_1");
            index = paraList.Add("Menu_Header_2");
            index = paraList.Add("Menu_Header_3");
            index = paraList.Add("Print_User");
            index = paraList.Add("Print_Day");
            index = paraList.Add("Rpt_ImageTitle2");
            index = paraList.Add("Rpt_ImageTitle1");
            return paraList;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not during finalization.
            // The base class is disposed in either case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
