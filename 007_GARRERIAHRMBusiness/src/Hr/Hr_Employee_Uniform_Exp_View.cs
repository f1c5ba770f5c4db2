/*
 * Loads a per-employee uniform listing for a date range into the HR_UNIFORM_BY_EMPLOYEE table of
 * the ObjectBase data set, plus lookup tables for organizations, uniforms, employee statuses and
 * items. A constructor stores the localized active and inactive labels and the dates. LoadData
 * then builds the SQL text from a view template in two BuildSQLString rounds, binds the date and
 * status parameters, fills the table and calls LoadOtherDm for the lookups. Start_Date, End_Date
 * and Is_Find_StartDate are read only when LoadData runs, so changing them needs another LoadData
 * call. Calculate_Uniform_Period fills the period and expiry of one row from the loaded uniforms
 * table.
 */
#region
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
#endregion
namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Uniform_Exp_View : ObjectBase
    {

        /// <summary>
        /// Read only inside LoadData: true puts HR_EMPLOYEE_UNIFORM_VIEW into slot 1 of the
        /// second-round formula, and false leaves that slot empty. Both constructors that load data
        /// call LoadData before a caller can set this flag, so the first load always uses false. To
        /// get the other query, set the flag and call LoadData again.
        /// </summary>
        public bool Is_Find_StartDate = false;

        /// <summary>
        /// Both dates default to today, and the isempty constructor leaves them that way; LoadData
        /// binds them as command parameters each time it runs.
        /// </summary>
        DateTime m_Start_Date = DateTime.Today;
        DateTime m_End_Date = DateTime.Today;
        /// <summary>
        /// Localized labels fetched in each constructor. LoadData places them at fixed slots of its
        /// parameter array, so they must be assigned before the first LoadData call.
        /// </summary>
        string m_Active = string.Empty;
        string m_Inactive = string.Empty;
        /// <summary>
        /// The labels and dates are assigned before LoadData because LoadData reads all four.
        /// LoadFields runs last and does not depend on the loaded rows.
        /// </summary>
        public Hr_Employee_Uniform_Exp_View(GARRERIAMain ftsmain, DateTime start_date, DateTime end_date)
            : base(ftsmain, GARRERIA_TABLE.HR_UNIFORM_BY_EMPLOYEE)
        {
            m_Active = GARRERIAMain.MsgManager.Localize("STR_ACTIVE");
            m_Inactive = GARRERIAMain.MsgManager.Localize("STR_INACTIVE");
            m_Start_Date = start_date;
            m_End_Date = end_date;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true no query runs: the dates stay at today and only the field list is
        /// built. With false, data loads using today for both ends of the range.
        /// </summary>
        public Hr_Employee_Uniform_Exp_View(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIA_TABLE.HR_UNIFORM_BY_EMPLOYEE)
        {
            m_Active = GARRERIAMain.MsgManager.Localize("STR_ACTIVE");
            m_Inactive = GARRERIAMain.MsgManager.Localize("STR_INACTIVE");
            if (!isempty)
            {
                LoadData();
               
            }
            LoadFields();
        }
        /// <summary>
        /// Plain accessor; setting it does not reload. LoadData binds this value to both the
        /// Begin_Date and Start_Date parameters.
        /// </summary>
        public DateTime Start_Date
        {
            get
            {
                return m_Start_Date;
            }
            set
            {
                m_Start_Date = value;
            }
        }
        /// <summary>
        /// Plain accessor; setting it does not reload. LoadData binds this value to both the ToDate
        /// and End_Date parameters.
        /// </summary>
        public DateTime End_Date
        {
            get
            {
                return m_End_Date;
            }
            set
            {
                m_End_Date = value;
            }
        }
        /// <summary>
        /// Replaces the field list on every call rather than appending, so calling it twice still
        /// leaves one entry per field. Each entry comes from FieldManager for this table, with a
        /// DbType matching the content: Period and ActualTurn are Int16, money and quantity columns
        /// are Decimal, dates are DateTime, and the rest are String, including the account ID and
        /// name pairs.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.UOE_ID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.EmployeeID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.U_Code, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Code, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Name, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.EmployeeStatus, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.OrganizationStructureID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.OrganizationID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.JoinDate, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.TerminationDate, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Sex, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.OrganizationName, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.JobTitle, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.UOEName, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.UOEDescription, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Period, System.Data.DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.QuantityOfUniform, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.UniformPrice, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Amt, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.PenaltyAmount, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.LatestUniform_Date, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.CompanyAmount, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.EmployeeAmount, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Uniform_Remark, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Policy_Period, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Policy_Note, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Begin_Date, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.End_Date, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Approved_By, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.UserID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Approved_Date, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.UserDate, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Exp_Date, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Remark, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Size, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.PositionID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.PositionName, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Uniform_Is_MultiSize, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Uniform_Note, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Attention_Note, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Attention_Note2, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Approved_By_M5, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.ApproveM5Date, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Approved_By_M4, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.ApproveM4Date, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.EmployeeProbationStatus, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.ActualTurn, System.Data.DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.ConvertTurn, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.ConvertAmount, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.AccEmpMasterExpenToGLID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.AccEmpMasterExpenToGL, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.AccUniformExpenseID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.AccUniformExpense, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.AccUniformIncomeID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.AccUniformIncome, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.AccPenaltyAmountToGLID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.AccPenaltyAmountToGL, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.AccPenaltyAmountID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.AccPenaltyAmount, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Is_Get_From_Uniform, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFiledName.Organization_Address, System.Data.DbType.String, true));
        }
        /// <summary>
        /// Adds each lookup table only when the data set holds no table of that name, so repeated
        /// LoadData calls keep the first copies. RefreshDm is the path that reloads them.
        /// </summary>
        public override void LoadOtherDm()
        {
            // Adds a Copy of the organization table cached on GARRERIAMain, because an ADO.NET
            // DataTable can belong to only one DataSet at a time. Adding the shared table itself
            // would throw once another set owns it.
            if (DataSet.Tables.IndexOf(GARRERIA_TABLE.HR_ORGANIZATION) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

            // HR_UNIFORMS is the table that Calculate_Uniform_Period searches; it is loaded
            // through LoadTableByFilter with HR_EMPLOYEE_STATUS_VIEW as the view argument.
            if (DataSet.Tables.IndexOf(GARRERIA_TABLE.HR_UNIFORMS) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, GARRERIA_TABLE.HR_UNIFORMS, GARRERIA_VIEW.HR_EMPLOYEE_STATUS_VIEW);

            if (DataSet.Tables.IndexOf(GARRERIA_TABLE.HR_EMPLOYEE_STATUS) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA_TABLE.HR_EMPLOYEE_STATUS, GARRERIATableName.Uniform, GARRERIAViewName.Uniform_View);

            if (DataSet.Tables.IndexOf(GARRERIA_TABLE.GAB_ITEM) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA_TABLE.GAB_ITEM, GARRERIA_TABLE.GAB_ITEM, GARRERIA_VIEW.GAB_ITEM_VIEW);
        }
        /// <summary>
        /// Reloads HR_UNIFORMS, HR_EMPLOYEE_STATUS and GAB_ITEM without the presence check that
        /// LoadOtherDm uses. It leaves the organization copy and the main table untouched. Each
        /// call receives this.DataSet, and the returned tables are kept only in locals.
        /// </summary>
        public override void RefreshDm()
        {
            System.Data.DataTable Uniformtb = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, GARRERIA_TABLE.HR_UNIFORMS, GARRERIA_VIEW.HR_EMPLOYEE_STATUS_VIEW);
            System.Data.DataTable EmployeeStatustb = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, GARRERIA_TABLE.HR_EMPLOYEE_STATUS, GARRERIA_VIEW.HR_EMPLOYEE_STATUS_VIEW);
            System.Data.DataTable itemtb = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA_TABLE.GAB_ITEM, GARRERIA_TABLE.GAB_ITEM, GARRERIA_VIEW.GAB_ITEM_VIEW);
        }
        /// <summary>
        /// Clears the main table, then builds the SQL text in two BuildSQLString rounds. It may
        /// append an organization filter, binds five parameters and fills TableName in the data set
        /// before loading the lookups.
        /// </summary>
        public override void LoadData()
        {
            DataTable.Clear();
            // Slot 0 holds the template and slots 1 to 30 hold values in a fixed order. Odd slots
            // hold the Start_Date parameter name, except for the localized labels at 11, 17, 21
            // and 27 and the Status parameter name at 29. Every even slot holds an empty string.
            // Only the index ties each value to its place, so keep the positions when editing.
            string[] strParams = new string[31];
            strParams[0] = GARRERIA_VIEW.HR_UNIFORM_BY_EMPLOYEE_VIEW_EXP;
            strParams[1] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Start_Date);
            strParams[2] = "";
            strParams[3] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Start_Date);
            strParams[4] = "";
            strParams[5] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Start_Date);
            strParams[6] = "";
            strParams[7] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Start_Date);
            strParams[8] = "";
            strParams[9] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Start_Date);
            strParams[10] = "";
            // Inactive label; it appears again at slot 21, and the active label sits at 17 and 27.
            strParams[11] = m_Inactive;
            strParams[12] = "";
            strParams[13] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Start_Date);
            strParams[14] = "";
            strParams[15] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Start_Date);
            strParams[16] = "";
            strParams[17] = m_Active;
            strParams[18] = "";
            strParams[19] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Start_Date);
            strParams[20] = "";
            strParams[21] = m_Inactive;
            strParams[22] = "";
            strParams[23] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Start_Date);
            strParams[24] = "";
            strParams[25] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Start_Date);
            strParams[26] = "";
            strParams[27] = m_Active;
            strParams[28] = "";
            strParams[29] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Status);
            strParams[30] = "";
            string ViewFormula = GARRERIAStringUtil.BuildSQLString(strParams);

            // In the second round the finished first-round text goes in slot 0, with the
            // Begin_Date and End_Date parameter names in slots 2 and 4. Only slot 1 differs
            // between the two branches.
            if (Is_Find_StartDate)
            {
                string[] strA = new string[5];
                strA[0] = ViewFormula;
                strA[1] = GARRERIA_TABLE.HR_EMPLOYEE_UNIFORM_VIEW;
                strA[2] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Begin_Date);
                strA[3] = "";
                strA[4] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.End_Date);
                ViewFormula = GARRERIAStringUtil.BuildSQLString(strA);
            }
            else
            {
                string[] strA = new string[5];
                strA[0] = ViewFormula;
                strA[1] = "";
                strA[2] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.Begin_Date);
                strA[3] = "";
                strA[4] = GARRERIAMain.BuildParameterName(GARRERIAFiledName.End_Date);
                ViewFormula = GARRERIAStringUtil.BuildSQLString(strA);
            }

            // The base class organization filter is appended only when the program runs with
            // several organizations and the user's OrganizationID is found in
            // HR_ORGANIZATION_SEC_LIST. string.Replace renames every occurrence of the
            // OrganizationID text in that filter to P00025OrganizationID, including occurrences
            // inside longer names.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAStringUtil.In(GARRERIAMain.UserInfo.OrganizationID, GARRERIA_VIEW.HR_ORGANIZATION_SEC_LIST))
                {
                    ViewFormula = ViewFormula + this.GetOrganizationFilter().Replace(GARRERIAFiledName.OrganizationID, GARRERIAFiledName.P00025OrganizationID);
                }
            }

            if (this.DataTable.Rows.Count > 0)
            {
                this.DataTable.Clear();
            }

            // Five parameters are bound whatever the text contains. Start_Date feeds both
            // Begin_Date and Start_Date, End_Date feeds both ToDate and End_Date, and Status gets
            // the default employee status.
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(ViewFormula);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAFiledName.Status, System.Data.DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAFiledName.ToDate, System.Data.DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAFiledName.Begin_Date, System.Data.DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAFiledName.End_Date, System.Data.DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAFiledName.Start_Date, System.Data.DbType.DateTime, Start_Date);
            // Fills the table named TableName inside this.DataSet. The lookups load afterwards, so
            // any copy of each that already exists is reused.
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            LoadOtherDm();
        }
        /// <summary>
        /// Loads the HR_UNIFORM_BY_EMPLOYEE_EMPTY view with no parameters and then points DataTable
        /// at the table of that name in the data set, so later code works on the loaded table. The
        /// lookup tables are then added as in LoadData.
        /// </summary>
        public override void LoadEmptyData()
        {
                string strSQLView = GARRERIA_VIEW.HR_UNIFORM_BY_EMPLOYEE_EMPTY;
                System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLView);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                LoadOtherDm();
            
        }
        /// <summary>
        /// Assigns CRUD_HR_EMPLOYEE_UNIFORM as the function code for this object.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_UNIFORM;
        }
        /// <summary>
        /// Finds the first HR_UNIFORMS row whose U_Code equals the row's Code and copies its
        /// U_Period into Period. It then sets Exp_Date to LatestUniform_Date plus that many months,
        /// minus one day. Nothing changes when the uniforms table is absent or no code matches.
        /// Because of the break, later rows with the same U_Code are ignored.
        /// </summary>
        public void Calculate_Uniform_Period(System.Data.DataRow row)
        {
            // Looking up a missing name in DataSet.Tables returns null. That is the case before
            // LoadData, LoadEmptyData or RefreshDm has added the table.
            if (this.DataSet.Tables[GARRERIA_TABLE.HR_UNIFORMS] != null)
            {
                foreach (System.Data.DataRow dr in this.DataSet.Tables[GARRERIA_TABLE.HR_UNIFORMS].Rows)
                {
                    // Compares string forms, so a DBNull on either side becomes an empty string,
                    // and two empty codes match.
                    if (dr[GARRERIAFiledName.U_Code].ToString() == row[GARRERIAFiledName.Code].ToString())
                    {
                        row[GARRERIAFiledName.Period] = dr[GARRERIAFiledName.U_Period];
                        // LatestUniform_Date is read with the program culture's date format, and a
                        // DBNull there makes ToDateTime throw. Example: a latest date on the 15th
                        // with U_Period 6 gives the 14th of the sixth month after. AddMonths
                        // clamps to the last day of the month, so the 31st plus one month into a
                        // 30-day month gives the 30th, and the stored result is the 29th.
                        row[GARRERIAFiledName.Exp_Date] = System.Convert.ToDateTime(row[GARRERIAFiledName.LatestUniform_Date], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddMonths(System.Convert.ToInt16(dr[GARRERIAFiledName.U_Period])).AddDays(-1);
                        break;
                    }
                }
            }
        }
    }
}
