/*
 * Records an employee's return to work as one transaction over three component objects: a position
 * record, a contract record and a base salary record. The constructors create all three on one
 * shared DataSet and register them in ObjectList. AddNewData then adds one row to each, stamped
 * with the employee id and the return date. UpdateData saves them through the base manager and
 * afterwards refreshes the employee's current state; a failure is logged and rethrown.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Go_Back_To_Work : ManagerBase
    {
        public Hr_Employee_Position Hr_Position;
        public Hr_Employee_Contract Hr_Contract;
        public Pr_Employee_Salary_Base Salary_Base;
        private string m_EmployeeId = string.Empty;
        /// <summary>
        /// Return date given to the constructor; AddNewData copies it into the adjust, effect,
        /// contract and salary effective date columns.
        /// </summary>
        private DateTime m_Transfer_Date = DateTime.Today;
        public Hr_Employee_Go_Back_To_Work(GARRERIAMain ftsmain, string tranid, string employee_id, DateTime date_company)
            : base(ftsmain, tranid)
        {
            m_EmployeeId = employee_id;
            m_Transfer_Date = date_company;

            this.LoadDm();

            // All three components are built on this.DataSet, so they share tables with this
            // manager and with each other.
            Hr_Position = new Hr_Employee_Position(ftsmain, this.DataSet);
            Hr_Contract = new Hr_Employee_Contract(ftsmain, this.DataSet);
            Salary_Base = new Pr_Employee_Salary_Base(this.GARRERIAMain, this.DataSet);


            // Registering them in ObjectList is what lets EndEdit, and presumably the base save,
            // reach each component.
            ObjectList.Add(Hr_Position);
            ObjectList.Add(Hr_Contract);
            ObjectList.Add(Salary_Base);

            // The transaction date, number and id fields are blanked because this manager has no
            // header row of its own.
            this.TranDateField = "";
            this.TranNoField = "";
            this.TranIdField = "";
            RegisterDefaultValues();
        }
        /// <summary>
        /// This overload works on a DataSet the caller supplies and passes false and an empty
        /// string to each component constructor.
        /// </summary>
        public Hr_Employee_Go_Back_To_Work(GARRERIAMain ftsmain, string tranid, DataSet ds, string employee_id, DateTime date_company)
            : base(ftsmain, tranid, ds)
        {
            m_EmployeeId = string.Empty;
            m_Transfer_Date = DateTime.Today;
            m_EmployeeId = employee_id;
            m_Transfer_Date = date_company;
            this.LoadDm();
            Hr_Position = new Hr_Employee_Position(ftsmain, this.DataSet, false, "");
            Hr_Contract = new Hr_Employee_Contract(ftsmain, this.DataSet, false, "");
            Salary_Base = new Pr_Employee_Salary_Base(this.GARRERIAMain, this.DataSet, false, "");

            ObjectList.Add(Hr_Position);
            ObjectList.Add(Hr_Contract);
            ObjectList.Add(Salary_Base);

            this.TranDateField = "";
            this.TranNoField = "";
            this.TranIdField = "";
            RegisterDefaultValues();
        }
        /// <summary>
        /// Setting this changes the id written by the next AddNewData and pushed to the components
        /// by UpdateData.
        /// </summary>
        public string EMPLOYEE_ID
        {
            get
            {
                return m_EmployeeId;
            }
            set
            {
                m_EmployeeId = value;
            }
        }
        protected override void InsertDefaultConfigs()
        {
            // Registers the configuration value ADJDATEL for this table with a default of false.
            InsertConfigValue("ADJDATEL", "HR_EMPLOYEE_GO_BACK_TO_WORK", false);
        }
        // Implement BusinessRule in derived class to provide your own business rules
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Nothing is loaded up front; tables are fetched on demand by the overload below.
        /// </summary>
        public override void LoadDm()
        {
        }

        /// <summary>
        /// A table is loaded only when the DataSet lacks it, so repeated calls do not reload it;
        /// any name other than the position or contract table does nothing.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            if (Hr_Position.TableName == tablename)
            {
                if (this.DataSet.Tables.IndexOf(Hr_Position.TableName) < 0)
                    this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Position.TableName, "EMPLOYEE_ID");

                return;
            }

            if (Hr_Contract.TableName == tablename)
            {
                if (this.DataSet.Tables.IndexOf(Hr_Contract.TableName) < 0)
                    this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Hr_Contract.TableName, Hr_Contract.CONTRACT_TABLENAME, "EMPLOYEE_ID", Hr_Contract.CONTRACT_ID);

                return;
            }
        }

        // Refresh Table Structure for transaction
        public override void RefreshDm()
        {
        }

        public override void AddNewData()
        {
            // Clearing first ensures that each component ends up with exactly one new row.
            ClearData();

            DataRow drPosition = Hr_Position.AddNew();
            drPosition["EMPLOYEE_ID"] = m_EmployeeId;
            drPosition["ADJUST_DATE"] = m_Transfer_Date;
            drPosition["EFFECT_DATE"] = m_Transfer_Date;

            DataRow drContract = Hr_Contract.AddNew();

            drContract["EMPLOYEE_ID"] = m_EmployeeId;
            drContract["ADJUST_DATE"] = m_Transfer_Date;
            drContract["CONTRACT_DATE"] = m_Transfer_Date;

            // The salary row uses EFT_DATE as its effective date column, where the other two rows
            // use ADJUST_DATE.
            DataRow drSalary = Salary_Base.AddNew();
            drSalary["EMPLOYEE_ID"] = m_EmployeeId;
            drSalary["EFT_DATE"] = m_Transfer_Date;

            // Edits are ended so the new rows are committed in their tables before any save.
            EndEdit();
        }

        // Call EndEdit for all component tables
        public override void EndEdit()
        {
            foreach (ObjectBase item in ObjectList)
            {
                item.EndEdit();
            }
        }

        // Update Data into database
        public override void UpdateData()
        {
            try
            {
                // The employee id is pushed to every component before saving, so rows are saved
                // under the current EMPLOYEE_ID even if it changed after AddNewData.
                Hr_Position.EMPLOYEE_ID = m_EmployeeId;
                Hr_Contract.EMPLOYEE_ID = m_EmployeeId;
                Salary_Base.Employee_id = m_EmployeeId;
                base.UpdateData();

                // This runs only after base.UpdateData returns; if the save throws, the employee's
                // current information is not refreshed.
                Hr_Employee_Infor.Update_EmployeeNow(GARRERIAMain, m_EmployeeId, true, true);
            }
            catch (GARRERIAException ex)
            {
                // Errors are logged under this class name and then rethrown, so callers still see
                // the failure.
                ExceptionManager.SaveLogError("Hr_Employee_Go_Back_To_Work", ex);
                throw ex;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Hr_Employee_Go_Back_To_Work", ex);
                throw ex;
            }
        }
    }
}
