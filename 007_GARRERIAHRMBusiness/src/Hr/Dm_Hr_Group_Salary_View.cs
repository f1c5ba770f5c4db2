 /*
  * Maintains the group salary table through the ObjectBase data-object pattern. Each constructor
  * either loads rows, skips loading, reuses a caller's DataSet, or reloads under a filter
  * condition, and all of them end by building the field list with LoadFields. SetRole chooses the
  * permission identifier according to the active security mode. LoadOtherDm adds the localized
  * title-employee lookup table to the same DataSet, and only when that table is not already there.
  */
 using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using GARRERIA.Base.Security;


namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Hr_Group_Salary_View : ObjectBase
    {
        #region ================================================ Variables

        /// <summary>
        /// Set only by the constructor that takes an employee id; it stays empty for every other
        /// constructor.
        /// </summary>
        private string employee_id = string.Empty;

        #endregion

        #region ================================================ Constructor

        public Dm_Hr_Group_Salary_View(GARRERIAMain ftsmain)
            : base(ftsmain, ConDTO.HR_GROUP_SALARY)
        {
            // Rows are loaded before the field metadata is built; each constructor in this class
            // finishes with LoadFields.
            LoadData();
            LoadFields();
        }

        public Dm_Hr_Group_Salary_View(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ConDTO.HR_GROUP_SALARY)
        {
            // Passing true skips LoadData, so only the field list is prepared and no query runs
            // here.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The caller's DataSet goes to the base constructor and no load is issued, so the rows
        /// already in it are used as they are.
        /// </summary>
        public Dm_Hr_Group_Salary_View(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, ConDTO.HR_GROUP_SALARY)
        {
            LoadFields();
        }

        public Dm_Hr_Group_Salary_View(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, ConDTO.HR_GROUP_SALARY)
        {
            // Stored before LoadData runs, as part of constructing the object.
            this.employee_id = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Condition is stored and data reloaded only when the passed condition differs from the empty
        /// string; an empty value leaves the supplied DataSet untouched.
        /// </summary>
        public Dm_Hr_Group_Salary_View(GARRERIAMain ftsmain, DataSet ds, string condition)
            : base(ftsmain, ds, ConDTO.HR_GROUP_SALARY)
        {
            if (!Globals.AreEqual(condition, string.Empty))
            {
                this.Condittion = condition;
                LoadData();
            }            
            LoadFields();
        }

        #endregion

        #region ================================================ Override methods

        public override void LoadFields()
        {
            // A new list is created on every call, so calling LoadFields again replaces the
            // entries instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();

            // ID Columns
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.ID, DbType.String, true));
            // The extra true argument is passed only for ID, EMPLOYEE_ID and DECISION_NO; every
            // other field uses the three-argument overload.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.EMPLOYEE_ID, DbType.String, true));

            // Code Colmns
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.DECISION_NO, DbType.String, true));

            // String Columns
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.DECISION_TYPE, DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.TITLE_EMPLOYEE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.SPECIALIZED_NAME, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.STAFF_GRADE_NAME, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.STAFF_RANK_NAME, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.CAREER_TITLE_NAME, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.GROUP_SCALE_NAME, DbType.String));
            // COEFFICIENT is registered as DbType.Byte, like DECISION_TYPE, even though it sits in
            // the string group.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.COEFFICIENT, DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.REMARKS, DbType.String));

            // Decimal Columns
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.SALARY_1, DbType.Decimal));
            // The salary, seniority and percentage amounts from here to the date column are all
            // registered as DbType.Decimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.SALARY_2, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.BASIC_SALARY_1, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.BASIC_SALARY_2, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.CORRECT_CAREER, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.SENIORITY, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.SENIORITY_1, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.SENIORITY_2, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.SENIORITY_ALLOWANCE, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.PERCENTAGE_SENIORITY, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.PERCENTAGE_PROFESSIONAL_TITLE, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.PERCENTAGE_CAREER, DbType.Decimal));

            // Date Columns
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.DATE_VALID, DbType.Date));
        }

        public override void SetRole()
        {
            // Only one of the two role fields is assigned, depending on IsCheckSecurityNew; the
            // other keeps whatever value it already had.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_GROUP_SALARY;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_GROUP_SALARY;
            }
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the DataSet has no table of that name, so the lookup loads
            // once per DataSet and is reused on later calls.
            if (this.DataSet.Tables.IndexOf(ConDTO.HRM_TITLE_EMPLOYEE_INFO) < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ConDTO.HRM_TITLE_EMPLOYEE_INFO, FIELD.TITLE_EMPLOYEE_ID, FIELD.TITLE_EMPLOYEE_ID);
            }
        }

        #endregion
    }
}
