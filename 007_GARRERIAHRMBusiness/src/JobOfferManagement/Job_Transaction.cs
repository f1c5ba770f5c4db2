/*
 * Defines a business object for job-offer records that derives from ObjectBase and passes the main
 * application object plus a fixed key constant to the base constructor. Each constructor
 * optionally calls LoadData and then always calls LoadFields, so the field list exists whether or
 * not data was loaded. SetRole assigns one fixed function-permission value. LoadFields registers
 * every column by name and DbType through the main object's field manager, then names JobOfferID
 * in ExcludedFieldList.
 */
using System;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

using System.Data;
using System.Windows.Forms;
using System.Windows;

using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {
        #region Khoi tao
        /// <summary>
        /// Always loads data before building the field list, so a caller using this overload gets
        /// both in one step.
        /// </summary>
        public Job_Transaction(GARRERIAMain ftsmain)
            : base(ftsmain, StaticObject.Constant.Keys.C618_Job_Transaction)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped and only LoadFields runs. For example, new
        /// Job_Transaction(main, true) gives an object with its field list but no data load, while
        /// passing false matches the one-argument constructor.
        /// </summary>
        public Job_Transaction(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, StaticObject.Constant.Keys.C618_Job_Transaction)
        {
            // LoadData runs before LoadFields here as in the other constructors, so the
            // FieldCollection built below does not exist yet during loading unless the base class
            // sets one.
            if (isempty == false) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument constructor, except nodanhmuc is forwarded to the
        /// three-argument base constructor; its effect is decided there.
        /// </summary>
        public Job_Transaction(GARRERIAMain ftsmain, Boolean isempty, Boolean nodanhmuc)
            : base(ftsmain, StaticObject.Constant.Keys.C618_Job_Transaction, nodanhmuc)
        {
            if (isempty == false) LoadData();
            LoadFields();
        }
        #endregion

        #region Phan quyen
        /// <summary>
        /// Overrides the base permission hook with a single unconditional assignment, with no
        /// branch on user or state inside this method.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
        #endregion

        #region Mo rong chuc nang bat buoc
        /// <summary>
        /// Builds a new list on every call instead of appending to an existing one, so calling
        /// LoadFields again never duplicates entries. The order of the Add calls below is the order
        /// of the fields in the list.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each entry is looked up by TableName, column name and DbType; a column's name and
            // type must match what the field manager expects for that table.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobOfferID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Leader", DbType.Boolean));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobCategoryID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SalaryMin", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SalaryMax", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeJob_Salary", DbType.Int32));
            // ProvinceID and DistrictID are registered as String, while CityID further down is
            // registered as Int32, so code that reads these fields must use the matching type for
            // each.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProvinceID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DistrictID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NoRequirementExperience", DbType.Boolean));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExperienceIndustry", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExperienceOther", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DescriptionJob", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NotNeedDescriptionJob", DbType.Boolean));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Benefit", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Requirement", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeRolelID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CandidateLevelID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TypeOfExperience", DbType.Int32));
            // Registered as Single rather than Int32, so a fractional amount such as 1.5 can be
            // stored; UnitOfExperienceRequired below is a separate Int32 column.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NumberOfExperienceRequired", DbType.Single));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UnitOfExperienceRequired", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SkillRequired", DbType.Int32));
            // DateOfRelease, LastDate and ExpireDate are three separate DateTime columns, and this
            // method does not check how they relate to one another.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateOfRelease", DbType.DateTime));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastDate", DbType.DateTime));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExpireDate", DbType.DateTime));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobDescription", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DescriptionSalary", DbType.String));
            // The created and modified columns are registered like any other field, as DateTime
            // and String pairs; nothing in this method fills them in.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedDate", DbType.DateTime));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedBy", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NoRequirementProvince", DbType.Boolean));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProbationarySalary", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sex", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SchoolField", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SchoolLevel", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LanguageLevelID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LanguageTypeID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PriorCandidateSex", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CandidateAgeMin", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CandidateAgeMax", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HigherEducationID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FaculityID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SchoolID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CityID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IndustryID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PriotyCandidateTypeID", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtherReport", DbType.String));
            // A single plain string naming one column, assigned after the list is built.
            // JobOfferID is still added to FieldCollection above, so it is both registered and
            // named here.
            ExcludedFieldList = "JobOfferID";
        }

        #endregion Mo rong chuc nang bat buoc
    }
}
