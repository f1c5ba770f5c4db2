/*
 * Builds quoted, comma-separated lists of uniform and position IDs for an organization unit and
 * keeps them in public fields for callers to read after a call. The constructor stores the
 * organization filter and calls LoadData, which does nothing here, so no query runs until a caller
 * invokes one of the two list methods. Each list method builds its SQL from optional filters,
 * binds only the parameters it added, and overwrites the fields it fills. LoadEmptyData adds the
 * position lookup table to the DataSet only when it is absent, while RefreshDm reloads it without
 * checking.
 */
using System;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.Uniform
{
    public class Hr_ListOrg_Position : ObjectBase
    {
        /// <summary>
        /// Set from GetOrganizationFilter once, at construction, and not refreshed later.
        /// </summary>
        public string mOrganizationFilter = string.Empty;
        /// <summary>
        /// Both list methods fill this; each call replaces the previous value, and it stays empty
        /// when the query returns no rows.
        /// </summary>
        public string List_Uniform_ID = string.Empty;
        /// <summary>
        /// Only GetList_Position_Uniform fills this, so a call to GetList_Uniform leaves an earlier
        /// position list in place.
        /// </summary>
        public string List_Position_ID = string.Empty;
        public Hr_ListOrg_Position(GARRERIAMain ftsmain) : base(ftsmain, "")
        {
            mOrganizationFilter = GetOrganizationFilter();
            LoadData();
        }
        public override void LoadData()
        {
        }

        public override void LoadEmptyData()
        {
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // The IndexOf check keeps a second call from loading the same lookup table into the
            // DataSet again.
            if (DataSet.Tables.IndexOf(Fs_Hr_Position.c_TableName) < 0)
            {
                DataTable DtLookup = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Fs_Hr_Position.c_TableName,
                Fs_Hr_Position.i_C_HR_POSITION_ID.i_FIELDNAME, Fs_Hr_Position.i_PREFIX);
            }
        }

        public override void RefreshDm()
        {
           DataTable Dt= GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Fs_Hr_Position.c_TableName,
                Fs_Hr_Position.i_C_HR_POSITION_ID.i_FIELDNAME, Fs_Hr_Position.i_PREFIX);
        }

        public override void SetRole()
        {
        }

        /// <summary>
        /// Lấy các list danh sách uniform và vị trí theo cơ cấu tổ chức
        /// </summary>
        /// <param name="organization_id"></param>
        public void GetList_Position_Uniform(string organization_id)
        {
            string str = @"select C_HR_UNIFORM_ID,C_HR_POSITION_ID  from vs_hr_uniform_organization where c_f_org_delete_flag_id=0";
            // An empty organization ID does not drop the organization condition; it switches to
            // the unit IDs returned by tvf_Get_List_OrgChildLevel.
            if (organization_id != string.Empty)
            {
                str = str + " and C_F_ORSTRUCTURE_ID=@organization_id";
            }
            else
            {
                str = str + " and C_F_ORSTRUCTURE_ID in (select C_HR_ORSTRUCTURE_ID from tvf_Get_List_OrgChildLevel(1))";
            }
            //lọc  danh sách đồng phục theo bộ phận
            str = str + " and c_hr_uniform_Id in (select C_HR_UNIFORM_ID from hr_uniform_universal where c_f_isEmployee_uniform='N')";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // The parameter is bound under the same condition that added it to the SQL, so the
            // query text and the parameter list stay in step.
            if (organization_id != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@organization_id", DbType.String, organization_id);
            }
            DataTable DtGroupUser = GARRERIAMain.DbMain.LoadDataTable(cmd, Fs_Hr_Uniform_Organization.c_TableName);
            List_Position_ID = string.Empty;
            List_Uniform_ID= string.Empty;
            // Rows are appended in result order with no de-duplication: rows (P1,U1) and (P2,U1)
            // give List_Position_ID 'P1','P2' and List_Uniform_ID 'U1','U1'. A DBNull column
            // becomes two quotes with nothing between them.
            foreach (DataRow Dr in DtGroupUser.Rows)
            {
                if (List_Position_ID == string.Empty)
                {
                    List_Position_ID = "'" + Dr[Fs_Hr_Uniform_Organization.i_C_HR_POSITION_ID.i_FIELDNAME]?.ToString() + "'";
                }
                else
                {
                    List_Position_ID = List_Position_ID + ",'" + Dr[Fs_Hr_Uniform_Organization.i_C_HR_POSITION_ID.i_FIELDNAME]?.ToString() + "'";
                }

                if (List_Uniform_ID == string.Empty)
                {
                    List_Uniform_ID = "'" + Dr[Fs_Hr_Uniform_Organization.i_C_HR_UNIFORM_ID.i_FIELDNAME]?.ToString() + "'";
                }
                else
                {
                    List_Uniform_ID = List_Uniform_ID + ",'" + Dr[Fs_Hr_Uniform_Organization.i_C_HR_UNIFORM_ID.i_FIELDNAME]?.ToString() + "'";
                }
            }
        }

        /// <summary>
        /// Lấy các list danh sách uniform theo cơ cấu tổ chức và vị trí
        /// </summary>
        /// <param name="organization_id"></param>
        public void GetList_Uniform(string organization_id,string position_id)
        {
            string str = @"select C_HR_UNIFORM_ID  from vs_hr_uniform_organization where c_f_org_delete_flag_id=0";
            if (organization_id != string.Empty)
            {
                str = str + " and C_F_ORSTRUCTURE_ID=@organization_id";
            }

            // Unlike GetList_Position_Uniform, an empty organization ID adds no organization
            // condition here, so with both arguments empty only the delete flag and the uniform
            // flag filter the rows.
            if (position_id!=string.Empty)
            {
                str = str + " and c_hr_position_Id=@position_id";
            }

            //lọc danh sách uniform
            str = str + " and c_hr_uniform_Id in (select C_HR_UNIFORM_ID from hr_uniform_universal where c_f_isEmployee_uniform='N')";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            if (organization_id != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@organization_id", DbType.String, organization_id);
            }
            if (position_id != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@position_id", DbType.String, position_id);
            }
            DataTable DtGroupUser = GARRERIAMain.DbMain.LoadDataTable(cmd, Fs_Hr_Uniform_Universal.c_TableName);
            List_Uniform_ID = string.Empty;
            // Same joining rule as above, so two rows U1 and U2 produce 'U1','U2'.
            foreach (DataRow Dr in DtGroupUser.Rows)
            {
                if (List_Uniform_ID == string.Empty)
                {
                    List_Uniform_ID = "'" + Dr[Fs_Hr_Uniform_Universal.i_C_HR_UNIFORM_ID.i_FIELDNAME]?.ToString() + "'";
                }
                else
                {
                    List_Uniform_ID = List_Uniform_ID + ",'" + Dr[Fs_Hr_Uniform_Universal.i_C_HR_UNIFORM_ID.i_FIELDNAME]?.ToString() + "'";
                }
            }
        }
    }
}
