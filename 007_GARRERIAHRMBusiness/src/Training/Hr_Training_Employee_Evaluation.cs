/*
 * Holds employee training evaluation rows and their column descriptions. The constructors decide
 * whether to fill the table from the database, and all of them then register nine field
 * descriptions. LoadData runs a load command into the shared DataSet under the object's table name
 * and sets a three-column key. LoadEmptyData loads the table through a separate command and sets
 * no key. SetRole links the object to its CRUD permission constant.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Security;
using DevExpress.XtraReports.UI;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using System.Drawing.Printing;


namespace GARRERIA.HRMBusiness.Training
{
    public class Hr_Training_Employee_Evaluation : ObjectBase
    {
        /// <summary>
        /// Set only by the constructor taking isDetail, so it keeps the default false for every
        /// other constructor.
        /// </summary>
        bool bIsDetail1;
        DataTable dtEmployee = null;
        string strSalary_Type_ID = string.Empty;
        public string Salary_Type_ID
        {
            get { return strSalary_Type_ID; }
            set { strSalary_Type_ID = value; }
        }

        /// <summary>
        /// Loads rows before registering fields, the same order as the other loading constructors.
        /// </summary>
        public Hr_Training_Employee_Evaluation(GARRERIAMain ftsmain, bool isDetail, bool allowday) : base(ftsmain, "Hr_Training_Employee_Evaluation")
        {
            bIsDetail1 = isDetail;
            LoadData();
            LoadFields();

        }

        public Hr_Training_Employee_Evaluation(GARRERIAMain garreriaMain) : base(garreriaMain, "Hr_Training_Employee_Evaluation")
        {
            LoadData();
            LoadFields();
        }


        /// <summary>
        /// Passing true skips the database load but still registers fields, so the object can
        /// describe its columns without holding rows.
        /// </summary>
        public Hr_Training_Employee_Evaluation(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Training_Employee_Evaluation")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Registers fields only; no rows are loaded into the table here.
        /// </summary>
        public Hr_Training_Employee_Evaluation(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, "Hr_Training_Employee_Evaluation")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so repeated LoadFields calls do not stack
            // duplicate field entries.
            base.FieldCollection = new List<FieldInfo>();
            // The last argument is true for the first five fields and false for the four text
            // fields that follow.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training_No", DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Code", DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Line_No", DbType.Decimal, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date", DbType.DateTime, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Course", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Improvement", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training_Value", DbType.String, false));
        }

        public override void LoadData()
        {

            string strCommand = string.Empty;

            strCommand = "SHR_Training_Employee_Evaluation_LOAD_DATA";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            // Clearing first means a reload refreshes the existing table instead of adding the new
            // result onto the rows already there.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, this.TableName);
            base.DataTable = base.DataSet.Tables[this.TableName];
            DataTable evaluations = base.DataTable;
            // A row is identified by Training_No, Employee_Code and Line_No together, so two
            // evaluations for the same training and employee need different Line_No values, and
            // Rows.Find expects the three values in this order.
            DataColumn[] dataColumns = new DataColumn[3];
            dataColumns[0] = base.DataTable.Columns["Training_No"];
            dataColumns[1] = base.DataTable.Columns["Employee_Code"];
            dataColumns[2] = base.DataTable.Columns["Line_No"];
            evaluations.PrimaryKey = dataColumns;
        }

        public override void LoadEmptyData()
        {
            string strCommand = "EMPTY_Hr_Training_Employee_Evaluation";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            // Unlike LoadData, no primary key is set on the table loaded here.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, "Hr_Training_Employee_Evaluation");
            base.DataTable = base.DataSet.Tables["Hr_Training_Employee_Evaluation"];
        }

        public override DataRow AddNew()
        {
            return base.AddNew();
        }

        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TRAINING_EMPLOYEE_EVALUATION;
        }

    }
}
