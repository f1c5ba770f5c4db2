/*
 * Describes and loads the grid of evaluation rows for an employee's position. The grid has one row
 * per evaluation form line linked to a contract evaluation and to a KPI of that position. It also
 * carries score, approval, total and request-order columns. LoadFields declares the columns and
 * LoadOtherDm adds lookup tables to the same DataSet. The grid rows come from one of two loaders:
 * LoadEmptyData builds a zero-filled template, and LoadData reads saved rows filtered by the
 * public fields. Both loaders fill DataSet under TableName and rebind DataTable. Only
 * LoadEmptyData follows up with the lookups. The constructor calls LoadData before LoadFields, so
 * the field list is built after the first load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// Works through the inherited DataSet, DataTable, TableName, IdField, FieldCollection,
    /// ExcludedFieldList, NoDanhmuc and GARRERIAMain members; each override below fills or reads
    /// them.
    /// </summary>
    public class Hr_Emp_Cross_Point : ObjectBase
    {
        /// <summary>
        /// Step filter for LoadData. A non-zero value adds a clause to the query text, and the
        /// value is bound as the Step_Id parameter on every call, including when it is 0.
        /// </summary>
        public int Step_Id;
        /// <summary>
        /// When true, LoadData appends one more clause, formatted with the value 1. When false,
        /// nothing is appended for it.
        /// </summary>
        public bool isCross;
        public bool isApproval;
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        /// <summary>
        /// Reaches the query only as the Employee_Id parameter; a non-empty value also makes
        /// LoadData append a fragment that refers to it.
        /// </summary>
        public string Employee_Id_Eva = string.Empty;
        /// <summary>
        /// Spliced into the SQL text rather than bound, with each single quote doubled first, so
        /// a'b is written as a''b and stays inside its SQL string literal.
        /// </summary>
        public string Frkey_Id_Eva = string.Empty;
        /// <summary>
        /// Bound to the parameter named Fr_Key, not to one named Employee_Id; the Fr_Key field
        /// itself is only spliced as text.
        /// </summary>
        public string Employee_Id = string.Empty;
        /// <summary>
        /// A non-empty value is spliced into the query text with single quotes doubled; an empty
        /// value adds no clause.
        /// </summary>
        public string Fr_Key = string.Empty;
        /// <summary>
        /// Chooses the opening and closing SQL fragments in LoadData, and whether the
        /// Hr_Position_Kpi step runs. A value matching neither HRM.TN case leaves both switches
        /// without effect.
        /// </summary>
        public string TableNameDif = string.Empty;
        /// <summary>
        /// Field initialisers have run before this body. So a LoadData triggered here sees Fr_Key,
        /// Frkey_Id_Eva and Employee_Id_Eva empty, isCross false and Step_Id 0, and applies none of
        /// those filters. Callers that need filters set the fields and call LoadData again. With
        /// isEmpty true, no rows are loaded here at all; LoadEmptyData must be called separately.
        /// </summary>
        public Hr_Emp_Cross_Point(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "", NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            // Runs on both constructor paths, after any load, and rebuilds the column description
            // from scratch.
            LoadFields();
        }

        /// <summary>
        /// Asks FieldManager for one FieldInfo per column name and DbType, grouped in regions by
        /// the table each column belongs to. Names added to ExcludedFieldList keep their FieldInfo
        /// in FieldCollection; the exclusion list is a separate comma-separated string.
        /// </summary>
        public override void LoadFields()
        {
            #region Main

            // A fresh list on every call, so calling LoadFields twice replaces the collection
            // instead of doubling it.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            // Evluation_Emp_ID is the alias LoadEmptyData gives to
            // HR_EMPLOYEE_INFO_CAREER_TITLE.Id.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evluation_Emp_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Before_Eveluation", DbType.Double, false));

            // In the template query Point_Evaluation is computed, not read. It is 0.0 times
            // type_method_input times 0.01, so 0 when type_method_input is set and NULL when it is
            // NULL.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Evaluation", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_PointEvaluation_manual_input", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Evaluation_Hiden", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Method_Input", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_PointMethodInput_manual_input", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_Point_Approve", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Approve", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Before_Approve", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Before_Reject", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dependent_Year_For_Donation", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Donation_Limit", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Donation", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_Point_Donation_input", DbType.Boolean, false));

            // Seeded with -1 so that every later append can begin with a comma. After the
            // Source_Id append below the string is -1,Source_Id, and after Group_Eva_Form_Id it is
            // -1,Source_Id,Group_Eva_Form_Id.
            ExcludedFieldList = "-1";

            #endregion Main

            #region Contract_Evaluation

            // In the template query both Evaluation_Id and Contract_Evaluation_Id are
            // HR_CONTRACT_EVALUATION.Id, so on a freshly built template row they hold the same
            // value.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Id", DbType.Int32, false));

            // Filled from HR_CONTRACT_EVALUATION.Eval_Group_Id in the template query.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Evaluation_Id", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Type", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Evaluation_Id", DbType.Int32, false));

            // In the template query this is CATEGORY.Id through a left join restricted to CATEGORY
            // rows with Status 1. It is NULL when the linked category is inactive or missing.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Source_Id", DbType.Int32, false));

            // Source_Id keeps the FieldInfo added just above and is also listed as excluded.
            ExcludedFieldList = ExcludedFieldList + ",Source_Id";

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Evaluation_Label", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Highest", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Lowest", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type_method_input", DbType.Int32, false));

            #endregion Contract_Evaluation

            #region HR_Evaluation_List_BookMark

            // Eva_Form_Id is the bookmark's form key. The template query also requires it to equal
            // HR_POSITION_KPI.Kpi_Id for the employee's position.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Eva_Form_Id", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Eva_Form_Name", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Parent_Eva_Form_Id", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Eva_Form_Id", DbType.Int32, false));

            ExcludedFieldList = ExcludedFieldList + ",Group_Eva_Form_Id";
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ratio", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Eva_Form_Type", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Display_Order", DbType.Int32, false));

            // Kpi_Id is HR_POSITION_KPI.Id, the key of the position-to-KPI link row itself, not
            // the KPI value matched against Eva_Form_Id.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_Id", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Edit_Row", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Group", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Select", DbType.Boolean, false));
            // In the template query Eva_Id is a count of HR_POSITION_EVALUATIUON rows for this
            // form and position, so it is 0 when none exist and 2 when two do.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Eva_Id", DbType.Int32, false));

            #endregion HR_Evaluation_List_BookMark

            #region Hr_Employee_Evaluation_Position

            // Evaluation_Type is excluded here, after its FieldInfo was added in the
            // Contract_Evaluation region.
            ExcludedFieldList = ExcludedFieldList + ",Evaluation_Type";

            ExcludedFieldList = ExcludedFieldList + ",Source_Id";

            // This region describes per-position scoring, verification, approval and lock columns.
            // LoadEmptyData gives each of them a literal 0 or empty string.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Evaluation_Total_Id", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Veriyfy_Note", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_Point_Verified", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Veriyfy_Point_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Verified", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Approve", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_Point_Approve", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_By", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Approve_Hiden", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Before_Eveluation_Hiden", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Vote", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hiden_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Id_Vote", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_P_Evaluation_Vote_Calculate", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_Point_Change", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_Employee_Approve", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Eveluation_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Locked_At", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Locked_By", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Nghiem_Cap", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Thuong_Xuyen", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Dinh_Ky", DbType.Double, false));

            #endregion Hr_Employee_Evaluation_Position

            #region Hr_Request_Order

            // The request-order columns all come back from the template query as literal 0 or
            // empty string, whatever their declared DbType.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Salary_Affected", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Apply_Date_From", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Apply_Date_To", DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Order_Status_Id", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Order_Order_No", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Order_Employee_Information_Id", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Order_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Order_Department_Id", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Order_Notes", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Order_Employee_Information_Id_Support", DbType.Int32, false));

            #endregion Hr_Request_Order

            #region [Mapping]
            // The three mapping columns are passed to GetFieldInfo as a single comma-joined name.
            // LoadEmptyData selects each of them separately, as a literal 0.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Evaluation_Total_Id_Point_Sharing, Employee_Evaluation_Total_Id_Point_Base_Sharing, Employee_Evaluation_Total_Id_Total_Point_Exchange", DbType.Int32, false));

            // string.Format has no placeholders here, so the literal text is appended unchanged.
            ExcludedFieldList = ExcludedFieldList + string.Format(",Employee_Evaluation_Total_Id_Point_Sharing, Employee_Evaluation_Total_Id_Point_Base_Sharing, Employee_Evaluation_Total_Id_Total_Point_Exchange");
            #endregion
            #region Hr_Employee_Evaluation_Total
            // Totals, checks, approvals and coefficients for the employee's overall evaluation. In
            // the template query every one of them is a literal 0, 0.0 or empty string.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Final_Evaluation_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Final_Evaluation_Name", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Final", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_XL", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Ban_Dau", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Ban_Sau", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Auto_Evaluation", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Add", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Minus", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Change_Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_Check_Change", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Point_By", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Base", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_Reject", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_By_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Date_Approval", DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Point_Approval_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Point_Approval_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Point_Accept_By", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Point_Accept_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Abroad", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Cc", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Division_Check_At", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Of_Salary_Up", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "So_Sanh_Dong_Nghiep_Vu", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Pass_Auto_Evaluation", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Month", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Year", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Auto_Salary", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Manual_Salary", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Change_Promotion_Note", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Leader_Employee_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Leader_Employee_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Leader_Employee_Note", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Total_Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_For_Main_Line", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_For_Second_Line", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Company_Evaluation", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Group_Evaluation", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Company_Coefficient", DbType.Double, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Group_Coefficient", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Individual_Coefficient", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_For_Hr_Transaction", DbType.Boolean, false));

            // The two Group_Final_Evaluation columns keep their FieldInfo above and are added to
            // the exclusion list here.
            ExcludedFieldList = ExcludedFieldList + string.Format(",Group_Final_Evaluation_Id, Group_Final_Evaluation_Name");

            #endregion
            #region Hr_Display_Dynamic_Report_Content

            // These three Hiding_* columns are the only ones in the last region. LoadEmptyData
            // copies them directly from HR_CONTRACT_EVALUATION instead of filling a literal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hiding_Id_Source_Id", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hiding_Position_Id_Source_Id", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hiding_Enabled_Wsr_Id_Source_Id", DbType.Int32, false));
            #endregion
        }
        /// <summary>
        /// Adds lookup tables to the DataSet that holds the grid, and does nothing when NoDanhmuc
        /// is true. Each table is added only when no table of that name exists yet. Repeated calls
        /// therefore leave existing lookups in place and never try to add a second table with the
        /// same name, which DataTableCollection would reject.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(HRM.TN.HR_EMPLOYEE_INFO_3) < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, HRM.TN.HR_EMPLOYEE_INFO_3);
                }

                if (DataSet.Tables.IndexOf(HRM.TN.HR_EVALUATION_LIST) < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, HRM.TN.HR_EVALUATION_LIST);
                }

                if (DataSet.Tables.IndexOf(HRM.TN.HR_POSITION) < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, HRM.TN.HR_POSITION);
                }

                if (DataSet.Tables.IndexOf(HRM.TN.HR_DEPARTMENT) < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, HRM.TN.HR_DEPARTMENT);
                }

                // DM_TYPE_EVALUATION is built in memory, not read from the database. It has one
                // Id/Name row per item that Hr_Contract_EvaluationType.GetContract_EvaluationType
                // returns.
                if (DataSet.Tables.IndexOf("DM_TYPE_EVALUATION") < 0)
                {
                    // Both columns are typed as strings, whatever the item values are.
                    DataTable myDM = new DataTable("DM_TYPE_EVALUATION");

                    DataColumn CodeCot = myDM.Columns.Add("Id", typeof(System.String));
                    DataColumn NameCot = myDM.Columns.Add("Name", typeof(System.String));

                    // Rows keep the order of the returned items. An empty result still produces an
                    // added table with no rows, and later calls then skip rebuilding it.
                    foreach (ItemCombobox Item in Hr_Contract_EvaluationType.GetContract_EvaluationType(GARRERIAMain))
                    {
                        DataRow DtRow = myDM.NewRow();
                        DtRow["Id"] = Item.Id;
                        DtRow["Name"] = Item.Name;
                        myDM.Rows.Add(DtRow);
                    }

                    // The table joins DataSet only after the loop finishes, so an exception while
                    // filling rows leaves no partial lookup table behind.
                    DataSet.Tables.Add(myDM);
                }

                if (DataSet.Tables.IndexOf(HRM.TN.CATEGORY) < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, HRM.TN.CATEGORY);
                }

                if (DataSet.Tables.IndexOf(HRM.TN.HR_POSITION_EVALUATIUON) < 0)
                {
                    GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, HRM.TN.HR_POSITION_EVALUATIUON);
                }
            }

        }

        /// <summary>
        /// Builds a template grid instead of reading saved results. Keys, labels, form structure
        /// and the Hiding_* columns come from the joined tables. Every score, flag, date, note and
        /// total column is a literal 0, 0.0 or empty string, so a new evaluation starts from
        /// zeroes.
        /// </summary>
        public override void LoadEmptyData()
        {
            // The derived table appends one literal row to HR_EVALUATION_LIST_BOOKMARK with UNION
            // ALL. That row's column list must match the table in count and order, so adding or
            // removing a bookmark column makes the query fail. The literal row has
            // Hr_Evaluation_Id 0, so it survives only when a contract evaluation with Id 0 exists
            // and that position has a KPI row whose Kpi_Id equals the row's Eva_Form_Id.
            DbCommand myDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(

                " SELECT "
                    + " HR_EMPLOYEE_INFO_CAREER_TITLE.Id Evluation_Emp_ID "
                    + " ,HR_CONTRACT_EVALUATION.Id Contract_Evaluation_Id "
                    + " ,HR_CONTRACT_EVALUATION.Evaluation_type EvaluationType "
                    + " ,CATEGORY.Id Source_Id "
                    + " ,HR_CONTRACT_EVALUATION.Contract_Evaluation_Label "
                    + " ,HR_CONTRACT_EVALUATION.Description "
                    + " ,HR_CONTRACT_EVALUATION.Score_Highest "
                    + " ,HR_CONTRACT_EVALUATION.Score_Lowest "
                    + " ,HR_CONTRACT_EVALUATION.Type_Method_Input TypeMethodInput ,0.0 Point_Before_Eveluation "

                    + " , 0.0 * HR_CONTRACT_EVALUATION.type_method_input * 0.01 Point_Evaluation "

                    + " ,0.0 Point_Evaluation_Hiden "
                    + " ,0.0 Point_Method_Input "
                    + " ,0 is_PointEvaluation_manual_input "
                    + " ,0 is_PointMethodInput_manual_input "
                    + " ,0 is_Point_Approve "
                    + " ,0.0 Point_Approve "
                    + " , 0.0 Point_Before_Approve "
                    + " ,0.0 Point_Before_Reject "

                    + " ,0 Dependent_Year_For_Donation "
                    + " ,0.0 Point_Donation_Limit "
                    + " ,0.0 Point_Donation "
                    + " ,0 is_Point_Donation_input "

                    + ", HR_CONTRACT_EVALUATION.Id Evaluation_Id "
                    + ",HR_EVALUATION_LIST_BOOKMARK.Eva_Form_Id "
                    + ",HR_EVALUATION_LIST_BOOKMARK.Eva_Form_Name "
                    + ",HR_EVALUATION_LIST_BOOKMARK.Parent_Eva_Form_Id "
                    + ", HR_CONTRACT_EVALUATION.Eval_Group_Id Group_Evaluation_Id "
                    + @", HR_EVALUATION_LIST_BOOKMARK.Ratio,
					(
						SELECT
							Count(HR_POSITION_EVALUATIUON.Id)
						FROM
							RUNTIME.HR_POSITION_EVALUATIUON
						WHERE
							HR_POSITION_EVALUATIUON.Hr_Evaluation_Id = HR_EVALUATION_LIST_BOOKMARK.Eva_Form_Id AND 
							HR_POSITION_EVALUATIUON.Position_Id = HR_POSITION.Id
					) Eva_Id, 
					HR_POSITION_KPI.Id Kpi_Id 
					,HR_EVALUATION_LIST_BOOKMARK.Group_Eva_Form_Id, HR_EVALUATION_LIST_BOOKMARK.Kpi_Name ,"

                    + " HR_EVALUATION_LIST_BOOKMARK.Eva_Form_Type,"
                    + " HR_EVALUATION_LIST_BOOKMARK.Display_Order, '0' Edit_Row,HR_EVALUATION_LIST_BOOKMARK.Is_GROUP Is_Group,"

                    + "0 Is_Select "

                    + " ,0 Employee_Evaluation_Total_Id_Point_Sharing "
                    + " ,0 Employee_Evaluation_Total_Id_Point_Base_Sharing "
                    + " ,0 Employee_Evaluation_Total_Id_Total_Point_Exchange "

                    + " ,0.0 Total_Point "
                    + ",0.0 Total_Point_XL "
                    + ",0.0 Total_Point_Ban_Dau "
                    + ",0.0 Total_Point_Ban_Sau "
                    + ",0.0 Total_Point_Auto_Evaluation "
                    + ",0.0 Total_Point_Add "
                    + ",0.0 Total_Point_Minus "

                    + ",'' Change_Note "
                    + ",0 is_Check_Change "
                    + ",'' Check_Date "
                    + ",'' Check_Point_By "

                    + ",0.0 Total_Point_Base "
                    + ",0 Is_Reject "
                    + ",'' Approve_By_Name "
                    + ",'' Evaluation_Date "
                    + ",'' Check_Date_Approval "

                    + ",'' Check_Point_Approval_By "
                    + ",'' Check_Point_Approval_Name "
                    + ",'' Check_Point_Accept_By "

                    + ",'' Check_Point_Accept_Name "
                    + ",0 Check_Abroad "
                    + ",0 Check_Cc "
                    + ",'' Division_Check_At "
                    + ",0 Type_Of_Salary_Up "
                    + ",0 So_Sanh_Dong_Nghiep_Vu "

                    + ",0 Is_Pass_Auto_Evaluation "
                    + ",'' Evaluation_Month "
                    + ",'' Evaluation_Year "

                    + ",0.0 Total_Point_Auto_Salary "
                    + ",0.0 Total_Point_Manual_Salary "
                    + ",'' Change_Promotion_Note "

                    + ",'' Evaluation_Leader_Employee_Id "
                    + ",'' Evaluation_Leader_Employee_Name "
                    + ",'' Evaluation_Leader_Employee_Note "

                    + ",'' Evaluation_Total_Note"
                    + ",0.0 Point_For_Main_Line "
                    + ",0.0 Point_For_Second_Line "

                    + ",0.0 Point_Company_Evaluation "
                    + ",0.0 Point_Group_Evaluation "
                    + ",0.0 Point_Company_Coefficient "

                    + ",0.0 Point_Group_Coefficient "
                    + ",0.0 Point_Individual_Coefficient "
                    + ",0 Is_For_Hr_Transaction "


                    + ",0 Hiden_Id "
                    + ",0 Evaluation_Id_Vote  "
                    + ",0 is_P_Evaluation_Vote_Calculate"

                    + ",0 is_Point_Change "
                    + ",0 is_Employee_Approve "
                    + ",'' Employee_Eveluation_Id "
                    + ",'' Locked_At "
                    + ",'' Locked_By "

                    + ",0 Point_Approve_Hiden "
                    + ",0 Point_Before_Eveluation_Hiden "

                    + ",0 Point_Nghiem_Cap "
                    + ",0 Point_Thuong_Xuyen "
                    + ",0 Point_Dinh_Ky "

                    + ",0 Veriyfy_Note "
                    + ",0 is_Point_Verified "

                    + ",'' Veriyfy_Point_By "
                    + ",0 Point_Verified "
                    + ",0 Point_Vote "

                    + ",0 Is_Salary_Affected "

                    + ",'' Apply_Date_From "
                    + ",'' Apply_Date_To "

                    + ",'' Request_Order_Status_Id "

                    + ",'' Request_Order_Order_No "

                    + ",'' Request_Order_Employee_Information_Id "
                    + ",'' Request_Order_Date "
                    + ",'' Request_Order_Department_Id "

                    + ",'' Request_Order_Notes "
                    + ",'' Request_Order_Employee_Information_Id_Support "

                    + ",HR_CONTRACT_EVALUATION.Hiding_Id_Source_Id "
                    + ",HR_CONTRACT_EVALUATION.Hiding_Position_Id_Source_Id "
                    + ",HR_CONTRACT_EVALUATION.Hiding_Enabled_Wsr_Id_Source_Id "

                    + ",is_Employee_Approve *0.01 IsEmployeeApprove "

                + " FROM "
                    + @"(
							SELECT HR_EVALUATION_LIST_BOOKMARK.*
							FROM 
							RUNTIME.HR_EVALUATION_LIST_BOOKMARK
							UNION ALL
							SELECT 
							0 Id, 0 Ord, 0 Item_Code,'' Item_Id,0 Is_Table, '' Table_Id, 0 Table_Name, 0 Col_Name,0 Col_Name_Get,0 Method_Operator,0 Method_Order,0 Col_Is_Sum,0 Coefficient,0 Qua,0 Max_Sum_Value,0 Done,0 Initializing_Id
							,'' Info
							,0 Hr_Evaluation_Id
							,0 Ration_Display_Average
							,0 F_Date
							,1 Display_Order
							, 0 Division_Id,
							0 Is_Fixed, (999999999+1) Eva_Form_Id, '' Eva_Form_Name, 0 Parent_Eva_Form_Id, 0 Group_Eva_Form_Id, 0 Eva_Form_Type, '1' Display_Path
							, 9 Use_Type
							,0 Ratio
							,0 component_key_name
							,0 HR_Job_Id
							,0 Parent_HR_Job_Id
							,0 Unit_D_Name
							,0 HR_Job_Name
							,0 Parent_HR_Job_Name
							,0 component_code
							,0 component_parent_code
							,0 is_Sum_Line
							,0 is_Bigdata
							,0 Is_Group
							,'' Note
							,0 Printed
							,0 Cal_Method_Type
							,0 Kpi_Name
						) HR_EVALUATION_LIST_BOOKMARK
						INNER JOIN RUNTIME.HR_CONTRACT_EVALUATION ON HR_EVALUATION_LIST_BOOKMARK.Hr_Evaluation_Id = HR_CONTRACT_EVALUATION.Id
						INNER JOIN HR_EMPLOYEE_INFO_CAREER_TITLE ON HR_CONTRACT_EVALUATION.Entity_Id = HR_EMPLOYEE_INFO_CAREER_TITLE.Id
						INNER JOIN HR_POSITION ON HR_EMPLOYEE_INFO_CAREER_TITLE.Position_Id = HR_POSITION.Id
						INNER JOIN HR_POSITION_KPI ON HR_POSITION_KPI.Position_Id = HR_POSITION.Id AND HR_POSITION_KPI.Kpi_Id = HR_EVALUATION_LIST_BOOKMARK.Eva_Form_Id
						LEFT JOIN HR_HEALTH ON HR_EMPLOYEE_INFO_CAREER_TITLE.Employee_Information_Id = HR_HEALTH.Id
						LEFT JOIN HR_CATEGORY ON HR_HEALTH.IsGraduated = HR_CATEGORY.Id 
						LEFT JOIN HR_FAMILY ON HR_EMPLOYEE_INFO_CAREER_TITLE.Employee_Information_Id = HR_FAMILY.Id
						INNER JOIN ( SELECT	HR_EMPLOYEE_INFO.Id FROM HR_EMPLOYEE_INFO ) HR_EMPLOYEE_INFO_1 ON HR_EMPLOYEE_INFO_CAREER_TITLE.Employee_Information_Id = HR_EMPLOYEE_INFO_1.Id
						INNER JOIN HR_EMPLOYEE_INFO_CAREER_OPERATION ON  HR_EMPLOYEE_INFO_CAREER_TITLE.Employee_Information_Id = HR_EMPLOYEE_INFO_CAREER_OPERATION.Id
						INNER JOIN HR_DEPARTMENT ON HR_EMPLOYEE_INFO_CAREER_OPERATION.Department_Id = HR_DEPARTMENT.Id
						LEFT JOIN( SELECT CATEGORY.Id, CATEGORY.Name FROM CATEGORY WHERE CATEGORY.Status = 1 ) CATEGORY ON CATEGORY.Id = HR_CONTRACT_EVALUATION.Source_Id
						OUTER APPLY(SELECT TOP 1	Hr_Employee_Evaluation_Employee.* FROM RUNTIME.Hr_Employee_Evaluation_Employee WHERE HR_POSITION.Id = Hr_Employee_Evaluation_Employee.Position_Id ) Hr_Employee_Evaluation_Employee
						LEFT JOIN(SELECT Hr_Employee_Evaluation_Total.* FROM RUNTIME.Hr_Employee_Evaluation_Total ) Hr_Employee_Evaluation_Total ON Hr_Employee_Evaluation_Employee.Employee_Evaluation_Total_Id_Point_Sharing = Hr_Employee_Evaluation_Total.Id
						LEFT JOIN( SELECT HR_EMP_ENTRY_EMPLOYEE_DIRECT.* FROM HR_EMP_ENTRY_EMPLOYEE_DIRECT) HR_EMP_ENTRY_EMPLOYEE_DIRECT ON HR_EMPLOYEE_INFO_CAREER_TITLE.Employee_Information_Id = HR_EMP_ENTRY_EMPLOYEE_DIRECT.Employee_Information_Id
						LEFT JOIN (SELECT HR_POSITION_EVALUATIUON.*,HR_POSITION_EVALUATIUON.Score_Point Point_Evaluation FROM RUNTIME.HR_POSITION_EVALUATIUON) HR_POSITION_EVALUATIUON ON HR_EVALUATION_LIST_BOOKMARK.Eva_Form_Id = HR_POSITION_EVALUATIUON.Hr_Evaluation_Id AND HR_POSITION_EVALUATIUON.Position_Id = HR_POSITION_KPI.Position_Id 
				");

            // Only form lines that pass every inner join reach the table. Each needs a contract
            // evaluation, career title, position, matching position KPI, employee record, career
            // operation and department. The OUTER APPLY adds at most one
            // Hr_Employee_Evaluation_Employee row per position; without one, that row's columns
            // and the Total join are NULL.
            GARRERIAMain.DbMain.LoadDataSet(myDbCommand, DataSet, TableName);
            // Rebinding after the fill keeps DataTable pointing at the table now in DataSet under
            // TableName. LoadData and this method share that table.
            DataTable = DataSet.Tables[TableName];

            // Lookups are loaded only on this path and only after the grid table exists; LoadData
            // never calls LoadOtherDm.
            LoadOtherDm();
        }

        /// <summary>
        /// Builds the query text from fragments chosen by TableNameDif and by which filter fields
        /// are set. It then binds three parameters and fills DataSet under TableName. When a system
        /// setting is on, it also passes the loaded table to Hr_Position_Kpi.
        /// </summary>
        public override void LoadData()
        {
            string mySQL = string.Empty;
            DbCommand myCommand;

            // Only the two HRM.TN table names select an opening fragment. Any other TableNameDif
            // leaves mySQL as it was before this switch.
            switch (TableNameDif)
            {
                case HRM.TN.HR_POSITION_EVALUATIUON:
                    mySQL = "" + TableName + "" + TableName + "";
                    break;

                case HRM.TN.HR_POSITION_KPI:
                    mySQL = "" + TableName + "";
                    break;
            }

            mySQL = mySQL + "";
            // Fr_Key is spliced as text, not bound. Doubling single quotes turns a'b into a''b, so
            // the value stays inside its quoted SQL literal. The Fr_Key parameter bound below
            // carries Employee_Id, not this value.
            if (Fr_Key != string.Empty)
            {
                mySQL = mySQL + "" + Fr_Key.Replace("'", "''") + "";
            }
            if (isCross)
            {
                // This branch runs only when isCross is true, so the conditional always supplies
                // 1.
                mySQL = mySQL + string.Format("", isCross == true ? 1 : 0);
            }
            // Same splicing and quote doubling as Fr_Key, applied to Frkey_Id_Eva.
            if (Frkey_Id_Eva != string.Empty)
            {
                mySQL = mySQL + "" + Frkey_Id_Eva.Replace("'", "''") + "";
            }
            // The value itself is not spliced here; it reaches the query only through the
            // Employee_Id parameter bound below.
            if (Employee_Id_Eva != string.Empty)
            {
                mySQL = mySQL + "";
            }

            // Step_Id 0 means no step clause. The parameter is still bound afterwards, with value
            // 0.
            if (Step_Id != 0)
            {
                mySQL = mySQL + "";
            }

            // The closing fragment must match the opening fragment chosen by the first switch, so
            // both switches test the same two TableNameDif cases.
            switch (TableNameDif)
            {
                case HRM.TN.HR_POSITION_EVALUATIUON:
                    mySQL = mySQL + "";
                    break;

                case HRM.TN.HR_POSITION_KPI:
                    mySQL = mySQL + "";
                    break;
            }

            myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mySQL);

            // All three parameters are added on every call, whether or not their clauses were
            // appended. Their names must match the placeholders that the fragments use.
            GARRERIAMain.DbMain.AddInParameter(myCommand, "Employee_Id", DbType.String, Employee_Id_Eva);
            GARRERIAMain.DbMain.AddInParameter(myCommand, "Fr_Key", DbType.String, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(myCommand, "Step_Id", DbType.String, Step_Id);

            // Fills or refreshes the table named TableName in the shared DataSet; DataTable is
            // rebound to it on the next line.
            GARRERIAMain.DbMain.LoadDataSet(myCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The follow-up step is best effort. Any exception, whether from reading or converting
            // the system setting or from Hr_Position_Kpi, is caught and discarded, and DataTable
            // keeps the rows just loaded.
            try
            {
                // Convert.ToBoolean accepts a bool or the strings True and False, ignoring case.
                // Any other text throws and lands in the catch below, which skips the step.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("")))
                {
                    switch (TableNameDif)
                    {
                        case HRM.TN.HR_POSITION_EVALUATIUON:
                            // Only the HR_POSITION_EVALUATIUON case runs this step. The helper is
                            // created with isEmpty false and NoDanhmuc true, and then receives the
                            // loaded DataTable and this object's IdField.
                            Hr_Position_Kpi myHrPositionKpi = new Hr_Position_Kpi(GARRERIAMain, false, true);

                            myHrPositionKpi.Edit_ParentPrKey(DataTable, IdField);
                            break;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Adds no checks of its own; validation is whatever ObjectBase.CheckBusinessRules
        /// performs.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
