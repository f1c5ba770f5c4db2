/*
 * Works out who approves a job transaction next, and loads its approval-level rows into the shared
 * _dataSet and _dataTable pair. GetEmployeeCheckFinal reads the approval rows for one transaction
 * and picks a row by trying three rules in order: the employee's own listing, an exact
 * organization match, then a row whose organization's child list contains the given organization.
 * If a row matched but gave no approver, it falls back to a lookup on the employee. The three Load
 * methods fill a SQL template array, build the command text and reload TableName, replacing
 * _dataTable. GetManager runs these checks for each organization row found for an employee.
 */
#region using Namespace
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.Xpo;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
#endregion

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {

        /// <summary>
        /// Lay thong tin nguoi phe duyet tiep theo
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="job_tran_id"></param>
        /// <param name="pr_organization_id"></param>
        public void GetEmployeeCheckFinal(string employee_id, string job_tran_id, string pr_organization_id, out string employee_id_final, out string job_tran_status_id, out string list_employee_check, out string list_employee_approved)
        {
            string ls = string.Empty, strSQL = string.Empty,ls_org="";
            DbCommand cmd;
            // Every out value starts empty, so callers get empty strings when no row matches or
            // the transaction has no approval rows.
            employee_id_final = string.Empty; job_tran_status_id = string.Empty;
            job_tran_status_id = "";
            list_employee_approved = "";list_employee_check="";
            bool approvalFound = false;
            // The approval rows are fetched with job_tran_id bound as a parameter, and the
            // Collective constant fills the template's second placeholder.
            strSQL = string.Format(Constants.JobTransactionApproval.SelectByPrKey, base.GARRERIAMain.BuildParameterName(Constants.JobTransactionApproval.ColJob_Tran_Id), Constants.JobTransactionApproval.Collective);
            cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            base.GARRERIAMain.DbMain.AddInParameter(cmd,Constants.JobTransactionApproval.ColJob_Tran_Id, DbType.String, job_tran_id);
            DataTable dt = base.GARRERIAMain.DbMain.LoadDataTable(cmd, "JobTransactionApproval");
            // With no rows, nothing below runs and all four outputs stay empty.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ls = dr[Constants.JobTransactionApproval.ColEmployee_Id_F].ToString();
                    // Rule one is that the row lists the employee in its Employee_Id_F value. The
                    // loop does not stop on a match, so if several rows list the employee, the
                    // last one read sets the outputs.
                    if (Functions.InListAbsolute(employee_id, ls))
                    {
                        employee_id_final = dr[Constants.JobTransactionApproval.ColEmployee_Id_S].ToString();
                        job_tran_status_id = dr[Constants.JobTransactionApproval.ColJob_Tran_Status_Id].ToString();
                        list_employee_check = dr[Constants.JobTransactionApproval.ColList_Employee_Check].ToString();
                        list_employee_approved = dr[Constants.JobTransactionApproval.ColList_Employee_Approved].ToString();

                        approvalFound = true;
                    }
                }
                #region theo ncc tiep theo
                // Rule two runs only when no row listed the employee. It takes a row whose
                // Pr_Organization_Id_F equals pr_organization_id exactly, and again the last match
                // wins.
                if (!approvalFound)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        ls_org = dr[Constants.JobTransactionApproval.ColPr_Organization_Id_F].ToString();
                        if (ls_org == pr_organization_id)
                        {
                            employee_id_final = dr[Constants.JobTransactionApproval.ColEmployee_Id_S].ToString();
                            job_tran_status_id = dr[Constants.JobTransactionApproval.ColJob_Tran_Status_Id].ToString();
                            list_employee_check = dr[Constants.JobTransactionApproval.ColList_Employee_Check].ToString();
                            list_employee_approved = dr[Constants.JobTransactionApproval.ColList_Employee_Approved].ToString();
                            approvalFound = true;
                        }
                    }
                }
                #endregion

               
                #region theo ds cac ncc con cua ncc minh hien tai
                // Rule three takes each row of another organization and fetches that
                // organization's child ids. If pr_organization_id is among them, the row applies.
                // For example, a row for parent organization P covers a request from its child C.
                if (!approvalFound)
                {
                    if (employee_id_final.Length == 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            ls_org = dr[Constants.JobTransactionApproval.ColPr_Organization_Id_F].ToString();
                            if (ls_org != pr_organization_id)
                            {
                                // One child lookup is made per row of another organization, so the
                                // cost grows with the number of approval rows.
                                ls = Dm_Pr_Organization.GetIdNodeChild_Hr(base.GARRERIAMain, ls_org);
                                // The "||" pairs are stripped from the child id string before the
                                // InListAbsolute membership test.
                                ls = ls.Replace("||", "");
                                if (Functions.InListAbsolute(pr_organization_id, ls))
                                {
                                    employee_id_final = dr[Constants.JobTransactionApproval.ColEmployee_Id_S].ToString();
                                    job_tran_status_id = dr[Constants.JobTransactionApproval.ColJob_Tran_Status_Id].ToString();
                                    list_employee_check = dr[Constants.JobTransactionApproval.ColList_Employee_Check].ToString();
                                    list_employee_approved = dr[Constants.JobTransactionApproval.ColList_Employee_Approved].ToString();
                                    approvalFound = true;
                                }
                            }
                        }
                    }
                }
                #endregion
                // A row can match yet leave Employee_Id_S empty. That case differs from no match
                // because job_tran_status_id is set, and only then is the employee's own record
                // queried.
                if (employee_id_final.Length == 0)
                {
                    if(job_tran_status_id.Length>0)
                    {
                        strSQL = string.Format(Constants.JobTransactionApproval.Query, base.GARRERIAMain.BuildParameterName(Constants.Dm_Employee.ColEmployee_Id));
                        cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                        base.GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Dm_Employee.ColEmployee_Id, DbType.String, employee_id);
                        using (IDataReader dr = base.GARRERIAMain.DbMain.ExecuteReader(cmd))
                        {
                            // Each non-null value at the Position ordinal overwrites the one
                            // before, so with several result rows the last one is used. If every
                            // value is null, employee_id_final stays empty.
                            while (dr.Read())
                            {
                                if (dr.GetValue(Constants.Dm_Employee.Position) != System.DBNull.Value)
                                {
                                    employee_id_final = dr.GetString(Constants.Dm_Employee.Position);
                                }
                            }
                        }
                    }


                }


            }

        }
        
       
        /// <summary>
        /// Loc theo transaction
        /// </summary>
        /// <param name="listprkey"></param>
        /// <param name="Job_Tran_Id"></param>
        public void LoadByListFrKey(string listprkey,string  Job_Tran_Id)
        {
             #region code
            // The old rows are cleared first, so _dataTable never mixes the previous load with the
            // new one.
            if (_dataTable != null)
            {
                _dataTable.Clear();
            }
            string[] _prRecord = null;
            // The template array has fixed slots, indexed by the IColXxx constants, which
            // GetSQLCommand turns into the command text.
            _prRecord = MyLib._U_GetFileNameSort( Constants.JobTransactionApproval.LoadAllByListFrKeyAndJob);

            _prRecord[Constants.JobTransactionApproval.IColList_Service_Id] = Constants.JobTransactionApproval.SelectColumns;
            _prRecord[Constants.JobTransactionApproval.IColJob_Tran_Id] = TableNameOrig;
            _prRecord[Constants.JobTransactionApproval.IColJoin] = Constants.JobTransactionApproval.TableConJoin;
            _prRecord[Constants.JobTransactionApproval.IColSupplierFrKey] = TableNameOrig;
            _prRecord[Constants.JobTransactionApproval.IColFrKeyValue] = Constants.JobTransactionApproval.Job_Tran_Id;
            // The transaction id and the populated organization list go straight into the command
            // text. No parameters are added to this command.
            _prRecord[Constants.JobTransactionApproval.IColFrKey] = Job_Tran_Id;
            _prRecord[Constants.JobTransactionApproval.IColListValue] = Constants.JobTransactionApproval.List_Pr_Organization_Id;
            _prRecord[Constants.JobTransactionApproval.IColListPrKey] = Functions.PopulateString(listprkey);
           
            string  _strSQLCommand = MyLib.GetSQLCommand(_prRecord);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_strSQLCommand);
            // LoadDataSet fills TableName inside _dataSet, and _dataTable is then pointed at that
            // table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, _dataSet, TableName);
            _dataTable = _dataSet.Tables[TableName];
             #endregion
        }

        /// <summary>
        /// Lay danh sach cac cap ket toan duyet
        /// </summary>
        /// <param name="listprkey"></param>
        /// <param name="Job_Tran_Id"></param>
        public void LoadByListFrKeyReference(string listprkey, string Job_Tran_Id)
        {
             #region code
            if (_dataTable != null)
            {
                _dataTable.Clear();
            }
            string[] _prRecord = null;
            string _strSQLCommand = string.Empty;
            // This uses the same template as LoadByFrKeyReference, but the filters are added later
            // through string.Format instead of through slots.
            _prRecord = MyLib._U_GetFileNameSort(Constants.JobTransactionApproval.LoadAllByFrKeyReferenceFrKey);

            _prRecord[Constants.JobTransactionApproval.IColList_Service_Id] = Constants.JobTransactionApproval.SelectColumnsReference;

            #region

            _prRecord[Constants.JobTransactionApproval.IColJob_Tran_Id] = TableNameOrig;
            _prRecord[Constants.JobTransactionApproval.IColJoin] = Constants.JobTransactionApproval.TableConJoin;
            _prRecord[Constants.JobTransactionApproval.IColSupplierFrKey] = TableNameOrig;
            _prRecord[Constants.JobTransactionApproval.IColFrKeyValue] = Constants.JobTransactions.OrderBy;
            #endregion
            _strSQLCommand = MyLib.GetSQLCommand(_prRecord);

            // The built text is formatted up to three times in sequence: the organization filter
            // if listprkey is given, the transaction filter if Job_Tran_Id is given, then the
            // order-by. Which placeholders each call fills depends on the template text.
            if (!String.IsNullOrEmpty(listprkey))
                _strSQLCommand = string.Format(_strSQLCommand, Constants.JobTransactionApproval.WhereList_Pr_Organization_Id, TableNameOrig, Constants.JobTransactionApproval.ColTableConJoin_Where);

            if (!String.IsNullOrEmpty(Job_Tran_Id))
                _strSQLCommand = string.Format(_strSQLCommand, Constants.JobTransactionApproval.WhereJob_Tran_Id, TableNameOrig, Constants.JobTransactionApproval.ColWhereJob);

            _strSQLCommand = string.Format(_strSQLCommand, Constants.JobTransactionApproval.OrderByList);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_strSQLCommand);

            // Both parameters are added whether or not their filter was inserted, so an empty
            // listprkey or Job_Tran_Id is still bound.
            GARRERIAMain.DbMain.AddInParameter(cmd, Constants.JobTransactionApproval.ColList_Pr_Organization_Id, DbType.String, listprkey);
            GARRERIAMain.DbMain.AddInParameter(cmd, Constants.JobTransactionApproval.ColJob_Tran_Id, DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, _dataSet, TableName);
            _dataTable = _dataSet.Tables[TableName];
            DataView dv = new DataView(_dataTable);
            dv.Sort = Constants.JobTransactionApproval.ColList_Pr_Organization_Id;

            #endregion
        }

        /// <summary>
        /// Lay danh sach cac cap ket toan duyet
        /// </summary>
        /// <param name="frkeyreference"></param>
        public void LoadByFrKeyReference(object frkeyreference)
        {
            #region code
            if (_dataTable != null)
            {
                _dataTable.Clear();
            }
            string[] _prRecord = null;
            _prRecord = MyLib._U_GetFileNameSort(Constants.JobTransactionApproval.LoadAllByFrKeyReferenceFrKey);
            _prRecord[Constants.JobTransactionApproval.IColList_Service_Id] = Constants.JobTransactionApproval.SelectColumns;
            _prRecord[Constants.JobTransactionApproval.IColJob_Tran_Id] = TableNameOrig;
            _prRecord[Constants.JobTransactionApproval.IColJoin] = Constants.JobTransactionApproval.TableConJoin;
            _prRecord[Constants.JobTransactionApproval.IColSupplierFrKey] = TableNameOrig;
            _prRecord[Constants.JobTransactionApproval.IColFrKeyValue] = Constants.JobTransactionsApprovalConstants.ColJob_Tran_Id;
            // frkeyreference must not be null, since ToString is called on it. Its text goes into
            // the command text rather than into a parameter.
            _prRecord[Constants.JobTransactionApproval.IColFrKey] = frkeyreference.ToString();
            // Here the ListPrKey slot carries the order-by constant instead of an organization
            // list.
            _prRecord[Constants.JobTransactionApproval.IColListPrKey] = Constants.JobTransactions.OrderBy;
            string _strSQLCommand = MyLib.GetSQLCommand(_prRecord);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_strSQLCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, _dataSet, TableName);
            _dataTable = _dataSet.Tables[TableName];
            #endregion
        }


      

        
        /// <summary>
        /// This static entry point finds the organization rows for EmployeeId and, for each row,
        /// runs GetEmployeeCheckFirst and GetEmployeeCheckFinal on a new Job_Transaction. Later
        /// rows overwrite earlier results, so the returned string and employee_id_approved come
        /// from the last non-deleted row. With no rows, both are empty.
        /// </summary>
        public static string GetManager(GARRERIAMain GARRERIAMain, string EmployeeId, string Job_Tran_Id, out string employee_id_approved)
        {
            #region Code
            employee_id_approved = string.Empty;
            System.Data.DataTable dt;
            string _strSQLCommand = string.Empty;
            string ls_org = string.Empty; string ls_pos = string.Empty; string ls_check = string.Empty;
            _strSQLCommand = string.Format(Constants.JobTransactionApproval.QueryPasitionIdByEmp, GARRERIAMain.BuildParameterName(Constants.Dm_Employee.ColEmployee_Id));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_strSQLCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Dm_Employee.ColEmployee_Id, DbType.String, EmployeeId);
            dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "count");
            // An instance is created here because both check methods are instance methods and this
            // method is static.
            Job_Transaction aa = new Job_Transaction(GARRERIAMain, false);
            _strSQLCommand = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                // Deleted rows are skipped, since reading their fields throws.
                if (!dr.RowState.Equals(System.Data.DataRowState.Deleted))
                {
                    _strSQLCommand = aa.GetEmployeeCheckFirst(EmployeeId, Job_Tran_Id, dr[Constants.JobTransactionApproval.ColPr_Organization_Id_F].ToString()
                        );
                    // The out slots are filled by position: ls_org gets the status id, ls_pos gets
                    // the check list and ls_check gets the approved list. Of these, only
                    // employee_id_approved is passed back to the caller.
                    aa.GetEmployeeCheckFinal(EmployeeId, Job_Tran_Id, dr[Constants.JobTransactionApproval.ColPr_Organization_Id_F].ToString(), out employee_id_approved, out ls_org, out ls_pos, out ls_check);

                }
            }
            // Despite its name, this variable holds the GetEmployeeCheckFirst result for the last
            // row processed.
            return _strSQLCommand;
            #endregion
        }


    }
}
