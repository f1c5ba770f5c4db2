/*
 * Fills this object's DataSet with the lookup tables that the employee info view needs, reloads
 * part of them on request, and looks up employees by Identity_No. LoadOtherDm adds each table only
 * when the DataSet lacks it, using copies of tables cached on GARRERIAMain where they exist and
 * otherwise loading through GARRERIAMain.TableManager. RefreshDm reloads a fixed subset without
 * checking what is already there. GetEmployeeInfoByIndentity runs a parameterized query into a
 * temporary table in the same DataSet, and that table is reused on every call.
 */
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_View : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Each lookup is guarded by DataSet.Tables.IndexOf, so calling this method again only adds
        /// tables that are still missing and never loads a duplicate name.
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, nothing is loaded and the DataSet keeps whatever tables it
            // already has.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("dm_organization") < 0)
                {
                    // A DataTable can belong to only one DataSet, so the cached table is added as
                    // a Copy(). This also keeps edits made here out of the shared cached instance.
                    if (GARRERIAMain.TableDm_Organization != null)
                        DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
                    else GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_organization", "Organization_Id", "Organization_Name");
                }

                if (DataSet.Tables.IndexOf("pr_hr_organization") < 0)
                {
                    if (GARRERIAMain.TablePr_Hr_Organization != null)
                        DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                    else
                    {
                        // The query is built from five pieces joined in array order with no
                        // separator: the select, the organization filter, the Order by, the pr
                        // organization filter, and an empty tail. Any spacing between the pieces
                        // must come from the filter strings themselves.
                        var items = new string[5];
                        items[0] = @"Select a.Organization_Id, b.Organization_Name, a.Id 
                                    From pr_hr_organization a Left Join dm_organization b on a.Organization_Id = b.Organization_Id";
                        // Placed between the join and the Order by, so its text ends up ahead of
                        // the ordering clause.
                        items[1] = GetOrganizationFilter();
                        items[2] = @"Order by a.Id";
                        // Appended after "Order by a.Id", so it follows the ordering clause rather
                        // than joining the first filter.
                        items[3] = GetPrOrganizationFilter();
                        items[4] = @"";

                        var strSql = string.Concat(items);
                        // The table is keyed on the Id column of pr_hr_organization, not on
                        // Organization_Id, because one organization may appear in several rows.
                        GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "pr_hr_organization", "Id", "Organization_Name", strSql);
                    }
                }

                if (DataSet.Tables.IndexOf("dm_Employee_Type") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Employee_Type", "Employee_Type_Id", "Employee_Type_Name");
                }

                if (DataSet.Tables.IndexOf("dm_CongViec") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_CongViec", "CongViec_Id", "CongViec_Name");
                }

                if (DataSet.Tables.IndexOf("dm_huyen") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_huyen", "Huyen_Id", "Huyen_Name");
                }

                if (DataSet.Tables.IndexOf("dm_tinh") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_tinh", "Tinh_Id", "Tinh_Name");
                }

                if (DataSet.Tables.IndexOf("dm_xa") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_xa", "Xa_Id", "Xa_Name");
                }

                if (DataSet.Tables.IndexOf("dm_dantoc") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_dantoc", "DanToc_Id", "DanToc_Name");
                }

                // Here and for dm_tongiao, only a key column is passed, with no display-name
                // column, unlike the localized tables.
                if (DataSet.Tables.IndexOf("dm_quoctich") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_quoctich", "QuocTich_Id");
                }

                if (DataSet.Tables.IndexOf("dm_tongiao") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_tongiao", "TonGiao_Id");
                }

                if (DataSet.Tables.IndexOf("dm_Chucdanh") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Chucdanh", "ChucDanh_Id", "ChucDanh_Name");
                }

                // This table shares its key and name column names with dm_Employee_Type but is
                // loaded under its own table name.
                if (DataSet.Tables.IndexOf("dm_Employee_Type_Org") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Employee_Type_Org", "Employee_Type_Id", "Employee_Type_Name");
                }

                if (DataSet.Tables.IndexOf("Dm_TdGD") < 0)
                {
                    // The command text is empty, so the rows come from whatever LoadTableByCommand
                    // does without an explicit query.
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_TdGD", "tdgd_id", "tdgd_name", "");
                    var dmTdGd = DataSet.Tables["Dm_TdGD"];
                    // The primary key is replaced with order_number after loading, so Rows.Find on
                    // this table looks rows up by order_number rather than by tdgd_id. Setting
                    // this key throws if order_number holds duplicates or nulls.
                    dmTdGd.PrimaryKey = new[] { dmTdGd.Columns["order_number"] };
                }
                if (DataSet.Tables.IndexOf("dm_CNComboTree") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_CNComboTree", "Id", "CNComboTree_Name");
                }
                if (DataSet.Tables.IndexOf("dm_GioiTinh") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_GioiTinh", "GioiTinh_Id", "GioiTinh_Name");
                }
                if (DataSet.Tables.IndexOf("ShareDm_WorkShift_View") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ShareDm_WorkShift_View", "WorkShift_Id", "WorkShift_Name");
                }
                if (DataSet.Tables.IndexOf("dm_KTGiayToTuyThan") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_KTGiayToTuyThan", "KTGiayTo_Id", "KTGiayTo_Name");
                }
                // This table uses the same KTGiayTo_Id and KTGiayTo_Name columns as
                // dm_KTGiayToTuyThan.
                if (DataSet.Tables.IndexOf("dm_KTGiayToTuyThanBoSung") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_KTGiayToTuyThanBoSung", "KTGiayTo_Id", "KTGiayTo_Name");
                }
                if (DataSet.Tables.IndexOf("dm_LyDoChuyenCN") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_LyDoChuyenCN", "LyDoChuyenCN_Id", "LyDoChuyenCN_Name");
                }
                if (DataSet.Tables.IndexOf("dm_TrangThaiNV") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_TrangThaiNV", "TrangThaiNV_Id", "TrangThaiNV_Name");
                }
                if (DataSet.Tables.IndexOf("dm_Hr_ShiftCode") < 0)
                {
                    // ShiftCode serves as both the key and the display column.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Hr_ShiftCode", "ShiftCode", "ShiftCode");
                }

            }
        }


        /// <summary>
        /// Reloads nine of the lookup tables with no IndexOf or NoDanhmuc check. dm_organization
        /// always comes from TableManager here, never from the cached copy, and pr_hr_organization
        /// and the other tables are left as they are.
        /// </summary>
        public override void RefreshDm()
        {
            var tableDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_organization", "Organization_Id",
                "Organization_Name");

            var tableDmCongViec = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_CongViec", "CongViec_Id",
                "CongViec_Name");

            var tableDmHuyen = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_huyen", "Huyen_Id",
                "Huyen_Name");

            var tableDmTinh = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_tinh", "Tinh_Id",
                "Tinh_Name");

            var tableDmXa = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_xa", "Xa_Id", "Xa_Name");

            var tableDmDanToc = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_dantoc", "DanToc_Id",
                "DanToc_Name");

            var tableDmQuoctich = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_quoctich", "QuocTich_Id");

            var tableDmTonGiao = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_tongiao", "TonGiao_Id");

            var tableDmChucDanh = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_Chucdanh", "ChucDanh_Id",
                "ChucDanh_Name");
        }



        public DataTable GetEmployeeInfoByIndentity(string identityNo)
        {
            try
            {
                // The placeholder name comes from BuildParameterName("IdentityNo"), and
                // AddInParameter binds the value under the same "IdentityNo" name, so the two
                // names must stay in step.
                var sqlCommand = string.Concat("select * from Hr_Employee_Info_View where Identity_No = ",
                    GARRERIAMain.BuildParameterName("IdentityNo"), "");

                var sql = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                GARRERIAMain.DbMain.AddInParameter(sql, "IdentityNo", DbType.String, identityNo);

                // The temporary table is cleared first so that the result holds only the rows for
                // this lookup, not rows left over from earlier calls.
                if (DataSet.Tables["hr_employee_info_view_tmp"] != null) DataSet.Tables["hr_employee_info_view_tmp"].Clear();

                GARRERIAMain.DbMain.LoadDataSet(sql, DataSet, "hr_employee_info_view_tmp");

                // This returns the DataSet's own table rather than a copy, so a caller that keeps
                // it will see it cleared and refilled on the next call.
                return DataSet.Tables["hr_employee_info_view_tmp"];
            }
            catch
            {
                // ignored
            }

            // Reached only when an exception was caught above, so callers receive null instead of
            // an error on any database or load failure.
            return null;
        }
    }
}
