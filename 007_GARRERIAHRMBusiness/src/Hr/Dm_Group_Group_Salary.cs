/*
 * Binds the salary-group-type table to the business layer and also keeps per-instance state: an
 * employee ID and three dates. Some constructors load through the inherited LoadData, which an
 * isempty switch can skip. Others take a DataSet, and then only LoadFields runs here. Every path
 * ends by building the four-column field list. SetRole picks one of two security function
 * constants based on GARRERIAMain.IsCheckSecurityNew, and CheckBusinessRules adds nothing to the
 * base checks.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Group_Group_Salary : GARRERIA.Base.Classes.ObjectBase
    {
        #region Khai bao bien

        /// <summary>
        /// Starts as an empty string, not null, so reading EMPLOYEE_ID before it is set returns an
        /// empty string.
        /// </summary>
        private string sEmployeeID=string.Empty;
        /// <summary>
        /// These dates are set to DateTime.Today when the object is created, not when they are
        /// read, so an object that lives past midnight still holds the earlier day. dtserver has no
        /// property wrapper.
        /// </summary>
        public DateTime dtserver=DateTime.Today;
        public DateTime dtNextRecord=DateTime.Today;
        public DateTime dtLastRecord=DateTime.Today;
        #endregion Khai bao bien

        #region Property
        /// <summary>
        /// DateNextRecord and the public field dtNextRecord share the same storage, so a write
        /// through either one is seen by both. DateLastRecord and dtLastRecord work the same way.
        /// </summary>
        public DateTime DateNextRecord
        {
            get
            {
                return dtNextRecord;
            }
            set
            {
                dtNextRecord = value;
            }
        }
        public DateTime DateLastRecord
        {
            get
            {
                return dtLastRecord;
            }
            set
            {
                dtLastRecord = value;
            }
        }
        public String EMPLOYEE_ID
        {
            get
            {
                return sEmployeeID;
            }
            set
            {
                sEmployeeID = value;
            }
        }
        #endregion Property
        #region CTOR
        public Dm_Group_Group_Salary(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, GlobalsBusiness.TB_DM_GROUP_GROUPSALARY)
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Group_Group_Salary(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GlobalsBusiness.TB_DM_GROUP_GROUPSALARY)
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// This constructor does not call LoadData. The base receives the DataSet, and only the
        /// field list is built here.
        /// </summary>
        public Dm_Group_Group_Salary(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, GlobalsBusiness.TB_DM_GROUP_GROUPSALARY)
        {
            this.LoadFields();
        }

        /// <summary>
        /// Works like the DataSet constructor above, but also passes an explicit table name to the
        /// base along with the fixed table constant.
        /// </summary>
        public Dm_Group_Group_Salary(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GlobalsBusiness.TB_DM_GROUP_GROUPSALARY)
        {
            this.LoadFields();
        }
        #endregion CTOR

        #region ABSTRACT FUNCTION IMPLEMENTATION
        /// <summary>
        /// Replaces the list on every call, leaving exactly four string entries: the type
        /// description, the type, and two description columns.
        /// </summary>
        public override void LoadFields()
        {
            //Khoi tao cac Field Value
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            //Load field name
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.DES_COL_GROUPSALARYTYPE,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_GROUPSALARYTYPE,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_DESCRIPTION,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_DESCRIPTION1,
                 DbType.String,
                 false));
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void SetRole()
        {
            // Only one of the two function members is assigned. mMIRORIAFunction is set when the
            // new security check is on, and GARRERIAFunction is set otherwise.
            if (base.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_GROUP_GROUP_SALARY;
            }
            else
            {
            this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_HR_GROUP_SALARY;
            }
        }
        #endregion ABSTRACT FUNCTION IMPLEMENTATION
    }
}
