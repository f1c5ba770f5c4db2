/*
 * Prepares the Hr_Time_Work_V3 object's in-memory timekeeping work data. LoadEmptyData fetches an
 * empty schema for the main table, keyed on employee and work day. It caches an organization
 * filter and loads several lookup tables into the shared DataSet, each only if it is not already
 * there. It then reads localized texts, system variables and ID values into fields. LoadDataByID
 * fills the same main table for one employee across a date range held in two fields, narrowing by
 * organization when several organizations are enabled, and both methods end by calling
 * LoadOtherDm.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping {
    using System;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Global;
    
    public partial class Hr_Time_Work_V3 : ObjectBase {

        /// <summary>
        /// Runs the command named in cmd against the main database so DataSet gains a table under
        /// this.TableName with columns but no rows; later blocks reuse the cmd and dbCommand
        /// variables for a second empty-table load.
        /// </summary>
        public override void LoadEmptyData() {
            string cmd = "prTimCM_Work_GetEmptyTable";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];

            // With EmployeeID and WorkDay as a composite key, the table holds at most one row per
            // employee per day, Rows.Find needs both values, and adding a second row with the same
            // pair raises a ConstraintException.
            DataTable.PrimaryKey = new DataColumn[]{
                DataTable.Columns["EmployeeID"], 
                DataTable.Columns["WorkDay"]
            };

            // The filter is kept in a field because the cost center load below reuses and rewrites
            // this stored text instead of calling GetOrganizationFilter again.
            this.c9454b4a64f32572c624d7013c65c0472 = GetOrganizationFilter();

            this.LoadOtherDm();

            // Each IndexOf check skips a load when a table of that name already exists in the
            // shared DataSet, so calling this method again does not reload lookup tables.
            if (DataSet.Tables.IndexOf("Hr_Time_Work_DM") < 0) {
                // The organization-filtered branch is taken only when multi-organization mode is
                // on and the user's OrganizationID equals "GARRERIA"; every other user gets just
                // the Valid=0 condition.
                if (GARRERIAMain.IsMultiOrganization && this.GARRERIAMain.UserInfo.OrganizationID == "GARRERIA") {
                    var where2 = "" + GetOrganizationFilter() + " AND Valid=0";
                    DataTable timeWorkDmTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Time_Work_DM", "EmployeeID", GetOrganizationFilter(), where2);
                } else {
                    var where = "Valid=0";
                    DataTable timeWorkDmTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Time_Work_DM", "EmployeeID",
                        "Valid", where);
                }
            }

            if (DataSet.Tables.IndexOf("Hr_Time_Work_Std_Total") < 0) {
                cmd = "prHr_Time_Work_Std_Total_GetEmptyTable";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "Hr_Time_Work_Std_Total");

                // Keying on ID lets rows of this table be located with Rows.Find by that single
                // column.
                DataSet.Tables["Hr_Time_Work_Std_Total"].PrimaryKey = new DataColumn[]{
                    DataSet.Tables["Hr_Time_Work_Std_Total"].Columns["ID"]
                };
            }

            if (DataSet.Tables.IndexOf("Hr_Time_ConfigLockInterval") < 0) {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Time_ConfigLockInterval", "WorkDay");
            }

            if (DataSet.Tables.IndexOf("App_Org_CostCenter") < 0) {
                // Every "OrgID" in the cached filter is replaced with "OrganizationID" so the
                // condition names the cost center table's column.
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "App_Org_CostCenter", "CostCenterID",
                    "OrganizationID", this.c9454b4a64f32572c624d7013c65c0472.Replace("OrgID", "OrganizationID"));
            }

            if (DataSet.Tables.IndexOf("Hr_Time_Duty_Setting") < 0) {
                GARRERIAMain.TableManager.LoadTableExt(DataSet, "Hr_Time_Duty_Setting", "InDoorID", "Is_Inside", "(Is_Inside=1 Or Is_Inside=0)", "");
            }

            // From here on, settings are copied into fields once per load; Convert.ToInt32 and
            // Convert.ToBoolean throw a FormatException when a system variable holds text that
            // cannot be converted.
            this.c3d663499f49bbbccb838aa8ec79524f6 = GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work.IDGROUPINDOOR", "Chấm công trong nhà");
            this.c32d6bc44cb3b3d66cdd3bf43982b7cc7 = GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work.IDGROUPGRNGOOF", "Chấm công ngoài trời");
            this.c4ca1059e76dc65ceee271ee18fe982bb = GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work.1E7FB7C3_7DD7_46AE_A05A_59DD893A7415", "Chấm công vào để trống");
            this.c1fa2b1b0a63b761e711434632f4db15a = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("GARRERIA.HRMBusiness.TimeKeeping.ess_date_setting.1486BD43-FD20-444D-A355-1C8DF28C07EB"));
            this.cb29f698e839ee6eadd0af3b54e3c344a = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("GARRERIA.HRMBusiness.TimeKeeping.ess_date_setting.AD544CE9-847D-479E-AD13-480A4587F7E7"));
            this.cbca36a972aa9e1845ceb06b0a1f6eca6 = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("GARRERIA.HRMBusiness.TimeKeeping.ess_date_setting.FBEC3698-45A5-405B-9F25-E40C23F49F18").ToString());
            this.cf8704336d15a45f7de7a603718d2001b = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Att_Method.CDF6FF7C_9C2E_43C4_B5F1_6726F20A6937"));
            this.c410b17b799ab7e2d5a3bdff34f754f0f = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Work_V3.BLOADWORKWAGE"));
            this.c7f663c307046cf9177f680148cb4a160 = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Work_V3.BWAGESALARYQUOTA"));
            this.cd16997980e3ede52ca7e85bd307c0cc1 = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Work_V3.BLOADLATEEARLY"));
            this.cd0959e506159b079dc3c29f2a8002a7b = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Work_V3.332C6EB8_A44C_424C_8E56_3F194E26EDE9"));
            this.c34e108af1aede09d36a69f663cce251a = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Work_V3.1BFD690F_C439_4180_B6D1_B3C4653DA1C2"));
            this.cb00d5f3c4e3316b2824a60db590e8f32 = GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Work_V3.B1310D0E_76ED_4949_AE82_BA7F9F72F9A8").ToString();
            // Colons are removed from the stored value, so a setting of "17:30" becomes "1730".
            this.cb00d5f3c4e3316b2824a60db590e8f32 = this.cb00d5f3c4e3316b2824a60db590e8f32.Replace(":", "");
            this.c86729e5bce37aa6388ff7574f76afb64 = GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Work_V3.H5MAXHOURSOT").ToString();
            this.ce602dec06bc59c84fc3fbd18db3511f0 = GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Work_V3.H5MAXOVERTIME02").ToString();
            this.c6617b1b15e9e50eb51b4c4461ffe7473 = GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Work_V3.H5MAXOVERTIME03").ToString().Trim();
            this.c8dc464d7c860e173f3eaf6adff044e8f = GetID_IS_BEFORE();
            this.c56d1cec44e9f763b752919d6f2dca4a1 = GetID_Is_Come();
            this.c26e9c07287465ba458c65d69339f3e18 = GetID_Is_Check_Odd();
            this.quen_quet = GetID_IS_FORGET();
            this.ko_quet = GETID_ISUNKNOW();
            this.c5d3e25aa1dc73175e32e233a97a9384f = GETID_ISWORKING();
            this.c19ff2c2e977f777094c05d0b473b8762 = GETID_ISWORKING_OFF();
            this.c2bcbd113b373bd5167ef4075e8e35ffb = GETID_ISWORKING_HOLIDAY();
            // Reads from the Hr_Time_Work_DM table that the earlier block ensures is in the
            // DataSet, so this line has to stay after that block.
            this.cedda22692ad6009e362d644ef8a824a3 = Hr_Over_Time_Config.GetID_OT_NT(this.GARRERIAMain, this.DataSet.Tables["Hr_Time_Work_DM"]);
            this.date_apply_ot_add_to_reg = Convert.ToDateTime(GARRERIAMain.SystemVars.GetSystemVar("Hr_Time_Work_V3.CTHANHNGAYDANGKYBU"));
        }

        /// <summary>
        /// Builds a parameterized filter selecting rows with WorkDay from WorkDayFrom to WorkDayTo
        /// inclusive for the employee given by idvalue; the bounds come from
        /// cb8d368a79b7aad7e47559a9683fcd4d0 and c8243badc6a5905726e2f04ab7b07a33a, which this
        /// method does not set, so they must hold the wanted range before the call.
        /// </summary>
        public override void LoadDataByID(object idvalue) {
            string[] fields = {
                "Hr_Time.WorkDay >= "
                , GARRERIAMain.BuildParameterName("WorkDayFrom")
                , " AND Hr_Time.WorkDay <= "
                , GARRERIAMain.BuildParameterName("WorkDayTo")
                , " And Hr_Time.EmployeeID = "
                , GARRERIAMain.BuildParameterName("EmployeeID")
            };
            string cmd = SystemTables.QueryBuildFilter(fields);

            if (this.GARRERIAMain.IsMultiOrganization) {
                // OrgID in the organization filter is renamed to Per_Personal.OrganizationID so
                // the added condition names the Per_Personal column.
                cmd = Sql.ConcatFilter(cmd, "Per_Personal.OrganizationID", this.GetOrganizationFilter().Replace("OrgID", "Per_Personal.OrganizationID"));
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);

            // The dates and employee ID are bound as parameters rather than pasted into the
            // command text, under the same names passed to BuildParameterName above.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "WorkDayFrom", DbType.DateTime, this.cb8d368a79b7aad7e47559a9683fcd4d0);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "WorkDayTo", DbType.DateTime, this.c8243badc6a5905726e2f04ab7b07a33a);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmployeeID", DbType.String, idvalue);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];

            // LoadOtherDm runs after the rows are loaded, matching the last step of the empty load
            // in LoadEmptyData.
            this.LoadOtherDm();
        }
    }
}
