/*
 * Loads, creates and saves employee KPI rows for one reviewed employee over a date range, and
 * sends notification e-mails about them. A constructor stores the employee and the dates. LoadData
 * then picks one of three queries from the employee id. For a long id it builds SQL text from
 * fixed pieces plus optional filters, and when that returns nothing it seeds new rows from a
 * second query through AddNew. AddNew stamps each new row with the position, position name and
 * department that LoadData cached in private fields, so LoadData must run first. UpdateData stamps
 * audit columns before the base save, and the static SendEmail picks recipients from check and
 * approval lists and sends a rendered template.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.EVALUATION
{
	/// <summary>
	/// Business object over the employee KPI table, whose name the base constructor gets from
	/// GetTableName; every load in this class goes into DataSet under TableName and rebinds
	/// DataTable to it.
	/// </summary>
	public class Hr_Employee_Kpi: ObjectBase
	{
		/// <summary>
		/// EMPLOYEE_ID, Start_date and End_date keep their defaults (null and DateTime.MinValue)
		/// when LoadData runs here, so no period or employee is bound unless the caller sets them
		/// and calls LoadData again.
		/// </summary>
		public Hr_Employee_Kpi(GARRERIAMain ftsmain)
			: base(ftsmain,GARRERIAFrameworkMain.GetTableName(GARRERIAVariableApp.EMPLOYEE_KPI))
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// The employee and period are assigned before LoadData because LoadData chooses its query
		/// from EMPLOYEE_ID and binds both dates as parameters; setting them after construction
		/// needs another LoadData call to take effect.
		/// </summary>
		public Hr_Employee_Kpi(GARRERIAMain ftsmain, string employee_id, DateTime start_date, DateTime end_date)
			: base(ftsmain,GARRERIAFrameworkMain.GetTableName(GARRERIAVariableApp.EMPLOYEE_KPI))
		{
			EMPLOYEE_ID = employee_id;
			Start_date = start_date;
			End_date = end_date;
			LoadData();
			LoadFields();
		}

		#region Properties

		/// <summary>
		/// Start of the review period; it is bound as START_DATE in the main query and copied into
		/// START_DATE of every row made by AddNew.
		/// </summary>
		public DateTime Start_date { get; set; }

		/// <summary>
		/// End of the review period; besides being bound and copied like Start_date, it is the date
		/// at which the reviewed employee's position is looked up.
		/// </summary>
		public DateTime End_date { get; set; }

        private string _EMPLOYEE_ID;
        public string EMPLOYEE_ID
        {
            get { return _EMPLOYEE_ID; }
            set { this._EMPLOYEE_ID = value; }
        }
        #endregion


        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, asking FieldManager for each column
        /// of TableName with its DbType. Only START_DATE, END_DATE and UPDATE_DATE are typed
        /// DateTime; all others are AnsiString, including POINT, TOTAL and COMPLETION_PERCENT.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.EMPLOYEE_KPI_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.EMPLOYEE_ID_REVIEWED, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.EMPLOYEE_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.CATEGORY_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.START_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.END_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.POSITION_HISTORY_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.PERFORMANCE_UNIT_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.TARGET_LT, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.POINT, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.POINT_TYPE_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.TOTAL, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.TOTAL_CHECK, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_LEVEL_POINT1_FISRT, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.STATUS_GROUP_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.TOTAL_APPROVE, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_LEVEL_POINT1_VALUE, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.STATUS_CHECK_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.STATUS_APPROVED_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.STATUS_CHECK, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.STATUS_APPROVED, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_LEVEL_POINT3_VALUE, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.UPDATE_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.EMPLOYEE_ID_UPDATE, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_LEVEL_POINT3_FISRT, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_LEVEL_POINT5, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_LEVEL_POINT5_VALUE, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_NAME, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.RESULT_GROUP, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.RESULT_GROUP_CHECK, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_LEVEL_POINT5_FISRT, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.OBJECT_PROCEDURE_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.TARGET_ACHIEVED, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_LEVEL_POINT1, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.KPI_LEVEL_POINT3, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.PROCEDURE_NAME, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.CREATE_USER, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.RESULT_GROUP_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.RESULT_GROUP_NAME, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.COMMENT, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.COMMENT_CHECK, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.COMMENT_APPROVE, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.CAUSES_HAS_BEEN_COMPLETE_SOLUTION, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.CAUSES_HAS_BEEN_COMPLETE_SOLUTION_CHECK, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.GROUP_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.POSITION_NAME_CHECK, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.CATEGORY_NAME, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.OBJECT_RESULT_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.POINT_CHECK, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.REALITY_POINT, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.OBJECT_RESULT_NAME, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.UNIT_RESULT_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.RESULT_GROUP_CHECK_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.RESULT_GROUP_APPROVED_ID, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.RESULT_GROUP_CHECK_NAME, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.RESULT_GROUP_APPROVED_NAME, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.COMPLETION_PERCENT, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.STATUS_GROUP, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.POINT_APPROVE, DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAFrameworkMain.COMMENT1, DbType.AnsiString, true));
            // The excluded list is assigned after the field list is built, from the
            // application-wide EMPLOYEE_KPI_EXCLUDED_FIELDS value.
            ExcludedFieldList = GARRERIAVariableApp.EMPLOYEE_KPI_EXCLUDED_FIELDS;

        }
        /// <summary>
        /// Adds no rules of its own; validation is whatever the base class performs.
        /// </summary>
        public override void CheckBusinessRules()
        {
            
            base.CheckBusinessRules();
        
        }
        #region Kiểm tra quyền và cac function liên quan
        /// <summary>
        /// Chooses which permission key the base class checks: the CRUD key when the new security
        /// model is on, the older function key otherwise. Each call sets only one of the two
        /// fields.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_KPI;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_KPI;
            }
        }
        #endregion

        #region Dictionary method
        /// <summary>
        /// Each lookup table is loaded only when the DataSet has no table of that name yet, so
        /// repeated calls do not reload it. Category, KPI level and evaluation type come from the
        /// evaluation module; employee and department come from the HR module.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(GARRERIAFrameworkMain.CATEGORY) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAFrameworkMain.CATEGORY, GARRERIASqlID.CATEGORY, GARRERIAVariableApp.MODULE_EVALUATION);
            }
            if (DataSet.Tables.IndexOf(GARRERIAFrameworkMain.KPI_LEVEL) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAFrameworkMain.KPI_LEVEL, GARRERIASqlID.KPI_LEVEL, GARRERIAVariableApp.MODULE_EVALUATION);
            }
            if (DataSet.Tables.IndexOf(GARRERIAFrameworkMain.EVALUATION_TYPE) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAFrameworkMain.EVALUATION_TYPE, GARRERIASqlID.EVALUATION_TYPE, GARRERIAVariableApp.MODULE_EVALUATION);
            }
            if (DataSet.Tables.IndexOf(GARRERIAFrameworkMain.EMPLOYEE) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAFrameworkMain.EMPLOYEE, GARRERIASqlID.EMPLOYEE, GARRERIAVariableApp.MODULE_HR);
            }
            if (DataSet.Tables.IndexOf(GARRERIAFrameworkMain.DEPARTMENT) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAFrameworkMain.DEPARTMENT, GARRERIASqlID.DEPARTMENT, GARRERIAVariableApp.MODULE_HR);
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads all five lookup tables without checking whether the
        /// DataSet already holds them.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAFrameworkMain.CATEGORY, GARRERIASqlID.CATEGORY, GARRERIAVariableApp.MODULE_EVALUATION);
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAFrameworkMain.KPI_LEVEL, GARRERIASqlID.KPI_LEVEL, GARRERIAVariableApp.MODULE_EVALUATION);
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAFrameworkMain.EVALUATION_TYPE, GARRERIASqlID.EVALUATION_TYPE, GARRERIAVariableApp.MODULE_EVALUATION);
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAFrameworkMain.EMPLOYEE, GARRERIASqlID.EMPLOYEE, GARRERIAVariableApp.MODULE_HR);
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAFrameworkMain.DEPARTMENT, GARRERIASqlID.DEPARTMENT, GARRERIAVariableApp.MODULE_HR);
        }

        /// <summary>
        /// Fills TableName from the EMPLOYEE_KPI_BLANK command instead of the employee-specific
        /// queries, rebinds DataTable, then makes sure the lookup tables are present.
        /// </summary>
        public override void LoadEmptyData()
        {
            string stringCommand = GARRERIASqlID.EMPLOYEE_KPI_BLANK;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        #endregion

        #region LoadData
        /// <summary>
        /// Position_Name_Check, Position_Id_Review and Department_Id_Review are filled only in the
        /// long-id branch of LoadData and are written into every row by AddNew. After the other
        /// branches they keep their earlier values, or null if that branch never ran.
        /// </summary>
        private string Position_Name_Check;
        private string Position_Id_Review;
        private string Department_Id_Review;
        public bool check_businessRule = false;
        /// <summary>
        /// When true, the reviewed employee's id is bound to EMPLOYEE_ID_CROSS in the main query
        /// and to EMPLOYEE_ID_REVIEWED in the fallback query. When false, both get an empty string.
        /// </summary>
        public bool IsCross = false;
        /// <summary>
        /// Group_Id, Employee_Id_Eva and Evaluation_Type_Id are optional filters read by LoadData.
        /// The constructors call LoadData before a caller can set these public fields, so the
        /// filters only affect a later explicit LoadData call.
        /// </summary>
        public string Group_Id;
        public string Employee_Id_Eva;
        public string Evaluation_Type_Id;

        /// <summary>
        /// Chooses among three loads by EMPLOYEE_ID. An id longer than ten characters, other than
        /// the Eva_Employees value, gets the per-employee KPI query with a fallback seed. The
        /// Eva_Employees value loads MAIN_BASE_KPI_GROUP, and anything else loads
        /// EMPLOYEE_KPI_AFTER_APPROVAL.
        /// </summary>
        public override void LoadData()
        {
            string stringCommand = string.Empty;
            System.Data.Common.DbCommand aDbCommand = null;
            // Example: an 11-character id passes the length test and, unless it equals
            // Eva_Employees, takes this branch; a 10-character id goes to the final else. The
            // three lookups below run before any query so AddNew can copy their results into
            // seeded rows.
            if (Functions.PopulateString(EMPLOYEE_ID).Length > 10
                && Functions.PopulateString(EMPLOYEE_ID) != PartnerShipManagement.Eva_Employees)
            {
                Position_Name_Check = Position_Name(EMPLOYEE_ID);
                // The position used is the one held at End_date, so the KPI set follows the
                // employee's position at the end of the period.
                Position_Id_Review = Hr_Employee_Position.GetEmployeePositionId(GARRERIAMain, EMPLOYEE_ID, End_date);
                Department_Id_Review = Department_Id(EMPLOYEE_ID);
                // Điều kiện đánh giá của nhân viên
                // 1. Theo bộ phận
                // 2. Theo nhóm vị trí chung
                // 3. Theo vị trí
                //  4. Theo kpi có sẵn nếu k thỏa 3 điều kiện trên.
                // sơ khởi là lấy số lượng kpi buiding được sinh ra từ theo bộ phận.
                string[] sqlParts =
                {
                    GARRERIASqlID.SUM_KPI_BASE_ON_BUIDING, GARRERIAMain.BuildParameterName(GARRERIAFrameworkMain.POSITION_ID),
                    GARRERIASqlID.SUM_KPI_BASE_ON_DEPARTMENT, GARRERIAMain.BuildParameterName(GARRERIAFrameworkMain.EMPLOYEE_ID_CROSS),
                    GARRERIASqlID.SUM_KPI_BASE_ON_DEPARTMENT1, GARRERIAMain.BuildParameterName(GARRERIAFrameworkMain.EMPLOYEE_ID_REVIEWED),
                    GARRERIASqlID.SUM_KPI_BASE_ON_GROUP_POSITION1, GARRERIAMain.BuildParameterName(GARRERIAFrameworkMain.START_DATE),
                    GARRERIASqlID.SUM_KPI_BASE_ON_POSITION1, GARRERIAMain.BuildParameterName(GARRERIAFrameworkMain.END_DATE),
                    GARRERIASqlID.CLOSE_BRACKET
                };
                // The fixed pieces always contain the POSITION_ID, EMPLOYEE_ID_CROSS,
                // EMPLOYEE_ID_REVIEWED, START_DATE and END_DATE placeholders. That is why those
                // five parameters are added unconditionally below.
                string temp = string.Concat(sqlParts);
                // Bổ sung theo nhóm vị trí
                if (Functions.PopulateString(Group_Id) != string.Empty)
                {
                    temp = string.Concat(temp, GARRERIASqlID.SUM_KPI_BASE_ON_GROUP_POSITION, GARRERIAMain.BuildParameterName(GARRERIAFrameworkMain.GROUP_POSITION_ID));
                }
                // bổ sung theo vị trí 
                if (Functions.PopulateString(Employee_Id_Eva) != string.Empty)
                {
                    // The position filter is added only when Employee_Id_Eva is non-empty and is
                    // not the Review_Employees value; the parameter block below repeats exactly
                    // this pair of tests.
                    if (Functions.PopulateString(Employee_Id_Eva) != PartnerShipManagement.Review_Employees)
                    {
                        temp = string.Concat(temp, GARRERIASqlID.SUM_KPI_BASE_ON_POSITION, GARRERIAMain.BuildParameterName(GARRERIAFrameworkMain.EMPLOYEE_ID));
                    }
                }
                // bổ sung các kpi base theo loại đánh giá
                if (Functions.PopulateString(Evaluation_Type_Id) != string.Empty)
                {
                    // The evaluation type goes into the SQL text itself, between
                    // SUM_KPI_BASE_ON_EVALUATION and CLOSE_BRACKET, rather than being bound as a
                    // parameter, so it needs no AddInParameter.
                    temp = string.Concat(temp, GARRERIASqlID.SUM_KPI_BASE_ON_EVALUATION, Functions.PopulateString(Evaluation_Type_Id), GARRERIASqlID.CLOSE_BRACKET);
                }
                // MAIN_BASE_KPI finishes the statement and is appended after all optional pieces.
                temp = string.Concat(temp, GARRERIASqlID.MAIN_BASE_KPI);

                aDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(temp);
                GARRERIAMain.DbMain.AddInParameter(aDbCommand, GARRERIAFrameworkMain.START_DATE, DbType.DateTime, Start_date);
                GARRERIAMain.DbMain.AddInParameter(aDbCommand, GARRERIAFrameworkMain.END_DATE, DbType.DateTime, End_date);
                GARRERIAMain.DbMain.AddInParameter(aDbCommand, GARRERIAFrameworkMain.POSITION_ID, DbType.AnsiString, Position_Id_Review);
                GARRERIAMain.DbMain.AddInParameter(aDbCommand, GARRERIAFrameworkMain.EMPLOYEE_ID_REVIEWED, DbType.AnsiString, EMPLOYEE_ID);
                // Example: with IsCross false this binds an empty string; with IsCross true it
                // binds the same id that EMPLOYEE_ID_REVIEWED receives on the line above.
                GARRERIAMain.DbMain.AddInParameter(aDbCommand, GARRERIAFrameworkMain.EMPLOYEE_ID_CROSS, DbType.AnsiString, IsCross ? EMPLOYEE_ID : string.Empty);
                if (Functions.PopulateString(Group_Id) != string.Empty)
                {
                    GARRERIAMain.DbMain.AddInParameter(aDbCommand, GARRERIAFrameworkMain.GROUP_POSITION_ID, DbType.AnsiString, Group_Id);
                }
                if (Functions.PopulateString(Employee_Id_Eva) != string.Empty)
                {
                    if (Functions.PopulateString(Employee_Id_Eva) != PartnerShipManagement.Review_Employees)
                    {
                        GARRERIAMain.DbMain.AddInParameter(aDbCommand, GARRERIAFrameworkMain.EMPLOYEE_ID, DbType.AnsiString, Employee_Id_Eva);
                    }
                }
                // DataTable is null before the first load. On later loads it is emptied so the
                // refill into the same table name starts from no rows.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(aDbCommand, DataSet, TableName);
                // DataTable is read back from the DataSet after the fill so it refers to the table
                // that now holds the result.
                DataTable = DataSet.Tables[TableName];
                // Seeding happens only when the query found no rows, an employee id is set, and
                // either the app runs on the web or the two dates differ. Example: on desktop with
                // Start_date equal to End_date, nothing is seeded and the table stays empty.
                if ((DataTable.Rows.Count == 0) && Functions.PopulateString(EMPLOYEE_ID) != string.Empty
                    && (GARRERIAMain.IsWeb || (DateTime.Compare(Start_date, End_date) != 0)))
                {
                    string temp2 = string.Empty;
                    DataTable temp1;
                    // The fallback statement uses two placeholders. The group id is written into
                    // the text with single quotes doubled, the evaluation type is appended as in
                    // the main query, and Employee_KPI_END closes it.
                    temp2 = string.Concat(GARRERIASqlID.REVIEWED_KPI_PERSONAL, GARRERIAMain.BuildParameterName(GARRERIAFrameworkMain.POSITION_ID), GARRERIASqlID.ALL_KPI_CATEGORY_BASE_LEVEL, GARRERIAMain.BuildParameterName(GARRERIAFrameworkMain.EMPLOYEE_ID_REVIEWED));
                    if (Functions.PopulateString(Group_Id) != string.Empty)
                    {
                        temp2 = string.Concat(temp2, PartnerShipManagement.GROUP_ID_1, Group_Id.Replace("'", "''"), GARRERIASqlID.AND_STATUS_USER_ACTIVE);
                    }
                    if (Functions.PopulateString(Evaluation_Type_Id) != string.Empty)
                    {
                        temp2 = string.Concat(temp2, GARRERIASqlID.SUM_KPI_BASE_ON_EVALUATION, Functions.PopulateString(Evaluation_Type_Id), GARRERIASqlID.CLOSE_BRACKET);
                    }
                    temp2 = string.Concat(temp2, GARRERIASqlID.Employee_KPI_END);
                    aDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(temp2);
                    GARRERIAMain.DbMain.AddInParameter(aDbCommand, GARRERIAFrameworkMain.POSITION_ID, DbType.AnsiString, Position_Id_Review);
                    // Unlike the main query, EMPLOYEE_ID_REVIEWED here receives the employee id
                    // only when IsCross is true, and an empty string otherwise.
                    GARRERIAMain.DbMain.AddInParameter(aDbCommand, GARRERIAFrameworkMain.EMPLOYEE_ID_REVIEWED, DbType.AnsiString, IsCross ? EMPLOYEE_ID : string.Empty);
                    // The result goes into a separate table, not into DataSet, so its rows are
                    // copied into this object's table one by one.
                    temp1 = GARRERIAMain.DbMain.LoadDataTable(aDbCommand, PartnerShipManagement.Reviewed_KPI);
                    if (temp1 != null && temp1.Rows.Count > 0)
                    {
                        foreach (DataRow Row in temp1.Rows)
                        {
                            // AddNew first fills the reviewer, current user, position, department,
                            // dates, status, point type and the two level defaults. The
                            // assignments below then overwrite or add columns from the source row.
                            DataRow NewRow = AddNew();
                            NewRow[GARRERIAFrameworkMain.CATEGORY_ID] = Row[GARRERIAFrameworkMain.CATEGORY_ID];
                            NewRow[GARRERIAFrameworkMain.KPI_NAME] = Row[GARRERIAFrameworkMain.KPI_NAME];
                            NewRow[GARRERIAFrameworkMain.STATUS_GROUP_ID] = Row[GARRERIAFrameworkMain.STATUS_GROUP_ID];
                            NewRow[GARRERIAFrameworkMain.CATEGORY_NAME] = Row[GARRERIAFrameworkMain.CATEGORY_NAME];
                            // Example: category id C1 and name Sales are joined as C1, then
                            // GARRERIAVariableApp.DASH, then Sales, in one string.
                            NewRow[GARRERIAFrameworkMain.OBJECT_RESULT_ID] = string.Concat(Row[GARRERIAFrameworkMain.CATEGORY_ID].ToString(), GARRERIAVariableApp.DASH, Row[GARRERIAFrameworkMain.CATEGORY_NAME].ToString());
                            NewRow[GARRERIAFrameworkMain.OBJECT_RESULT_NAME] = Row[GARRERIAFrameworkMain.OBJECT_RESULT_NAME];
                            NewRow[GARRERIAFrameworkMain.UNIT_RESULT_ID] = Row[GARRERIAFrameworkMain.UNIT_RESULT_ID];
                            // The source columns shift by one level here: RESULT_GROUP feeds
                            // RESULT_GROUP_CHECK_ID, and RESULT_GROUP_CHECK feeds
                            // RESULT_GROUP_APPROVED_ID.
                            NewRow[GARRERIAFrameworkMain.RESULT_GROUP_CHECK_ID] = Row[GARRERIAFrameworkMain.RESULT_GROUP];
                            NewRow[GARRERIAFrameworkMain.RESULT_GROUP_APPROVED_ID] = Row[GARRERIAFrameworkMain.RESULT_GROUP_CHECK];
                            NewRow[GARRERIAFrameworkMain.RESULT_GROUP_CHECK_NAME] = Row[GARRERIAFrameworkMain.RESULT_GROUP_CHECK_NAME];
                            NewRow[GARRERIAFrameworkMain.RESULT_GROUP_APPROVED_NAME] = Row[GARRERIAFrameworkMain.RESULT_GROUP_APPROVED_NAME];
                            NewRow[GARRERIAFrameworkMain.TARGET_ACHIEVED] = Row[GARRERIAFrameworkMain.TARGET_ACHIEVED];
                            // These two lines read NewRow, not Row, so RESULT_GROUP and
                            // RESULT_GROUP_CHECK get the Kpi_Level_Point_1 and Kpi_Level_Point_3
                            // defaults that AddNew just wrote.
                            NewRow[GARRERIAFrameworkMain.RESULT_GROUP] = NewRow[GARRERIAFrameworkMain.KPI_LEVEL_POINT1];
                            NewRow[GARRERIAFrameworkMain.RESULT_GROUP_CHECK] = NewRow[GARRERIAFrameworkMain.KPI_LEVEL_POINT3];
                            NewRow[GARRERIAFrameworkMain.REALITY_POINT] = Row[GARRERIAFrameworkMain.REALITY_POINT];
                            NewRow[GARRERIAFrameworkMain.POINT_CHECK] = Row[GARRERIAFrameworkMain.POINT_CHECK];
                            NewRow[GARRERIAFrameworkMain.POINT_APPROVE] = Row[GARRERIAFrameworkMain.POINT_APPROVE];
                            NewRow[GARRERIAFrameworkMain.COMMENT1] = Row[GARRERIAFrameworkMain.COMMENT1];
                            // Every seeded row gets STATUS_GROUP 4 and COMPLETION_PERCENT 0,
                            // whatever the source row holds.
                            NewRow[GARRERIAFrameworkMain.STATUS_GROUP] = 4;
                            NewRow[GARRERIAFrameworkMain.COMPLETION_PERCENT] = 0;
                            // Replaces the EMPLOYEE_ID that AddNew may have set from the logged-in
                            // user, but only when Employee_Id_Eva is non-empty.
                            if (Functions.PopulateString(Employee_Id_Eva) != string.Empty)
                            {
                                NewRow[GARRERIAFrameworkMain.EMPLOYEE_ID] = Employee_Id_Eva;
                            }
                            NewRow.EndEdit();
                        }
                    }
                }
            }
            else if (Functions.PopulateString(EMPLOYEE_ID) == PartnerShipManagement.Eva_Employees)
            {
                // Loads without parameters, so the dates and optional filters have no effect here.
                // The cached position and department fields are not refreshed in this branch.
                stringCommand = PartnerShipManagement.MAIN_BASE_KPI_GROUP;
                aDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(aDbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // Taken for ids of ten characters or fewer; this command is also loaded without
                // parameters.
                stringCommand = GARRERIASqlID.EMPLOYEE_KPI_AFTER_APPROVAL;
                aDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(aDbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }

            
        }
        #endregion

        #region AddNew
        /// <summary>
        /// Every new row, whether seeded by LoadData or added by a caller, starts with the reviewed
        /// employee, the cached position, position name and department, the current user as
        /// updater, the period dates, and the default status, point type and level values.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow NewRow = base.AddNew();
            NewRow[GARRERIAFrameworkMain.EMPLOYEE_ID_REVIEWED] = EMPLOYEE_ID;

            // For the NORVALOR customer, EMPLOYEE_ID is left as base.AddNew produced it; for every
            // other customer it is the logged-in user's employee id.
            if (GARRERIAMain.Customer != GARRERIACustomerCollection.NORVALOR)
            {
                NewRow[GARRERIAFrameworkMain.EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
            }

            NewRow[GARRERIAFrameworkMain.POSITION_ID] = Position_Id_Review;
            NewRow[GARRERIAFrameworkMain.POSITION_NAME_CHECK] = Position_Name_Check;
            NewRow[GARRERIAFrameworkMain.DEPARTMENT_ID] = Department_Id_Review;
            NewRow[GARRERIAFrameworkMain.EMPLOYEE_ID_UPDATE] = GARRERIAMain.UserInfo.EmployeeId;
            NewRow[GARRERIAFrameworkMain.STATUS_GROUP_ID] = GARRERIAFrameworkMain.STATUS_GROUP_UNDONE;
            NewRow[GARRERIAFrameworkMain.START_DATE] = Start_date;
            NewRow[GARRERIAFrameworkMain.END_DATE] = End_date;
            NewRow[GARRERIAFrameworkMain.POINT_TYPE_ID] = GARRERIAVariableApp.POINT_TYPE_DEFAULT;
            NewRow[GARRERIAFrameworkMain.KPI_LEVEL_POINT1] = PartnerShipManagement.Kpi_Level_Point_1;
            NewRow[GARRERIAFrameworkMain.KPI_LEVEL_POINT3] = PartnerShipManagement.Kpi_Level_Point_3;
            NewRow.EndEdit();
            return NewRow;
        }
        #endregion

        #region  UpdateData
        /// <summary>
        /// Before the base save, each Added row is stamped with the current local time and, when
        /// the user's employee id is not null, with that id as updater. Modified and deleted rows
        /// are not touched, so they keep their existing audit values.
        /// </summary>
        public override void UpdateData()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    row[GARRERIAFrameworkMain.UPDATE_DATE] = DateTime.Now;
                    if (GARRERIAMain.UserInfo.EmployeeId != null)
                    { 
                        row[GARRERIAFrameworkMain.EMPLOYEE_ID_UPDATE] = GARRERIAMain.UserInfo.EmployeeId; 
                    }
                    row.EndEdit();
                }
            }
            base.UpdateData();
        }
        #endregion

        #region table method
        /// <summary>
        /// Copies the chosen level's POINT_VALUE and POINT_FIRST from the selected combo row into
        /// KPI_LEVEL_POINT1_VALUE and KPI_LEVEL_POINT1_FISRT as strings, then ends the edit.
        /// </summary>
        public void Kpi_Level_Point1_Change(DataRow row, DataRowView rowcombo)
        {
            row[GARRERIAFrameworkMain.KPI_LEVEL_POINT1_VALUE] = rowcombo[GARRERIAFrameworkMain.POINT_VALUE].ToString();
            row[GARRERIAFrameworkMain.KPI_LEVEL_POINT1_FISRT] = rowcombo[GARRERIAFrameworkMain.POINT_FIRST].ToString();
            row.EndEdit();
        }
        #endregion



        #region Method
        /// <summary>
        /// Appends the id, with single quotes doubled, between POSITION_NAME_BASED_ON_EMPLOYEE and
        /// END_LIKE, and returns the first column of the first result row. A null result returns an
        /// empty string; a database null also yields an empty string through ToString.
        /// </summary>
        private string Position_Name(string Employee_Id_Review)
        {
            string temp_1 = string.Concat(GARRERIASqlID.POSITION_NAME_BASED_ON_EMPLOYEE, Employee_Id_Review.Replace("'", "''"), GARRERIASqlID.END_LIKE);
            object scalar = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(temp_1));
            if (scalar != null)
            {
                return (scalar.ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// Same pattern as Position_Name using DEPARTMENT_BASED_ON_EMPLOYEE, returning the
        /// department id or an empty string.
        /// </summary>
        private string Department_Id(string Employee_Id_Review)
        {
            string temp_1 = string.Concat(GARRERIASqlID.DEPARTMENT_BASED_ON_EMPLOYEE, Employee_Id_Review.Replace("'", "''"), GARRERIASqlID.END_LIKE);
            object scalar = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(temp_1));
            if (scalar != null)
            {
                return (scalar.ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// Static, so it runs without an instance and uses GarreriaMain for the database, settings
        /// and current user. It picks recipients by template kind, renders the template for the
        /// row's EMPLOYEE_KPI_ID and sends the mail. With log true, failures are written to the
        /// error log and the method returns; with log false, they surface as an exception.
        /// </summary>
        public static void SendEmail(GARRERIAMain GarreriaMain, DataRow Row, string TemplateId, string list_check, string list_approval, bool log)
        {
            // Declared outside the try so the catch can report the recipients, copies and subject
            // reached before a failure.
            string sendto = string.Empty;
            string sendcc = string.Empty;
            string subject = string.Empty;
            string content = string.Empty;
            try
            {
                // When the setting converts to false, the method returns before any lookup, and
                // nothing is logged or thrown.
                bool IsSendEmail = Functions.CObjToBoolean(GarreriaMain.SystemVars.GetSystemVar(ApplicationPrgConfigCollection.SERVER_SEND_EMAIL_KEY));
                if (!IsSendEmail)
                    return;
                string sql = GARRERIASqlID.GET_USER_BASED_ON_EMPLOYEE1;

                // Example: reviewed employee E1, checkers E2,E3 and approver E4 append E1,
                // SEPARATOR_ID, E2,E3, SEPARATOR_ID, E4 to the base query, so one table holds the
                // users for all three roles.
                string[] sqlsv = { Row[GARRERIAFrameworkMain.EMPLOYEE_ID_REVIEWED].ToString(), GARRERIASqlID.SEPARATOR_ID, list_check, GARRERIASqlID.SEPARATOR_ID, list_approval };
                sql = sql + Functions.PopulateString(string.Concat(sqlsv));
                DataTable tb = GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(sql), GARRERIAFrameworkMain.EMPLOYEE);
                // drCc holds the reviewed employee's active user rows, drCheck the rows for
                // list_check, and drApproval the rows for list_approval; all three are filtered
                // from the same loaded table.
                DataRow[] drCc = tb.Select(string.Concat(GARRERIASqlID.WHERE_EMPLOYEE_ID_C, Row[GARRERIAFrameworkMain.EMPLOYEE_ID_REVIEWED].ToString(), GARRERIASqlID.AND_STATUS_USER_ACTIVE));

                DataRow[] drCheck = tb.Select(GARRERIASqlID.WHERE_EMPLOYEE_ID_IN_DR + Functions.PopulateString(list_check));
                DataRow[] drApproval = tb.Select(GARRERIASqlID.WHERE_EMPLOYEE_ID_IN_DR + Functions.PopulateString(list_approval));

                TemplateHtm templateHtm;
                // For this first group of templates, the mail moves forward along the check chain.
                // The current user must be in list_check, and the mail goes to the next checker,
                // or to every approver when the current user is the last checker.
                if (TemplateId == GARRERIAVariableApp.TEMPLATE_ID_APPROVE_KPI 
                    || TemplateId == GARRERIAVariableApp.TEMPLATE_ID_NEW_KPI 
                    || TemplateId == GARRERIAVariableApp.TEMPLATE_ID_NEW_SYNTHESIS)
                {
                    // Example: with list_check E2,E3,E5 and current user E3, index is 1 and the
                    // mail goes to E5. With user E5, index 2 plus one equals the count of 3, so it
                    // goes to all rows in drApproval. The split uses commas only and does not
                    // trim, so ids must match exactly.
                    string[] a = list_check.Split(',');
                    int index = Array.IndexOf(a, GarreriaMain.UserInfo.EmployeeId);
                    if (index != -1)
                    {
                        // A single-entry list always gives index 0, so the first test is a case
                        // where the user is also the last checker.
                        if (a.Count() == 1 || (index + 1) == a.Count())
                        {
                            foreach (DataRow dr in drApproval)
                            {
                                sendto = sendto +
                                         (string.IsNullOrEmpty(sendto)
                                             ? dr[GARRERIAFrameworkMain.E_MAIL].ToString()
                                             : GARRERIAVariableApp.SEPARATOR_MAIL + dr[GARRERIAFrameworkMain.E_MAIL].ToString());
                            }
                        }
                        else
                        {
                            // Only the first active match for the next checker is used; if that
                            // checker has no active user row, sendto stays empty.
                            DataRow[] dr1 = tb.Select(string.Concat(GARRERIASqlID.WHERE_EMPLOYEE_ID_C, a[index + 1],
                                                                    GARRERIASqlID.AND_STATUS_USER_ACTIVE));
                            if (dr1.Length != 0)
                                sendto = sendto +
                                         (string.IsNullOrEmpty(sendto)
                                             ? dr1[0][GARRERIAFrameworkMain.E_MAIL].ToString()
                                             : GARRERIAVariableApp.SEPARATOR_MAIL +
                                               dr1[0][GARRERIAFrameworkMain.E_MAIL].ToString());

                        }
                    }
                    else
                    {
                        // When the current user is not a checker, log true records it and goes on
                        // with sendto still empty. Log false throws, and the catch below wraps
                        // that message again with the mail details.
                        if (log)
                        {
                            Error_Log.Logging(GarreriaMain, GARRERIAPrgInfo.EVALUATION_EMPLOYEE_INPUT_KPI,
                                              Row[GARRERIAFrameworkMain.CREATE_USER].ToString(),
                                              GARRERIAVariableApp.MAIL_LOG_NOT_IN_CHECK_LIST);
                        }
                        else
                        {
                            throw new Exception(GARRERIAVariableApp.MAIL_LOG_NOT_IN_CHECK_LIST);
                        }
                    }
                    string str = GARRERIAVariableApp.SEPARATOR_MAIL;
                    // Removes repeated and empty addresses by splitting on commas, keeping
                    // distinct values in first-seen order and rejoining with SEPARATOR_MAIL.
                    // Example: a,b,a, becomes a and b joined by the separator.
                    sendto = string.Join(str,
                                         sendto.Split(new char[] { ',' })
                                             .ToList()
                                             .Distinct()
                                             .ToArray()
                                             .Where(x => !string.IsNullOrEmpty(x)));

                }
                else if (TemplateId == GARRERIAVariableApp.TEMPLATE_ID_GROUP_KPI 
                    || TemplateId == GARRERIAVariableApp.TEMPLATE_ID_GROUP_SYNTHESIS 
                    || TemplateId == GARRERIAVariableApp.TEMPLATE_ID_APPROVE_SYNTHESIS 
                    || TemplateId == GARRERIAVariableApp.TEMPLATE_ID_GROUP_KPI1 
                    || TemplateId == GARRERIAVariableApp.TEMPLATE_ID_GROUP_SYNTHESIS1 
                    || TemplateId == GARRERIAVariableApp.TEMPLATE_ID_APPROVE_SYNTHESIS1)
                {
                    // For this second group of templates, the mail goes to the reviewed employee
                    // with all checkers copied, and approvers are left out. Any TemplateId in
                    // neither group reaches the sending step with both lists empty.
                    if (drCc.Length != 0)
                        sendto = sendto +
                                 (string.IsNullOrEmpty(sendto)
                                     ? drCc[0][GARRERIAFrameworkMain.E_MAIL].ToString()
                                     : GARRERIAVariableApp.SEPARATOR_MAIL + drCc[0][GARRERIAFrameworkMain.E_MAIL].ToString());
                    foreach (DataRow dr in drCheck)
                    {
                        sendcc = sendcc +
                                 (string.IsNullOrEmpty(sendcc)
                                     ? dr[GARRERIAFrameworkMain.E_MAIL].ToString()
                                     : GARRERIAVariableApp.SEPARATOR_MAIL + dr[GARRERIAFrameworkMain.E_MAIL].ToString());
                    }
                    string str = GARRERIAVariableApp.SEPARATOR_MAIL;
                    sendto = string.Join(str,
                                         sendto.Split(new char[] { ',' })
                                             .ToList()
                                             .Distinct()
                                             .ToArray()
                                             .Where(x => !string.IsNullOrEmpty(x)));

                    // The copy list is cleaned the same way as sendto: duplicates and empty
                    // entries are dropped before rejoining.
                    str = GARRERIAVariableApp.SEPARATOR_MAIL;
                    sendcc = string.Join(str,
                                         sendcc.Split(new char[] { ',' })
                                             .ToList()
                                             .Distinct()
                                             .ToArray()
                                             .Where(x => !string.IsNullOrEmpty(x)));
                }
                // The template object is built from the row's EMPLOYEE_KPI_ID. GetHtml is called
                // first, then the subject and body are bound from its mDataSet, mtitle and
                // mContent.
                templateHtm = new Rpt_Evaluation_Email(GarreriaMain, Row[GARRERIAFrameworkMain.EMPLOYEE_KPI_ID].ToString());
                templateHtm.GetHtml(string.Empty, TemplateId);
                subject = templateHtm.bindTitle(templateHtm.mDataSet, templateHtm.mtitle);
                content = templateHtm.bindSource(templateHtm.mDataSet, templateHtm.mContent);
                // sendto is passed both to the constructor and to list_to, and list_cc carries the
                // cleaned copy list.
                var Send_Mail = new Sys_SendMail(GarreriaMain, sendto, subject, content) {list_to = sendto, list_cc = sendcc};
                // The flag passed is whether PartnerShipManagement.Not_Edit is non-zero. A false
                // result becomes either a log entry or an exception naming the recipients, copies
                // and subject.
                bool check = Send_Mail.Send_Mail(PartnerShipManagement.Not_Edit != 0);
                if (check == false)
                {
                    if (log)
                    {
                        Error_Log.Logging(GarreriaMain, GARRERIAPrgInfo.EVALUATION_EMPLOYEE_INPUT_KPI,
                                          Row[GARRERIAFrameworkMain.CREATE_USER].ToString(),
                                          string.Concat(GARRERIAVariableApp.MAIL_LOG_SEND_TO, sendto, GARRERIAVariableApp.MAIL_LOG_CC, sendcc,
                                                        GARRERIAVariableApp.MAIL_LOG_SUBJECT, subject, GARRERIAVariableApp.MAIL_LOG_FAILED));
                    }
                    else
                    {
                        // This throw is inside the try, so the catch below catches it and throws a
                        // new exception whose message repeats the details, followed by
                        // MAIL_LOG_ERROR and this message.
                        throw new Exception(string.Concat(GARRERIAVariableApp.MAIL_LOG_SEND_TO, sendto, GARRERIAVariableApp.MAIL_LOG_CC, sendcc,
                                                          GARRERIAVariableApp.MAIL_LOG_SUBJECT, subject, GARRERIAVariableApp.MAIL_LOG_FAILED));
                    }

                }
            }
            catch (Exception ex)
            {
                // Catches everything from the try, including the exceptions thrown above when log
                // is false. The new exception carries only a built message, without the caught
                // exception as its inner exception.
                if (log)
                {
                    Error_Log.Logging(GarreriaMain, GARRERIAPrgInfo.EVALUATION_EMPLOYEE_INPUT_KPI,
                                      Row[GARRERIAFrameworkMain.CREATE_USER].ToString(),
                                      string.Concat(GARRERIAVariableApp.MAIL_LOG_SEND_TO, sendto, GARRERIAVariableApp.MAIL_LOG_CC, sendcc,
                                                    GARRERIAVariableApp.MAIL_LOG_SUBJECT, subject, GARRERIAVariableApp.MAIL_LOG_ERROR, ex.Message));
                }
                else
                {
                    throw new Exception(string.Concat(GARRERIAVariableApp.MAIL_LOG_SEND_TO, sendto, GARRERIAVariableApp.MAIL_LOG_CC, sendcc,
                                                      GARRERIAVariableApp.MAIL_LOG_SUBJECT, subject, GARRERIAVariableApp.MAIL_LOG_ERROR, ex.Message));
                }
            }
        }
        #endregion    
    }
}
