/*
 * Holds one employee's education records, loaded into a shared DataSet table and described to the
 * base class as a fixed list of typed fields. Each data-loading constructor sets the employee ID
 * first, then builds the field list, then fills the table, since the query reads that ID.
 * LoadOtherDm adds lookup tables beside it only when they are not already in the DataSet.
 * CheckBusinessRules can require at least one row for one customer before handing over to the base
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Education_Temp_Web : ObjectBase
    {
		
        #region Properties

        /// <summary>
        /// Set only by the constructors that take an employee ID; otherwise it stays empty, and
        /// LoadData binds that empty value whenever it filters.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        #endregion

        #region Contructor

        /// <summary>
        /// The ID is assigned before LoadData runs, because LoadData reads pEmployee_ID to decide
        /// on and fill the Employee_ID parameter.
        /// </summary>
        public Hr_Employee_Education_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Education_Temp_Web")
        {
            this.pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        public Hr_Employee_Education_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, Object pr_key)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Education_Temp_Web")
        {
            LoadFields();
            // pr_key must print as GUID text, for example a Guid or its string form; anything else
            // makes the Guid constructor throw FormatException.
            LoadDataByFrkey(new Guid(pr_key.ToString()));
        }

        public Hr_Employee_Education_Temp_Web(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "Hr_Employee_Education_Temp_Web")
        {
            this.pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        public Hr_Employee_Education_Temp_Web(GARRERIAMain ftsmain, bool isemty)
            : base(ftsmain, "Hr_Employee_Education_Temp_Web")
        {
            // With isemty false, rows load before the field list is built and with no employee ID
            // set.
            if (!isemty)
            {
                LoadData();
            }

            LoadFields();
        }

        #endregion

        #region Methods

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again does not duplicate
            // fields; the add order is the order the fields are listed in.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BaseEducation_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HighSchoolName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SpecializeName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SchoolYearName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StartDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EndDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FactFinishedDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StoppedDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ReasonStop", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EducationType_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkType", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TrainingMasterCode_List", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FinishedDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TrainingAddress", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reason", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));            
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrderIndex", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Confirmed", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EnterpriseList", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EducationLevel", DbType.String, false));
        }

        public override void LoadData()
        {
            // The WHERE clause is added whenever Condittion or pEmployee_ID is non-empty, and the
            // parameter value comes from pEmployee_ID.
            string sql = "Select * From " + this.TableName;
            bool byEmployee = false;

            // A null Condittion skips filtering entirely, so the whole table loads even when
            // pEmployee_ID is set.
            if (this.Condittion != null)
            {
                // The text of Condittion is never put into the query; it only helps decide whether
                // the employee filter applies. For example, Condittion "" with pEmployee_ID "E01"
                // filters to E01, while both empty loads every row.
                if (!string.IsNullOrEmpty(this.Condittion) || !string.IsNullOrEmpty(this.pEmployee_ID))
                {
                    // Filtering applies when either Condittion or pEmployee_ID is set, so an
                    // employee ID alone loads only that employee's rows.
                    sql = SQLUtil.AddWhere(sql, " Employee_ID = @Employee_ID");
                    byEmployee = true;
                }
            }

            DbCommand oDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (byEmployee)
            {
                // The value goes in as a bound parameter rather than being joined into the SQL
                // text.
                GARRERIAMain.DbMain.AddInParameter(oDbCommand, "Employee_ID", DbType.String, this.pEmployee_ID);
            }
            if (base.DataSet.Tables[this.TableName] != null)
            {
                // Earlier rows are cleared first so reloading the same table name replaces its
                // contents instead of adding to them.
                base.DataSet.Tables[this.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(oDbCommand, base.DataSet, this.TableName);
            // DataTable is taken again after the load so it points at the table the DataSet now
            // holds under this name.
            this.DataTable = base.DataSet.Tables[this.TableName];
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet lacks it, so repeated calls and
            // other objects sharing this DataSet do not reload it.
            if (base.DataSet.Tables.IndexOf("HrD_BaseEducation") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HrD_BaseEducation", "BaseEducation_ID", "ID");
            }

            if (base.DataSet.Tables.IndexOf("HrD_Employee") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HrD_Employee", "Employee_ID", "Code");
            }

            if (base.DataSet.Tables.IndexOf("Hr_HighSchool") < 0)
            {
                // The text begins with "and", so it is joined onto a condition the loader already
                // builds, leaving out rows that have a CancelBYID.
                string sqlwhere = " and CancelBYID is null";
                GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "Hr_HighSchool", "HighSchoolList", "HighSchoolList", sqlwhere);
            }
        }

        public override void CheckBusinessRules()
        {
            // For this one customer at least one education row must remain; other customers skip
            // straight to the base rules.
            if (this.GARRERIAMain.Customer == CustomerList.OBSAVO)
            {
                // Only current rows are counted, so rows marked deleted do not satisfy this
                // check.
                if (this.DataTable.Select("", "", DataViewRowState.CurrentRows).Length == 0)
                {
                    throw new GARRERIAException("Bắt buộc phải nhập trình độ học vấn.");
                }
            }

            // The base rules run only after the customer check has passed, since that check throws
            // and stops here.
            base.CheckBusinessRules();
        }

        #endregion
    }
}
