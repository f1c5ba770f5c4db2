/*
 * Loads, checks and numbers full contract-appendix rows for employees, on top of ObjectBase's
 * dataset handling. LoadData and LoadEmptyData both call HR_EMPLOYEE_APPENDIX_FULL_LOAD with the
 * date range, the two view flags and an organization list, and fill the table named
 * hr_employee_contract_appendix_full in the shared DataSet. LoadEmptyData also binds DataTable and
 * adds lookup tables through LoadOtherDm. CheckBusinessRules walks the added or modified rows
 * employee by employee and fills empty Appendix_Code values from a pipe-separated format read from
 * the Hr_Duties_Wage lookup, so that lookup and Dm_Organization must already be in the DataSet
 * when it runs. The public fields act as filter state and are read at load time, so they must be
 * set before a load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Holds one filtered result set in the base DataSet under the table name passed to the base
    /// constructor. That same name is used as TableName for loading, clearing and field lookups.
    /// </summary>
    public class Hr_Employee_Contract_Appendix_Full : ObjectBase
    {
        #region Field
        /// <summary>
        /// Sent to the load procedure as an Int16 parameter. ImportData resets it to 0 before
        /// reloading.
        /// </summary>
        public int Is_View_All;
        /// <summary>
        /// Handled the same way as Is_View_All: passed as Int16 and reset to 0 by ImportData.
        /// </summary>
        public int Is_View_New;
        /// <summary>
        /// Start of the range passed as Day_Start. Field initializers run before the constructor
        /// body, so a load made from the constructor always uses today for both ends.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        /// <summary>
        /// End of the range, passed as Day_End. It defaults to today, so by default both ends are
        /// the same day.
        /// </summary>
        public DateTime Day_End = DateTime.Today;
        /// <summary>
        /// Comma-separated organization IDs to filter on. When it is empty, LoadData falls back to
        /// the user's own ListPrOrganizationID; otherwise every non-empty entry must appear in that
        /// user list or LoadData throws.
        /// </summary>
        public string ListPrOrg = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// With isempty false, the constructor loads data at once, before LoadFields runs. With
        /// true it only builds the field list, leaving the caller to set the filter fields and call
        /// a load method.
        /// </summary>
        public Hr_Employee_Contract_Appendix_Full(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_employee_contract_appendix_full")
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        #endregion

        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it twice leaves no
        /// duplicates. Each column of this table is requested from the field manager with its
        /// DbType, and Hr_Employee_Key is the only entry passed true as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Employee_Key", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description_Short", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_Character_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Duties_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Location", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Gender", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Payment_Ratio", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Type_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Key", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_No", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Publish_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sign_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Area", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Type_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Other_Content", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Net_Amount", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Gross_Amount", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Insurance_Amount", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Appendix_Key", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Appendix_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Appendix_No", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Appendix_Date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Appendix_Description", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Appendix_Start_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Appendix_End_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Duties_Short_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Wage_Table_Id", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Short_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Short_Key", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Economic_Socire_Point", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Responsibility_Score_Point", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Top_Salary_Pr_Key", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Top_Salary_Pr_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Beginner_Wage_Type_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Beginner_Contract_Type_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Beginner_Wage_Table_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Beginner_Employee_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Beginner_Employee_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Temporary_Address", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Permanent_Address", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Beginner_Identity_No", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Beginner_Identity_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Beginner_Identity_Place", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reward_Pr_Type_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reward_Pr_Type_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reward_Pr", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reward_Pr_Key", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reward_Pr_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reward_Org", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Time", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Time", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Score", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Month_Hehe", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Month_Hehe_V2", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Month_Hehe_V3", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Job_Reward_Long", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Des_Details", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Annual_Leave", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_ASLS_Leave", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Sex_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Married_Status_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Identity_No", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "For_Key", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tax_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Wage_Table_Degree_Id", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Wage_Tables_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Training_Address", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Amount_Of_Fruit_Gift", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Apply_Wage_Degree", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Town_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_District_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Province_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Be_Employee_Town_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Be_Employee_District_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Be_Employee_Province_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Temporary_Town_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Temporary_District_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Temporary_Province_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Address_Book", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Be_Employee_Address", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Identity_Place_Of_Relative", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nation_Relative_Main_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nation_Employee_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Identity_Day_Of_Relative", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Address_Book_Of_Relative", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Relative", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Relative_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Identity_No_Of_Relative", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Location_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Begin_Working_Time", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Apply_Wage_Degree_Reality", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Permanent_Province_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Permanent_Town_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Permanent_District_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Birth_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Identity_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Duties_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Economic_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Responsibility_Day", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Foreign_Expert", DbType.String, false));

            // Set as one comma-separated string of column names. It includes Is_View_All and
            // Is_View_New, the same names as this class's filter fields.
            this.ExcludedFieldList = "Is_View_All,Is_View_New,Ho_Ten,PR_ORGANIZATION_NAME,Identity_Day_String,Start_Day_String,End_Day_String,Hr_Class,Identity_Place,Regular_Bonus,ContractAppend_REWARD_PAY,Identity_Place_Short,Appendix_Full_Create_By,Appendix_Full_Create_Date,Appendix_Full_Modify_By,Appendix_Full_Modify_Date";

        }

        #region Methods

        /// <summary>
        /// Validates the requested organization list, then runs the load procedure and refills the
        /// table. Unlike LoadEmptyData, it neither reassigns DataTable nor calls LoadOtherDm.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Starts from the user's allowed organizations; this value is sent unless
                // ListPrOrg overrides it.
                string listPrOrg = GARRERIAMain.UserInfo.ListPrOrganizationID;
                // Example: with user list A,B and ListPrOrg A,,B, the empty middle entry is
                // skipped, A and B pass InListAbsolute, and A,,B itself is sent as listPrOrg. With
                // ListPrOrg A,C, the check throws on C before any database call.
                if (ListPrOrg != string.Empty)
                {
                    string[] listOrg = ListPrOrg.Split(',');
                    for (int i = 0; i < listOrg.Length; i++)
                    {
                        if (listOrg[i] != string.Empty)
                        {
                            // The exception message quotes the whole ListPrOrg value, not just the
                            // entry that failed the check.
                            if (!GARRERIA.Base.Utilities.Functions.InListAbsolute(listOrg[i], listPrOrg)) throw new Exception(string.Concat("Bạn chỉ được in Phụ lục hợp đồng của đơn vị:", ListPrOrg, ",không phù hợp."));
                        }
                    }
                    listPrOrg = ListPrOrg;
                }
                // Both load methods call the same procedure with the same six parameters and
                // differ only in the organization list they send.
                string commandText = "HR_EMPLOYEE_APPENDIX_FULL_LOAD";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                // The command text is a procedure name, so the command type is switched to
                // StoredProcedure; otherwise the name would be run as plain SQL text.
                cmd.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Is_View_All", DbType.Int16, Is_View_All);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Is_View_New", DbType.Int16, Is_View_New);
                GARRERIAMain.DbMain.AddInParameter(cmd, "listPrOrg", DbType.String, listPrOrg);
                // Language is always sent as 0, here and in LoadEmptyData.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Language", DbType.Int16, 0);
                // Clears an existing result table first, so rows from an earlier load are not kept
                // beside the new ones. On the first load the table is absent and the clear is
                // skipped.
                if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            }
            catch (Exception)
            {
                // Rethrows unchanged with the original stack trace, so both the organization check
                // and database errors reach the caller as they are.
                throw;
            }
        }

        /// <summary>
        /// Runs the same procedure without checking ListPrOrg and always passes the user's own
        /// organization list. It then binds DataTable to the filled table and makes sure the lookup
        /// tables exist.
        /// </summary>
        public override void LoadEmptyData()
        {
            string commandText = "HR_EMPLOYEE_APPENDIX_FULL_LOAD";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            cmd.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Is_View_All", DbType.Int16, Is_View_All);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Is_View_New", DbType.Int16, Is_View_New);
            GARRERIAMain.DbMain.AddInParameter(cmd, "listPrOrg", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Language", DbType.Int16, 0);

            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // DataTable is set only after the load, so it points at the table LoadDataSet just
            // filled, which CheckBusinessRules later reads.
            DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Adds each lookup table only when its name is missing, so repeated calls never add a
        /// table twice. CheckBusinessRules needs Hr_Duties_Wage and GetOrganizationShortName needs
        /// Dm_Organization; both look rows up with Rows.Find, which searches by primary key.
        /// </summary>
        public override void LoadOtherDm()
        {
            // Copy is needed because a DataTable can belong to only one DataSet. Adding the shared
            // instance itself fails once it sits in another set, and working on a copy keeps edits
            // here off the shared table.
            if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0) this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            // These two are loaded straight into DataSet by the table manager, with Code_Hr passed
            // for both of its last two arguments.
            if (this.DataSet.Tables.IndexOf("Hr_Duties_Wage") < 0) this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Duties_Wage", "Code_Hr", "Code_Hr");
            if (this.DataSet.Tables.IndexOf("Dm_Wage_Lv_Loai_Hd") < 0) this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Wage_Lv_Loai_Hd", "Code_Hr", "Code_Hr");
            if (this.DataSet.Tables.IndexOf("Dm_Organization") < 0) this.DataSet.Tables.Add(this.GARRERIAMain.TableDm_Organization.Copy());
        }

        /// <summary>
        /// Forces both view flags to 0 and reloads with the current date range and ListPrOrg before
        /// the base import. The import therefore works on a freshly loaded table rather than
        /// whatever view was last shown.
        /// </summary>
        public override void ImportData(System.Data.DataTable excelData, System.Data.DataTable dm_template_detail, bool is_modify)
        {
            Is_View_All = 0;
            Is_View_New = 0;
            LoadData();
            base.ImportData(excelData, dm_template_detail, is_modify);
        }

        #endregion

        #region Role

        /// <summary>
        /// Chooses which permission identifier guards this object. The newer function collection is
        /// used when IsCheckSecurityNew is on, otherwise the older one, and only one of the two
        /// fields is set per call.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            { mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT_APPENDIC_FULL; }
            else
            { GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_CONTRACT_APPENDIC_FULL; }
        }

        /// <summary>
        /// Runs the base checks first, then assigns appendix codes. For each employee with an added
        /// or modified row, all of that employee's current rows are copied, sorted newest dateView
        /// first and numbered downward. Every row whose date qualifies and which still lacks an
        /// Appendix_Code gets a code built from its duties-wage format. Codes are written back into
        /// DataTable, so this method changes data as well as checking it.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The year-1900 value stands in for an employee with no Code_Apply_Day, so any later
            // appendix date fails the date test below.
            DateTime applyDay = new DateTime(1900, 1, 1);
            // An employee whose duties-wage ID equals this system variable bypasses the date test
            // and gets codes whatever the appendix date.
            string alwaysDutiesWageId = GARRERIAMain.SystemVars.GetSystemVar("HR_APPENDIX_CODE_DUTIES_WAGE").ToString();
            string dutiesWageId = string.Empty;
            string taxCode = string.Empty;
            int sequence = 0;
            int number = 0;
            // pendingAll and pendingByOrg count the codes already issued in this call. Those rows
            // are not saved yet, so COUNT(*) alone would hand the same number to every new row.
            int pendingAll = 0;
            Dictionary<string, int> pendingByOrg = new Dictionary<string, int>();
            // Only keys from added or modified rows are gathered. Distinct makes sure each
            // employee is processed once, even when several of its rows changed.
            string[] employeeKeys = this.DataTable.Rows.Cast<DataRow>()
                .Where(row => row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                .Select(row => row["Employee_Key"].ToString())
                .Distinct()
                .ToArray();
            for (int i = 0; i < employeeKeys.Length; i++)
            {
                string employeeKey = employeeKeys[i];
                // The key sits inside a filter-expression literal, so its single quotes are
                // doubled. Select returns current rows by default, so deleted rows are left out of
                // the numbering.
                DataRow[] rows = this.DataTable.Select("Employee_Key = '" + employeeKey.Replace("'", "''") + "'");
                if (rows.Length != 0)
                {
                    // CopyToDataTable makes detached copies, so changes to view rows, such as the
                    // date trimming below, never reach DataTable. The final code is written back
                    // separately by key.
                    DataView view = rows.CopyToDataTable().DefaultView;
                    // Sorting newest first lets the downward count give the newest row the highest
                    // appendix number.
                    view.Sort = "dateView DESC";
                    DataTable employee = GetEmployee(employeeKey);
                    applyDay = new DateTime(1900, 1, 1);
                    dutiesWageId = string.Empty;
                    taxCode = string.Empty;
                    // Employee data is used only when exactly one Hr_Employee row matches.
                    // Otherwise the apply day keeps its year-1900 value and the duties-wage ID and
                    // tax code stay empty for this employee.
                    if (employee.Rows.Count == 1)
                    {
                        // An empty Code_Apply_Day leaves the default in place instead of being
                        // passed to Convert.ToDateTime.
                        if (employee.Rows[0]["Code_Apply_Day"].ToString() != string.Empty)
                        {
                            applyDay = Convert.ToDateTime(employee.Rows[0]["Code_Apply_Day"]);
                        }
                        dutiesWageId = employee.Rows[0]["Hr_Duties_Wage_Id"].ToString();
                        taxCode = employee.Rows[0]["TAX_CODE"].ToString();
                    }
                    // Example: three rows start the count at 4, and the decrement before use
                    // numbers them 3, 2, 1 from newest to oldest, so the oldest appendix always
                    // gets number 1.
                    int appendixNo = rows.Length + 1;
                    for (int j = 0; j < view.Count; j++)
                    {
                        appendixNo -= 1;
                        DateTime day = Convert.ToDateTime(view[j]["dateView"]);
                        // Keeps only the date part, so a time of day cannot push a row past
                        // applyDay. When applyDay carries no time, an appendix at 10:30 on the
                        // apply day still compares as that day.
                        view[j]["dateView"] = new DateTime(day.Year, day.Month, day.Day);
                        // A row qualifies when its date is on or before the employee's apply day,
                        // or when the employee's duties-wage ID matches the system variable.
                        if (Convert.ToDateTime(view[j]["dateView"]).CompareTo(applyDay) <= 0 || dutiesWageId == alwaysDutiesWageId)
                        {
                            // Existing codes are never replaced, so rerunning the check leaves
                            // numbered rows alone and the counters advance only for new codes.
                            if (view[j]["Appendix_Code"].ToString() == string.Empty)
                            {
                                string code = string.Empty;
                                // The format comes from the Hr_Duties_Wage lookup row found by the
                                // employee's duties-wage ID. If there is no such row or its
                                // Code_Format is empty, code stays empty and nothing is written.
                                DataRow drFormat = this.DataSet.Tables["Hr_Duties_Wage"].Rows.Find(dutiesWageId);
                                if (drFormat != null)
                                {
                                    string format = drFormat["Code_Format"].ToString();
                                    if (format != string.Empty)
                                    {
                                        // Parts are separated by '|' and joined with nothing
                                        // between them. Example: 0000|/|YYYY with sequence 42
                                        // gives 0042/ followed by the four-digit year of dateView.
                                        string[] parts = format.Split('|');
                                        for (int k = 0; k < parts.Length; k++)
                                        {
                                            string part = parts[k];
                                            // Any integer-looking part enters here. A zero value,
                                            // such as 0 or 0000, is a counter pattern used as a
                                            // numeric format string, while a nonzero number such
                                            // as 12 is copied as written.
                                            if (int.TryParse(part, out number))
                                            {
                                                if (number == 0)
                                                {
                                                    // For this customer the counter is kept per
                                                    // organization short name; for all others it counts
                                                    // every stored appendix. In both cases the counter
                                                    // starts at COUNT(*) + 1, so 41 existing rows give 42,
                                                    // and each further code in the same save takes the
                                                    // next number.
                                                    if (GARRERIAMain.Customer == GARRERIACustomer.ORGANIZATION_SEQUENCE)
                                                    {
                                                        object shortName = view[j]["ORGANIZATION_SHORT_NAME"];
                                                        string shortNameText = shortName == null ? string.Empty : shortName.ToString();
                                                        // The name sits inside an N'' literal, so its single
                                                        // quotes are doubled.
                                                        sequence = Convert.ToInt32(FunctionGlobal.ExecuteScalar("SELECT COUNT(*) + 1 FROM Hr_Employee_Contract_Appendix WHERE Organization_Short_Name = N'" + shortNameText.Replace("'", "''") + "'", GARRERIAMain));
                                                        int pending;
                                                        pendingByOrg.TryGetValue(shortNameText, out pending);
                                                        // Example: 41 stored rows for the organization plus
                                                        // one code already issued to it in this call give 42
                                                        // + 1 = 43, and the bucket then records two.
                                                        sequence += pending;
                                                        pendingByOrg[shortNameText] = pending + 1;
                                                    }
                                                    else
                                                    {
                                                        // The same counting, but against the whole table: 41
                                                        // stored rows and two earlier codes in this call
                                                        // give 42 + 2 = 44.
                                                        sequence = Convert.ToInt32(FunctionGlobal.ExecuteScalar("SELECT COUNT(*) + 1 FROM Hr_Employee_Contract_Appendix", GARRERIAMain)) + pendingAll;
                                                        pendingAll++;
                                                    }
                                                    // The part is a .NET custom numeric format, so 0000
                                                    // pads 42 to 0042 and 0 leaves it as 42; longer
                                                    // numbers are never cut.
                                                    code += sequence.ToString(part);
                                                }
                                                else
                                                {
                                                    code += part;
                                                }
                                            }
                                            else if (part.ToUpper() == "YY")
                                            {
                                                // Keyword checks compare the upper-cased part, so yy
                                                // and YY match alike. YY keeps the last two
                                                // characters of the year text.
                                                string year = Convert.ToDateTime(view[j]["dateView"]).Year.ToString();
                                                code += year.Substring(year.Length - 2);
                                            }
                                            else if (part.ToUpper() == "YYYY")
                                            {
                                                code += Convert.ToDateTime(view[j]["dateView"]).Year.ToString();
                                            }
                                            else if (part.ToUpper() == "MM")
                                            {
                                                // Month and day are padded to two digits with the 00
                                                // format, so March gives 03.
                                                code += Convert.ToDateTime(view[j]["dateView"]).Month.ToString("00");
                                            }
                                            else if (part.ToUpper() == "DD")
                                            {
                                                code += Convert.ToDateTime(view[j]["dateView"]).Day.ToString("00");
                                            }
                                            else if (part.ToUpper() == "ORGANIZATION_ID")
                                            {
                                                // ORGANIZATION_ID is copied as stored.
                                                // ORGANIZATION_SHORT_NAME below looks the ID up in
                                                // Dm_Organization and adds nothing when no row
                                                // matches.
                                                code += view[j]["ORGANIZATION_ID"].ToString();
                                            }
                                            else if (part.ToUpper() == "ORGANIZATION_SHORT_NAME")
                                            {
                                                code += GetOrganizationShortName(view[j]["ORGANIZATION_ID"].ToString());
                                            }
                                            else if (part.ToUpper() == "EMPLOYEE_ID")
                                            {
                                                // EMPLOYEE_ID comes from the Hr_Employee row, not
                                                // from the appendix row.
                                                code += employee.Rows[0]["EMPLOYEE_ID"].ToString();
                                            }
                                            else if (part.ToUpper().StartsWith("YEAR_INDEX:"))
                                            {
                                                try
                                                {
                                                    // The text after the prefix is the numeric format
                                                    // for the year index, so YEAR_INDEX:00 with index 3
                                                    // gives 03.
                                                    string indexFormat = part.Replace("YEAR_INDEX:", "");
                                                    // The index is computed per row by the stored
                                                    // procedure, using the row's dateView and
                                                    // Hr_Employee_Key and the employee's EMPLOYEE_ID.
                                                    int yearIndex = GetIndexYearEmployee(GARRERIAMain, Convert.ToDateTime(view[j]["dateView"]), view[j]["Hr_Employee_Key"].ToString(), employee.Rows[0]["EMPLOYEE_ID"].ToString());
                                                    code += yearIndex.ToString(indexFormat);
                                                }
                                                catch (Exception)
                                                {
                                                    // Any failure here, including one in the database
                                                    // call, is rethrown as a new exception whose message
                                                    // ends with the whole format string.
                                                    throw new Exception("Định dạng mã phụ lục không hợp lệ: " + format);
                                                }
                                            }
                                            else if (part.ToUpper().StartsWith("TAX_CODE_SUB:"))
                                            {
                                                // TAX_CODE_SUB:start,length cuts the employee's tax
                                                // code with Substring. Because start is zero-based,
                                                // tax code ABCDEFGHIJ with TAX_CODE_SUB:2,3 gives
                                                // CDE.
                                                string[] range = part.Replace("TAX_CODE_SUB:", "").Split(',');
                                                if (range.Length == 2)
                                                {
                                                    try
                                                    {
                                                        // A non-numeric value, or a range past the end of
                                                        // the tax code, throws inside Convert or Substring
                                                        // and is rethrown with the format string in its
                                                        // message.
                                                        code += taxCode.Substring(Convert.ToInt32(range[0]), Convert.ToInt32(range[1]));
                                                    }
                                                    catch (Exception)
                                                    {
                                                        throw new Exception("Định dạng mã phụ lục không hợp lệ: " + format);
                                                    }
                                                }
                                                else
                                                {
                                                    // Without exactly two comma-separated values, the
                                                    // part is copied as literal text instead of raising
                                                    // an error.
                                                    code += part;
                                                }
                                            }
                                            else if (part.ToUpper() == "TAX_CODE")
                                            {
                                                code += taxCode;
                                            }
                                            else if (part.ToUpper().StartsWith("APPENDIX_NO:"))
                                            {
                                                try
                                                {
                                                    string noFormat = part.Replace("APPENDIX_NO:", "");
                                                    // Uses the downward count from above: with three
                                                    // rows for the employee, APPENDIX_NO:00 gives 03 for
                                                    // the newest row and 01 for the oldest.
                                                    code += appendixNo.ToString(noFormat);
                                                }
                                                catch (Exception)
                                                {
                                                    throw new Exception("Định dạng mã phụ lục không hợp lệ: " + format);
                                                }
                                            }
                                            else
                                            {
                                                // Any other part, such as a separator like / or -,
                                                // is copied as written.
                                                code += part;
                                            }
                                        }
                                    }
                                }
                                if (code != string.Empty)
                                {
                                    // The code is written back into DataTable by Hr_Employee_Key,
                                    // because the view rows are copies. It is written only when
                                    // exactly one row matches; zero or several matches leave the
                                    // data unchanged.
                                    DataRow[] found = this.DataTable.Select("Hr_Employee_Key = '" + view[j]["Hr_Employee_Key"].ToString().Replace("'", "''") + "'");
                                    if (found.Length == 1)
                                    {
                                        found[0]["Appendix_Code"] = code;
                                        // EndEdit ends any pending edit, so the new code becomes
                                        // part of the row's current version.
                                        found[0].EndEdit();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the employee's Hr_Employee row with a parameterized query: BuildParameterName
        /// supplies the placeholder, and AddInParameter fills it by name. The result is a table
        /// named Hr_Employee, empty when the key matches nothing.
        /// </summary>
        private DataTable GetEmployee(string employeeKey)
        {
            string commandText = "SELECT * FROM Hr_Employee WHERE Hr_Employee_Key = " + GARRERIAMain.BuildParameterName("Hr_Employee_Key");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Hr_Employee_Key", DbType.String, employeeKey);
            return GARRERIAMain.DbMain.LoadDataTable(cmd, "Hr_Employee");
        }
        #endregion

        /// <summary>
        /// Looks up the short name by primary key in the Dm_Organization table that LoadOtherDm
        /// adds, so it must run after LoadOtherDm. An unknown ID gives an empty string.
        /// </summary>
        public string GetOrganizationShortName(string pOrganizationId)
        {
            DataRow dr = this.DataSet.Tables["Dm_Organization"].Rows.Find(pOrganizationId);
            if (dr != null)
            {
                return dr["Organization_Short_Name"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Static, so it can be called without an instance. It asks the stored procedure for a
        /// value and returns that value plus one; for example, a result of 2 gives 3.
        /// </summary>
        public static int GetIndexYearEmployee(GARRERIAMain garreriaMain, DateTime dateView, string prKey, string employeeId)
        {
            string commandText = "HR_CON_NHAN_VIEN_GET_NAM_THU";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(commandText);
            cmd.CommandType = CommandType.StoredProcedure;
            garreriaMain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, employeeId);
            garreriaMain.DbMain.AddInParameter(cmd, "dateView", DbType.DateTime, dateView);
            garreriaMain.DbMain.AddInParameter(cmd, "prKey", DbType.String, prKey);
            object kq = garreriaMain.DbMain.ExecuteScalar(cmd);
            // A null or DBNull result means no value was found, and the index starts at 1.
            if (kq != null)
            {
                if (kq != DBNull.Value)
                {
                    // Convert.ToInt16 throws OverflowException for results above 32767, and
                    // CheckBusinessRules rethrows that with its format-string message.
                    return (Convert.ToInt16(kq) + 1);
                }
            }
            return 1;
        }

        /// <summary>
        /// Passes straight through to the base implementation and adds no filter of its own.
        /// </summary>
        public string GetPrOrganizationFilter()
        {
            return base.GetPrOrganizationFilter();
        }
    }
}
