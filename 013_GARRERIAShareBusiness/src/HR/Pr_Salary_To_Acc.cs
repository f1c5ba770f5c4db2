using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Lớp xử lý business Pr_Salary
    /// </summary>
    public class Pr_Salary_To_Acc : ObjectBase
    {
        /// <summary>
        /// Starts empty and is only filled once LoadOtherDm runs or the setter is used.
        /// </summary>
        private string mList_Organization = string.Empty;
        /// <summary>
        /// Constructor with <see cref="GARRERIAMain"/>
        /// </summary>
        /// <param name="ftsmain"><see cref="GARRERIAMain"/> chứa các thông tin của chương trình</param>
        public Pr_Salary_To_Acc(GARRERIAMain ftsmain)
            : base(ftsmain, Pr_Salary_To_AccTableName_Fields.TABLE_NAME)
        {
            // Data is loaded before LoadFields builds FieldCollection, so this order must stay as
            // it is if LoadData depends on nothing from the field list.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Constructor with <see cref="GARRERIAMain"/> và isempty
        /// </summary>
        /// <param name="ftsmain"><see cref="GARRERIAMain"/> chứa các thông tin của chương trình</param>
        /// <param name="isempty">= true: Khởi tạo một đối tượng rỗng; = false: khởi tạo một đối tượng có các dữ liệu mặc định trong CSDL</param>
        public Pr_Salary_To_Acc(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Pr_Salary_To_AccTableName_Fields.TABLE_NAME)
        {
            // With isempty true no default data is loaded, but the field list is still built so
            // the object can hold records.
            if (isempty == false)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// The passed DataSet is not used here and LoadData is not called, so this constructor only
        /// sets up the field list.
        /// </summary>
        public Pr_Salary_To_Acc(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, Pr_Salary_To_AccTableName_Fields.TABLE_NAME)
        {
            LoadFields();
        }

        public string List_Organization
        {
            get { return mList_Organization; }
            set { mList_Organization = value; }
        }

        public override void LoadFields()
        {
            //Khởi tạo danh sách thông tin các trường của đối tượng
            FieldCollection = new List<FieldInfo>();
            // Year and period are the only fields declared here with false as the last argument;
            // every other field passes true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.APPLIED_YEAR, System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.APPLIED_PER, System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.TOTAL_WORK_DAY, System.Data.DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.IS_LOCK, System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.CHECK_DATE, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.ID_EX, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.CREATOR, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.CHANGER, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.SPL_CODE, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.DEP_CODE, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Salary_To_AccTableName_Fields.PL_CODE, System.Data.DbType.String, true));

            // These amount columns are left out of the field handling of this object even though
            // the table may carry them.
            ExcludedFieldList = "amt_pay_950,amt_emp_rec_953,amt_emp_rec_954,amt_emp_rec_955,amt_emp_rec_956,amt_emp_rec_957";
        }

        public override void SetRole()
        {
            // The flag picks which permission scheme is used: the new one sets mMIRORIAFunction, the
            // old one sets GARRERIAFunction, and only one of the two is assigned.
            if (GARRERIAMain.IsCheckSecurityNew == true)
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_SALARY_TO_ACC;
            else
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.PR_SALARY_TO_ACC;
        }

        /// <summary>
        /// Khởi tạo các bảng phục vụ cho tìm kiếm và
        /// show dữ liệu trên các control.
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is fetched only when missing, so calling this again keeps tables
            // already in the DataSet instead of loading them twice.
            if (DataSet.Tables.IndexOf(Org_OrganizationTableName_Fields.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Org_OrganizationTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);

            if (DataSet.Tables.IndexOf(Pr_ShiftsTableName_Fields.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Pr_ShiftsTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);

            if (DataSet.Tables.IndexOf(Pr_Salary_Bonus_PayTableName_Fields.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Pr_Salary_Bonus_PayTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);

            if (DataSet.Tables.IndexOf(Pr_Salary_Insurance_KPLTableName_Fields.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Pr_Salary_Insurance_KPLTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);

            if (DataSet.Tables.IndexOf(Pr_Salary_SetupTableName_Fields.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Pr_Salary_SetupTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);

            if (DataSet.Tables.IndexOf(Pr_Salary_YearTableName_Fields.TABLE_NAME) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Pr_Salary_YearTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);
            // The HR organisation table is copied from the shared GARRERIAMain instance rather than
            // fetched, so edits to this DataSet's copy never reach the shared table; it is added
            // only when absent, because adding a second table with the same name to a DataSet
            // throws.
            if (DataSet.Tables.IndexOf(Pr_Hr_OrganizationTableName_Fields.TABLE_NAME) < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            // This runs after the HR organisation table is in place, so the stored filter reflects
            // the tables loaded here; callers read it through List_Organization.
            this.mList_Organization = GetOrganizationFilter();
        }

        /// <summary>
        /// Cập nhật các bảng trên để chọn lọc từ Stored
        /// </summary>
        public override void RefreshDm()
        {
            // In multi-organisation mode the HR organisation table is reloaded with the
            // organisation filter; otherwise it uses the same default where clause as the other
            // lookup tables.
            if (GARRERIAMain.IsMultiOrganization)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Pr_Hr_OrganizationTableName_Fields.TABLE_NAME, Pr_Hr_OrganizationTableName_Fields.ID, GetOrganizationFilter());
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Pr_Hr_OrganizationTableName_Fields.TABLE_NAME, Pr_Hr_OrganizationTableName_Fields.ID, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);
            }
            // Unlike LoadOtherDm, these calls run on every refresh whether or not the table is
            // already in the DataSet.
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Org_OrganizationTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Pr_ShiftsTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Pr_Salary_Bonus_PayTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Pr_Salary_Insurance_KPLTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Pr_Salary_SetupTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Pr_Salary_YearTableName_Fields.TABLE_NAME, Pr_Salary_To_AccTableName_Fields.DEFAULT_WHERE_CLAUSE);
        }




    }
}
