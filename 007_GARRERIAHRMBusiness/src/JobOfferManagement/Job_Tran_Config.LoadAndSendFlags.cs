/*
 * Loads job transaction configuration rows and their lookup tables into the object's shared
 * DataSet, and offers static checks that answer per-transaction, per-organization questions.
 * LoadEmptyData fetches only the table schema and then the lookups, while LoadData reloads rows
 * under an optional condition and blanks overlong path values. Most static checks fill a condition
 * template with the job transaction id in its Value slot and the organization id in its
 * DisplayValue slot, format it into SQL and run it. Each check maps a missing result to a default.
 * The employee-aware checks instead read one property of the object GetChecker returns.
 */
using System;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Security;
using GARRERIA.Tools;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config : ObjectBase
    {
        #region public area        
        public override void LoadEmptyData()
        {
            // The always-false predicate returns no rows, so LoadDataSet brings in only the column
            // layout and leaves an empty table ready for new entries.
            string query = "Select * from " + TableName + " where 1 <> 1";
            DbCommand cmm = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookups are loaded after the main table, into the same DataSet, so they sit beside
            // it by table name.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            
            string query = "select * from " + TableName;
            // With a non-blank condition, FormatSQLString joins it to the query using "where ". A
            // blank condition loads every row.
            if (Condittion.Trim() != string.Empty)
            {
                query = GarreriaBaseTools.Ins.FormatSQLString(query, "where ", Condittion);
            }

            // Existing rows are cleared first, so the reload starts from an empty table rather
            // than adding to rows from an earlier load.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand cmm = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            foreach (DataRow dtRow in DataTable.Rows)
            {
                // Deleted rows are skipped, because reading a deleted DataRow's values throws
                // DeletedRowInaccessibleException.
                if (dtRow.RowState != DataRowState.Deleted)
                {
                    // Any of the three path columns whose text runs past 50 characters is replaced
                    // with an empty string. For example, a 51-character path becomes "" and a
                    // 50-character one is kept. DBNull converts to "" with length 0, so it stays
                    // as it is.
                    if (dtRow[("pr_job_position_path")].ToString().Length > 50)
                    {
                        dtRow[("pr_job_position_path")] = "";
                    }
                    if (dtRow[("pr_job_level_path")].ToString().Length > 50)
                    {
                        dtRow[("pr_job_level_path")] = "";
                    }
                    if (dtRow[("pr_organization_name_path")].ToString().Length > 50)
                    {
                        dtRow[("pr_organization_name_path")] = "";
                    }
                }
            }
            // This runs after the blanking loop, so the blanked values are already in place when
            // changes are accepted.
            this.AcceptChanges();
        }        
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup table is loaded at all.
            if (!NoDanhmuc)
            {
                // Each lookup is added only if no table with that name exists yet. Repeated calls
                // therefore reuse tables already loaded, and DataSet.Tables.Add is never asked to
                // take a duplicate name, which would throw DuplicateNameException.
                if (DataSet.Tables.IndexOf("j_job_tran_group") < 0)
                {
                    DataSet.Tables.Add(Job_Tran_Group.Load(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("fv_position") < 0)
                {
                    DataTable fv_position =
                   GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "fv_position", "position_id", "position_name");
                }
                if (DataSet.Tables.IndexOf("hr_title") < 0)
                {
                    DataTable position =
                   GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_title", "title_id", "title_name");
                }
                if (DataSet.Tables.IndexOf("sign_type") < 0)
                {
                    DataSet.Tables.Add(GARRERIA.HRMBusiness.HR.Sign_Type.GetDataTable(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("hrm_contract_type_group") < 0)
                {
                    // Here the condition argument is a column list, not a filter.
                    string condition = "hrm_contract_type_group_id,hrm_contract_type_group_name";
                    DataTable hr_contract_type_group_id = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "hrm_contract_type_group", "hrm_contract_type_group_id", "hrm_contract_type_group_name", condition);
                }
                if (DataSet.Tables.IndexOf("hrm_contract_type") < 0)
                {
                    // The union lists contract type groups with group_type '01' as entries of
                    // their own, using the group id as both the group id and the type id. It then
                    // lists every contract type under its group. For example, a '01' group with id
                    // G yields (G, G, group name).
                    string condition = @"
(SELECT
        id AS hrm_contract_type_group_id,
        id AS hrm_contract_type_id,
        group_name AS hrm_contract_type_name
        FROM hrm_contract_type_group
        WHERE group_type = '01')
UNION ALL
(SELECT
        a.hrm_contract_type_group_id,
        a.id AS hrm_contract_type_id,
        a.name AS hrm_contract_type_name
        FROM hrm_contract_type a)
";
                    DataTable hrm_contract_type = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "hrm_contract_type", "hrm_contract_type_id", "hrm_contract_type_name", condition);
                }
                if (DataSet.Tables.IndexOf("hr_employee_type") < 0)
                {
                    DataTable hr_employee_type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_employee_type", "employee_type_id", "employee_type_name");
                }

                if (DataSet.Tables.IndexOf("job_tran_receivers") < 0)
                {
                    DataSet.Tables.Add(Job_Tran_Receivers.GetDataTable(GARRERIAMain));
                }
            }
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_JOB_TRAN_CONFIG;
        }
        #endregion      
        #region public static area        
        /// <summary>
        /// Returns the Is_Zalo flag from GetChecker for this employee, transaction and
        /// organization. position_id defaults to an empty string.
        /// </summary>
        public static bool IsZalo(GARRERIAMain GarreriaMain, string employee_id, string job_tran_id, string pr_organization_id, string position_id = "")
        {
            Job_item _job_item = new Job_item();
            return GetChecker(GarreriaMain, employee_id, job_tran_id, pr_organization_id, position_id).Is_Zalo;
        }

        public static bool IsSendMailRelated(GARRERIAMain GarreriaMain, string job_tran_id, string pr_organization_id)
        {
            // The template comes from the Is_Send_Email_Related condition. The transaction and
            // organization ids are filled into its slots before it is formatted into a query.
            string[] mCons = MEnum.GetMCondition(MEnumCollection.MCondition.Is_Send_Email_Related);
            mCons[MEnumCollection.Condition.Value] = job_tran_id;
            mCons[MEnumCollection.Condition.DisplayValue] = pr_organization_id;
            string query = MEnum.StringConditionTypeFormat(mCons);
            object rst = GarreriaMain.DbMain.ExecuteScalar(GarreriaMain.DbMain.GetSqlStringCommand(query));
            // A null scalar means false. Any other result goes through BoolCls.ParseBool.
            if (rst != null)
            {
                return BoolCls.Ins.ParseBool(rst);
            }
            return false;
        }
        public static bool IsEmail(GARRERIAMain GarreriaMain, string job_tran_id, string pr_organization_id)
        {
            string[] mCons = MEnum.GetMCondition(MEnumCollection.MCondition.IsEmail);
            mCons[MEnumCollection.Condition.Value] = job_tran_id;
            mCons[MEnumCollection.Condition.DisplayValue] = pr_organization_id;
            string query = MEnum.StringConditionTypeFormat(mCons);
            object rst = GarreriaMain.DbMain.ExecuteScalar(GarreriaMain.DbMain.GetSqlStringCommand(query));
            // No result counts as "0". The method returns false only when the result's text is
            // exactly "0", so a result of 1 gives true.
            if (rst == null)
            {
                rst = "0";
            }
            return rst.ToString() == "0" ? false : true;
        }
        public static bool IsSendEmail(GARRERIAMain GarreriaMain, string employee_id, string job_tran_id, string pr_organization_id)
        {
            Job_item _job_item = new Job_item();
            // Reads Is_Send_Email from GetChecker. No position id is passed, so GetChecker's
            // default applies.
            return GetChecker(GarreriaMain, employee_id, job_tran_id, pr_organization_id).Is_Send_Email;
        }
  

        public static bool IsSendFCM(GARRERIAMain GarreriaMain, string employee_id, string job_tran_id, string pr_organization_id, string position_id = "")
        {
            Job_item _job_item = new Job_item();
            // Same lookup path as IsZalo, returning Is_Send_FCM and passing the optional position
            // id through.
            return GetChecker(GarreriaMain, employee_id, job_tran_id, pr_organization_id, position_id).Is_Send_FCM;
        }

        public static bool IsSendEmailFirstApprover(GARRERIAMain GarreriaMain, string job_tran_id, string pr_organization_id)
        {
            string[] mCons = MEnum.GetMCondition(MEnumCollection.MCondition.Is_Send_Email_First_Approver);
            mCons[MEnumCollection.Condition.Value] = job_tran_id;
            mCons[MEnumCollection.Condition.DisplayValue] = pr_organization_id;
            string query = MEnum.StringConditionTypeFormat(mCons);
            object rst = GarreriaMain.DbMain.ExecuteScalar(GarreriaMain.DbMain.GetSqlStringCommand(query));
            // A null scalar gives false. Otherwise the result is parsed by BoolCls.ParseBool, as
            // in IsSendMailRelated.
            if (rst != null)
            {
                return BoolCls.Ins.ParseBool(rst);
            }
            return false;
        }

        public static bool IsFinal(GARRERIAMain GarreriaMain, string job_tran_id, string pr_organization_id)
        {
            string[] mCons = MEnum.GetMCondition(MEnumCollection.MCondition.IsFinal);
            mCons[MEnumCollection.Condition.Value] = job_tran_id;
            mCons[MEnumCollection.Condition.DisplayValue] = pr_organization_id;
            string query = MEnum.StringConditionTypeFormat(mCons);
            object rst = GarreriaMain.DbMain.ExecuteScalar(GarreriaMain.DbMain.GetSqlStringCommand(query));
            // A null result becomes false. Any other value goes through Convert.ToBoolean, so
            // numeric 0 is false and any non-zero number is true.
            rst = rst == null ? (object)false : rst;
            return Convert.ToBoolean(rst);
        }

        /// <summary>
        /// Returns an anonymous object, so callers see only object and must reach its properties by
        /// reflection, dynamic or serialization. The result draws on the Is_Final template, not the
        /// IsFinal one.
        /// </summary>
        public static object Is_Final(GARRERIAMain GarreriaMain, string job_tran_id, string pr_organization_id)
        {
            string[] mCons = MEnum.GetMCondition(MEnumCollection.MCondition.Is_Final);
            mCons[MEnumCollection.Condition.Value] = job_tran_id;
            mCons[MEnumCollection.Condition.DisplayValue] = pr_organization_id;
            string query = MEnum.StringConditionTypeFormat(mCons);

            DataTable table = GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(query), string.Empty);
            // Only the first row is read. Its is_final, cur_state, prefix_str, code and readonly
            // columns map to Is_Final, Flag, Serial_Number, Code and Readonly.
            if (table.Rows.Count > 0)
            {
                return new
                {
                    Is_Final = table.Rows[0]["is_final"],
                    Flag = table.Rows[0]["cur_state"],
                    Serial_Number = table.Rows[0]["prefix_str"],
                    Code = table.Rows[0]["code"],
                    Readonly = table.Rows[0]["readonly"]
                };
            }
            // With no row, Is_Final is 0 and every other property is an empty string.
            return new
            {
                Is_Final = 0,
                Flag = string.Empty,
                Serial_Number = string.Empty,
                Code = string.Empty,
                Readonly = string.Empty
            };
        }

        public static bool IsCheckEdit(GARRERIAMain GarreriaMain, string job_tran_id, string pr_organization_id)
        {
            string[] mCons = MEnum.GetMCondition(MEnumCollection.MCondition.IsCheckEdit);
            mCons[MEnumCollection.Condition.Value] = job_tran_id;
            mCons[MEnumCollection.Condition.DisplayValue] = pr_organization_id;
            string query = MEnum.StringConditionTypeFormat(mCons);
            object rst = GarreriaMain.DbMain.ExecuteScalar(GarreriaMain.DbMain.GetSqlStringCommand(query));
            // A null scalar gives false. Any other result is parsed by BoolCls.ParseBool.
            if (rst != null)
            {
                return BoolCls.Ins.ParseBool(rst);
            }
            return false;
        }

        public static bool IsCheckApproval(GARRERIAMain GarreriaMain, string employee_id, string job_tran_id, string pr_organization_id)
        {
            Job_item _job_item = new Job_item();
            // Reads Is_Check_Approval from GetChecker, with no position id passed.
            return GetChecker(GarreriaMain, employee_id, job_tran_id, pr_organization_id).Is_Check_Approval;
        }
        public static string GetPrOrganizationMailAll(GARRERIAMain GarreriaMain, string job_tran, string pr_organization_id)
        {
            string[] mCons = MEnum.GetMCondition(MEnumCollection.MCondition.Get_Pr_Organization_Mail_All);
            mCons[MEnumCollection.Condition.Value] = job_tran;
            mCons[MEnumCollection.Condition.DisplayValue] = pr_organization_id;
            // Besides the transaction and organization ids, the ParamValue slot is set to "mail".
            mCons[MEnumCollection.Condition.ParamValue] = "mail";
            string query = MEnum.StringConditionTypeFormat(mCons);
            object rst = GarreriaMain.DbMain.ExecuteScalar(GarreriaMain.DbMain.GetSqlStringCommand(query));
            // A null or empty result both give an empty string. Any other result is returned as
            // its text.
            if (rst == null || rst.ToString() == string.Empty)
            {
                return string.Empty;
            }
            return rst.ToString();
        }
        #endregion
    }
}
