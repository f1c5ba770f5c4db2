/*
 * Manages salary payroll rows for the HRM module through the ObjectBase data-object pattern.
 * Constructors optionally load data and always register the column list. LoadData and
 * LoadDataByPrKey fill the shared DataSet from the payroll view, and LoadOtherDm attaches lookup
 * tables. AddNew and CopyData create draft rows whose defaults come from the filter properties,
 * the current user and GetEmp_Assign. The filter properties (Day_Start, Day_End, TimeKeepingType,
 * PrOrgId) must be set before loading or adding rows, because every query and new row reads them
 * at call time.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Tools;

#endregion

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Sa_Payroll : ObjectBase
    {
        #region Propeties

        /// <summary>
        /// Start and end of the date filter. Both default to today, so an unconfigured load only
        /// returns rows created in that window, and AddNew stamps these values onto each new row.
        /// </summary>
        private DateTime d_Day_Start = DateTime.Today;
        private DateTime d_Day_End = DateTime.Today;
        /// <summary>
        /// Public and defaulting to the class name. GetEmp_Assign uses it as the Job_Tran filter on
        /// View_Job_Assign, and AddNew and CopyData write it into rows. Changing it therefore
        /// changes which assignment row is looked up.
        /// </summary>
        public string Job_Tran = nameof(Pr_Sa_Payroll);

        private string m_ItemId = string.Empty;
        /// <summary>
        /// Optional filter. When it is empty, no TimeKeepingType clause is added and SetRole falls
        /// back to the fixed payroll permission.
        /// </summary>
        private string m_TimeKeepingType = string.Empty;
        /// <summary>
        /// Optional organization filter, held as a string. When it is non-empty, it narrows loads
        /// and copies, presets pr_org_id on new rows and relaxes the Employee_ID check in
        /// CheckBusinessRules.
        /// </summary>
        private string m_PrOrgId = string.Empty;
        private string m_ShiftId = string.Empty;

        /// <summary>
        ///     Date interv: From
        /// </summary>
        public DateTime Day_Start
        {
            get => d_Day_Start;
            set => d_Day_Start = value;
        }

        /// <summary>
        ///     Date interv: To
        /// </summary>
        public DateTime Day_End
        {
            get => d_Day_End;
            set => d_Day_End = value;
        }

        /// <summary>
        ///     ItemId
        /// </summary>
        public string ItemId
        {
            get => m_ItemId;
            set => m_ItemId = value;
        }

        /// <summary>
        ///     TimeKeepingType
        /// </summary>
        public string TimeKeepingType
        {
            get => m_TimeKeepingType;
            set => m_TimeKeepingType = value;
        }

        /// <summary>
        ///     Pr_org_id
        /// </summary>
        public string PrOrgId
        {
            get => m_PrOrgId;
            set => m_PrOrgId = value;
        }

        /// <summary>
        ///     Shift
        /// </summary>
        public string ShiftId
        {
            get => m_ShiftId;
            set => m_ShiftId = value;
        }

        #endregion

        #region Constructors and Destructor

        /// <summary>
        ///     Constructor and init fields.
        /// </summary>
        public Pr_Sa_Payroll(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, nameof(Pr_Sa_Payroll))
        {
            // A false isempty loads the filtered data. LoadFields runs either way, so the column
            // metadata exists even for an unloaded object.
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        ///     Constructor and init fields. Not Empty Data
        /// </summary>
        /// <param name="ftsmain"></param>
        public Pr_Sa_Payroll(GARRERIAMain ftsmain) : base(ftsmain, nameof(Pr_Sa_Payroll))
        {
            // Always loads with the current filter values, which at construction are today's date
            // and empty type and organization.
            LoadData();
            LoadFields();
        }

        /// <summary>
        ///     Constructor and init fields.
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isEmpty"></param>
        /// <param name="NoDanhmuc"></param>
        public Pr_Sa_Payroll(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, nameof(Pr_Sa_Payroll),
            NoDanhmuc)
        {
            // Unlike the two-argument constructor, this one loads only when the flag is true.
            // NoDanhmuc is passed through to the base constructor.
            if (isEmpty) LoadData();
            LoadFields();
        }

        #endregion

        #region Protected Methods & functions

        /// <summary>
        ///     Field list of the table
        /// </summary>
        /// <returns></returns>
        public override void LoadFields()
        {
            // Registers each table column with its DbType. Item_id, Employee_ID, pr_org_id, CV_ID
            // and the *_By columns are declared as Guid, and the rest as strings or dates. The
            // table's rows are expected to carry all of these names, since AddNew and CopyData
            // index them directly.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Item_id, DbType.Guid, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ItemName, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.TimeKeepingType, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Employee_ID, DbType.Guid),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.EmployeeCode, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.pr_org_id, DbType.Guid),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Day_Start, DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Day_End, DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Created_By, DbType.Guid),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Modified_By, DbType.Guid),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Created_date, DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Modified_date, DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Created_Full_Name, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Modified_Full_Name, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute01, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute02, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute03, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute04, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute05, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute06, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute07, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute08, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute09, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute10, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute11, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute12, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute13, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute14, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute15, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute16, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute17, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute18, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute19, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute20, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute21, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute22, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute23, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute24, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute25, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute26, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Attribute27, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ItemAttribute01, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ItemAttribute02, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ItemAttribute03, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ItemAttribute04, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ItemAttribute05, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ItemAttribute06, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ItemAttribute07, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ItemAttribute08, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ItemAttribute09, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.AttachFile, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.HtmlContent, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.PersonalNotes, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Approved_By, DbType.Guid),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Job_Tran, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Job_Status, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Approved_Date, DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Approved_Desc, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Checked_By, DbType.Guid),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Checked_Date, DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.CV_ID, DbType.Guid),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.CV_Code, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.Checked_Desc, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.ApprovedComment, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.CheckedComment, DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.AttachFileList, DbType.String)
            };
            // Item_id is the only column listed here. It is also the column AddNew fills and
            // CopyData preserves as the new row's key.
            ExcludedFieldList = Constant.Item_id;
        }

        /// <summary>
        ///     Generate Security : Users have the the role.
        /// </summary>
        public override void SetRole()
        {
            // IsNullOrEmpty is used here, so a null type also selects the fixed CRUD_PR_SA_PAYROLL
            // function. Any other value builds a dynamic CRUD permission whose key and parent key
            // are the type appended to the two prefix constants. For example, type "X" gives
            // Constant.IsDynamicPermission + "X" under Constant.ParentIsDynamicPermission + "X".
            if (string.IsNullOrEmpty(TimeKeepingType))
                mMIRORIAFunction = new MIRORIAFunction(GARRERIA.Global.Security.MIRORIAFunctionCollection.CRUD_PR_SA_PAYROLL);
            else
                mMIRORIAFunction = new MIRORIAFunction(
                    new GARRERIA.Global.Security.MIRORIAFunction(
                        Constant.IsDynamicPermission + TimeKeepingType,
                        "Salary payroll",
                        GARRERIA.Global.Security.ProjectList.HRM, GARRERIA.Global.Security.ModuleList.SHARE,
                        GARRERIA.Global.Security.MIRORIAFunctionType.TYPE_CRUD,
                        Constant.ParentIsDynamicPermission + TimeKeepingType
                    )
                );
        }

        /// <summary>
        ///     Base select query of the table
        /// </summary>
        /// <returns></returns>
        private string GetSqlSelectFromTable()
        {
            // Every select goes through the view named "View_" plus TableName, aliased as "a" so
            // the filters can refer to a.column.
            return "SELECT * FROM [dbo].[View_" + TableName + "] a";
        }

        #endregion

        #region Methods & functions

        /// <summary>
        ///     For overiding loaddata of parrent class
        /// </summary>
        public override void LoadData()
        {
            // "WHERE (1 = 1)" lets each optional filter be appended uniformly with " AND ...".
            var v_sql = GetSqlSelectFromTable() + " WHERE (1 = 1)";
            // The comparison is with string.Empty rather than IsNullOrEmpty, so a null type is
            // treated as set here and adds the clause with a null parameter.
            if (TimeKeepingType != string.Empty)
                v_sql = v_sql + " AND (a.TimeKeepingType = @TimeKeepingType)";
            if (PrOrgId != string.Empty) v_sql = v_sql + " AND (a.pr_org_id = @pr_org_id)";
            // The date range is inclusive on both ends. The result is also restricted to
            // organizations in the user's access list, which is passed as a table-valued parameter
            // queried through its Ref_Id column.
            v_sql = v_sql +
                    " AND (a.Created_date <= @Day_End) AND (a.Created_date >= @Day_Start) AND (a.pr_org_id IN (SELECT [Ref_Id] FROM @ListOrgAccess))";

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(v_sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Constant.Day_Start, DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Constant.Day_End, DbType.DateTime, Day_End);
            // DbType.Object carries the whole ListOrganizationID value as the @ListOrgAccess
            // parameter used in the IN subquery above.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Constant.ListOrgAccess, DbType.Object,
                GARRERIAMain.UserInfo.ListOrganizationID);
            // These parameters are added under the same conditions that appended their clauses, so
            // the SQL text and the parameter set stay in step.
            if (TimeKeepingType != string.Empty)
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Constant.TimeKeepingType, DbType.String, TimeKeepingType);
            // pr_org_id is declared Guid in LoadFields but is sent here as a string, so PrOrgId
            // must be text the database can convert to the column type.
            if (PrOrgId != string.Empty)
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Constant.pr_org_id, DbType.String, PrOrgId);

            // Clears the previous rows before the fill into the same named table, then rebinds
            // DataTable to the DataSet's table of that name.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The lookup tables are attached after every reload, and LoadOtherDm skips any that
            // are already present.
            LoadOtherDm();
        }

        /// <summary>
        ///     Empty table
        /// </summary>
        public override void LoadEmptyData()
        {
            // "WHERE (1 = 0)" returns no rows but still yields the view's column schema, giving an
            // empty table ready for AddNew.
            var v_sql = GetSqlSelectFromTable() + " WHERE (1 = 0)";
            var objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(v_sql);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        /// <summary>
        ///     Local DM
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is added only when no table of that name exists yet.
            // DataSet.Tables.Add would throw on a duplicate name, so repeated loads stay safe.
            if (DataSet.Tables.IndexOf(Constant.Pr_Hr_Organization) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

            if (DataSet.Tables.IndexOf(Constant.Dm_Organization) < 0)
                DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());

            // The employee and CV assessment lookups are loaded through TableManager with the
            // dm_hr and None arguments, not copied from GARRERIAMain.
            if (DataSet.Tables.IndexOf(Constant.Hr_Employee) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constant.Hr_Employee, Constant.dm_hr, Constant.None);

            if (DataSet.Tables.IndexOf(Constant.Dm_CV_Assessment) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constant.Dm_CV_Assessment, Constant.dm_hr,
                    Constant.None);
        }

        /// <summary>
        ///     Create new row
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // Builds on the base row, whose Item_id is already set, since CopyData reads it back
            // as a Guid. The row then takes the current filter dates, the current user as
            // Approved_By and the user's employee id.
            var newRow = base.AddNew();
            newRow[Constant.Day_Start] = Day_Start;
            newRow[Constant.Day_End] = Day_End;
            newRow[Constant.Approved_By] = GARRERIAMain.UserInfo.UserID;
            newRow[Constant.Employee_ID] = GARRERIAMain.UserInfo.EmployeeId;

            // pr_org_id is set only when an organization filter exists. TimeKeepingType is always
            // written, even when empty, and every new row starts in DRAFT status.
            if (PrOrgId != string.Empty) newRow[Constant.pr_org_id] = PrOrgId;
            newRow[Constant.TimeKeepingType] = TimeKeepingType;
            newRow[Constant.Job_Status] = Job_Tran_Status.DRAFT;

            // Runs two queries for each new row. Job_Tran, CV_ID and CV_Code are filled only when
            // the permission function returned at least one row; otherwise they keep their
            // defaults.
            var hr_Temp = GetEmp_Assign();
            if (hr_Temp.Tables[Constant.Emp_Assign].Rows.Count > 0)
            {
                var drMaPhong = hr_Temp.Tables[Constant.Emp_Assign].Rows[0];
                newRow[Constant.Job_Tran] = Job_Tran;
                newRow[Constant.CV_ID] = drMaPhong[Constant.CV_ID];
                newRow[Constant.CV_Code] = drMaPhong[Constant.CV_Code];
            }

            // Ends the edit so the assigned values are committed to the row before it is returned.
            newRow.EndEdit();
            return newRow;
        }

        /// <summary>
        ///     Check data before saving ...
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // rowIndex advances for deleted rows too, so the index in an exception matches the
            // row's position in DataTable.Rows.
            var rowIndex = Constant.Rows_zero;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // EmployeeCode is always required on rows that are not deleted.
                    // Whitespace-only values count as empty because of Trim.
                    if (dr[Constant.EmployeeCode].ToString().Trim() == string.Empty)
                        throw new GARRERIAException(GARRERIAError.EMPTY_DATA, Constant.EmployeeCode, rowIndex,
                            nameof(Pr_Sa_Payroll));

                    // A missing Employee_ID is rejected only when no organization filter is set.
                    // With PrOrgId set, a row may have a code but no employee id.
                    if (dr[Constant.Employee_ID].ToString().Trim() == string.Empty)
                        if (PrOrgId == string.Empty)
                            throw new GARRERIAException(GARRERIAError.EMPTY_DATA, Constant.Employee_ID,
                                rowIndex, nameof(Pr_Sa_Payroll));
                }

                rowIndex += Constant.One;
            }
        }

        /// <summary>
        ///     Copy
        /// </summary>
        public bool CopyData(DateTime dayStart, DateTime dayEnd)
        {
            try
            {
                // Reads source rows from the given range rather than Day_Start and Day_End, with
                // the same optional organization and type filters as LoadData. This query has no
                // organization-access restriction.
                string select =
                    "SELECT * FROM [dbo].[View_Pr_Sa_Payroll] a WHERE (a.Created_date >= @Day_Start) AND (a.Created_date <= @Day_End)";
                if (PrOrgId != string.Empty) select = select + " AND (a.pr_org_id = @pr_org_id)";
                if (TimeKeepingType != string.Empty)
                    select = select + " AND (a.TimeKeepingType = @TimeKeepingType)";
                var objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(select);
                GARRERIAMain.DbMain.AddInParameter(objCommand, Constant.Day_Start, DbType.DateTime, dayStart);
                GARRERIAMain.DbMain.AddInParameter(objCommand, Constant.Day_End, DbType.DateTime, dayEnd);
                if (PrOrgId != string.Empty)
                    GARRERIAMain.DbMain.AddInParameter(objCommand, Constant.pr_org_id, DbType.String, PrOrgId);
                if (TimeKeepingType != string.Empty)
                    GARRERIAMain.DbMain.AddInParameter(objCommand, Constant.TimeKeepingType, DbType.String,
                        TimeKeepingType);
                // DeleteAll runs before the copy whenever a table exists, so the copied rows
                // replace whatever was loaded.
                if (DataTable != null) DeleteAll();
                var dtCopy = GARRERIAMain.DbMain.LoadDataTable(objCommand, "Copy");
                if (dtCopy.Rows.Count > Constant.Rows_zero)
                {
                    foreach (DataRow drNew in dtCopy.Rows)
                    {
                        // Each source row first gets a fresh row from AddNew, so defaults and a
                        // new Item_id are produced, and then is overwritten.
                        var newRow = AddNew();
                        var g_newItem_id = (Guid)newRow[Constant.Item_id];
                        // ItemArray is assigned by position, so the copy is correct only when the
                        // source view's column order matches DataTable's. The cloned array also
                        // replaces the Item_id, which is why the saved id is restored next.
                        newRow.ItemArray = (object[])drNew.ItemArray.Clone();
                        newRow[Constant.Item_id] = g_newItem_id; //Assign new id
                        // After copying, the dates are reset to the current filter period and the
                        // status to DRAFT. For example, rows from last month's range become drafts
                        // dated Day_Start..Day_End.
                        newRow[Constant.Day_Start] = Day_Start;
                        newRow[Constant.Day_End] = Day_End;
                        newRow[Constant.Job_Status] = Job_Tran_Status.DRAFT;

                        // The assignment lookup repeats here because the ItemArray copy overwrote
                        // the Job_Tran and CV values set inside AddNew.
                        var hr_Temp = GetEmp_Assign();
                        if (hr_Temp.Tables[Constant.Emp_Assign].Rows.Count > 0)
                        {
                            var drMaPhong = hr_Temp.Tables[Constant.Emp_Assign].Rows[0];
                            newRow[Constant.Job_Tran] = Job_Tran;
                            newRow[Constant.CV_ID] = drMaPhong[Constant.CV_ID];
                            newRow[Constant.CV_Code] = drMaPhong[Constant.CV_Code];
                        }

                        newRow.EndEdit();
                    }
                }
            }
            catch (Exception throwException)
            {
                throw throwException;
            }

            // Returns true whenever no exception is raised, including when the source range has no
            // rows.
            return true;
        }

        /// <summary>
        ///     Get by key
        /// </summary>
        /// <param name="PR_KEY"></param>
        public void LoadDataByPrKey(string PR_KEY)
        {
            var id = PR_KEY;
            // Splits the key on the character cast from 200. A single key with no separator gives
            // one element, and an empty string gives one empty element.
            var list_item_id = id.Split((char)200).ToList();

            var listID = string.Empty;

            // Builds one placeholder per key, with a comma after all but the last. For example,
            // three keys give "@Key0,@Key1,@Key2".
            for (var i = 0; i < list_item_id.Count(); i++)
                if (i + 1 == list_item_id.Count())
                    listID = listID + "@Key" + i;
                else listID = listID + "@Key" + i + ",";

            // Only rows whose Job_Status is APPROVED are returned, so keys of draft or checked
            // rows yield nothing.
            var select = string.Concat(new[]
            {
                GetSqlSelectFromTable(),
                " WHERE a.Item_id IN (",
                listID,
                ") AND a.Job_Status = '",
                Job_Tran_Status.APPROVED,
                "'"
            });
            var objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(select);
            // Parameter names must match the placeholders above. Each key is sent as a string, and
            // the lookup tables are not reloaded here.
            for (var i = 0; i < list_item_id.Count(); i++)
                GARRERIAMain.DbMain.AddInParameter(objCommand, "Key" + i, DbType.String, list_item_id[i]);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns a DataSet holding one table, named by Constant.Emp_Assign, that contains the
        /// current employee's assignment rows. AddNew and CopyData read only its first row's CV_ID
        /// and CV_Code.
        /// </summary>
        private DataSet GetEmp_Assign()
        {
            var dsTemp = new DataSet();

            //1. Get data current
            var selecntCurrent = "SELECT top 1 * FROM [dbo].[View_Job_Assign] a WHERE (a.Job_Tran = @Job_Tran)";
            var objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(selecntCurrent);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Constant.Job_Tran, DbType.String, Job_Tran);
            // TOP 1 means dtToLock holds at most one row, the first assignment whose Job_Tran
            // equals this object's Job_Tran.
            var dtToLock = GARRERIAMain.DbMain.LoadDataTable(objCommand, Table_TMP.Emp_Assign);

            // Calls the attendance-permission function for the current employee and today, and
            // keeps rows whose CV_Code or re_Code contains "PGD".
            var selectCurretn = string.Concat(new[]
            {
                "SELECT * FROM [dbo].[fn_JobAssignAttendancePermition](",
                GARRERIAMain.BuildParameterName(Constant.Employee_ID),
                ", ",
                GARRERIAMain.BuildParameterName(Constant.Date),
                ") a WHERE (CV_Code like '%PGD%' or re_Code like '%PGD%')"
            });

            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(selectCurretn);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Constant.Employee_ID, DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Constant.Date, DbType.DateTime, DateTime.Today);
            var dtNew = GARRERIAMain.DbMain.LoadDataTable(objCommand, Constant.Emp_Assign);
            // If the assignment row is of type '::P' and CHECKED, and the function returned rows,
            // its laborer CV id and code override the first row. The code is written into
            // OrgB_CV_ID, not CV_Code.
            var row = dtToLock.Select("OrgTypeDesc = '::P' AND Job_Status = '" + Job_Tran_Status.CHECKED + "'");
            if (row.Length != Constant.Is_zero)
                if (dtNew.Rows.Count > Constant.Rows_zero)
                {
                    dtNew.Rows[Constant.Rows_zero][Constant.CV_ID] =
                        row[Constant.Is_zero][Constant.Laborer_CV_ID];
                    dtNew.Rows[Constant.Rows_zero][Constant.OrgB_CV_ID] =
                        row[Constant.Is_zero][Constant.Laborer_CV_Code];
                }

            // dtCopy is the same table instance as dtToLock, not a copy, so the select below runs
            // on the same single row.
            var dtCopy = dtToLock;
            var cd = string.Concat(new[]
            {
                "OrgTypeDesc = '::M' AND (Job_Status = '",
                Job_Tran_Status.ACCEPT,
                "' OR Job_Status = '",
                Job_Tran_Status.APPROVED,
                "')"
            });
            // Because dtToLock holds at most one row with one OrgTypeDesc, at most one of the
            // '::P' and '::M' overrides can apply.
            row = dtCopy.Select(cd);

            if (row.Length != Constant.Is_zero)
                if (dtNew.Rows.Count > Constant.Rows_zero)
                {
                    // For an '::M' assignment that is ACCEPT or APPROVED, the first row's CV_ID
                    // comes from the laborer CV id and OrgB_CV_Code from the laborer code. CV_Code
                    // itself is left as the function returned it.
                    dtNew.Rows[Constant.Rows_zero][Constant.CV_ID] = row[Constant.Is_zero][Constant.Laborer_CV_ID];
                    dtNew.Rows[Constant.Rows_zero][Constant.OrgB_CV_Code] =
                        row[Constant.Is_zero][Constant.Laborer_CV_Code];
                }

            // Only dtNew is returned. dtToLock serves only as the source of the overrides.
            dsTemp.Tables.Add(dtNew);
            return dsTemp;
        }

        #endregion
    }
}
