/*
 * Sets which access right guards the employee salary object and loads lookup tables into its
 * DataSet. LoadOtherDm adds each table only when the DataSet has none of that name, so repeated
 * calls keep existing tables. RefreshDm calls the table manager again without that check.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Employee_Salary_Sp : ObjectBase
    {
        /// <summary>
        /// Only one of the two access fields is set, chosen by GARRERIAMain.IsCheckSecurityNew, so
        /// the right that gets checked depends on which security scheme is active.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_SP;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_SP;
            }
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table has that name, so each load runs only while the
            // table is missing. A table already there, from an earlier call or another loader, is
            // left untouched.
            if (DataSet.Tables.IndexOf("brandstore") < 0)
            {
                DataTable _dtbrandstore = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "brandstore", "brand_id", "brand_name");
            }
            if (DataSet.Tables.IndexOf("org_position") < 0)
            {
                DataTable _dtorg_position = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "org_position", "org_position_id", "position_name");
            }
            if (DataSet.Tables.IndexOf("pr_emply_grade") < 0)
            {
                // Unlike the other tables, this one goes through LoadTableByCommand and passes a
                // fifth column name, pr_emply_title_id, after the two names the other calls pass.
                DataTable _dtpr_emply_grade = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "pr_emply_grade", "pr_emply_grade_id", "position_name", "pr_emply_title_id");
            }
            if (DataSet.Tables.IndexOf("pr_emply_title") < 0)
            {
                DataTable _dtpr_emply_title = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_emply_title", "brand_id", "emply_title_name");
            }
            if (DataSet.Tables.IndexOf("shift") < 0)
            {
                DataTable _dtshift = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "shift", "brand_id", "emply_title_name");
            }
        }

        public override void RefreshDm()
        {
            // There is no existence check here, so every call asks the table manager again for
            // these four tables. org_position is not among them and is not reloaded.
            DataTable _dtbrandstore = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "brandstore", "brand_id", "brand_name");
            DataTable _dtpr_emply_grade = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "pr_emply_grade", "pr_emply_grade_id", "position_name", "pr_emply_title_id");
            DataTable _dtpr_emply_title = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_emply_title", "pr_emply_title_id", "emply_title_name");
            DataTable _dtshift = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "shift", "brand_id", "emply_title_name");
        }
    }
}
