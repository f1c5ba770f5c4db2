/*
 * Loads, shapes and supplies lookups for asset assignment records, the rows of As_Asset_Position
 * joined to employee, asset, department, organization, workflow, transfer and attendance data,
 * held in the DataSet owned by ObjectBase. LoadFields declares the column list, and LoadData
 * builds one SQL text, applies the public filter fields and the base Condittion to it, and fills
 * the table named by TableName. LoadOtherDm then adds each missing lookup table to the same
 * DataSet and sets default values on the properties from system variables. LoadEmptyData and
 * LoadDataByID refill the same table and then call LoadOtherDm. Most constructors run LoadData at
 * once, so filters set afterwards take effect only when LoadData is called again.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using System.Data.OleDb;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
namespace GARRERIA.HRMBusiness.ASM
{
    public partial class As_Asset_PositionManager : ObjectBase
    {
        #region Define
        /// <summary>
        /// When not empty, LoadData limits rows to this organization through
        /// Functions.AddQueryCondition on a.Organization_ID.
        /// </summary>
        public string InitOrganization;
        /// <summary>
        /// Although named as an asset number, Assets_No is applied by LoadData as a condition on
        /// the a.Assets_ID column.
        /// </summary>
        public string Assets_No = string.Empty,View_Position=string.Empty;
        /// <summary>
        /// Nhóm tài sản
        /// </summary>
        public string Assets_Group_Id = string.Empty;
        /// <summary>
        /// Loại tài sản
        /// </summary>
        public string Assets_Type_Id = string.Empty;               
        /// <summary>
        /// StartDate and EndDate both hold the current date at construction.
        /// </summary>
        public DateTime StartDate = System.DateTime.Today;
        public DateTime EndDate = System.DateTime.Today;
        #endregion
        #region Constructors

        /// <summary>
        /// Declares no filters, so LoadData runs first with only the base setup and then LoadFields
        /// declares the columns.
        /// </summary>
        public As_Asset_PositionManager(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIAListName.AS_ASSET_POSITION)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs and only the column list is built, which leaves room to
        /// set filters before calling LoadData.
        /// </summary>
        public As_Asset_PositionManager(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIAListName.AS_ASSET_POSITION)
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Same as the isempty constructor, but also hands nodanhmuc to the base; LoadOtherDm reads
        /// it as NoDanhmuc and skips all lookup tables when it is true.
        /// </summary>
        public As_Asset_PositionManager(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, GARRERIAListName.AS_ASSET_POSITION, nodanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Here LoadFields runs before LoadData, the reverse of the first constructor's order.
        /// </summary>
        public As_Asset_PositionManager(GARRERIAMain ftsmain, string Condittion)
            : base(ftsmain, GARRERIAListName.AS_ASSET_POSITION, Condittion)
        {
            // Stores the caller's condition in the base member that LoadData merges into the query
            // text.
            if (Condittion != string.Empty || Condittion != null) this.Condittion = Condittion;
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds under the given table name; no query runs, only
        /// the column list is built.
        /// </summary>
        public As_Asset_PositionManager(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GARRERIAListName.AS_ASSET_POSITION)
        {

            this.LoadFields();
        }

        #endregion

        /// <summary>
        /// Set in LoadOtherDm from the USER.ORGANIZATION.ID system variable, or empty when that
        /// variable is missing.
        /// </summary>
        private string mPr_Organization_Id = string.Empty;

        public string Pr_Organization_Id
        {
            get { return mPr_Organization_Id; }
            set { mPr_Organization_Id = value; }
        }

        /// <summary>
        /// Set in LoadOtherDm from the USER.EMPLOYEE.ID system variable, or empty when that
        /// variable is missing.
        /// </summary>
        private string mEmployee_ID_Manager = string.Empty;

        public string Employee_ID_Manager
        {
            get { return mEmployee_ID_Manager; }
            set { mEmployee_ID_Manager = value; }
        }

        /// <summary>
        /// LoadOtherDm sets this to AssetTransaction_Type_List.BY_MONTH each time it runs.
        /// </summary>
        private string mDepreciationMethod = string.Empty;

        public string DepreciationMethod
        {
            get { return mDepreciationMethod; }
            set { mDepreciationMethod = value; }
        }


        /// <summary>
        /// LoadOtherDm sets this to Origin_Price_Type.Price_Type_Bugdet each time it runs.
        /// </summary>
        private string mOrigin_Price_Type = string.Empty;

        public string Origin_Price_Type
        {
            get { return mOrigin_Price_Type; }
            set { mOrigin_Price_Type = value; }
        }

        /// <summary>
        /// Filled by LoadOtherDm from As_Asset_Position.Asset_Status_Id_Use; stays empty if that
        /// lookup throws.
        /// </summary>
        private string mAsset_Status_Id = string.Empty;

        public string Asset_Status_Id
        {
            get { return mAsset_Status_Id; }
            set { mAsset_Status_Id = value; }
        }

        /// <summary>
        /// Filled by LoadOtherDm from As_Asset_Position.Asset_Source_Id_Use; stays empty if that
        /// lookup throws.
        /// </summary>
        private string mAsset_Source_Id = string.Empty;

        public string Asset_Source_Id
        {
            get { return mAsset_Source_Id; }
            set { mAsset_Source_Id = value; }
        }
        /// <summary>
        /// Loại phân bổ tài sản
        /// </summary>
        private string mAsset_Class_Id = string.Empty;

        /// <summary>
        /// Filled by LoadOtherDm from As_Asset_Position.Asset_Class_Id_Use; stays empty if that
        /// lookup throws.
        /// </summary>
        public string Asset_Class_Id
        {
            get { return mAsset_Class_Id; }
            set { mAsset_Class_Id = value; }
        }       

        /// <summary>
        /// Unlike the public field Assets_Type_Id, which filters LoadData, this one only takes the
        /// default from As_Asset_Position.Assets_Type_Id_Use.
        /// </summary>
        private string mAsset_Type_Id = string.Empty;
        /// <summary>
        /// Loại tài sản
        /// </summary>
        public string Asset_Type_Id
        {
            get { return mAsset_Type_Id; }
            set { mAsset_Type_Id = value; }
        }

        /// <summary>
        /// Unlike the public field Assets_Group_Id, which filters LoadData, this one only takes the
        /// default from As_Asset_Position.Assets_Group_Id_Use.
        /// </summary>
        private string mAsset_Group_Id = string.Empty;
        /// <summary>
        /// Nhóm tài sản
        /// </summary>
        public string Asset_Group_Id
        {
            get { return mAsset_Group_Id; }
            set { mAsset_Group_Id = value; }
        }
        /// <summary>
        /// Cấu trúc dữ liệu của bảng
        /// </summary>
        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again replaces the column
            // list instead of adding duplicates.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Each entry asks the field manager for the metadata of one column of this table,
            // giving its name, its DbType and true as the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Year_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Month_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Year_Month", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Shared_Percent", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Create", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Update", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Staff_Create", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Staff_Update", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HO_ACCEPT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HO_ACCEPT_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HO_ACCEPT_STAFF", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HRM_ACCEPT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HRM_ACCEPT_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HRM_ACCEPT_STAFF", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MA_QR", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Condition_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Day_Return", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Days_Number", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Debit_Account_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Controll_Account_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Credit_Account_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TransCategory_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODEL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERI", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_TASK_HRM", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_TASK_HO", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_MONEY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_INCLUDE_VAT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PositionApplyDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUARANTEE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUARANTEE_STAFF", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PositionStartDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PositionEndDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Loss", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRICE_INCLUDE_VAT", DbType.Decimal, true));

            // The fields from here on are asset classification, pricing and name columns stored on
            // the position row itself.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Class_Allocation_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Group_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Source_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Method_Allocation_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Type_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Status_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BUY_UNIT_PRICE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REAL_UNIT_PRICE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORIGINAL_COST", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE_JOB", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE_STAFF", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENT_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PA_STAFF", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PA_DATE", DbType.DateTime, true));
            // ID is named as the excluded field; it is also the column LoadData makes the primary
            // key.
            ExcludedFieldList = "ID";
        }

        public override void LoadData()
        {
            string sql = string.Empty;

            // Every join is a LEFT JOIN, so each position row is kept even without a match, but a
            // join with several matches, such as rt or j, repeats the row once per match;
            // Select_Item, GUID_FILE, Break_Date and STATUS_TRANSFER_NAME are constant columns.
            // ATTENDANCE_DATE joins the latest and earliest morning Shower_Time in the date range
            // with a bar, latest first; with no matching rows both aggregates are NULL, each side
            // becomes empty and the value is just "|". The @CONDITION@ token sits before ORDER BY
            // so any condition lands inside the WHERE part.
            sql = @"SELECT a.*, 
                            b.EMPLOYEE_NAME as Employee_Name, 
                            c.ASSETS_NO as Assets_No, 
                            c.ASSETS_NAME as Assets_Name, 
                            rt.Serial_No, 
                            d.DEPARTMENT_NAME as Department_Name,
                            @USERPASS@
                            e.ORGANIZATION_NAME as Organization_Name,
                           f.Fullname as Fullname,
                           isnull(pp.Approved_By,0) as Approved,
                           1 As Select_Item,
                           '' GUID_FILE,'' Break_Date,
                        j.NOTE AS NOTE_TRANSFER,
                        j.SENDER_ID,
                        'OLD' AS STATUS_TRANSFER_NAME,
                        j.SENDER_ID AS STATUS_TRANSFER,
ISNULL((SELECT ISNULL(CONVERT(NVARCHAR(20),MAX(Shower_Time)),'') + '|' + ISNULL(CONVERT(NVARCHAR(20),MIN(Shower_Time)),'')
        FROM dbo.HRM_Attendance_History WITH (NOLOCK) WHERE ShowerAM = 1 
        AND Employee_ID = B.EMPLOYEE_ID
		and Shower_Date BETWEEN @STARTDATE AND @ENDDATE 

),'')  AS ATTENDANCE_DATE

                    FROM As_Asset_Position as a left join HRM_Employee as b on a.Employee_ID = b.EMPLOYEE_ID
                                                         left join AS_Assets_Management as c on a.Assets_ID = c.Assets_ID
                                                         left join HRM_Department as d on a.Department_ID = d.DEPARTMENT_ID
                                                         left join HRM_Organization as e on a.Organization_ID = e.Organization_ID
                                                         left join @DATABASE@..WKF_TASK as f on Convert(NVARCHAR(36),c.GUID_ID)= f.GUID_ID
                                                         left join @DATABASE@..WKF_TASK as f1 on a.GUID_ID= f1.PARENT_GUID_ID 
                                                         left join AS_Maintenances_Config as ms on c.MAINTENANCE_MONTH = ms.MAINTENANCE_ID
                                                         left join HRM_Position_Plan as pp on pp.TEMPLATE_ID =f1.TEMPLATE_ID
                                                         left join AS_Register_Transfer as rt on a.Assets_ID = rt.Assets_ID and rt.STATUS= '3'                                                      
                                                         left JOIN dbo.AS_Assets_Source AS ass WITH(NOLOCK) ON a.Asset_Source_Id = ass.Asset_Source_Id
                                                         LEFT JOIN dbo.SYS_Status AS SS 
                     ON SS.STATUS_ID = c.Status AND SS.TABLE_ID = 'ASSETS_STATUS'
					LEFT JOIN dbo.AS_Position_Transfer AS j WITH(NOLOCK) ON j.Assets_ID = c.Assets_ID 
AND j.[STATUS] = 3
AND j.EMPLOYEE_CHANGE = a.EMPLOYEE_ID
                    @CONDITION@ ORDER BY Organization_ID,Department_ID, PositionApplyDate";
            // With Condittion "a.Status = 1", the fourth slot holds "1 = 1 AND a.Status = 1", and
            // SQLMain builds the final text from the slots, with the query in the second slot.
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                string[] para = Functions.Split("@CONDITION@,@CONDITION@,ASSETS_STATUS,SS");
                para[1] = sql;
                para[3] = "1 = 1 AND " + Condittion;
                sql = SQLMain(para).ToString();
            }
            // Each non-empty filter below adds one more condition joined with AND through
            // Functions.AddQueryCondition, so filters combine and an empty one adds nothing.
            if (!string.IsNullOrEmpty(Assets_Group_Id))
            {
                sql = Functions.AddQueryCondition(sql, "c.Asset_Group_Id", Assets_Group_Id, "AND");
            }

            if (!string.IsNullOrEmpty(Assets_Type_Id))
            {
                sql = Functions.AddQueryCondition(sql, "c.Asset_Type_Id", Assets_Type_Id, "AND");
            }
            if (!string.IsNullOrEmpty(Assets_No))
            {
                // The value in Assets_No is compared against the asset ID column, not ASSETS_NO.
                sql = Functions.AddQueryCondition(sql, "a.Assets_ID", Assets_No, "AND");
            }
            if (!string.IsNullOrEmpty(InitOrganization))
            {
                // Unlike the other filters, this one passes GARRERIAListName.Organization as the
                // last argument instead of "AND".
                sql = Functions.AddQueryCondition(sql, "a.Organization_ID", InitOrganization, GARRERIAListName.Organization);
            }
            // The organization filter from GetOrganizationFilter is added only in
            // multi-organization mode and only for a user whose OrganizationID differs from
            // Common.Organization_Type_Enterprise.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != Common.Organization_Type_Enterprise)
                {
                    sql = Functions.AddQueryCondition(sql, "a.StartDate", this.GetOrganizationFilter());
                }
            }

            // @DATABASE@ is the one token replaced here; both WKF_TASK joins read from the
            // database name DatabasePermitUtils returns for the current session.
            sql = sql.Replace("@DATABASE@", DatabasePermitUtils.GetDatabaseName(GARRERIAMain));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Clearing an already loaded table lets a repeat call, for example after new filters
            // are set, refill it instead of adding to the old rows.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // The reference is taken again after the fill because LoadDataSet creates the table on
            // the first load.
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Making ID the primary key lets rows be found by ID; setting it throws if the joined
            // result holds two rows with the same ID.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["ID"] };
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true no lookup table is added, but the defaults after this block
            // are still set.
            if (!NoDanhmuc)
            {
                // Each lookup is added only when a table of that name is missing, so repeated
                // calls, such as from LoadEmptyData and LoadDataByID, never load one twice.
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.DM_Boolean) < 0) 
                {
                    DataTable dt18 = new DataTable();
                    dt18.TableName = GARRERIAListName.DM_Boolean;
                    // The in-memory yes/no list holds three rows: "1" Yes, "0" No and "-1" "---"
                    // for no choice.
                    DataColumn dt18c1 = dt18.Columns.Add("VALUE", Type.GetType("System.String"));
                    DataColumn dt18c2 = dt18.Columns.Add("TEXT", Type.GetType("System.String"));

                    DataRow dt18r1 = dt18.Rows.Add(new object[] { "1", "Yes" });
                    DataRow dt18r2 = dt18.Rows.Add(new object[] { "0", "No" });
                    DataRow dt18r3 = dt18.Rows.Add(new object[] { "-1", "---" });
                    // AcceptChanges marks the three rows unchanged, so they do not count as
                    // pending edits in the DataSet.
                    dt18.AcceptChanges();

                    // VALUE is the key, so a stored code such as "1" finds its text with one
                    // lookup.
                    dt18.PrimaryKey = new DataColumn[] { dt18.Columns["VALUE"] };
                    this.DataSet.Tables.Add(dt18);
                }
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Assets_Health) < 0)
                {
                    // LoadLocalizedTable runs the query into the shared DataSet under the given
                    // table name and is given the column holding the display name, here
                    // Assets_Health_Name.
                    DataTable dter = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Assets_Health, "SELECT * FROM As_Assets_Health with(nolock) ORDER BY Assets_ID", "Assets_Health_Name");
                }
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Assets_Condition) < 0)
                {
                    DataTable ter = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Assets_Condition, "SELECT * FROM As_Asset_Condition with(nolock) ORDER BY Assets_Condition_ID", "As_Condition_NAME");
                }
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Assets_Status) < 0)
                {
                    DataTable test = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Assets_Status, "SELECT * FROM AS_Assets_Status with(nolock) ORDER BY Assets_Status_ID", "ASSETS_STATUS_NAME");
                }
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Tracking_Status) < 0)
                {
                    // Only tracking statuses with deleted = 0 are loaded, and this query has no
                    // NOLOCK hint.
                    DataTable ter4 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Tracking_Status, "SELECT * FROM AS_Tracking_Status where deleted=0 ORDER BY TRACKING_STATUS_ID", "TRACKING_STATUS_NAME");
                }
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Assets_Warehouse) < 0)
                {
                    DataTable ter5 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Assets_Warehouse, "SELECT * FROM AS_Assets_Warehouse with(nolock) ORDER BY DELETED, ASSETS_WAREHOUSE_NO", "Warehouse_Name");
                }
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_CASE_UNCOMPLETED_ASSET) < 0)
                {
                    DataTable ter4_1 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_CASE_UNCOMPLETED_ASSET, "SELECT * FROM dbo.As_CASE_UNCOMPLETED_ASSET WITH(NOLOCK) ORDER BY CASE_UNCOMPLETED_NO", "CASE_UNCOMPLETED_NAME");
                }
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Assets_Group) < 0)
                {
                    // Only groups and types flagged as templates (TemplateGroup = 1, TemplateType
                    // = 1) and not deleted are offered.
                    DataTable dtar3 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Assets_Group, "SELECT * FROM dbo.AS_Assets_Group  WITH (NOLOCK) where Deleted = 0 and TemplateGroup = 1 ORDER BY Asset_Group_Id", "Asset_Group_Name");
                }
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Assets_Type) < 0)
                {
                    DataTable dtar4 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Assets_Type, "SELECT * FROM dbo.AS_Assets_Type  WITH (NOLOCK) where Deleted = 0 and TemplateType =1 ORDER BY Asset_Type_Id", "Asset_Type_Name");
                }
               

                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Assets_Source) < 0)
                {
                    DataTable dtrl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Assets_Source, "SELECT * FROM dbo.AS_Assets_Source WITH(NOLOCK)WHERE DELETED = 0 ORDER BY Asset_Source_Id", "Asset_Source_Name");
                }

                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Assets_Method_Allocation) < 0)
                {
                    DataTable dtrl1 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Assets_Method_Allocation, "SELECT * FROM dbo.AS_Assets_Method_Allocation WITH(NOLOCK)WHERE DELETED = 0 ORDER BY Assets_Method_Allocation_ID", "Assets_Method_Allocation_Name");
                }
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Transfer_Category) < 0)
                {
                    DataTable dter3 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Transfer_Category, "SELECT * FROM  AS_Transfer_Category WITH (NOLOCK) where DELETED = 0 ORDER BY TransCategory_Id", "TransCategory_Name");
                }
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.HRM_Shift) < 0)
                {
                    DataTable dt9 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.HRM_Shift, "SELECT * FROM dbo.HRM_Shift WITH(NOLOCK) WHERE DELETED = 0 ORDER BY Shift_ID", "Shift_Name");
                }

                if (this.DataSet.Tables.IndexOf(GARRERIAListName.HRM_Employee) < 0)
                {
                    // For the Tornenia customer, employees load through a plain fill with deleted
                    // ones included and no localized name column; other customers get only DELETED
                    // = 0 rows through LoadLocalizedTable.
                    if (GARRERIAMain.Customer == GARRERIACustomer.Tornenia)
                    {
                        string sl = "SELECT * FROM HRM_Employee with(nolock) ORDER BY EMPLOYEE_ID";
                        DbCommand ct = GARRERIAMain.DbMain.GetSqlStringCommand(sl);
                        GARRERIAMain.DbMain.LoadDataSet(ct, this.DataSet, GARRERIAListName.HRM_Employee);
                    }
                    else
                    {
                        DataTable dap = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.HRM_Employee, "SELECT * FROM dbo.HRM_Employee WITH(NOLOCK) WHERE DELETED = 0 ORDER BY EMPLOYEE_ID", "EMPLOYEE_NAME");

                    }
                }

                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Assets_Class_Allocation) < 0)
                {
                    DataTable dtre1 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Assets_Class_Allocation, "SELECT * FROM dbo.AS_Assets_Class_Allocation WITH(NOLOCK)WHERE DELETED = 0 ORDER BY Assets_Class_Allocation_ID", "Assets_Class_Allocation_Name");
                }

                if (this.DataSet.Tables.IndexOf(GARRERIAListName.HRM_Position) < 0)
                {
                    // Both branches load the same position rows; only the display column differs,
                    // POSITION_NAME_EN for Tornenia and POSITION_NAME otherwise.
                    if (GARRERIAMain.Customer == GARRERIACustomer.Tornenia)
                    {
                        DataTable dap1 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.HRM_Position, "SELECT * FROM dbo.HRM_Position WITH(NOLOCK) WHERE DELETED = 0 ORDER BY POSITION_ID", "POSITION_NAME_EN");
                    }
                    else
                    {
                        DataTable dap2 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.HRM_Position, "SELECT * FROM dbo.HRM_Position WITH(NOLOCK) WHERE DELETED = 0 ORDER BY POSITION_ID", "POSITION_NAME");
                    }
                }
           
                if (this.DataSet.Tables.IndexOf(GARRERIAListName.DM_Organization) < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and
                    // edits to the copy stay out of the shared organization table.
                    this.DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
                }

                if (this.DataSet.Tables.IndexOf(GARRERIAListName.As_Assets_Class) < 0)
                {
                    DataTable dt21 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAListName.As_Assets_Class, "SELECT * FROM dbo.AS_Assets_Class WITH(NOLOCK) WHERE DELETED = 0 ORDER BY ASSETS_CLASS_ID", "ASSETS_CLASS_NAME");
                }
            }
            // The null-conditional and ?? turn a missing system variable into an empty string
            // instead of an exception.
            Employee_ID_Manager = GARRERIAMain.SystemVars.GetSystemVar("USER.EMPLOYEE.ID")?.ToString() ?? string.Empty;
            Pr_Organization_Id = GARRERIAMain.SystemVars.GetSystemVar("USER.ORGANIZATION.ID")?.ToString() ?? string.Empty;
            DepreciationMethod = AssetTransaction_Type_List.BY_MONTH;
            Origin_Price_Type = GARRERIA.HRMBusiness.ASM.Origin_Price_Type.Price_Type_Bugdet;
            // Each lookup has its own try so a missing variable, whose null ToString throws,
            // leaves only that property at its earlier value and does not skip the ones after it.
            try
            {
                Asset_Status_Id = GARRERIAMain.SystemVars.GetSystemVar("As_Asset_Position.Asset_Status_Id_Use").ToString();
                
            }
            catch { }
            try
            {
                Asset_Class_Id = GARRERIAMain.SystemVars.GetSystemVar("As_Asset_Position.Asset_Class_Id_Use").ToString();
            }
            catch { }
            try
            {

                Asset_Group_Id = GARRERIAMain.SystemVars.GetSystemVar("As_Asset_Position.Assets_Group_Id_Use").ToString();
            }
            catch { }
            try
            {

                Asset_Type_Id = GARRERIAMain.SystemVars.GetSystemVar("As_Asset_Position.Assets_Type_Id_Use").ToString();
            }
            catch { }
            try
            {

                Asset_Source_Id = GARRERIAMain.SystemVars.GetSystemVar("As_Asset_Position.Asset_Source_Id_Use").ToString();
            }
            catch { }
        }

        public override void LoadEmptyData()
        {
            string sql = string.Empty;

            // The WHERE 1 = 0 condition is always false, so the query returns the table's columns
            // and no rows, giving an empty table ready for new records.
            sql = "SELECT * FROM " + this.TableName + " WHERE 1 = 0";

            DbMain.LoadDataSet(DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);

            // The reference is taken after the fill because LoadDataSet creates the table when it
            // does not exist yet.
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookups load after the empty table so entry screens have their lists even with no
            // data rows.
            this.LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            string sql = string.Empty;
            // The condition is built on the parameter name for ID that
            // GARRERIAMain.BuildParameterName returns, so the value is bound below and not placed
            // in the text.
            sql = Functions.AddQueryCondition("@CONDITION@", GARRERIAMain.BuildParameterName("ID"));

            if (this.DataTable != null)
            {
                // Clearing first makes the table hold only the rows for the requested ID after the
                // fill.
                this.DataTable.Clear();
            }

            DbCommand cmd = DbMain.GetSqlStringCommand(sql);
            // The ID is bound as a string parameter whatever type idvalue has.
            DbMain.AddInParameter(cmd, "ID", DbType.String, idvalue);

            DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookups load after the record so related names can be shown with it.
            this.LoadOtherDm();
        }

        public override void SetRole()
        {
            // Assigns CRUD_AS_ASSETS as the function code stored for permission handling of this
            // list.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS;
        }
    }
}
