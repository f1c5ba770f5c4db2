/*
 * Maps the ASM_TICKET table onto the ObjectBase record model. It holds the shared DataSet and
 * DataTable that every loader clears and refills. Public flag and filter fields must be set before
 * a load method is called, because each method reads them while it builds its SQL by joining text
 * fragments and binding matching parameters. Loaded rows can get display columns filled in, lookup
 * tables added through LoadOtherDm, and new rows seeded with defaults by AddNew. Manager columns
 * come from Job_Tran_Config_Employee_Step, and LoadListSchedule creates repeated maintenance
 * tickets from TR_ASM_SCHEDULE_GROUP.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.TempHtml.Asm_Asset;



namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
    public partial class Asm_Mt_Ticket : GARRERIA.Base.Classes.ObjectBase
    {
        #region Variables
        /// <summary>
        /// Date range for LoadData, LoadDataStep and LoadDataByProcessing. Those methods add a
        /// CREATEDATE BETWEEN filter only when both Start and End are later than 1900-01-01, so the
        /// default DateTime value turns the filter off. LoadDataByMonth binds both values with no
        /// such check.
        /// </summary>
        public DateTime Start;
        /// <summary>
        /// This is tested together with Start. If only one of the two is set, the conditional
        /// loaders add no date filter at all.
        /// </summary>
        public DateTime End;
        /// <summary>
        /// Trạng thái ticket giao việc.
        /// </summary>
        public string Job_Tran_Status_Id;
        /// <summary>
        /// Người tạo ticket là quản lý.
        /// </summary>
        public bool IsManage = false;
        /// <summary>
        /// Lấy ra employee là người quản lý ticket (theo 2 tiêu chí người đang đăng nhập là người tạo hoặc là người thuộc bộ phận quản lý).
        /// </summary>
        public bool isGetManager = false;
        /// <summary>
        /// Người tạo ticket không được xem ticket mà người khác tạo.
        /// </summary>
        public bool IsViewer;
        /// <summary>
        /// Hiển thị ra danh sách phiếu chưa được trả lời.
        /// </summary>
        public bool list_view = false;
        /// <summary>
        /// Xem phiếu đã quá deadline.
        /// </summary>
        public bool deadline = false;
        /// <summary>
        /// Hiển thị ra danh sách phiếu theo người đang đăng nhập.
        /// </summary>
        public bool show_emp = false;
        /// <summary>
        /// Xác nhận đã từ chối sang trạng thái mới Save.
        /// </summary>
        public bool not_approved = false;
        /// <summary>
        /// Danh sách Employee các bộ phận đang theo dõi xem xét.
        /// </summary>
        public string PrkeyList;
        /// <summary>
        /// Tìm theo Job_Tran_Id.
        /// </summary>
        public string Job_Tran_Id;
        /// <summary>
        /// Tìm theo Step_Employee_Id.
        /// </summary>
        public string Step_Employee_Id;
        /// <summary>
        /// When this is non-empty, LoadDataStep and LoadDataByProcessing add the H.PR_ORG fragment
        /// from GetListPrKeyMethod. LoadDataStep then also skips its whole block of IsManage,
        /// Status and Step_Employee_Id filters. The value is bound as a single string parameter.
        /// </summary>
        public string listPrKey;
        /// <summary>
        /// LoadDataStep compares this with A.STATUS only when it is non-empty and listPrKey is
        /// empty. The STATUS parameter is bound in every case.
        /// </summary>
        public string Status;
        /// <summary>
        /// Dùng để lấy danh sách theo Ten bo phan (recive).
        /// </summary>
        public string Pr_Org;
        /// <summary>
        /// Dùng để lấy danh sách theo employee người đang đăng nhập (sender).
        /// </summary>
        string employee_Id;
        /// <summary>
        /// LoadDataStep filters A.TYPE_TICKET by this value whether or not listPrKey is set. AddNew
        /// copies it into TICKETCATEGORID and leaves TYPE_TICKET empty.
        /// </summary>
        public string type_ticket;
        /// <summary>
        /// Lấy employee của người tiếp nhận sửa chữa thiết bị sẽ hiển thị trên grid.
        /// </summary>
        public string employee_res_id;
        /// <summary>
        /// Lấy employee của người tạo ticket báo cáo sự cố.
        /// </summary>
        public string em_create_crash;
        /// <summary>
        /// Lấy mã trạng thái ticket.
        /// </summary>
        public string Status_Ticket;
        public bool processing;
        /// <summary>
        /// Lấy ra năm hiện tại.
        /// </summary>
        public int Years;
        /// <summary>
        /// Lấy số tháng lớn nhất được lặp lại.
        /// </summary>
        public int MaxTime;
        #endregion

        #region Constructor
        /// <summary>
        /// Passes ASM_TICKET as the table and RECTICKETID as the key to the base class, then loads
        /// data at once. At construction Start and End are still defaults and IsViewer is false, so
        /// LoadData reads every ticket with no filter.
        /// </summary>
        public Asm_Mt_Ticket(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "ASM_TICKET", "RECTICKETID")
        {
            // The ID check is turned on only when the main connection is SQL Server, and is off
            // for any other provider.
            this.IsCheckId = (ftsmain.DbMain.dataConnect.EnumConnect == eEnumConnect.SQLSERVER);

            // The field list must exist before the first load, so LoadFields runs ahead of
            // LoadData. LoadData does not call LoadOtherDm, so lookup tables are not present after
            // construction.
            LoadFields();
            LoadData();

        }

        #endregion



        #region Properties
        /// <summary>
        /// Wraps the private employee_Id. LoadDataStep uses it as an EMPLOYEEID equality filter and
        /// binds it for the non-PA sender subquery. LoadDataByProcessing also uses it to build the
        /// %id% pattern for RES_EMPLOYEEID.
        /// </summary>
        public string Employee_Id
        {
            get { return employee_Id; }
            set { employee_Id = value; }
        }

        /// <summary>
        /// Builds a fresh field list on each call, registering every ASM_TICKET column with its
        /// DbType through FieldManager. STARUS and STATUS are separate columns. STATUS holds
        /// Job_Tran_Status codes, while STARUS is filtered by Status_Ticket and is set to STEP_1 on
        /// generated tickets.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECTICKETID",
                         DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATEID",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TICKETCATEGORID",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATEDATE",
                         DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DUEDATE",
                         DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ATTACHMENTITEMID",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESTICKETID",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEEID",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENTID_DR",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REPAIRDATE",
                         DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FINISH",
                         DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STARTTIME",
                         DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESTIME",
                         DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIELD2",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIELD3",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE_TICKET",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STARUS",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_TICKET_TYPE",
                         DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATETIMES",
                         DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRIORITY",
                         DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_USER",
                         DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REF_EMP",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STEP",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENT_EMPLOYEE",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EM_CREATE_ID",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REPEATED",
                         DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESRIP_EMPLOYEE",
                         DbType.String, false));
            // This column is typed Guid, unlike most id columns here, which are strings. AddNew
            // seeds it with Guid.Empty until a manager lookup supplies a value.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EM_CONFIRM_ID",
                         DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESRIP",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESRIP_COMENT",
                         DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTASM",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REPLACEMENTFORMS",
                         DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEGREEORGID",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENTID",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUEST_NOTE",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENTID_CR",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EM_CONFIRM_NAME",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EM_CONFIRM_CRASH",
                         DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REPAIR_NOTE",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_REPAIR",
                         DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REPLACEMENTQUOTES",
                         DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REPAIRQUOTES",
                         DbType.Decimal, false));
            // Registered as Decimal. LoadDataStep overwrites it with the sum of the three quote
            // columns, and LoadListNotSchedule sets it from the schedule row's NUMBER_USES.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAY_STATUS",
                         DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SCHEDULE_CODE",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUBEMPLOYEE",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RES_EMPLOYEEID",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EM_CREATE_CRASH",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONFIRM_DATE",
                         DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONFIRM_NOTE",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STAGENAME",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETID",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETSNAME",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLOSE_NOTE",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RATE",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIELD1",
                         DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REPAIR_RESULT",
                         DbType.String, false));

            this.ExcludedFieldList = "HRVHRM";
        }
        /// <summary>
        /// Selects every ticket column under alias A. Callers append further columns, such as ",
        /// H.FULLNAME", to this text.
        /// </summary>
        private string GetSelectFields()
        {
            return "A.*";
        }
        /// <summary>
        /// Returns "SELECT &lt;fields&gt; FROM ASM_TICKET A", using A.* when selecttype is null or
        /// empty. For example, "A.*, H.FULLNAME" gives "SELECT A.*, H.FULLNAME FROM ASM_TICKET A".
        /// Every filter fragment in the class depends on the alias A.
        /// </summary>
        private string GetSelectMethod(string selecttype = "")
        {
            //Tái sử dụng lại cho hàm tìm kiếm dữ liệu
            if (string.IsNullOrEmpty(selecttype))
            {
                selecttype = GetSelectFields();
            }

            return string.Format("SELECT {0} FROM {1} A", selecttype, TableName);
        }

        /// <summary>
        /// Returns an empty string when Step_Employee_Id is empty. Otherwise it returns " AND
        /// &lt;step&gt; = &lt;RESRIP_EMPLOYEE parameter&gt; ", or compares the RESRIP_EMPLOYEE
        /// column when step is empty. With the default, the text is " AND STEP_1 = " followed by
        /// the parameter name from BuildParameterName. The caller must bind RESRIP_EMPLOYEE, as
        /// LoadDataStep does.
        /// </summary>
        private string GetStepEmployeeFilter(string step = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(step))
                {
                    return string.Concat(" AND RESRIP_EMPLOYEE = ", GARRERIAMain.BuildParameterName("RESRIP_EMPLOYEE"), " ");
                }
                string[] stepFilter = new string[5];
                stepFilter[0] = " AND ";
                stepFilter[1] = step;
                stepFilter[2] = " = ";
                stepFilter[3] = GARRERIAMain.BuildParameterName("RESRIP_EMPLOYEE");
                stepFilter[4] = " ";
                return string.Concat(stepFilter);
            }
            return string.Empty;
        }
        private string GetListPrKeyMethod()
        {
            string CreateListPrKeyMethod;
            if (!string.IsNullOrEmpty(listPrKey))
            {
                CreateListPrKeyMethod = "AND H.PR_ORG  in (@LISTPRKEY) ";
            }
            else
            {
                CreateListPrKeyMethod = string.Empty;
            }

            return CreateListPrKeyMethod;
        }

        /// <summary>
        /// Builds the sender/receiver restriction that LoadDataStep always appends. The #USE_PA
        /// system variable selects the EmployeeSenderAndReceiveResult subquery. Otherwise it uses
        /// the FC_GetEmployeeSenderAndReceive table function, which also excludes REJECT status.
        /// Both branches add the STEP_1 employee filter from GetStepEmployeeFilter.
        /// </summary>
        private string MethodRead()
        {
            string Read = string.Empty;
            bool usePa = true;
            try
            {
                // Any exception here leaves usePa at its default of true. That includes a value
                // that Convert.ToBoolean cannot read as True or False.
                usePa = Convert.ToBoolean(GARRERIAMain.SystemVars["#USE_PA"].ToString());
            }
            catch (Exception)
            {
            }

            if (usePa)
            {
                Read = string.Concat(" AND A.RECTICKETID IN (SELECT RECTICKETID FROM EmployeeSenderAndReceiveResult WHERE 1 = 1", GetStepEmployeeFilter("STEP_1"), ")");
            }
            else
            {
                string[] readParts = new string[5];
                readParts[0] = " AND A.STATUS <> '";
                readParts[1] = Job_Tran_Status.REJECT;
                // The function call names @EMPLOYEEID directly. LoadDataStep binds EMPLOYEEID from
                // employee_Id, so this branch follows the Employee_Id property.
                readParts[2] = "' AND A.RECTICKETID IN (Select RECTICKETID From dbo.FC_GetEmployeeSenderAndReceive('SENDER', @EMPLOYEEID, 'STEP_1') WHERE 1 = 1";
                readParts[3] = GetStepEmployeeFilter("STEP_1");
                readParts[4] = ")";
                Read = string.Concat(readParts);
            }
            return Read;
        }
        #endregion

        #region Functions

        /// <summary>
        /// The condition "Where 1 &lt;&gt; 1" matches no row, so this call brings back the table's
        /// column layout with no data. It then attaches the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string cSqlCommand = string.Format("{0} Where 1 <> 1", GetSelectMethod());
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cSqlCommand);
            // Old rows are cleared first so the table holds only this query's result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Load data bằng id
        /// </summary>
        /// <param name="idvalue"></param>
        public override void LoadDataByID(object idvalue)
        {
            // Builds " SELECT A.* FROM ASM_TICKET A WHERE RECTICKETID = <param> " and binds
            // idvalue using the base IdFieldType. RECTICKETID is registered as Guid, so idvalue
            // must convert to a Guid.
            string[] _formatter = new string[7];
            _formatter[0] = " ";
            _formatter[1] = GetSelectMethod("");
            _formatter[2] = " WHERE ";
            _formatter[3] = IdField;
            _formatter[4] = " = ";
            _formatter[5] = GARRERIAMain.BuildParameterName(IdField);
            _formatter[6] = " ";
            string cSqlCommand = string.Concat(_formatter);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Unlike LoadData, this loader adds the lookup tables after the ticket row is read.
            LoadOtherDm();
        }
        /// <summary>
        /// Tìm kiếm dữ liệu danh sách ticket.
        /// </summary>
        public void LoadDataStep()
        {
            // Builds the ticket list query from A.* plus the employee FULLNAME. The LEFT JOIN
            // keeps tickets that have no matching employee, with FULLNAME null. "WHERE 1 = 1" lets
            // every following fragment start with AND.
            DbCommand dbCommand = null;
            string selectFields = string.Concat(GetSelectFields(), ", H.FULLNAME");
            string[] sqlParts = new string[7];
            sqlParts[0] = " ";
            sqlParts[1] = GetSelectMethod(selectFields);
            sqlParts[2] = " LEFT JOIN HR_EMPLOYEE_INFO H ON H.EMPLOYEEID = A.EMPLOYEEID WHERE 1 = 1 ";
            sqlParts[3] = GetListPrKeyMethod();
            sqlParts[4] = " ";
            // The sender/receiver restriction is appended in every case, including when listPrKey
            // is set.
            sqlParts[5] = MethodRead();
            sqlParts[6] = " ";
            string cSqlCommand = string.Concat(sqlParts);

            // An empty listPrKey enables the per-user filters below. A department list replaces
            // them all.
            if (string.IsNullOrEmpty(listPrKey))
            {
                // Managers never see withdrawn or draft tickets in this list.
                if (IsManage)
                {
                    string[] statusParts = new string[6];
                    statusParts[0] = cSqlCommand;
                    statusParts[1] = " AND A.STATUS <> '";
                    statusParts[2] = Job_Tran_Status.WITHDRAW;
                    statusParts[3] = "' AND A.STATUS <> '";
                    statusParts[4] = Job_Tran_Status.DRAFT;
                    statusParts[5] = "' ";
                    cSqlCommand = string.Concat(statusParts);
                }

                if (!string.IsNullOrEmpty(Status))
                {
                    cSqlCommand = string.Concat(cSqlCommand, " AND A.STATUS = ", GARRERIAMain.BuildParameterName("STATUS"), " ");
                }

                // A ticket matches when the id appears anywhere inside REF_EMP, or equals
                // RESRIP_EMPLOYEE, RES_EMPLOYEEID or EM_CREATE_ID. The three equality tests share
                // the one RESRIP_EMPLOYEE parameter. For example, id E01 matches REF_EMP "E01;E05"
                // through the LIKE pattern %E01%.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    string[] stepParts = new string[10];
                    stepParts[0] = cSqlCommand;
                    stepParts[1] = " AND (A.REF_EMP LIKE ";
                    stepParts[2] = GARRERIAMain.BuildParameterName("REF_EMP_LIKE");
                    stepParts[3] = " OR A.RESRIP_EMPLOYEE = ";
                    stepParts[4] = GARRERIAMain.BuildParameterName("RESRIP_EMPLOYEE");
                    stepParts[5] = " OR A.RES_EMPLOYEEID = ";
                    stepParts[6] = GARRERIAMain.BuildParameterName("RESRIP_EMPLOYEE");
                    stepParts[7] = " OR A.EM_CREATE_ID = ";
                    stepParts[8] = GARRERIAMain.BuildParameterName("RESRIP_EMPLOYEE");
                    stepParts[9] = ") ";
                    cSqlCommand = string.Concat(stepParts);
                }
            }

            if (type_ticket != null)
            {
                if (!string.IsNullOrEmpty(type_ticket))
                {
                    cSqlCommand = string.Concat(cSqlCommand, " AND A.TYPE_TICKET = ", GARRERIAMain.BuildParameterName("TYPE_TICKET"), " ");
                }
            }
            // Status_Ticket filters the STARUS column, not STATUS.
            if (Status_Ticket != null)
            {
                if (!string.IsNullOrEmpty(Status_Ticket))
                {
                    cSqlCommand = string.Concat(cSqlCommand, " AND A.STARUS = ", GARRERIAMain.BuildParameterName("STATUS_TICKET"), " ");
                }
            }


            // This uses the same EMPLOYEEID parameter as the non-PA sender subquery from
            // MethodRead, so both tests compare against one value.
            if (Employee_Id != null)
            {
                if (!string.IsNullOrEmpty(Employee_Id))
                {
                    cSqlCommand = string.Concat(cSqlCommand, " AND A.EMPLOYEEID = ", GARRERIAMain.BuildParameterName("EMPLOYEEID"), " ");
                }
            }


            // Hides tickets whose REF_EMP equals the signed-in user's EmployeeId. A null
            // EmployeeId is bound as an empty string.
            if (list_view)
            {
                cSqlCommand = string.Concat(cSqlCommand, " AND A.REF_EMP <> ", GARRERIAMain.BuildParameterName("CURRENT_EMPLOYEEID"), " ");
            }

            if (not_approved)
            {
                cSqlCommand = string.Concat(cSqlCommand, " OR A.STATUS = 'NEW'");
            }

            // The @START and @END text is added under the same two conditions as the later
            // parameter binding, which keeps the SQL and its parameters in step.
            if (Start > new DateTime(1900, 01, 01))
            {
                if (End > new DateTime(1900, 01, 01))
                {
                    cSqlCommand = string.Concat(cSqlCommand, " AND A.CREATEDATE BETWEEN @START AND @END");
                }
            }

            // Keeps tickets whose response time is later than the due date. AddNew seeds RESTIME
            // at today plus 10 days and DUEDATE at today plus 3, so a new ticket with untouched
            // defaults already passes this filter.
            if (deadline)
            {
                cSqlCommand = string.Concat(cSqlCommand, " AND RESTIME > DUEDATE");
            }

            // EMPLOYEEID, LISTPRKEY, REF_EMP_LIKE, RESRIP_EMPLOYEE and STATUS are bound even when
            // the SQL text does not use them. The other parameters are bound only when their
            // fragment was added. With Step_Employee_Id null, string.Concat yields the pattern
            // "%%".
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEEID", DbType.String, this.employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@LISTPRKEY", DbType.String,
                this.listPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "REF_EMP_LIKE", DbType.String, string.Concat("%", this.Step_Employee_Id, "%"));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "RESRIP_EMPLOYEE", DbType.String, this.Step_Employee_Id);

            if (Start > new DateTime(1900, 01, 01))
            {
                if (End > new DateTime(1900, 01, 01))
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "START", DbType.DateTime, Start);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "END", DbType.DateTime, End);
                }
            }

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "STATUS", DbType.String, this.Status);

            if (!string.IsNullOrEmpty(type_ticket))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "TYPE_TICKET", DbType.String, this.type_ticket);
            }
            if (!string.IsNullOrEmpty(Status_Ticket))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "STATUS_TICKET", DbType.String, this.Status_Ticket);
            }
            if (list_view)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "CURRENT_EMPLOYEEID", DbType.String, GARRERIAMain.UserInfo.EmployeeId ?? string.Empty);
            }

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Fills display columns on each loaded row. RATE gets one of three fixed identifiers
            // depending on whether RESTICKETID is "0", "1" or anything else; a DBNull reads as ""
            // and falls to the last case. FIELD1 depends on whether TICKETCATEGORID is "1". No
            // AcceptChanges follows, so these writes stay as pending edits.
            foreach (DataRow drrow in DataTable.Rows)
            {
                if (drrow["RESTICKETID"].ToString() == "0")
                {
                    drrow["RATE"] = "d5dc198f-9201-11e7-8195-0025b3025cf2";
                }
                else if (drrow["RESTICKETID"].ToString() == "1")
                {
                    drrow["RATE"] = "141c074f-9201-11e7-8195-0025b3025cf2";
                }
                else
                {
                    drrow["RATE"] = "d5dc2502-9201-11e7-8195-0025b3025cf2";
                }
                if (drrow["TICKETCATEGORID"].ToString() == "1")
                {
                    drrow["FIELD1"] = "8a017f76-c1fc-11e7-8317-58358f8ddc1d";
                }
                else
                {
                    drrow["FIELD1"] = "f951c8ee-c1fc-11e7-8317-58358f8ddc1d";
                }

                // PAY_STATUS is the sum of the three amounts. For example, 100 + 50 + 0 = 150.
                // A DBNull in any of the three columns counts as 0.
                drrow["PAY_STATUS"] = ((drrow.IsNull("REPAIRQUOTES") ? 0m : Convert.ToDecimal(drrow["REPAIRQUOTES"])) + (drrow.IsNull("REPLACEMENTQUOTES") ? 0m : Convert.ToDecimal(drrow["REPLACEMENTQUOTES"])) + (drrow.IsNull("REPLACEMENTFORMS") ? 0m : Convert.ToDecimal(drrow["REPLACEMENTFORMS"])));
            }

        }

        /// <summary>
        /// Attaches lookup tables to the shared DataSet and skips any table already present by
        /// name. Repeated loads therefore add no duplicate table, which DataSet.Tables.Add would
        /// reject. The method does nothing when NoDanhmuc is set.
        /// </summary>
        public override void LoadOtherDm()
        {
            //nếu Dm được yêu cầu không load Dm chỉ lấy data thì trả ra và không làm gì cả 
            if (NoDanhmuc)
                return;

            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "*", "EMPLOYEEID");

            if (DataSet.Tables.IndexOf("EMPLOYEEPOSITION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "EMPLOYEEPOSITION", "*", "EMPLOYEEID");

            //Thêm danh mục trường
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
            {
                // The organization table is copied because a DataTable can belong to only one
                // DataSet at a time.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            // THÊM DANH MỤC ASSET.
            if (DataSet.Tables.IndexOf("ASM_ASSET_INFO") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_ASSET_INFO", "*", "EMPLOYEEID");
            }

            if (DataSet.Tables.IndexOf("ASM_ASSETINFO") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_ASSETINFO", "*", "EMPLOYEEID");
            }

            if (DataSet.Tables.IndexOf("ASM_TICKET_CATEGORY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_TICKET_CATEGORY", "*", "EMPLOYEEID");
            }

            if (DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
            {
                // Loads only EMPLOYEEID and FULLNAME. The third argument here is a filter built
                // from the organization filters, with DEPARTMENTID renamed to ORGANIZATIONID to
                // match this table's column.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE", "EMPLOYEEID, FULLNAME",
                    string.Concat(this.GetOrganizationFilter(), " AND ", this.GetPrOrganizationFilter().Replace("DEPARTMENTID", "ORGANIZATIONID"), " "));
            }

            if (DataSet.Tables.IndexOf("TICKETUPDATE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "TICKETUPDATE", "TICKETID, UPDATETIMES", "TICKETID");
            }

            if (DataSet.Tables.IndexOf("TI_TR_TICKET_PROCESS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "TI_TR_TICKET_PROCESS", "*", "PROCESSID");
            }

            if (DataSet.Tables.IndexOf("TR_SYSTEM_CATEGORY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "TR_SYSTEM_CATEGORY", "*", "ID_CATEGORIES");
            }
            if (DataSet.Tables.IndexOf("TR_SYSTEM_CATEGORY_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "TR_SYSTEM_CATEGORY_ITEM", "*", "ID_CATEGORIES");
            }
            if (DataSet.Tables.IndexOf("ASM_TICKET_COMMENT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_TICKET_COMMENT", "*", "ID_CATEGORIES");
            }
            if (DataSet.Tables.IndexOf("ASM_TICKETCATEGORIES") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_TICKETCATEGORIES", "ID_CATEGORIES, NAME", "ID_CATEGORIES");
            }
            if (DataSet.Tables.IndexOf("ASM_TICKET_PROCESS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_TICKET_PROCESS", "PROCESSID, NAME", "ID_CATEGORIES");
            }
            if (DataSet.Tables.IndexOf("ASM_PRIORITY") < 0)
            {
                // These four tables are built in code. Each builder is skipped on a later call
                // only if the table it returned carries the fixed name checked here.
                DataSet.Tables.Add(Dm_ASM_Priority.Asm_Priority(GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf("ASM_REPAIRSTATUS") < 0)
            {
                DataSet.Tables.Add(Dm_Repair_Status.Repair_Status(GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf("ASM_TICKET_TYPE") < 0)
            {
                DataSet.Tables.Add(Dm_Ticket_Type.Ticket_Type(GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf("ASM_RESULTS") < 0)
            {
                DataSet.Tables.Add(Dm_Results.Dm_Re_Status(GARRERIAMain));
            }

        }

        /// <summary>
        /// Reads all columns, with the optional CREATEDATE range applied. IsViewer hides WITHDRAW
        /// and DRAFT tickets. Rows are ordered by the Guid key RECTICKETID, not by CREATEDATE, and
        /// no lookup tables are loaded.
        /// </summary>
        public override void LoadData()
        {
            string cSqlCommand = string.Format("{0} Where 1 = 1", GetSelectMethod(""));
            if (Start > new DateTime(1900, 01, 01))
            {
                if (End > new DateTime(1900, 01, 01))
                {
                    string[] dateParts = new string[6];
                    dateParts[0] = cSqlCommand;
                    dateParts[1] = " AND A.CREATEDATE BETWEEN ";
                    dateParts[2] = GARRERIAMain.BuildParameterName("START");
                    dateParts[3] = " AND ";
                    dateParts[4] = GARRERIAMain.BuildParameterName("END");
                    dateParts[5] = " ";
                    cSqlCommand = string.Concat(dateParts);
                }
            }

            if (IsViewer)
            {
                string[] _formatter = new string[6];
                _formatter[0] = cSqlCommand;
                _formatter[1] = " AND A.STATUS <> '";
                _formatter[2] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW;
                _formatter[3] = "' AND A.STATUS <> '";
                _formatter[4] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                _formatter[5] = "' ";
                cSqlCommand = string.Concat(_formatter);
            }

            cSqlCommand = string.Concat(cSqlCommand, " Order By RECTICKETID DESC");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cSqlCommand);
            if (Start > new DateTime(1900, 01, 01))
            {
                if (End > new DateTime(1900, 01, 01))
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "START", DbType.DateTime, Start);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "END", DbType.DateTime, End);
                }
            }

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Marks the freshly loaded rows as unchanged, so they carry no pending edits.
            DataTable.AcceptChanges();
        }
        /// <summary>
        /// Reads #USE_PA as a raw string without the try/catch used in MethodRead. The new row gets
        /// a fresh Guid key and default values in every column that is not nullable. When
        /// isGetManager is set, manager columns are also copied from the first configured employee
        /// row.
        /// </summary>
        public override DataRow AddNew()
        {
            string s_Key = GARRERIAMain.SystemVars["#USE_PA"].ToString();
            DataRow r = DataTable.NewRow();
            r["RECTICKETID"] = Guid.NewGuid();
            r["REF_EMP"] = string.Empty;
            r["TEMPLATEID"] = string.Empty;
            // TICKETCATEGORID receives type_ticket, while the TYPE_TICKET column itself is left
            // empty.
            r["TICKETCATEGORID"] = type_ticket;
            r["CREATEDATE"] = DateTime.Now;
            // For a ticket created on day D, DUEDATE is D+3 and RESTIME is D+10.
            // LoadListNotSchedule overrides these with offsets from its own NextDate.
            r["DUEDATE"] = DateTime.Today.AddDays(3);
            r["ATTACHMENTITEMID"] = string.Empty;
            r["RESTICKETID"] = string.Empty;
            r["DEPARTMENTID_DR"] = string.Empty;
            r["REPAIRDATE"] = DateTime.Today;
            r["FINISH"] = DateTime.Today;
            r["STARTTIME"] = DateTime.Today;
            r["RESTIME"] = DateTime.Today.AddDays(10);
            r["FIELD2"] = string.Empty;
            r["TYPE_TICKET"] = string.Empty;
            r["DESCRIPTION"] = string.Empty;
            r["STARUS"] = string.Empty;
            r["FIELD3"] = string.Empty;
            r["CREATE_TICKET_TYPE"] = DateTime.Now;
            r["UPDATETIMES"] = DateTime.Now;
            r["PRIORITY"] = 0;
            r["CREATE_USER"] = GARRERIAMain.UserInfo.UserID;
            // STEP holds the job transaction id. Both AddNew and SetManager pass it to GetManager
            // to find the configured employees.
            r["STEP"] = Job_Tran_Id;
            r["STATUS"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
            r["STAGENAME"] = GARRERIAMain.ResourceManager.GetLocalizedText("AGENNAME_01", "HRM");
            r["COMMENT_EMPLOYEE"] = string.Empty;
            r["DEGREEORGID"] = string.Empty;
            r["EM_CREATE_ID"] = string.Empty;
            r["EMPLOYEEID"] = string.Empty;
            r["REPEATED"] = 0;
            r["RESRIP_COMENT"] = 0;
            r["RESRIP_EMPLOYEE"] = string.Empty;
            r["RESRIP"] = string.Empty;
            r["SCHEDULE_CODE"] = string.Empty;
            r["ASSETID"] = string.Empty;
            r["ASSETSNAME"] = string.Empty;
            r["COMMENTASM"] = string.Empty;
            r["REQUEST_NOTE"] = string.Empty;
            r["DEPARTMENTID_CR"] = string.Empty;
            r["REPLACEMENTFORMS"] = 0;
            r["EM_CONFIRM_NAME"] = string.Empty;
            r["DEPARTMENTID"] = string.Empty;
            r["EM_CONFIRM_CRASH"] = 0;
            r["IS_REPAIR"] = 0;
            r["EM_CONFIRM_ID"] = Guid.Empty;
            // Looks up the managing employees for Job_Tran_Id and the signed-in user. The new row
            // is handed to GetManager only when #USE_PA equals the configured key compared below.
            // If TR_ASM_CFG_EMP returns no row, the defaults set above remain.
            if (isGetManager)
            {
                DataSet dtsManager;
                if (s_Key == "5fc278fd-f236-43ea-adc0-28e99347339d")
                {
                    dtsManager = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id,
                        GARRERIAMain.UserInfo.EmployeeId, "", null, r);
                }
                else
                {
                    dtsManager = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id,
                        GARRERIAMain.UserInfo.EmployeeId, "", null, null);
                }
                // Only the first configured row is used. The same seven columns are copied here as
                // in SetManager.
                if (dtsManager.Tables["TR_ASM_CFG_EMP"].Rows.Count > 0)
                {
                    DataRow drEmployee = dtsManager.Tables["TR_ASM_CFG_EMP"].Rows[0];
                    r["EMPLOYEEID"] = drEmployee["EMPLOYEEID"];
                    r["SUBEMPLOYEE"] = drEmployee["SUBEMPLOYEE"];
                    r["COMMENT_EMPLOYEE"] = drEmployee["COMMENT_EMPLOYEE"];
                    r["RES_EMPLOYEEID"] = drEmployee["RES_EMPLOYEEID"];
                    r["EM_CREATE_ID"] = drEmployee["EM_CREATE_ID"];
                    r["EM_CREATE_CRASH"] = drEmployee["EM_CREATE_CRASH"];
                    r["EM_CONFIRM_ID"] = drEmployee["EM_CONFIRM_ID"];
                    r["REPEATED"] = 0;
                }

            }
            // The row joins the table only after all defaults are set. It is returned so the
            // caller can fill in the rest.
            DataTable.Rows.Add(r);
            return r;
        }
        /// <summary>
        /// Tìm kiếm dữ liệu tiêu chí cần xử lý.
        /// </summary>

        public void LoadDataByProcessing()
        {
            // Finds tickets at the first stage that concern an employee or department. A ticket
            // matches when its RES_EMPLOYEEID contains employee_Id, its EMPLOYEEID equals it, or
            // the employee's PR_ORG equals Pr_Org. With employee_Id null the pattern is "%%",
            // which matches any non-null RES_EMPLOYEEID.
            DbCommand dbCommand = null;
            string selectFields = string.Concat(GetSelectFields(), ", H.FULLNAME");
            string[] sqlParts = new string[5];
            sqlParts[0] = " ";
            sqlParts[1] = GetSelectMethod(selectFields);
            sqlParts[2] = " LEFT JOIN HR_EMPLOYEE_INFO H ON H.EMPLOYEEID = A.EMPLOYEEID WHERE 1 = 1 ";
            sqlParts[3] = GetListPrKeyMethod();
            // The three alternatives are in parentheses, so the date and STARUS conditions added
            // later apply to all of them.
            sqlParts[4] = " AND (A.RES_EMPLOYEEID LIKE @RES_EMPLOYEEID OR A.EMPLOYEEID = @EMPLOYEEID OR H.PR_ORG = @PR_ORG) ";
            string cSqlCommand = string.Concat(sqlParts);

            if (Start > new DateTime(1900, 01, 01))
            {
                if (End > new DateTime(1900, 01, 01))
                {
                    cSqlCommand = string.Concat(cSqlCommand, " AND A.CREATEDATE BETWEEN @START AND @END");
                }
            }


            // Generated schedule tickets get STARUS STEP_1, so they appear in this list. The RATE
            // and FIELD1 columns are not filled here, and no lookup tables are loaded.
            cSqlCommand = string.Concat(cSqlCommand, " AND STARUS = 'STEP_1'");
            cSqlCommand = string.Concat(cSqlCommand, " Order By RECTICKETID DESC");

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cSqlCommand);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEEID", DbType.String, this.employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "RES_EMPLOYEEID", DbType.String, string.Format("{0}{1}{0}", "%", this.employee_Id));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@LISTPRKEY", DbType.String, this.listPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_ORG", DbType.String, this.Pr_Org);

            if (Start > new DateTime(1900, 01, 01))
            {
                if (End > new DateTime(1900, 01, 01))
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "START", DbType.DateTime, Start);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "END", DbType.DateTime, End);
                }
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Tạo tự động phiếu lặp lại
        /// </summary>
        public DataTable LoadListSchedule()
        {
            // Creates repeated tickets for one calendar year. It reads every schedule group and
            // the tickets created around the year Years, then for each distinct TEMPLATEID adds
            // the missing tickets through AddNew. The shared DataTable is cleared first, so only
            // the newly created rows are returned.
            string cSqlCommand = "SELECT * FROM TR_ASM_SCHEDULE_GROUP";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cSqlCommand);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "TR_ASM_SCHEDULE_GROUP");
            //Lấy ra tất cả các phiếu đc yêu cầu tự động tạo
            cSqlCommand = string.Concat("SELECT * FROM ", TableName, " WHERE CREATEDATE BETWEEN @START AND @END");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cSqlCommand);
            // For Years = Y the window runs from 31 December of Y-1 to 1 January of Y+1, both ends
            // inclusive. Years must be set first, because the default of 0 makes the DateTime
            // constructor throw.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@START", DbType.DateTime, new DateTime(Years - 1, 12, 31));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@END", DbType.DateTime, new DateTime(Years + 1, 01, 01));

            DataTable dataTicket = GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
            // Collects the TEMPLATEID of every schedule row. Distinct then leaves one entry per
            // template.
            EnumerableRowCollection<string> distinctRecordTr = from dr1 in dt.AsEnumerable() select dr1.Field<string>("TEMPLATEID");

            List<string> listRequestCode = distinctRecordTr.Distinct().ToList();
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            foreach (string Requestcode in listRequestCode)
            {
                // Schedule rows with no TEMPLATEID are skipped.
                if (!string.IsNullOrEmpty(Requestcode))
                {
                    //Lấy ra các phiếu theo TEMPLATEID có kiểu phiếu thoả điều kiện
                    EnumerableRowCollection<DataRow> AsEnPaper = from pr in dataTicket.AsEnumerable()
                                                                 orderby pr.Field<DateTime>("CREATEDATE") descending
                                                                 where pr.Field<string>("TEMPLATEID") == Requestcode
                                                                 select pr;

                    // Takes this template's schedule rows ordered by CODE. CopyToDataTable needs
                    // at least one row, and there always is one because Requestcode came from this
                    // same table.
                    DataTable dtData = (from ex in dt.AsEnumerable()
                                        orderby ex.Field<string>("CODE")
                                        where ex.Field<string>("TEMPLATEID") == Requestcode
                                        select ex).CopyToDataTable();

                    // Stores the ASM_TICKETID of the last row by CODE in MaxTime. Convert.ToInt16
                    // throws for values outside the Int16 range.
                    MaxTime = Convert.ToInt16(dtData.Rows[dtData.Rows.Count - 1]["ASM_TICKETID"].ToString());

                    // When the template already has tickets, the newest one by CREATEDATE is
                    // passed on, so generation resumes after it. Otherwise generation starts from
                    // the schedule row's CREATEDATE.
                    if (AsEnPaper.Count() > 0)
                    {
                        DataRow drEmployee = AsEnPaper.CopyToDataTable().Rows[0];
                        LoadListNotSchedule(Requestcode, dtData, drEmployee);
                    }
                    else
                    {
                        LoadListNotSchedule(Requestcode, dtData);
                    }
                }
            }
            return DataTable;
        }


        /// <summary>
        /// Adds one ticket per repeat code returned by GetRepeatCodes. Each ticket moves NextDate
        /// forward by Times months. Every ticket takes its asset, usage count and code from the
        /// schedule row that matches its code.
        /// </summary>
        private void LoadListNotSchedule(string Requestcode, DataTable TR_ASM_SCHEDULE_GROUP, DataRow Employee = null)
        {
            // Both the start date and the interval come from the first schedule row in CODE order.
            DateTime CreateDate = Convert.ToDateTime(TR_ASM_SCHEDULE_GROUP.Rows[0]["CREATEDATE"].ToString());
            int Times = Convert.ToInt16(TR_ASM_SCHEDULE_GROUP.Rows[0]["ASM_TICKETID"]);
            //Lấy ra số tháng mà người yêu mầu lặp lần tiếp theo
            List<string> listNumbers = GetRepeatCodes(TR_ASM_SCHEDULE_GROUP, Times, CreateDate, Employee);
            DateTime NextDate = Employee == null ? CreateDate : Convert.ToDateTime(Employee["CREATEDATE"].ToString());

            #region Save tự động được tạo
            // GetRepeatCodes lists codes from the highest month offset down, so walking backwards
            // runs from the earliest offset up, in step with NextDate. For example, with Times 3,
            // start D and three codes, the tickets fall at D plus 3, 6 and 9 months. Each step
            // uses Times, not the interval of its own code.
            for (int j = listNumbers.Count - 1; j >= 0; j -= 1)
            {
                string code = listNumbers[j];
                DataRow[] foundemployees = TR_ASM_SCHEDULE_GROUP.Select("CODE = '" + code + "'");
                if (foundemployees.Length > 0)
                {
                    // AddNew has already added the row to DataTable, including its manager lookup
                    // when isGetManager is set. The assignments below overwrite its defaults in
                    // place.
                    DataRow r = AddNew();
                    NextDate = NextDate.AddMonths(Times);
                    r["TEMPLATEID"] = Requestcode;
                    // Category "1" makes LoadDataStep and LoadDataByMonth give these tickets the
                    // first FIELD1 value.
                    r["TICKETCATEGORID"] = "1";
                    r["SCHEDULE_CODE"] = code;
                    r["CREATEDATE"] = NextDate;
                    r["DUEDATE"] = NextDate.AddDays(3);
                    r["RESTIME"] = NextDate.AddDays(10);
                    // Repair and finish dates fall 20 days after the ticket date, after the due
                    // date (+3 days) and the response time (+10 days).
                    r["REPAIRDATE"] = NextDate.AddDays(20);
                    r["FINISH"] = NextDate.AddDays(20);
                    // Convert.ToDecimal throws on a DBNull, so NUMBER_USES must be filled in for
                    // every schedule row that is used.
                    r["PAY_STATUS"] = Convert.ToDecimal(foundemployees[0]["NUMBER_USES"]);
                    r["ASSETID"] = foundemployees[0]["ASSET_ID"].ToString();
                    r["ASSETSNAME"] = foundemployees[0]["ASSET_NAME"].ToString();
                    r["STARUS"] = "STEP_1";
                }
            }
            #endregion
        }

        /// <summary>
        /// Lists one schedule code for each month offset that one of the intervals (ASM_TICKETID)
        /// divides. Offsets are counted in 30-day months up to 31 December of Years. Intervals are
        /// tried from the largest down, so the largest interval that divides an offset supplies its
        /// code.
        /// </summary>
        private List<string> GetRepeatCodes(DataTable TR_ASM_SCHEDULE_GROUP, int Times, DateTime CreateDate, DataRow Employee)
        {
            List<string> listCode = new List<string>();
            // Distinct on DataRow compares row references, so repeated interval values stay in the
            // list. This does no harm because the loop below stops at the first interval that
            // matches.
            List<int> listTimes = (from x in TR_ASM_SCHEDULE_GROUP.AsEnumerable().Distinct()
                                   orderby x.Field<int>("ASM_TICKETID") descending
                                   select x.Field<int>("ASM_TICKETID")).ToList();

            // Counts whole 30-day months to year end. If CreateDate is 364 days before 31 December
            // of Years, 364 / 30 gives 12.
            int MonthDifference = (new DateTime(Years, 12, 31) - CreateDate).Days / 30;
            int Range = 0;
            if (Employee != null)
            {
                // Range is the number of months already covered up to the newest existing ticket.
                // For example, a ticket 95 days after CreateDate gives Range 3. If that ticket is
                // 270 days before year end, MonthDifference is 9 + 3 = 12, so offsets 12 down to 4
                // are produced.
                Range = (Convert.ToDateTime(Employee["CREATEDATE"].ToString()) - CreateDate).Days / 30;
                MonthDifference = (new DateTime(Years, 12, 31) - Convert.ToDateTime(Employee["CREATEDATE"].ToString())).Days / 30 + Range;
            }

            // Walks month offsets downward in steps of 1, from MonthDifference down to Range + 1.
            // With MonthDifference 11 and Range 0 the offsets are 11 down to 1. If MonthDifference
            // is not above Range, the list comes back empty and no tickets are generated.
            for (int j = MonthDifference; j >= Range + 1; j -= 1)
            {
                // For intervals 6 and 3 and offsets 12 down to 1, the codes come out as offset 12
                // to interval 6, 9 to 3, 6 to 6 and 3 to 3; other offsets add nothing. Every
                // interval must be non-zero, or the modulo throws DivideByZeroException.
                foreach (int months in listTimes)
                {
                    if (j % months == 0 && j >= months)
                    {
                        // When several schedule rows share an interval, the CODE of the first one
                        // found is used.
                        DataRow[] foundemployees = TR_ASM_SCHEDULE_GROUP.Select("ASM_TICKETID = '" + months.ToString() + "'");
                        if (foundemployees.Length > 0)
                        {
                            listCode.Add(foundemployees[0]["CODE"].ToString());
                        }
                        break;
                    }
                }
            }
            return listCode;
        }

        /// <summary>
        /// Returns a separate table that does not touch the shared DataSet. A null asset or
        /// category is bound as an empty string, which matches only rows holding an empty value.
        /// </summary>
        public DataTable LoadDataByAssets(string Assets_Id, string Ticket_Type)
        {
            string cSqlCommand = string.Concat("SELECT * FROM ASM_TICKET WHERE ASSETID = ", GARRERIAMain.BuildParameterName("ASSETID"), " AND TICKETCATEGORID = ", GARRERIAMain.BuildParameterName("TICKETCATEGORID"));
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ASSETID", DbType.String, Assets_Id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TICKETCATEGORID", DbType.String, Ticket_Type ?? string.Empty);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, "ASM_TICKET");
        }
        /// <summary>
        /// Thêm quản lý vào danh sách gửi mail gửi ticket.
        /// </summary>
        ///
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            // REPEATED stays 1 unless GetManager returns a configured row, which resets it to 0. A
            // value of 1 after the call therefore means no manager configuration was found.
            row["REPEATED"] = 1;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["STEP"] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row["EMPLOYEEID"] = employee_id;
            }
            // STATUS falls back to DRAFT whenever status_id is empty, overwriting any existing
            // value.
            row["STATUS"] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row["STATUS"] = status_id;
            }
            if (row.Table.Columns.Contains("STAGENAME"))
            {
                // The stage name is looked up under "_SAP_DVBO" plus the status code, with the raw
                // status code as the fallback.
                row["STAGENAME"] = Job_Tran_Status.GetName(GARRERIAMain, string.Concat("_SAP_DVBO", row["STATUS"].ToString()), row["STATUS"].ToString());
            }
            // Explicit managers go in under fixed keys: 1 for REF_EMP and 2 for DEGREEORGID. Each
            // carries the work mail and code from Hr_Employee_Info_View. Each key is added at most
            // once, so Add cannot meet a duplicate.
            Dictionary<int, eStep> managers = new Dictionary<int, eStep>();
            DataSet dtsManager;
            if (row.Table.Columns.Contains("REF_EMP"))
            {
                string managerId = row["REF_EMP"].ToString();
                if (!string.IsNullOrEmpty(managerId))
                {
                    int sttp = 1;
                    string workMail = string.Empty;
                    string code = string.Empty;
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, managerId, out code, out workMail);
                    managers.Add(sttp, new eStep(managerId, workMail, code));
                }
            }

            if (row.Table.Columns.Contains("DEGREEORGID"))
            {
                string degreeManagerId = row["DEGREEORGID"].ToString();
                if (!string.IsNullOrEmpty(degreeManagerId))
                {
                    int sttp = 2;
                    string workMail = string.Empty;
                    string code = string.Empty;
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, degreeManagerId, out code, out workMail);
                    managers.Add(sttp, new eStep(degreeManagerId, workMail, code));
                }
            }


            // The lookup uses the STEP and EMPLOYEEID values just updated above, and passes along
            // the department and the explicit managers.
            dtsManager = Job_Tran_Config_Employee_Step.GetManager(
                    GARRERIAMain, row["STEP"].ToString(), row["EMPLOYEEID"].ToString(), Pr_Org_Contly, managers, null);
            if (dtsManager.Tables["TR_ASM_CFG_EMP"].Rows.Count > 0)
            {
                DataRow drEmployee = dtsManager.Tables["TR_ASM_CFG_EMP"].Rows[0];
                row["EMPLOYEEID"] = drEmployee["EMPLOYEEID"];
                row["SUBEMPLOYEE"] = drEmployee["SUBEMPLOYEE"];
                row["COMMENT_EMPLOYEE"] = drEmployee["COMMENT_EMPLOYEE"];
                row["RES_EMPLOYEEID"] = drEmployee["RES_EMPLOYEEID"];
                row["EM_CREATE_ID"] = drEmployee["EM_CREATE_ID"];
                row["EM_CREATE_CRASH"] = drEmployee["EM_CREATE_CRASH"];
                row["EM_CONFIRM_ID"] = drEmployee["EM_CONFIRM_ID"];
                row["REPEATED"] = 0;
            }
        }

        /// <summary>
        /// Tìm kiếm dữ liệu theo tháng 
        /// </summary>
        /// 
        public void LoadDataByMonth()
        {
            // Unlike the other date filters, this one binds Start and End with no 1900 check, so
            // callers must set both. It fills RATE and FIELD1 the same way LoadDataStep does, but
            // it does not sum PAY_STATUS or load lookup tables.
            if (DataTable != null) DataTable.Clear();
            string cSqlCommand = string.Format("{0} Where CREATEDATE Between @START And @END", GetSelectMethod());
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "START", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "END", DbType.DateTime, End);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            foreach (DataRow drrow in DataTable.Rows)
            {
                if (drrow["RESTICKETID"].ToString() == "0")
                {
                    drrow["RATE"] = "d5dc198f-9201-11e7-8195-0025b3025cf2";
                }
                else if (drrow["RESTICKETID"].ToString() == "1")
                {
                    drrow["RATE"] = "141c074f-9201-11e7-8195-0025b3025cf2";
                }
                else
                {
                    drrow["RATE"] = "d5dc2502-9201-11e7-8195-0025b3025cf2";
                }
                if (drrow["TICKETCATEGORID"].ToString() == "1")
                {
                    drrow["FIELD1"] = "8a017f76-c1fc-11e7-8317-58358f8ddc1d";
                }
                else
                {
                    drrow["FIELD1"] = "f951c8ee-c1fc-11e7-8317-58358f8ddc1d";
                }
            }
        }

        /// <summary>
        /// Builds the maintenance ticket email template for this row's RECTICKETID. It then hands
        /// the transfer row, the ticket row and the template id to SendEmailStep, with the final
        /// flag set to true.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm templateHtm = new Rpt_Email_Maintenance_Ticket(GARRERIAMain, Row["RECTICKETID"].ToString(), null);
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, templateHtm, TemplateId, null, null, true);

        }



        #endregion
    }
}
