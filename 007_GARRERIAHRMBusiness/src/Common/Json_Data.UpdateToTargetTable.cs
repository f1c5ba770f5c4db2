/*
 * Applies the JSON change requests stored under one master key to their target HR and payroll
 * records, inside a single database transaction. The rows are loaded into this.DataTable first.
 * Each row's jsonData is then parsed: an object root becomes a DataSet whose tables are walked one
 * by one, and an array root becomes a single DataTable. Each table name picks a business object,
 * and that object's UpdateData writes through the shared transaction. Every handled table marks
 * its source row approved, and this object's own UpdateData saves those marks before the commit.
 * Any exception triggers a rollback attempt and is rethrown.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Web;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Json_Data : ObjectBase
    {
        /// <summary>
        /// fr_key is the master key whose stored JSON rows are applied. On success, every row's
        /// target writes and its new status have been committed together. On failure, the caller
        /// gets the rethrown exception, and in ERP mode the batch transaction has not been
        /// committed.
        /// </summary>
        public void UpdateToTargetTable(string fr_key)
        {
            // The load runs before any connection or transaction is opened, so reading the rows is
            // not part of the batch. The loop below and the final UpdateData both work on the rows
            // it leaves in this.DataTable.
            this.LoadDataByMasterFrKey(fr_key, FatBaseDataSet.JSON_DATA);
            // Declared outside the try so the catch block can reach it. It stays null until the
            // ERP branch begins a transaction, and the catch only attempts a rollback when it is
            // set.
            DbTransaction dbTran = null;

            // Everything from opening the connection to the employee refresh after the commit sits
            // in this try. A parse error, an unknown table name or a failed write therefore all
            // end in the same rollback-and-rethrow path.
            try
            {
                // The using block disposes the connection when the work finishes or when an
                // exception escapes to the catch below.
                using (DbConnection conn = this.GARRERIAMain.DbMain.CreateConnection())
                {
                    // The two working modes handle the transaction differently. ERP mode opens
                    // this connection and owns a DbTransaction object. The other mode starts the
                    // transaction through DbMain, leaving conn unopened and dbTran null.
                    if (this.GARRERIAMain.DbMain.WorkingMode == DbWorkingMode.ERP)
                    {
                        // The connection must be open before BeginTransaction can be called on it.
                        conn.Open();

                        // The strictest isolation is chosen only when the CompanyCode system
                        // variable matches this value; any other value falls to the else branch.
                        if ("IT" == this.GARRERIAMain.SystemVars["CompanyCode"])
                        {
                            // Serializable isolation keeps range locks until commit. Rows read or
                            // written by the updates below cannot be changed by other sessions,
                            // nor new rows inserted into those ranges, until this batch finishes.
                            dbTran = conn.BeginTransaction(IsolationLevel.Serializable);
                        }
                        else
                        {
                            // With no argument, the transaction uses the provider's default
                            // isolation level.
                            dbTran = conn.BeginTransaction();
                        }
                    }
                    else
                    {
                        // In this mode the transaction is begun here and committed further down
                        // through DbMain itself, so the dbTran handed to every UpdateData call is
                        // null.
                        this.GARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    // With no loaded rows the loop is skipped, but this object's UpdateData and
                    // the commit below still run.
                    if (this.DataTable.Rows.Count > 0)
                    {
                        // Rows are handled one after another in the same transaction. A failure on
                        // a later row therefore sends earlier rows' writes into the same rollback
                        // path.
                        foreach (DataRow rw in this.DataTable.Rows)
                        {
                            // The stored text alone decides the path: an object root can carry
                            // several tables, while an array root carries one.
                            string jsonData_temp = rw["jsonData"].ToString();

                            // The text is parsed once only to inspect its root kind. Malformed
                            // JSON throws here and aborts the whole batch. A root that is neither
                            // object nor array matches neither branch, so that row is skipped and
                            // keeps its status.
                            JToken token = JToken.Parse(jsonData_temp);

                            // An object root is converted into a DataSet whose tables are
                            // dispatched one by one, so a single stored row can update several
                            // target tables.
                            if (token is JObject)
                            {
                                string jsonData = jsonData_temp;

                                // A fresh converter array is built for every row. Passing the
                                // custom converter makes it, rather than the library's built-in
                                // DataSet handling, shape the resulting tables.
                                JsonConverter[] convertClass = new JsonConverter[1];

                                convertClass[0] = new GARRERIACustomDataSetConverter();

                                // The same unmodified string that was parsed above is converted a
                                // second time, now into typed tables.
                                DataSet dtsJsonData =
                                    JsonConvert.DeserializeObject<DataSet>(jsonData, convertClass);

                                // Each table in the set is dispatched on its own. The approval
                                // mark on rw is only written to the database by the UpdateData
                                // after the loop, so a failure on a later table leaves it unsaved.
                                foreach (DataTable dtb in dtsJsonData.Tables)
                                {
                                    // The table name is the dispatch key and must equal one of the
                                    // FatBaseDataSet constants. The string switch compares
                                    // ordinally, so a name differing only in letter case would
                                    // miss every case and throw in default.
                                    switch (dtb.TableName)
                                    {
                                        // Every case follows the same steps. It creates the
                                        // business object and hands it to
                                        // LoadJsonDataToObjectBase. It then calls the object's
                                        // UpdateData with the shared transaction and marks rw as
                                        // approved.
                                        case FatBaseDataSet.HR_EMPLOYEE_INFOR:
                                            {
                                                Hr_Employee_Infor objj = new Hr_Employee_Infor(this.GARRERIAMain, true);

                                                // The target is filled by this instance before any
                                                // write, so each case runs in the order fill, then
                                                // save, then mark.
                                                this.LoadJsonDataToObjectBase(objj);

                                                // Passing dbTran makes this write part of the batch
                                                // transaction, so it commits or rolls back together
                                                // with the other tables and the status update.
                                                objj.UpdateData(dbTran);

                                                // Only the in-memory row changes here. The value
                                                // reaches the database when this object's UpdateData
                                                // runs after the loop.
                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }

                                        case FatBaseDataSet.HR_EMPLOYEE_STATUS:
                                            {
                                                Hr_Employee_Status objj = new Hr_Employee_Status(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }

                                        case FatBaseDataSet.HR_EMPLOYEE_EDUCATION:
                                            {
                                                Hr_Employee_Education objj = new Hr_Employee_Education(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }
                                        

                                        // The salary base object comes from the PR namespace
                                        // imported above; otherwise the steps match every other
                                        // case.
                                        case FatBaseDataSet.PR_EMPLOYEE_SALARY_BASE:
                                            {
                                                Pr_Employee_Salary_Base objj = new Pr_Employee_Salary_Base(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }

                                        case FatBaseDataSet.HR_EMPLOYEE_CONTRACT:
                                            {
                                                Hr_Employee_Contract objj = new Hr_Employee_Contract(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }

                                        // Each case constructs its own new object, so nothing
                                        // filled for one table carries into the next table of the
                                        // same row.
                                        case FatBaseDataSet.HR_EMPLOYEE_POSITION:
                                            {
                                                Hr_Employee_Position objj = new Hr_Employee_Position(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }

                                        case FatBaseDataSet.HR_EMPLOYEE_OTHER:
                                            {
                                                Hr_Employee_Other objj = new Hr_Employee_Other(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }

                                        case FatBaseDataSet.HR_EMPLOYEE_IMAGES:
                                            {
                                                Hr_Employee_Images objj = new Hr_Employee_Images(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }
                                        // Adding a target table means adding a case here and, if
                                        // arrays can carry it, a matching case in the array switch
                                        // below. A name with no case throws in default and aborts
                                        // the batch.
                                        case FatBaseDataSet.HR_EMPLOYEE_POSITION_CONCURRENTLY:
                                            {
                                                Hr_Employee_Position_Concurrently objj = new Hr_Employee_Position_Concurrently(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }
                                        case FatBaseDataSet.HR_EMPLOYEE_POLITICS_LEVEL:
                                            {
                                                Hr_Employee_Politics_Level objj = new Hr_Employee_Politics_Level(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }
                                        case FatBaseDataSet.HR_EMPLOYEE_CERFITICATION:
                                            {
                                                Hr_Employee_Cerfitication objj = new Hr_Employee_Cerfitication(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }
                                        case FatBaseDataSet.HR_EMPLOYEE_HEALTH:
                                            {
                                                Hr_Employee_Health objj = new Hr_Employee_Health(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }
                                        case FatBaseDataSet.HR_EMPLOYEE_POLITICS:
                                            {
                                                Hr_Employee_Politics objj = new Hr_Employee_Politics(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }
                                        // The cases from here to the end are duplicated in the
                                        // array switch, so a change to one dispatch should be
                                        // mirrored in the other.
                                        case FatBaseDataSet.DM_DEVELOP_POLITICS:
                                            {
                                                Dm_Develop_Politics objj = new Dm_Develop_Politics(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }
                                        case FatBaseDataSet.HR_EMPLOYEE_EMAIL_ENROLL_USERWEB:
                                            {
                                                Hr_Employee_Email_Enroll_UserWeb objj = new Hr_Employee_Email_Enroll_UserWeb(this.GARRERIAMain, true);

                                                this.LoadJsonDataToObjectBase(objj);

                                                objj.UpdateData(dbTran);

                                                rw["tran_status"] = Job_Tran_Status.APPROVED;
                                                break;
                                            }
                                        default:
                                            // An unrecognised name throws with the table name as
                                            // the message argument. The catch block then takes the
                                            // rollback path for everything already written in this
                                            // batch.
                                            throw new GARRERIAException(FatMsgConstants.CAN_FIND_TABLE_NAME, dtb.TableName);
                                    }
                                }
                            }
                            else if (token is JArray)
                            {
                                // An array root carries one table's rows, so it is converted
                                // straight into a single DataTable.
                                string jsonData = jsonData_temp;

                                JsonConverter[] convertClass = new JsonConverter[1];

                                // The name this converter gives the table decides which case below
                                // handles it.
                                convertClass[0] = new GARRERIACustomDataTableConverter();

                                // Only one table, and hence one target object, can be updated per
                                // array row.
                                DataTable dtb = JsonConvert.DeserializeObject<DataTable>(jsonData, convertClass);

                                // This switch mirrors the object switch except for its first case.
                                // It expects HR_EMPLOYEE_INFOR_VIEW_NOW, handled by
                                // Hr_Employee_Info_View_Now, where the object form expects
                                // HR_EMPLOYEE_INFOR. An array named HR_EMPLOYEE_INFOR therefore
                                // reaches default and throws.
                                switch (dtb.TableName)
                                {
                                    case FatBaseDataSet.HR_EMPLOYEE_INFOR_VIEW_NOW:
                                        {
                                            Hr_Employee_Info_View_Now objj = new Hr_Employee_Info_View_Now(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            // As in the object branch, the write joins the shared
                                            // transaction through dbTran.
                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }

                                    case FatBaseDataSet.HR_EMPLOYEE_STATUS:
                                        {
                                            Hr_Employee_Status objj = new Hr_Employee_Status(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }

                                    case FatBaseDataSet.HR_EMPLOYEE_EDUCATION:
                                        {
                                            Hr_Employee_Education objj = new Hr_Employee_Education(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }


                                    // The salary base case sits in the same position here as in
                                    // the object switch, with identical steps.
                                    case FatBaseDataSet.PR_EMPLOYEE_SALARY_BASE:
                                        {
                                            Pr_Employee_Salary_Base objj = new Pr_Employee_Salary_Base(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }

                                    case FatBaseDataSet.HR_EMPLOYEE_CONTRACT:
                                        {
                                            Hr_Employee_Contract objj = new Hr_Employee_Contract(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }

                                    case FatBaseDataSet.HR_EMPLOYEE_POSITION:
                                        {
                                            Hr_Employee_Position objj = new Hr_Employee_Position(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }

                                    case FatBaseDataSet.HR_EMPLOYEE_OTHER:
                                        {
                                            Hr_Employee_Other objj = new Hr_Employee_Other(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }

                                    case FatBaseDataSet.HR_EMPLOYEE_IMAGES:
                                        {
                                            Hr_Employee_Images objj = new Hr_Employee_Images(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }
                                    case FatBaseDataSet.HR_EMPLOYEE_POSITION_CONCURRENTLY:
                                        {
                                            Hr_Employee_Position_Concurrently objj = new Hr_Employee_Position_Concurrently(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }
                                    case FatBaseDataSet.HR_EMPLOYEE_POLITICS_LEVEL:
                                        {
                                            Hr_Employee_Politics_Level objj = new Hr_Employee_Politics_Level(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }
                                    case FatBaseDataSet.HR_EMPLOYEE_CERFITICATION:
                                        {
                                            Hr_Employee_Cerfitication objj = new Hr_Employee_Cerfitication(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }
                                    case FatBaseDataSet.HR_EMPLOYEE_HEALTH:
                                        {
                                            Hr_Employee_Health objj = new Hr_Employee_Health(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }
                                    case FatBaseDataSet.HR_EMPLOYEE_POLITICS:
                                        {
                                            Hr_Employee_Politics objj = new Hr_Employee_Politics(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }
                                    case FatBaseDataSet.DM_DEVELOP_POLITICS:
                                        {
                                            Dm_Develop_Politics objj = new Dm_Develop_Politics(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }
                                    case FatBaseDataSet.HR_EMPLOYEE_EMAIL_ENROLL_USERWEB:
                                        {
                                            Hr_Employee_Email_Enroll_UserWeb objj = new Hr_Employee_Email_Enroll_UserWeb(this.GARRERIAMain, true);

                                            this.LoadJsonDataToObjectBase(objj);

                                            objj.UpdateData(dbTran);

                                            rw["tran_status"] = Job_Tran_Status.APPROVED;
                                            break;
                                        }
                                    default:
                                        // As in the object branch, an unknown name aborts the
                                        // whole batch through the catch block.
                                        throw new GARRERIAException(FatMsgConstants.CAN_FIND_TABLE_NAME, dtb.TableName);
                                }
                            }
                        }                       
                    }

                    // Runs after every target write and before the commit, so the approval marks
                    // set on the rows are saved in the same transaction as the writes they
                    // describe.
                    this.UpdateData(dbTran);

                    // The commit must follow the same mode as the begin. The ERP transaction
                    // object commits itself, while the other mode commits through DbMain.
                    if (this.GARRERIAMain.DbMain.WorkingMode == DbWorkingMode.ERP)
                    {
                        // Reaching this line means every row was handled and all updates returned
                        // without throwing.
                        dbTran.Commit();
                    }
                    else
                    {
                        this.GARRERIAMain.DbMain.CommitTransactionOnline();
                    }

                    // neu ad nhan duoc json thi updae ve hrm cua emp luon
                    Hr_Employee_Infor.Update_EmployeeNow(GARRERIAMain, this.DataTable.Rows[0]["emp_pk"].ToString().Trim(), true, true);
                }
            }
            catch (Exception)
            {
                // dbTran is null when the failure came before the ERP transaction began, for
                // example when opening the connection fails, or when the other mode is in use.
                if (dbTran != null)
                {
                    // Rollback runs inside its own try so that a failing rollback cannot replace
                    // the original exception. This also covers an exception raised by the employee
                    // refresh after a successful commit. The provider then rejects the rollback of
                    // a completed transaction, the empty catch ignores that error, and the
                    // committed batch stays.
                    try
                    {
                        dbTran.Rollback();
                    }
                    catch
                    {
                    }
                }

                // A bare throw rethrows the original exception with its stack trace intact.
                // Callers see the parse, lookup or write error that led to the rollback, not
                // anything from the rollback itself.
                throw;
            }
        }
    }
}
