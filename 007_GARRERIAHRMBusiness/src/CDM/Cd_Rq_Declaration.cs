/*
 * Loads, filters and creates declaration-request rows for one table, with its lookup tables held
 * in the same DataSet. The constructor optionally runs LoadData and then always builds the field
 * list. LoadData chooses its WHERE clause from isManager, the user's group, or the Declaration_Id
 * and Type_Data fields. The constructor reads those fields before a caller can set them, so they
 * only affect later LoadData calls. LoadEmptyData and LoadOtherDm fill the lookup tables once
 * each. AddNew stamps the new row with the current user's employee id and a draft status.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GARRERIA;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DataTable = System.Data.DataTable;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.CDM
{
    public class Cd_Rq_Declaration : ObjectBase
    {
        /// <summary>
        /// When true, LoadData takes the manager branch, and neither the group check nor the id and
        /// type filters apply.
        /// </summary>
        public bool isManager = false;
        /// <summary>
        /// Filter values for the default branch of LoadData. An empty value adds no condition, and
        /// both are bound as parameters on every call.
        /// </summary>
        public string Declaration_Id = string.Empty;
        public string Type_Data = string.Empty;
        public Cd_Rq_Declaration(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, ConstHRM.C_NameTable_D_CD_Rq_Declaration, NoDanhMuc)
        {
            // With isempty set, no query runs here, so the caller can set the filter fields and
            // call LoadData afterwards.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            #region danh sách trường chính sửa
            this.FieldCollection = new List<FieldInfo>();
            // Each call takes the column name, a DbType and a size, for example 50 for ids and
            // codes, 12 for amounts and 8000 for the feedback text.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Declaration_Id, DbType.String, 50)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Type_Data, DbType.AnsiString, 50)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Period, DbType.Decimal, 12)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Employee_Id, DbType.AnsiString, 50)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Status, DbType.AnsiString, 50)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Salary, DbType.Decimal, 12)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Recorded_Total_Income, DbType.Decimal, 12)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Recorded_Total_Deduction, DbType.Decimal, 12)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Recorded_Total_Tax, DbType.Decimal, 12)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Income_Other, DbType.Decimal, 12));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Income_Dependent, DbType.Decimal, 12));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_General_Deduction, DbType.Decimal, 12));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Type_Tax, DbType.Decimal, 12)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Finish_Date, DbType.DateTime, 16)); 
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Rq_Declaration.C_TFL_Feedback, DbType.AnsiString, 8000)); 
            #endregion

            // Seven column names joined with commas and no trailing comma.
            ExcludedFieldList = Rq_Declaration.C_TFL_Total_Income + ","
                           + Rq_Declaration.C_TFL_Total_Deduction + ","
                           + Rq_Declaration.C_TFL_QTGC + ","
                           + Rq_Declaration.C_TFL_Total_Tax + ","
                           + Rq_Declaration.C_TFL_Amount_Paid_Tax + ","
                           + Rq_Declaration.C_TFL_Amount_Payable_Tax + ","
                           + Rq_Declaration.C_TFL_Income_Expended;


        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, none of the lookup tables are loaded.
            if (!NoDanhmuc)
            {
                // The IndexOf check loads each lookup table only when the DataSet lacks it, so
                // repeated calls do not query again.
                if (this.DataSet.Tables.IndexOf(ConstHRM.C_NameTable_D_HR_Employee) < 0)
                {
                    DataTable ds = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ConstHRM.C_NameTable_D_HR_Employee, Base_EmployeeInfo.C_SPSelectAll, ConstHRM.C_DataSource);
                }
                if (this.DataSet.Tables.IndexOf(ConstHRM.C_NameTable_D_CD_Personal_Income_Tax_Code) < 0)
                {
                    DataTable P = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ConstHRM.C_NameTable_D_CD_Personal_Income_Tax_Code, PIT_Code.C_SPSelectAll, ConstHRM.C_DataSource);
                }
                if (this.DataSet.Tables.IndexOf(ConstHRM.C_NameTable_D_CD_PD_Dependent) < 0)
                {
                    DataTable D = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ConstHRM.C_NameTable_D_CD_PD_Dependent, Dependent.C_SPSelectAll, ConstHRM.C_DataSource);
                }
                #region Loadb cha cua bang detail
                if (this.DataSet.Tables.IndexOf(ConstHRM.C_NameTable_D_CD_Declaration_Detail) < 0)
                {
                    // Users in this group get only their own detail rows, filtered by their
                    // employee id wrapped in the quotation mask. Other users get the load with the
                    // data-source argument instead.
                    if(ConstHRM.IsCheckUserGroup(ConstHRM.C_Disable_TrangThai_Cua_Giai_Trinh, this.GARRERIAMain.UserInfo.UserGroupID))
                    {
                        DataTable dr = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ConstHRM.C_NameTable_D_CD_Declaration_Detail, Declaration_Detail.C_SPSelectAll, Declaration_Detail.C_TFL_Employee_Id + " = " + ConstHRM.C_DBQuotationmask + this.GARRERIAMain.UserInfo.EmployeeId + ConstHRM.C_DBQuotationmask);
                    }
                    else
                    {
                        DataTable dr = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ConstHRM.C_NameTable_D_CD_Declaration_Detail, Declaration_Detail.C_SPSelectAll, ConstHRM.C_DataSource);
                    }

                }
                #endregion
            }
        }
        public override void LoadEmptyData()
        {
            // Selects every column where TableInfo.C_FieldNeId equals 1. This fills the table
            // schema, plus any rows matching that condition, without running LoadData's filters.
            string strSql = ConstHRM.GetTemplateSelectStar(this.TableName, TableInfo.C_FieldNeId + " = 1");
            DbCommand DBCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.LoadDataSet(DBCommand, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            // The lookup tables are loaded here but not in LoadData.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string strSql = ConstHRM.GetTemplateSelectStar(this.TableName, null);
            // The three branches are exclusive. Manager comes first, then the group check, then
            // the id and type filters.
            if (isManager)
            {
                // Manager view: rows whose finish date is set and whose declaration id never
                // appears with a WITHDRAW or DRAFT status. The status values are concatenated
                // straight into the SQL text.
                string[] declaration = new string[]
                       {
                strSql,
                " where ",
                Rq_Declaration.C_TFL_Finish_Date,
                " is not null",
                " and tfl_decalration_id not in",
                " (select tfl_decalration_id from d_cd_rq_declaration where tfl_status in (",
                Job_Tran_Status.WITHDRAW,
                ",",
                Job_Tran_Status.DRAFT,
                "))"
                       };
                strSql = string.Concat(declaration);
                // For this group, the manager view also drops rows in SUBMIT status.
                if (ConstHRM.IsCheckUserGroup(ConstHRM.C_Disable_KhoaSoKhiGuiDuyet, this.GARRERIAMain.UserInfo.UserGroupID))
                {
                    strSql = string.Concat(new string[]
                    {
                        strSql,
                        " and tfl_status != ",
                        Job_Tran_Status.SUBMIT
                    });
                }
            }
            else if (ConstHRM.IsCheckUserGroup(ConstHRM.C_Disable_TrangThai_Cua_Giai_Trinh, this.GARRERIAMain.UserInfo.UserGroupID))
            {
                // Restricts rows to employee ids taken from the employee table where the
                // collaborator and working columns are both 0. The status condition is written
                // inside that subquery, before its closing parenthesis.
                string[] submitReport = new string[]
                {
                 strSql,
                 " where ",
                 Rq_Declaration.C_TFL_Employee_Id,
                 " in (select ",
                 Base_EmployeeInfo.C_TFL_EmployeeId,
                 " from ",
                 ConstHRM.C_NameTable_D_HR_Employee,
                 " where ",
                 Base_EmployeeInfo.C_TFL_Collaborator,
                 " = 0",
                 " and ",
                 Base_EmployeeInfo.C_TFL_Working,
                 " = 0",
                 " and tfl_status != ",
                 Job_Tran_Status.DRAFT,
                 ")"
                };
                strSql = string.Concat(submitReport);
            }
            else
            {
                // The id condition opens the WHERE clause when set; otherwise the Type_Data
                // condition opens it.
                if (ConstHRM.IsContainText(Declaration_Id,null))
                {
                    strSql = strSql + " where " + Rq_Declaration.C_TFL_Declaration_Id + " = @" + Rq_Declaration.C_TFL_Declaration_Id;
                }
                if (ConstHRM.IsContainText(Type_Data, null))
                {
                    // The first condition decides whether this one is joined with "and" or opens
                    // the clause. For example, an empty id and a type of "A" give " where <type
                    // column> = @<type column>".
                    strSql = strSql + (ConstHRM.IsContainText(Declaration_Id, null) ? " and " : " where ") + Rq_Declaration.C_TFL_Type_Data + " = @" + Rq_Declaration.C_TFL_Type_Data;
                }
            }
            DbCommand DBCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Both parameters are added in every branch, even when the SQL text names neither of
            // them, as in the manager and group branches.
            this.GARRERIAMain.DbMain.AddInParameter(DBCommand, Rq_Declaration.C_TFL_Declaration_Id, DbType.String, Declaration_Id);
            this.GARRERIAMain.DbMain.AddInParameter(DBCommand, Rq_Declaration.C_TFL_Type_Data, DbType.String, Type_Data);
            this.GARRERIAMain.DbMain.LoadDataSet(DBCommand, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
        }
        /// <summary>
        /// The id list is one comma-separated string, split on the database side by
        /// GARRERIA_StringToNumberArray, so each entry must be numeric. For example, "3,7,12"
        /// selects the three rows whose IdField is 3, 7 or 12.
        /// </summary>
        public override void LoadDataByIDList(string lisIdKey)
        {
            string strSql = string.Concat(new string[]
            {
                    ConstHRM.C_SQL_Select64Star,
                    this.TableName,
                    " Where ",
                    this.IdField,
                    " in (select * from GARRERIA_StringToNumberArray(@strID,','))"
            });
            // Clearing first means the table ends up holding only the rows for this id list, not
            // rows left over from an earlier load.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand DBCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(DBCommand, ConstHRM.C_StrID, DbType.String, lisIdKey);
            this.GARRERIAMain.DbMain.LoadDataSet(DBCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override DataRow AddNew()
        {
            // The base row gets two defaults: the logged-in user's employee id as owner and DRAFT
            // as the starting status.
            DataRow dr = base.AddNew();
            dr[Rq_Declaration.C_TFL_Employee_Id] = this.GARRERIAMain.UserInfo.EmployeeId;
            dr[Rq_Declaration.C_TFL_Status] = Job_Tran_Status.DRAFT;
            return dr;
        }

        public override void CheckBusinessRules()
        {
            // No rules are checked beyond those of the base class.
            base.CheckBusinessRules();
        }
    }
}
