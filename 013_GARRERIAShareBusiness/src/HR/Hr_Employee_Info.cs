/*
 * Wraps the HR employee table in the ObjectBase record model. Each constructor decides how the
 * DataSet is filled: by a given id, by a new-id marker, under a condition, or from a DataSet the
 * caller passes in. Every constructor then registers the column list through LoadFields.
 * LoadFields asks the shared FieldManager for one FieldInfo per column, giving each its DbType and
 * a flag taken from a matching ALLOW_DBNULL constant. SetRole picks the permission entry, and
 * LoadOtherDm adds organization, department and group lookup tables to the same DataSet. Deleting
 * an employee first removes its Dm_Pr_Detail rows, and two static helpers query the table directly
 * for an identity number or a quoted list of employee ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Hr_Employee_Info:ObjectBase
    {
        /// <summary>
        /// Starts as string.Empty. Each constructor that assigns it does so before its own LoadData
        /// call. Constructors that do not assign it leave the empty initializer in place.
        /// </summary>
        private string _employee_id = string.Empty;
        private string _identity_no = string.Empty;
        /// <summary>
        /// Builds a record for a new employee by setting the id to Const.K_GET_NEW_ID and not
        /// leaving it empty. LoadData runs before LoadFields here, which is the same order every
        /// loading constructor in this class keeps.
        /// </summary>
        public Hr_Employee_Info(GARRERIAMain ftsmain)
            : base(ftsmain, Const.TABLE_HR_EMPLOYEE)
        {
            // Must be assigned before the LoadData call on the next line, because the assignment
            // and the load share this constructor and nothing later sets the id again.
            this._employee_id = Const.K_GET_NEW_ID;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// The isempty flag only decides whether data is loaded. The id is never assigned here, so
        /// it keeps its string.Empty initializer whichever way the flag goes.
        /// </summary>
        public Hr_Employee_Info(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Const.TABLE_HR_EMPLOYEE)
        {
            // With isempty true the load is skipped and only the column list is registered. The
            // object then has fields but no data fetched by this constructor.
            if (isempty == false)
            {
                this.LoadData();
            }
            // Runs on both branches, so a record built as empty still has a full FieldCollection.
            this.LoadFields();
        }

        /// <summary>
        /// Uses the DataSet the caller supplies through the base constructor and never calls
        /// LoadData. Whatever rows the caller put in ds are all the record starts with.
        /// </summary>
        public Hr_Employee_Info(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Const.TABLE_HR_EMPLOYEE)
        {
            this.LoadFields();
        }

        /// <summary>
        /// Loads one employee by the given id. The value is stored before LoadData, and a null or
        /// empty id is passed on unchanged because no check is made here.
        /// </summary>
        public Hr_Employee_Info(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, Const.TABLE_HR_EMPLOYEE)
        {
            this._employee_id = employee_id;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Same as the id constructor, except that nodanhmuc goes to the base constructor.
        /// LoadOtherDm checks NoDanhmuc before it adds the lookup tables.
        /// </summary>
        public Hr_Employee_Info(GARRERIAMain ftsmain, string employee_id, bool nodanhmuc)
            : base(ftsmain, Const.TABLE_HR_EMPLOYEE, nodanhmuc)
        {
            this._employee_id = employee_id;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Combines a caller-supplied DataSet with an optional condition. The condition is stored
        /// first, so it is in place when LoadData reads the object's state.
        /// </summary>
        public Hr_Employee_Info(GARRERIAMain ftsmain, DataSet ds, string condition)
            : base(ftsmain, ds, Const.TABLE_HR_EMPLOYEE)
        {
            this.Condittion = condition;
            // An empty condition skips loading entirely, which leaves ds exactly as passed. Any
            // other string, even whitespace, triggers LoadData.
            if (this.Condittion != string.Empty)
            {
                this.LoadData();
            }
            // Reached on both paths, so the field list exists whether or not a load happened.
            this.LoadFields();
        }

        /// <summary>
        /// Builds the full column list for the employee table. Each entry is one
        /// FieldManager.GetFieldInfo call that gets the table name, a column constant, the ADO.NET
        /// DbType used for that column, and a boolean computed from the column's ALLOW_DBNULL
        /// constant. Entries are appended in the order written, so a new column goes wherever it is
        /// added in this sequence.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list replaces any earlier one. Calling LoadFields a second time rebuilds the
            // collection and does not append a second copy of every column.
            this.FieldCollection = new List<FieldInfo>();

            // The third argument is true whenever the matching ALLOW_DBNULL constant is anything
            // other than 1. A constant of 1 passes false, and a constant of 0 or 2 passes true.
            // The same rule applies to every entry below.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_EMPLOYEE_ID, DbType.String,
                Const.EMPLOYEE_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_EMPLOYEE_NAME, DbType.String,
                Const.EMPLOYEE_NAME_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ORGANIZATION_ID, DbType.String,
                Const.ORGANIZATION_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_EMPLOYEE_NAME_E, DbType.String,
                Const.EMPLOYEE_NAME_E_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DEPARTMENT_ID, DbType.String,
                Const.DEPARTMENT_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_GROUP_ID, DbType.String,
                Const.GROUP_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_EMPLOYEE_NAME_S, DbType.String,
                Const.EMPLOYEE_NAME_S_IS_ALLOW_DBNULL != 1));

            // Date columns use DbType.Date, which carries only the date part. Any time of day on a
            // value bound through this field info is not part of the type.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DATE_OF_BIRTH, DbType.Date,
                Const.DATE_OF_BIRTH_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PLACE_OF_BIRTH, DbType.String,
                Const.PLACE_OF_BIRTH_IS_ALLOW_DBNULL != 1));

            // SEX is registered as DbType.Boolean, so the column holds one of two values and not a
            // code string.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SEX, DbType.Boolean,
                Const.SEX_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_RESIDENTIAL_ADDRESS, DbType.String,
                Const.RESIDENTIAL_ADDRESS_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MOBILE_PHONE, DbType.String,
                Const.MOBILE_PHONE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HOME_PHONE, DbType.String,
                Const.HOME_PHONE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_EMAIL, DbType.String,
                Const.EMAIL_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PRESENT_ADDRESS, DbType.String,
                Const.PRESENT_ADDRESS_IS_ALLOW_DBNULL != 1));

            // The identity number, its date and its place are three separate columns with String,
            // Date and String types. The static GetIdentity_No helper further down reads only the
            // number column.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IDENTITY_NO, DbType.String,
                Const.IDENTITY_NO_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IDENTITY_DATE, DbType.Date,
                Const.IDENTITY_DATE_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IDENTITY_PLACE, DbType.String,
                Const.IDENTITY_PLACE_IS_ALLOW_DBNULL != 1));


            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_NATION_ID, DbType.String,
                Const.NATION_ID_IS_ALLOW_DBNULL != 1));


            // NATION_ID and NATIONAL_ID are two distinct column constants, and each gets its own
            // entry and its own ALLOW_DBNULL flag.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_NATIONAL_ID, DbType.String,
                Const.NATIONAL_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_RELIGION_ID, DbType.String,
                Const.RELIGION_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_BLOOD_GROUP_ID, DbType.String,
                Const.BLOOD_GROUP_ID_IS_ALLOW_DBNULL != 1));
            // MARITAL_STATUS is registered as Int32 here. MARITIAL_STATUS_ID, added later, is a
            // separate String column with its own entry.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MARITAL_STATUS, DbType.Int32,
                Const.MARITAL_STATUS_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MARITIAL_DATE, DbType.Date,
                Const.MARITIAL_DATE_IS_ALLOW_DBNULL != 1));
            // PPCA is a Boolean flag with a companion Date column registered right after it. Each
            // still gets an independent null-permission flag.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PPCA, DbType.Boolean,
                Const.PPCA_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PPCA_DATE, DbType.Date,
                Const.PPCA_DATE_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ATTENDANCE_CODE, DbType.String,
                Const.ATTENDANCE_CODE_IS_ALLOW_DBNULL != 1));
            // QUIT_DATE is a plain Date field like the others. Nothing in this class reads it to
            // change how the record loads or deletes.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_QUIT_DATE, DbType.Date,
                Const.QUIT_DATE_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_READ_REASON, DbType.String,
                Const.READ_REASON_IS_ALLOW_DBNULL != 1));

            // Account, pay method and bank references are all String ids, registered one after
            // another with their own ALLOW_DBNULL constants.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_AC_ID, DbType.String,
                Const.AC_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PAYMETHOD_ID, DbType.String,
                Const.PAYMETHOD_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_BANK_ID, DbType.String,
                Const.BANK_ID_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_BANK_ACCOUNT, DbType.String,
                Const.BANK_ACCOUNT_IS_ALLOW_DBNULL != 1));
            // The KPI value, score and due columns are all registered as DbType.String, including
            // the score columns. Their values travel as text, not as Decimal.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_KPI_PERSONAL, DbType.String,
                Const.KPI_PERSONAL_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_KPI_ORGANIZATION, DbType.String,
                Const.KPI_ORGANIZATION_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_KPI_PERSONAL_SCORE, DbType.String,
                Const.KPI_PERSONAL_SCORE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_KPI_ORGANIZATION_SCORE, DbType.String,
                Const.KPI_ORGANIZATION_SCORE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_KPI_PERSONAL_DUE, DbType.String,
                Const.KPI_PERSONAL_DUE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_KPI_ORGANIZATION_DUE, DbType.String,
                Const.KPI_ORGANIZATION_DUE_IS_ALLOW_DBNULL != 1));

            // PIT_DATE and PIT_NO follow the date-then-number pattern used for several
            // document-style column pairs in this list.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PIT_DATE, DbType.Date,
                Const.PIT_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PIT_NO, DbType.String,
                Const.PIT_NO_IS_ALLOW_DBNULL != 1));

            // The social insurance date and number are separate Date and String entries. Both
            // follow the same != 1 rule for the flag.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SOCIAL_INSURANCE_DATE, DbType.Date,
                Const.SOCIAL_INSURANCE_DATE_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SOCIAL_INSURANCE_NO, DbType.String,
                Const.SOCIAL_INSURANCE_NO_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HIS_DATE, DbType.Date,
                Const.HIS_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HIS_NO, DbType.String,
                Const.HIS_NO_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_BENEFIT_OBJECT_ID, DbType.String,
                Const.BENEFIT_OBJECT_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_COMPANY_NO, DbType.String,
                Const.COMPANY_NO_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_TYPE_OF_CONTRACT_ID, DbType.String,
                Const.TYPE_OF_CONTRACT_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_CAREER_PLAN, DbType.String,
                Const.CAREER_PLAN_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_BENEFITS_GROUP_ID, DbType.String,
                Const.BENEFITS_GROUP_ID_IS_ALLOW_DBNULL != 1));

            // DEP_NO is registered as Decimal, not Int32, so fractional values fit the declared
            // type.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DEP_NO, DbType.Decimal,
                Const.DEP_NO_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DESCRIPTION, DbType.String,
                Const.DESCRIPTION_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ADDRESS, DbType.String,
                Const.ADDRESS_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_INVOICE_NAME, DbType.String,
                Const.INVOICE_NAME_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_TAX_ID, DbType.String,
                Const.TAX_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_INVOICE_ADDRESS, DbType.String,
                Const.INVOICE_ADDRESS_IS_ALLOW_DBNULL != 1));

            // LATE_MINUTE_LIMIT is an Int32 column, so a limit such as 15 is held as a whole
            // number.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_LATE_MINUTE_LIMIT, DbType.Int32,
                Const.LATE_MINUTE_LIMIT_IS_ALLOW_DBNULL != 1));


            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                 Const.FD_OFFICE_PHONE, DbType.String,
                 Const.OFFICE_PHONE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_EXTENSION, DbType.String,
                Const.EXTENSION_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_FAX_NO, DbType.String,
                Const.FAX_NO_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_EMAIL_WORK, DbType.String,
                Const.EMAIL_WORK_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_EMAIL_WORK_PASSWORD, DbType.String,
                Const.EMAIL_WORK_PASSWORD_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IP_WORK_PHONE, DbType.String,
                Const.IP_WORK_PHONE_IS_ALLOW_DBNULL != 1));

            // The ATM card number, date and place form another String, Date, String triple,
            // matching the identity-document pattern above.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                    Const.FD_ATM_CARD, DbType.String,
                    Const.ATM_CARD_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ATM_CARD_DATE, DbType.Date,
                Const.ATM_CARD_DATE_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ATM_CARD_PLACE, DbType.String,
                Const.ATM_CARD_PLACE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_TAX_CODE, DbType.String,
                Const.TAX_CODE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_QUALITATIVE_ID, DbType.String,
                Const.QUALITATIVE_ID_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_LEARNING_DEGREE_ID, DbType.String,
                Const.LEARNING_DEGREE_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PROFESSIONALTITLE_ID, DbType.String,
                Const.PROFESSIONALTITLE_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HOMETOWN_CODE, DbType.String,
                Const.HOMETOWN_CODE_IS_ALLOW_DBNULL != 1));

            // The labor and passport blocks each repeat the number, date and place layout. The
            // three columns of each block carry independent null flags.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_LABOR_NO, DbType.String,
                Const.LABOR_NO_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_LABOR_DATE, DbType.Date,
                Const.LABOR_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_LABOR_PLACE, DbType.String,
                Const.LABOR_PLACE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PASSPORT_NO, DbType.String,
                Const.PASSPORT_NO_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PASSPORT_DATE, DbType.Date,
                Const.PASSPORT_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PASSPORT_PLACE, DbType.String,
                Const.PASSPORT_PLACE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SOCIAL_INSURANCE_BCU, DbType.String,
                Const.SOCIAL_INSURANCE_BCU_IS_ALLOW_DBNULL != 1));

            // IS_BCU is a Boolean flag that sits beside the String column SOCIAL_INSURANCE_BCU.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IS_BCU, DbType.Boolean,
                Const.IS_BCU_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HEALTH_NO, DbType.String,
                Const.HEALTH_NO_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IS_HEALTHCARE, DbType.Boolean,
                 Const.IS_HEALTHCARE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_JOB_ID, DbType.String,
                Const.JOB_ID_IS_ALLOW_DBNULL != 1));

            // The residential address is split into country, province, district and ward String
            // ids, plus a status id and a Date for when it starts. The block at FD_COUNTRY_ID
            // repeats the same layout for a second address set.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_RESIDENTIAL_ADDRESS_COUNTRY_ID, DbType.String,
                Const.RESIDENTIAL_ADDRESS_COUNTRY_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_RESIDENTIAL_ADDRESS_PROVINCE_ID, DbType.String,
                Const.RESIDENTIAL_ADDRESS_PROVINCE_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_RESIDENTIAL_ADDRESS_DISTRICT_ID, DbType.String,
                Const.RESIDENTIAL_ADDRESS_DISTRICT_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Const.FD_RESIDENTIAL_ADDRESS_WARD_ID, DbType.String,
               Const.RESIDENTIAL_ADDRESS_WARD_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_RESIDENTIAL_ADDRESS_STATUS_ID, DbType.String,
                Const.RESIDENTIAL_ADDRESS_STATUS_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_RESIDENTIAL_ADDRESS_FROM_DATE, DbType.Date,
                Const.RESIDENTIAL_ADDRESS_FROM_DATE_IS_ALLOW_DBNULL != 1));

            // Second address set. It uses the same five String ids and a from-date, under column
            // constants that have no RESIDENTIAL_ADDRESS_ prefix.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_COUNTRY_ID, DbType.String,
                Const.COUNTRY_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PROVINCE_ID, DbType.String,
                Const.PROVINCE_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DISTRICT_ID, DbType.String,
                Const.DISTRICT_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
               Const.FD_WARD_ID, DbType.String,
               Const.WARD_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ADDRESS_STATUS_ID, DbType.String,
                Const.ADDRESS_STATUS_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_FROM_DATE, DbType.Date,
                Const.FROM_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MARITIAL_STATUS_ID, DbType.String,
                Const.MARITIAL_STATUS_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MARITIAL_FROM_DATE, DbType.Date,
                Const.MARITIAL_FROM_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MEDICAL_CARD_NO, DbType.String,
                Const.MEDICAL_CARD_NO_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MEDICAL_CARD_FROM_DATE, DbType.String,
                Const.MEDICAL_CARD_FROM_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MEDICAL_CARD_TO_DATE, DbType.Date,
                Const.MEDICAL_CARD_TO_DATE_IS_ALLOW_DBNULL != 1));

            // CONTRACT_ID and CONTRACT_FROM_DATE are a String and Date pair. The HISTORY_ contract
            // columns further down are registered as separate fields.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_CONTRACT_ID, DbType.String,
                Const.CONTRACT_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_CONTRACT_FROM_DATE, DbType.Date,
                Const.CONTRACT_FROM_DATE_IS_ALLOW_DBNULL != 1));

            // From here the salary figures are DbType.Decimal, so amounts such as 1234.50 keep
            // their fractional part instead of being rounded as integers would be.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HR_SALARY_FACTOR_ID, DbType.String,
                Const.HR_SALARY_FACTOR_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SALARY_LEVEL, DbType.Decimal,
                Const.SALARY_LEVEL_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SALARY_BASIC_RATE, DbType.Decimal,
                Const.SALARY_BASIC_RATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SALARY_COST, DbType.Decimal,
                Const.SALARY_COST_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_BASIC_RATE, DbType.Decimal,
               Const.BASIC_RATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SALARY_AMOUNT, DbType.Decimal,
                Const.SALARY_AMOUNT_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_WORK_LIMIT, DbType.Decimal,
                Const.WORK_LIMIT_IS_ALLOW_DBNULL != 1));

            // The overtime rates for normal, holiday and weekend work, and the compensatory
            // overtime value, are four separate Decimal fields.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_WORK_OVERTIME_RATE, DbType.Decimal,
                Const.WORK_OVERTIME_RATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_WORK_OVERTIME_HOLIDAY, DbType.Decimal,
                Const.WORK_OVERTIME_HOLIDAY_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                 Const.FD_WORK_OVERTIME_WEEKEND, DbType.Decimal,
                 Const.WORK_OVERTIME_WEEKEND_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_WORK_COMPENSATORY_OVERTIME, DbType.Decimal,
                Const.WORK_COMPENSATORY_OVERTIME_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SALARY_BONUS, DbType.Decimal,
                Const.SALARY_BONUS_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_INSURANCE_AMOUNT, DbType.Decimal,
                Const.INSURANCE_AMOUNT_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HEALTH_INSURANCE_AMOUNT, DbType.Decimal,
                Const.HEALTH_INSURANCE_AMOUNT_IS_ALLOW_DBNULL != 1));

            // The union block mixes a Date, a Decimal amount and a String address, each with its
            // own ALLOW_DBNULL constant.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_UNIONIZED_FROM_DATE, DbType.Date,
                Const.UNIONIZED_FROM_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_UNIONIZED_AMOUNT, DbType.Decimal,
                Const.UNIONIZED_AMOUNT_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_UNIONIZED_ADDRESS, DbType.String,
                Const.UNIONIZED_ADDRESS_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_POLITICAL_GROUP_ID, DbType.String,
                Const.POLITICAL_GROUP_ID_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PASS, DbType.String,
                Const.PASS_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_TAX_FROM_DATE, DbType.Date,
                Const.TAX_FROM_DATE_IS_ALLOW_DBNULL != 1));

            // DEPENDENTS_NUM is Int32, so it holds a whole count. DEPENDANT_DATE_LIMIT further
            // down is Decimal.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DEPENDENTS_NUM, DbType.Int32,
                Const.DEPENDENTS_NUM_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_KPI_TYPE_ID, DbType.String,
                Const.KPI_TYPE_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_KPI_FROM_DATE, DbType.Date,
                Const.KPI_FROM_DATE_IS_ALLOW_DBNULL != 1));

            // KPI_FORMULA is registered as Int32, unlike the String KPI value columns above.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_KPI_FORMULA, DbType.Int32,
                Const.KPI_FORMULA_IS_ALLOW_DBNULL != 1));

            // Each mission period is stored as four columns: from-date, from-time, to-date and
            // to-time. The dates are DbType.Date and the times are separate Int32 columns, because
            // a Date field does not carry the time part.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MISSION_COME_FROM_DATE, DbType.Date,
                Const.MISSION_COME_FROM_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MISSION_COME_FROM_TIME, DbType.Int32,
                Const.MISSION_COME_FROM_TIME_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MISSION_COME_TO_DATE, DbType.Date,
                Const.MISSION_COME_TO_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MISSION_COME_TO_TIME, DbType.Int32,
                Const.MISSION_COME_TO_TIME_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MISSION_LEAVE_FROM_DATE, DbType.Date,
                Const.MISSION_LEAVE_FROM_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MISSION_LEAVE_FROM_TIME, DbType.Int32,
                Const.MISSION_LEAVE_FROM_TIME_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MISSION_LEAVE_TO_DATE, DbType.Date,
                Const.MISSION_LEAVE_TO_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MISSION_LEAVE_TO_TIME, DbType.Int32,
                Const.MISSION_LEAVE_TO_TIME_IS_ALLOW_DBNULL != 1));
            // IS_MISSION is the Boolean flag that goes with the mission date and time columns
            // above.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IS_MISSION, DbType.Boolean,
                Const.IS_MISSION_IS_ALLOW_DBNULL != 1));

            // The contract history columns are a String type id plus a from and a to Date.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HISTORY_TYPE_OF_CONTRACT_ID, DbType.String,
                Const.HISTORY_TYPE_OF_CONTRACT_ID_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HISTORY_CONTRACT_FROM_DATE, DbType.Date,
                Const.HISTORY_CONTRACT_FROM_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HISTORY_CONTRACT_TO_DATE, DbType.Date,
                Const.HISTORY_CONTRACT_TO_DATE_IS_ALLOW_DBNULL != 1));


            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_INSURANCE_SALARY, DbType.Decimal,
                Const.INSURANCE_SALARY_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HEALTH_NO_DATE, DbType.Date,
                Const.HEALTH_NO_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HEALTH_NO_PLACE, DbType.String,
                Const.HEALTH_NO_PLACE_IS_ALLOW_DBNULL != 1));

            // FROM_TIME and TO_TIME are Int32, the same convention as the mission time columns.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_FROM_TIME, DbType.Int32,
                Const.FROM_TIME_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_TO_TIME, DbType.Int32,
                Const.TO_TIME_IS_ALLOW_DBNULL != 1));

            // The Saturday work limit and the Monday to Saturday values are all Decimal, one field
            // for each weekday name.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_WORK_LIMIT_ON_SATURDAY, DbType.Decimal,
                Const.WORK_LIMIT_ON_SATURDAY_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ALLOW_MONDAY, DbType.Decimal,
                Const.ALLOW_MONDAY_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ALLOW_TUESDAY, DbType.Decimal,
                Const.ALLOW_TUESDAY_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ALLOW_WEDNESDAY, DbType.Decimal,
                Const.ALLOW_WEDNESDAY_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ALLOW_THURSDAY, DbType.Decimal,
                Const.ALLOW_THURSDAY_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ALLOW_FRIDAY, DbType.Decimal,
                Const.ALLOW_FRIDAY_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ALLOW_SATURDAY, DbType.Decimal,
                Const.ALLOW_SATURDAY_IS_ALLOW_DBNULL != 1));


            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_ALLOW_FOR_FORK_LUNCH, DbType.Decimal,
                Const.ALLOW_FOR_FORK_LUNCH_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_PITAX, DbType.Decimal,
                Const.PITAX_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DEPENDANT_DATE_LIMIT, DbType.Decimal,
                Const.DEPENDANT_DATE_LIMIT_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_INSURANCE_OBJECT_ID, DbType.String,
                Const.INSURANCE_OBJECT_ID_IS_ALLOW_DBNULL != 1));

            // The flags in this stretch (IS_REGULAR_HAFT_OVERTIME, IS_REQUIRED_OT_LIMIT,
            // IS_REQUIRED_LATE_LIMIT) are Boolean. The overtime limit that follows is Decimal.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IS_REGULAR_HAFT_OVERTIME, DbType.Boolean,
                Const.IS_REGULAR_HAFT_OVERTIME_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HALF_OVERTIME_LIMIT, DbType.Decimal,
                Const.HALF_OVERTIME_LIMIT_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SOCIAL_INSURANCE_OCCUPATION, DbType.String,
                Const.SOCIAL_INSURANCE_OCCUPATION_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SOCIAL_INSURANCE_AMOUNT, DbType.Decimal,
                Const.SOCIAL_INSURANCE_AMOUNT_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_UNEMPLOYMENT_INSURANCE_NO, DbType.String,
                Const.UNEMPLOYMENT_INSURANCE_NO_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HEALTH_INSURANCE_OBJECT_ID, DbType.String,
                Const.HEALTH_INSURANCE_OBJECT_ID_IS_ALLOW_DBNULL != 1));

            // Columns with a trailing 2 (HEALTH_INSURANCE_AMOUNT2, SOCIAL_INSURANCE_OCCUPATION2,
            // SOCIAL_INSURANCE_AMOUNT2) are separate fields from their unnumbered counterparts.
            // They have their own constants and flags.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HEALTH_INSURANCE_AMOUNT2, DbType.Decimal,
                Const.HEALTH_INSURANCE_AMOUNT2_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_BEGIN_WORKING_DATE, DbType.Date,
                Const.BEGIN_WORKING_DATE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SOCIAL_INSURANCE_OCCUPATION2, DbType.String,
                Const.SOCIAL_INSURANCE_OCCUPATION2_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SOCIAL_INSURANCE_AMOUNT2, DbType.Decimal,
                Const.SOCIAL_INSURANCE_AMOUNT2_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IS_REQUIRED_OT_LIMIT, DbType.Boolean,
                Const.IS_REQUIRED_OT_LIMIT_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_MAIN_JOB_TITLE_ID, DbType.String,
                Const.MAIN_JOB_TITLE_ID_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IS_REQUIRED_LATE_LIMIT, DbType.Boolean,
                Const.IS_REQUIRED_LATE_LIMIT_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_TYPE_OF_EMPLOYEE_ID, DbType.String,
                Const.TYPE_OF_EMPLOYEE_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_LAW_EVENT_DATE, DbType.Date,
                Const.LAW_EVENT_DATE_IS_ALLOW_DBNULL != 1));

            // STATUS_ID is a String id. The Boolean IS_KPI_HCNS and the type-of-employee ids
            // follow as further independent entries.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_STATUS_ID, DbType.String,
                Const.STATUS_ID_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IS_KPI_HCNS, DbType.Boolean,
                Const.IS_KPI_HCNS_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                 Const.FD_TYPE_OF_EMPLOYEENEW_ID, DbType.String,
                 Const.TYPE_OF_EMPLOYEENEW_ID_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                 Const.FD_EMPLOYEE_TYPE_ID, DbType.String,
                 Const.EMPLOYEE_TYPE_ID_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                 Const.FD_NOTE, DbType.String,
                 Const.NOTE_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                 Const.FD_HEALTH_NO_PLACE, DbType.String,
                 Const.HEALTH_NO_PLACE_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_TYPE_OF_EMPLOYEE_SALARY_ID, DbType.String,
                Const.TYPE_OF_EMPLOYEE_SALARY_ID_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DEBT_LIMIT, DbType.Decimal,
                Const.DEBT_LIMIT_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DEBT_LIMIT_INFO, DbType.String,
                Const.DEBT_LIMIT_INFO_IS_ALLOW_DBNULL != 1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_CITY_LIMIT, DbType.String,
                Const.CITY_LIMIT_IS_ALLOW_DBNULL != 1));
            // TYPE_MULTI is registered as Int32.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_TYPE_MULTI, DbType.Int32,
                Const.TYPE_MULTI_IS_ALLOW_DBNULL != 1));

            // IS_DELETED is added to the collection like any other Boolean column. DeleteInData
            // below does not set it; it deletes the row through the base class instead.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IS_DELETED, DbType.Boolean,
                Const.IS_DELETED_IS_ALLOW_DBNULL != 1));

            // The driver block uses String for the license number, Int32 for level and points, and
            // Date for the expiry.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DRIVER_NUMBER_LICENSE, DbType.String,
                Const.DRIVER_NUMBER_LICENSE_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DRIVER_LEVEL, DbType.Int32,
                Const.DRIVER_LEVEL_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DRIVER_POINTS, DbType.Int32,
                Const.DRIVER_POINTS_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_DRIVER_EXPIRED, DbType.Date,
                Const.DRIVER_EXPIRED_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IS_CASHIER, DbType.Boolean,
                Const.IS_CASHIER_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_TAX_ORGANIZATION, DbType.String,
                Const.TAX_ORGANIZATION_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_FATHER_NAME, DbType.String,
                Const.FATHER_NAME_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_IS_INDUSTRY, DbType.Boolean,
                Const.IS_INDUSTRY_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_CONTACTPERSON, DbType.String,
                Const.CONTACTPERSON_IS_ALLOW_DBNULL != 1));

            // APPOINTMENT_LIMIT is Int32, so a limit is a whole count.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_APPOINTMENT_LIMIT, DbType.Int32,
                Const.APPOINTMENT_LIMIT_IS_ALLOW_DBNULL != 1));

            

            // HUR is registered as Decimal.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_HUR, DbType.Decimal,
                Const.HUR_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_CONSTRUCTION_ID, DbType.String,
                Const.CONSTRUCTION_ID_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_INSURANCE_ADDITION_AMOUNT, DbType.Decimal,
                Const.INSURANCE_ADDITION_AMOUNT_IS_ALLOW_DBNULL != 1));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SALARY_CATEGORIES_ID, DbType.String,
                Const.SALARY_CATEGORIES_ID_IS_ALLOW_DBNULL != 1));

            // Last registration in the list. A column added after this line will be the final
            // entry in FieldCollection.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Const.FD_SALARY_BY_TIME, DbType.Boolean,
                Const.SALARY_BY_TIME_IS_ALLOW_DBNULL != 1));
        }

        /// <summary>
        /// Chooses which permission entry governs this record. With the new security check on, the
        /// CRUD entry on mMIRORIAFunction is set; otherwise the older function entry is set. Exactly
        /// one of the two is assigned per call.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew == true)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO;
            }

        }
        #region -- Edit Tables  --

        /// <summary>
        /// Adds lookup tables for organization, department and group to the record's own DataSet.
        /// Each table is loaded at most once per DataSet, because an existing table with the same
        /// name is left alone.
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true the method does nothing, so a record built that way gets no
            // lookup tables from here.
            if (this.NoDanhmuc == false)
            {
                //load thêm bảng phòng ban
                if (this.DataSet.Tables.IndexOf(Dm_Hr_Organization.TableName) < 0)
                {
                    // DataTableCollection.IndexOf returns -1 for a missing name, so the table
                    // loads only when absent. A second call leaves an already loaded table
                    // untouched. Each call passes the DataSet, the table name and two column
                    // names.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dm_Hr_Organization.TableName,
                                                       Dm_Hr_Organization.ORGANIZATION_ID,
                                                       Dm_Hr_Organization.HIERARCHY_ID);
                }

                //load thêm bảng phong ban
                if (this.DataSet.Tables.IndexOf(Dm_Hr_Department.TableName) < 0)
                {
                    // The same absent-only check guards the department table, so calling
                    // LoadOtherDm repeatedly never adds a duplicate table.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dm_Hr_Department.TableName,
                                                       Dm_Hr_Organization.ORGANIZATION_ID,
                                                       Dm_Hr_Department.DEPARTMENT_ID);
                }

                //load thêm bảng nhom
                if (this.DataSet.Tables.IndexOf(Dm_Hr_Group.TableName) < 0)
                {
                    // The group table is loaded last, under the same condition.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dm_Hr_Group.TableName,
                                                       Dm_Hr_Department.DEPARTMENT_ID,
                                                       Dm_Hr_Organization.ORGANIZATION_ID);
                }
            }

        }
        #endregion -- Edit Tables  --
        /// <summary>
        /// Lấy chứng minh nhân dân/số căn cước công dân của nhân viên được chọn
        /// </summary>
        public static void GetIdentity_No(GARRERIAMain ftsmain, string employee_id, out string identity_no)
        {
            // Set before the query so that the out value is string.Empty when no employee matches.
            // Every path out of the method therefore assigns the out parameter.
            identity_no = string.Empty;
            // Placeholder {2} appears twice, once as the column and once as the parameter name.
            // With a column constant X_ID the clause reads WHERE X_ID = @X_ID. The table name
            // comes from GetTableName, not from the raw constant.
            string strSQL = string.Format(@"SELECT {0}
                                                 FROM   {1}
                                                 WHERE  {2} = @{2}", Const.FD_IDENTITY_NO,
                                                 ftsmain.GetTableName(Const.TABLE_HR_EMPLOYEE), Const.FD_EMPLOYEE_ID);
            DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            // The id is bound as a String parameter under the same name used in the SQL, so it is
            // never pasted into the statement text.
            ftsmain.DbMain.AddInParameter(dbCmd, Const.FD_EMPLOYEE_ID, DbType.String, employee_id);
            // Loads the whole result into a DataTable, even though only one column is selected.
            DataTable dt = ftsmain.DbMain.LoadDataTable(dbCmd, string.Empty);
            if (dt.Rows.Count > 0)
            {
                // Only the first row is read, so if several rows share the id the rest are
                // ignored. A DBNull value becomes string.Empty through ToString.
                identity_no = dt.Rows[0][Const.FD_IDENTITY_NO].ToString();
            }
        }

        /// <summary>
        /// Removes an employee in two stages. The Dm_Pr_Detail rows for the same id are deleted
        /// first, then the base class deletes the employee record. If the first stage throws,
        /// base.DeleteInData is never reached and the employee row stays.
        /// </summary>
        public override void DeleteInData(object id)
        {
            //Xóa dữ liệu chi tiết kế toán thanh toán của từng nhân viên trước khi xóa Nhân viên
            GARRERIA.Base.Business.Dm_Pr_Detail objPr_Detail = new global::GARRERIA.Base.Business.Dm_Pr_Detail(this.GARRERIAMain, true, string.Empty);
            // Set on the helper before its DeleteInData call, so the flag is in effect during that
            // delete.
            objPr_Detail.AllowCreateEmployee = true;
            // Receives the same id object as the employee delete. Details and employee are removed
            // by one key value.
            objPr_Detail.DeleteInData(id);

            //Xóa dữ liệu thông tin nhân viên
            base.DeleteInData(id);
        }

        /// <summary>
        /// Returns the employee ids whose organization is in the list that
        /// Dm_HR_Organization.GetChildOrganization_HR produces. The result is a comma-joined string
        /// of single-quoted ids, shaped like the inside of a SQL IN list.
        /// </summary>
        public static string GetList_Employee_ID(GARRERIAMain ftsmain, string organization_id)
        {
            // The returned string is placed inside IN ( ) as is, so it must already be a valid SQL
            // list fragment.
            string list_organization = Dm_HR_Organization.GetChildOrganization_HR(ftsmain, organization_id);
            // Only the table name and column constants are formatted in besides the organization
            // list. No parameters are bound, so the command text is final once formatted.
            string strSQL = string.Format(@"SELECT {0}
                                                                     FROM   {1}
                                                                     WHERE  {2} IN ({3})", Const.FD_EMPLOYEE_ID,
                                                                     ftsmain.GetTableName(Const.TABLE_HR_EMPLOYEE), Const.FD_ORGANIZATION_ID
                                                                     , list_organization);
            // Starts empty. When no rows come back the method returns string.Empty.
            string result = string.Empty;
            DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            DataTable dt = ftsmain.DbMain.LoadDataTable(dbCmd,string.Empty);
            foreach(DataRow row in dt.Rows)
			{
                // Each id is wrapped in single quotes with embedded quotes doubled, and prefixed
                // with a comma. Ids A1 and O'B build ",'A1','O''B'".
                result += $",'{row[Const.FD_EMPLOYEE_ID].ToString().Replace("'", "''")}'";
            }

            // Drops the leading comma. ",'A1','O''B'" becomes "'A1','O''B'". A single id such as
            // ",'A1'" also qualifies, since its length is over 1.
            if (result.Length > 1)
            {
                result = result.Substring(1, result.Length - 1);
            }

            // Rows come out in the order the query returns them. No sorting or de-duplication is
            // applied.
            return result;
        }
    }
}
