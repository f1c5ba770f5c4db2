/*
 * Wraps the Hr_Plan_Employee table as a data-bound business object. The constructors either query
 * the database or adopt a supplied DataSet, and then register field metadata. LoadData reads valid
 * salary-type rows joined to the organization hierarchy. For each row it picks an org chart
 * string: "C001" when the row's org is the root found by GetRootOrganization, otherwise the
 * Dm_HR_Organization child string with "\\O003" appended. GetPlanAmtByOrgId turns that string into
 * employee counts written back into the row. The organization table is shared through DataSet and
 * loaded on demand by GetRootOrganization and LoadOtherDm.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Collections.Generic;
namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Plan_Employee : ObjectBase
    {
        /// <summary>
        /// Fills DataTable through LoadData before building the field list.
        /// </summary>
        public Hr_Plan_Employee(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Plan_Employee")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the database query entirely, so only the field list is
        /// built.
        /// </summary>
        public Hr_Plan_Employee(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Plan_Employee")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Adopts a caller-supplied DataSet without querying; the table name is resolved by the
        /// base constructor.
        /// </summary>
        public Hr_Plan_Employee(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Hr_Plan_Employee")
        {
            LoadFields();
        }

        public Hr_Plan_Employee(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Hr_Plan_Employee")
        {
            LoadFields();
        }

        /// <summary>
        /// FieldCollection is replaced rather than appended to, so calling this again does not
        /// duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PLAN_EMP_PRJ_ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG_UNIT_ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RACE_CD", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_SYS_CD", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_TYPE_CD", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_PLAN_AMT", DbType.Int64, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EFFECTIVE_DATE", DbType.Date, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPIRE_DATE", DbType.Date, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_BY", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_DATE", DbType.Date, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_DATE", DbType.Date, true));
            // ORG_UNIT_ID is excluded here; in LoadData that column is an alias of the hierarchy's
            // PARENT_ORG_UNIT_CD, not a stored column of this table. The trailing ", " keeps the
            // list's separator format.
            ExcludedFieldList = "ORG_UNIT_ID, ";
        }

        /// <summary>
        /// Adds nothing to the base update.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
        }

        public override void LoadData()
        {
            // Only salary types with VALID_FLG 'Y' are read, joined to hierarchy rows of system
            // 'Hr_Organizational'. A salary type appears once for each hierarchy row that matches
            // its org unit.
            var sql = @"select HORG.PARENT_ORG_UNIT_CD ORG_UNIT_ID,
                        STATUS.SALARY_TYPE_CD,
                        STATUS.SALARY_TYPE_NM_THA,
                        STATUS.SALARY_TYPE_ABRV_NM_THA,
                        STATUS.CTRL_AMT,
                        STATUS.VALID_FLG,
                        STATUS.CREATE_BY,
                        STATUS.CREATE_DT,
                        STATUS.UPDATE_BY,
                        STATUS.UPDATE_DT 
                        From HR_SALARY_TYPE_BUG STATUS
                        INNER JOIN HR_ORG_UNIT_HIER HORG ON STATUS.ORG_UNIT_ID = HORG.ORG_UNIT_CD
                        where STATUS.VALID_FLG = 'Y'
                        AND HORG.ORG_SYS_CD = 'Hr_Organizational'
                        ";

            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Empties rows from an earlier load before the same table is refilled.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Rebinds DataTable to the instance held in DataSet after the fill.
            this.DataTable = DataSet.Tables[TableName];


            // TryParse of "0" only sets zero; both values are overwritten through the out
            // parameters on every GetPlanAmtByOrgId call.
            decimal planAmt;
            decimal.TryParse("0", out planAmt);


            decimal eff_emp;
            decimal.TryParse("0", out eff_emp);



            // The root is computed once, before the loop; this may load the organization table
            // into DataSet.
            string parent = GetRootOrganization();

            foreach (DataRow r in this.DataTable.Rows)
            {
                var org_id = string.Empty;
                // Rows belonging to the root org use the fixed chart value "C001".
                if (r["ORG_UNIT_ID"].ToString() == parent)
                {
                    org_id = "C001";
                    // Convert.ToDateTime throws on DBNull, so each row needs both dates set.
                    r["EMP_PLAN_AMT"] = GetPlanAmtByOrgId(string.Empty, org_id, out planAmt, out eff_emp, Convert.ToDateTime(r["EFFECTIVE_DATE"]), Convert.ToDateTime(r["EXPIRE_DATE"]));
                    r["CTRL_AMT"] = planAmt;
                    r["EFF_EMP_AMT"] = eff_emp;

                }
                else
                {
                    // An empty result means no child org was found, and that row's amounts are
                    // left as loaded.
                    org_id = Dm_HR_Organization.GetChildOrganization_HR(this.GARRERIAMain, r["ORG_UNIT_ID"].ToString());

                    if (org_id != string.Empty)
                    {
                        // The verbatim-free literal "\\O003" adds a single backslash, so a child
                        // string X becomes X\O003.
                        org_id = org_id + "\\O003";
                        r["EMP_PLAN_AMT"] = GetPlanAmtByOrgId(string.Empty, org_id, out planAmt, out eff_emp, Convert.ToDateTime(r["EFFECTIVE_DATE"]), Convert.ToDateTime(r["EXPIRE_DATE"]));
                        r["CTRL_AMT"] = planAmt;
                        r["EFF_EMP_AMT"] = eff_emp;
                    }

                }




            }



        }

        /// <summary>
        /// Produces the same shape as LoadData without the hierarchy join: one row per valid salary
        /// type, with a blank ORG_UNIT_ID and zero amounts. It then ensures the organization table
        /// is present.
        /// </summary>
        public override void LoadEmptyData()
        {
            var sql = @"select '' ORG_UNIT_ID,
				            STATUS.SALARY_TYPE_CD,
                            STATUS.SALARY_TYPE_NM_THA,
                            STATUS.SALARY_TYPE_ABRV_NM_THA,
                            0 EMP_PLAN_AMT,
                            0 CTRL_AMT,
				            STATUS.VALID_FLG,
				            STATUS.CREATE_BY,
				            STATUS.CREATE_DT,
				            STATUS.UPDATE_BY,
                            STATUS.UPDATE_DT 
		            From HR_SALARY_TYPE_BUG STATUS
		            where STATUS.VALID_FLG = 'Y'
		            ";

            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }


        public override void SetRole()
        {

        }

        /// <summary>
        /// Loads the organization table only when DataSet lacks it, so repeated calls keep the
        /// existing copy.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(Dm_HR_Organization.TABLE_NAME) < 0)
            {
                var dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_HR_Organization.TABLE_NAME, "HrmDataSet", "Dm_HR_Organization");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads both the organization and salary-type tables
        /// unconditionally.
        /// </summary>
        public override void RefreshDm()
        {
            var dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_HR_Organization.TABLE_NAME, "HrmDataSet", "Dm_HR_Organization");
            var dm1 = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_HR_Salary_Type.TABLE_NAME, "HrmDataSet", "Dm_HR_Salary_Type");
        }
        /// <summary>
        /// Returns the number of rows joining position control, employee position and employee for
        /// org_chart. The out values stay zero unless org_chart is empty.
        /// </summary>
        private decimal GetPlanAmtByOrgId(string org_unit_id, string org_chart, out decimal planAmt, out decimal eff_emp, DateTime effective_dt, DateTime expire_dt)
        {
            decimal emp_amt;
            decimal.TryParse("0", out emp_amt);

            // C# requires out parameters to be assigned on every path, so both start at zero.
            eff_emp = planAmt = 0;
            // Only slots 0 to 10 are filled; string.Concat treats the remaining null slots as
            // empty.
            string[] sql = new string[16];
            sql[0] = "select EMP.EMP_ID from Dm_HR_EMP_POS_CTRL EMP_POS inner join HR_EMPLOYEE_POSITION EMP_MOV on EMP_MOV.EMP_POS_ID = EMP_POS.EMP_POS_ID inner join HR_EMPLOYEE EMP on EMP_MOV.EMP_ID = EMP.EMP_ID where EMP_POS.EFFECTIVE_DATE <= ";
            sql[1] = this.GARRERIAMain.BuildParameterName("effective_dt");
            sql[2] = " and EMP_MOV.EFFECTIVE_DATE <= ";
            sql[3] = this.GARRERIAMain.BuildParameterName("effective_dt");
            sql[4] = " and EMP_MOV.EXPIRE_DATE >= ";
            sql[5] = this.GARRERIAMain.BuildParameterName("effective_dt");
            sql[6] = " and EMP.EMP_STUS_CD = ";
            sql[7] = this.GARRERIAMain.BuildParameterName("stus_cd");
            sql[8] = " and EMP_POS.ORG_UNIT_CD IN('";
            // org_chart is embedded as one quoted literal with single quotes doubled, so the IN
            // list holds exactly one value. For example, A'B becomes IN('A''B').
            sql[9] = (org_chart ?? string.Empty).Replace("'", "''");
            sql[10] = "')";

            var sqlStr = string.Concat(sql);
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            // All three effective_dt placeholders share this one parameter, whose value is
            // expire_dt.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "effective_dt", DbType.Date, expire_dt);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "stus_cd", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));

            // The count is of joined rows, so an employee matching several position rows is
            // counted several times.
            emp_amt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "Hr_Plan_Employee").Rows.Count;

            // With an empty org_chart, employees whose validity spans the date range are tallied
            // by status. For example, three rows with two equal to EMPLOYEE_STATUS give planAmt 2
            // and eff_emp 1.
            if (org_chart == "")
            {
                sqlStr = "select EMP.EMP_STUS_CD as stus_cd from HR_EMPLOYEE EMP where EMP.EFFECTIVE_DATE <= " + this.GARRERIAMain.BuildParameterName("effective_dt") +
                         " and EMP.EXPIRE_DATE >= " + this.GARRERIAMain.BuildParameterName("expire_dt");

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "effective_dt", DbType.Date, effective_dt);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "expire_dt", DbType.Date, expire_dt);
                foreach (System.Data.DataRow e in this.GARRERIAMain.DbMain.LoadDataTable(cmd, "Hr_Plan_Employee").Rows)
                {
                    if (e["stus_cd"].ToString() == Hr_Default_Values.EMPLOYEE_STATUS)
                    {
                        planAmt++;
                    }
                    else
                    {
                        eff_emp++;
                    }
                }
            }

            return emp_amt;
        }

        /// <summary>
        /// Returns the ORG_UNIT_ID of the first organization row whose parent code is empty, or an
        /// empty string if there is none. The organization table is loaded into DataSet first if it
        /// is missing.
        /// </summary>
        public string GetRootOrganization()
        {
            string root = string.Empty;
            if (DataSet.Tables[Dm_HR_Organization.TABLE_NAME] == null || DataSet.Tables.IndexOf(Dm_HR_Organization.TABLE_NAME) < 0)
            {

                var dt = this.GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, Dm_HR_Organization.TABLE_NAME);
            }
            foreach (DataRow drs in DataSet.Tables[Dm_HR_Organization.TABLE_NAME].Rows)
            {
                if (drs[Dm_HR_Organization.PARENT_ORG_UNIT_CD].ToString() == string.Empty)
                {
                    root = drs[Dm_HR_Organization.ORG_UNIT_ID].ToString();
                    break;
                }
            }
            return root;
        }
    }
}
