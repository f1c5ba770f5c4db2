/*
 * Loads, edits and saves an advance payment request, made of one header object and one detail
 * object, and keeps the lookup tables they pick values from in a shared DataSet. The constructor
 * builds both objects with insert and update flags read from application config, loads their
 * defaults, adds them to ObjectList header first, loads the lookup tables, and registers the
 * header's id, number and date columns with the base class. AddNewData clears both objects and
 * opens a new header row. UpdateData closes edits, checks business rules, and writes each object
 * in ObjectList order inside one database transaction that commits only after all of them succeed.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TR
{
    public class Rq_Advance_Payment_Manager : ManagerBase
    {
        public Rq_Advance_Payment mRq_Advance_Payment;
        public Rq_Advance_Payment_Detail mRq_Advance_Payment_Detail;
        private string Type_Advance = Request_Advance_Type.Request_Advance;
        /// <summary>
        /// Set once when the manager is built and not changed by the code here, so every employee
        /// lookup load uses the date the manager was created, not a document's own date.
        /// </summary>
        private DateTime doc_date = DateTime.Today;
        /// <summary>
        /// Khoi tao cac doi tuon cha
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="tranid"></param>
        /// <param name="type"></param>
        public Rq_Advance_Payment_Manager(GARRERIAMain ftsmain, string tranid, string type) : base(ftsmain, tranid)
        {
            // This replaces the field's default with the caller's type; the same value is also
            // passed to the header object below.
            Type_Advance = type;
            //phan quyen theo donvi
            IsOrganizationFilter = AppConfig.Instance.GetIntConfigValue(ConfigKey.Is_Organization_Config) == 1;
            mRq_Advance_Payment = new Rq_Advance_Payment(GARRERIAMain, AppConfig.Instance.GetIntConfigValue(ConfigKey.Rq_Advance_Payment) == 1,
                    AppConfig.Instance.GetIntConfigValue(ConfigKey.Are_Rq_Advance_Payment_Config) == 1, tranid, type);
            mRq_Advance_Payment.LoadDefaultValue(TranId);
            mRq_Advance_Payment_Detail = new Rq_Advance_Payment_Detail(GARRERIAMain, AppConfig.Instance.GetIntConfigValue(ConfigKey.Payment_Request_Plan_Detail_Insert) == 1,
                    AppConfig.Instance.GetIntConfigValue(ConfigKey.Payment_Request_Plan_Detail_Update) == 1);
            mRq_Advance_Payment_Detail.LoadDefaultValue(TranId);
            //Add cac doi tuong len de update
            ObjectList.Add(mRq_Advance_Payment);
            ObjectList.Add(mRq_Advance_Payment_Detail);
            // Runs after both objects exist and before the base-class field names and default
            // values are registered.
            LoadDm();
            base.TranIdField = Rq_Advance_Payment_Header.PROJECT_ID;
            base.TranNoField = Rq_Advance_Payment_Header.TRAN_NO;
            base.TranDateField = Rq_Advance_Payment_Header.TRAN_DATE;
            RegisterDefaultValues();
        }
        protected override void InsertDefaultConfigs()
        {
            // Both keys are inserted with a false default; the constructor reads
            // Is_Organization_Config when it sets IsOrganizationFilter.
            InsertConfigValue(ConfigKey.Is_Laster_Value, ConfigKey.HRMBusiness, false);
            InsertConfigValue(ConfigKey.Is_Organization_Config, ConfigKey.GARRERIATools, false);
        }
        #region Phan nay tu dong tao ra,dung chung cho cac doc
        /// <summary>
        /// Load cac danh muc lien quan de cac doi tuong child chon gia tri tu dm do
        /// </summary>
        public override void LoadDm()
        {
            // The organization id is wrapped in single quotes and passed as the parameter for each
            // lookup load except the employee one.
            string mOrganizationId = DataUtil.AddSingleQuote(GARRERIAMain.UserInfo.OrganizationID);
            #region Danh muc bo phan
            //1.Load danh muc bo phan
            if (DataSet.Tables.IndexOf(Bd_Common_View.TABLE_NAME) < 0)
            {
                DataTable dtbDepartments = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Bd_Common_View.TABLE_NAME, Bd_Common_View.SP_NAME, mOrganizationId);
            }
            #endregion
            #region Factor Group
            //Load danh muc nguon
            if (DataSet.Tables.IndexOf(BdProjectView.TABLE_NAME) < 0)
            {
                DataTable dtbProject = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, BdProjectView.TABLE_NAME, BdProjectView.SP_NAME, mOrganizationId);
            }
            #endregion
            #region Danh muc nhan vien
            //2.Danh muc nhan vien (cac turn tiep theo chi huong tung phan)
            if (DataSet.Tables.IndexOf(Emp_Common_View.TABLE_NAME) < 0)
            {
                // The employee load takes, as its fourth argument, the value GetSPName returns for
                // the employee procedure name and doc_date, where the other loads pass the quoted
                // organization id.
                string emp = DataAccess.GetSPName(Emp_Common_View.SP_NAME, GARRERIA.Base.Utilities.Functions.ParseDate(doc_date));
                DataTable dtbEmployees = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Emp_Common_View.TABLE_NAME, Emp_Common_View.SP_NAME, emp);
            }
            #endregion
            #region Work place
            if (DataSet.Tables.IndexOf(BdTranTypeView.TABLE_NAME) < 0)
            {
                DataTable dtbRq_Advance_Payment_Types = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, BdTranTypeView.TABLE_NAME, BdTranTypeView.SP_NAME, mOrganizationId);
            }

            if (DataSet.Tables.IndexOf(PR_ProcessView.TABLE_NAME) < 0)
            {
                DataTable dtbLine = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PR_ProcessView.TABLE_NAME, PR_ProcessView.SP_NAME, mOrganizationId);
            }
            //Users
            if (DataSet.Tables.IndexOf(SysUserDetailView.TABLE_NAME) < 0)
            {
                DataTable dtbUsers = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SysUserDetailView.TABLE_NAME, SysUserDetailView.SP_NAME,
                                            mOrganizationId);
            }
            #endregion
        }
        /// <summary>
        /// Refress lai datatable
        /// </summary>
        public override void RefreshDm()
        {
            // Reloads four tables without checking whether they exist; the process and user tables
            // loaded by LoadDm are not reloaded here.
            string mOrganizationId = DataUtil.AddSingleQuote(GARRERIAMain.UserInfo.OrganizationID);
            string emp = DataAccess.GetSPName(Emp_Common_View.SP_NAME, GARRERIA.Base.Utilities.Functions.ParseDate(doc_date));
            DataTable dtbEmployees = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Emp_Common_View.TABLE_NAME, Emp_Common_View.SP_NAME, emp);
            DataTable dtbRq_Advance_Payment_Types = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, BdTranTypeView.TABLE_NAME, BdTranTypeView.SP_NAME,
                mOrganizationId);
            DataTable dtbDepartments = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Bd_Common_View.TABLE_NAME, Bd_Common_View.SP_NAME, mOrganizationId);
            DataTable dtbProject = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, BdProjectView.TABLE_NAME, BdProjectView.SP_NAME, mOrganizationId);
        }
        /// <summary>
        /// Refress theo giai doan
        /// </summary>
        /// <param name="client_id"></param>
        public void RefressDm_project(string client_id)
        {
            // Only the employee table is reloaded, still keyed on doc_date; client_id is not read.
            string emp = DataAccess.GetSPName(Emp_Common_View.SP_NAME, GARRERIA.Base.Utilities.Functions.ParseDate(doc_date));
            DataTable dtbEmployees = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Emp_Common_View.TABLE_NAME, Emp_Common_View.SP_NAME, emp);
        }
        #endregion
        /// <summary>
        /// Them du lieu moi cho Master detail tu header toi tung detail tuong ung
        /// </summary>
        public override void AddNewData()
        {
            try
            {
                //Clear du lieu
                foreach (ObjectBase _Object in ObjectList) _Object.Clear();

                // Only the header gets a new row; the detail object is left empty after Clear.
                DataRow newRow = ObjectList[0].AddNew();
                EndEdit();
            }
            catch (GARRERIAException)
            {
                throw;
            }
        }
        /// <summary>
        /// Update Du lieu
        /// </summary>
        public override void UpdateData()
        {
            DbTransaction mSqlTransaction = null;
            try
            {
                //Delete du lieu voi dong du lieu trong dataset
                if (mRq_Advance_Payment.GetActiveRow() == 0)
                {
                    mRq_Advance_Payment.DeleteAll();
                }
                // Pending edits are committed to the DataSet first so CheckBusinessRules and the
                // updates see the current values.
                EndEdit();
                // A rule failure is thrown before any connection is opened; the transaction is
                // still null at that point, so Rollback in the catch throws and that exception is
                // swallowed.
                CheckBusinessRules();
                // With no DataSet nothing is written and the method returns without error.
                if (DataSet != null)
                {
                    //Thuc hien update
                    using (DbConnection connection = GARRERIAMain.DbMain.CreateConnection())
                    {
                        connection.Open();
                        // Every object's update shares this one transaction, so a failure in the
                        // detail undoes the header's changes too.
                        mSqlTransaction = connection.BeginTransaction();
                        foreach (ObjectBase _Object in ObjectList)
                        {
                            _Object.UpdateData(DataSet, mSqlTransaction);
                        }

                        mSqlTransaction.Commit();
                    }
                }
            }
            catch (GARRERIAException)
            {
                // Errors from Rollback are swallowed so the original GARRERIAException reaches the
                // caller unchanged.
                try { mSqlTransaction.Rollback(); }
                catch (Exception) { }
                throw;
            }
            catch (Exception ex)
            {
                // Same null-safe rollback as above; any non-GARRERIAException is then wrapped so
                // callers only ever see GARRERIAException from this method.
                try { mSqlTransaction.Rollback(); }
                catch (Exception) { }
                throw new GARRERIAException(ex);
            }
        }
        #region Getter/setter cac doi tuong con
        /// <summary>
        /// Returns the same instance as the public field mRq_Advance_Payment.
        /// </summary>
        public Rq_Advance_Payment Rq_Advance_Payment
        {
            get { return mRq_Advance_Payment; }
        }
        public Rq_Advance_Payment_Detail Rq_Advance_Payment_Detail
        {
            get { return mRq_Advance_Payment_Detail; }
        }
        #endregion
    }
}
