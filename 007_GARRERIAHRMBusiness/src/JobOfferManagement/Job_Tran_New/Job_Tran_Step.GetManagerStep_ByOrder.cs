/*
 * Builds the recipient rows for one job-offer approval step, and picks a notification row for an
 * item from its manager fields. The public method loads the step, a user table and a manager table
 * through stored procedures. It turns the step's JSON list of people into new user rows, then
 * returns a DataSet that holds the user rows in full and split by status. The private helper
 * chooses between NewNotification and TechOfferNotification for dr_item, looking managers up in
 * the dt_tmp_user table it is given.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
    public partial class Job_Tran_Step : GARRERIA.Base.Classes.ObjectBase
    {
        public static DataSet GetManagerStep_ByOrder(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string fr_key_step, string EmployeeId)
        {
            DataSet ret = new DataSet();
            // An empty step key returns a DataSet with no tables, so callers must check the table
            // count before reading a table.
            if (string.IsNullOrEmpty(fr_key_step))
                return ret;
            // The SQL text comes from Language.tsprintf applied to the procedure key and
            // EmployeeId. The step key is then bound as a Guid parameter.
            string sql = Language.tsprintf("spHRM_New_GetManagerStep_ByOrder", EmployeeId, "employee_id");
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "fr_key_step", System.Data.DbType.Guid, fr_key_step);
            DataTable dt_tmp_step = ftsmain.DbMain.LoadDataTable(cmd, "dt_tmp_step");
            sql = "spNEW_LOAD_USER";
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            // Loaded with no parameters. Its existing rows are kept, and its columns are reused
            // for the rows built below, so every column assigned there must exist in this result.
            DataTable dt_tmp_user = ftsmain.DbMain.LoadDataTable(cmd, "dt_tmp_user");
            if (dt_tmp_step.Rows.Count > 0)
            {
                // Only the first step row is used; any further rows are ignored.
                DataRow dR_step = dt_tmp_step.Rows[0];
                sql = "spHRM_GET_HD";
                cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "employee_source_id_manage", System.Data.DbType.String, dR_step["hd_number"].ToString());
                DataTable dt_hd = ftsmain.DbMain.LoadDataTable(cmd, "dt_hd");
                // employee_source_id holds a JSON array of objects. Each object needs profile_id,
                // full_name and ORG_ID keys, or the dictionary indexer throws
                // KeyNotFoundException.
                List<Dictionary<string, object>> lst_business = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(dR_step["employee_source_id"].ToString());
                foreach (Dictionary<string, object> item in lst_business)
                {
                    string cliend_id = item["profile_id"].ToString();

                    DataRow dR = dt_tmp_user.NewRow();
                    // Matches by exact string equality between the manager table's cliend_id
                    // column and the item's profile_id.
                    DataRow dr_u = dt_hd.AsEnumerable().FirstOrDefault(x => x.Field<string>("cliend_id") == cliend_id);
                    if (dr_u != null)
                    {
                        dR["fr_key_step"] = fr_key_step;
                        dR["employee_source_id_manage"] = dR_step["employee_manage_id"].ToString();
                        dR["employee_company"] = dR_step["employee_company"];
                        dR["user_id"] = dR_step["user_id"];
                        dR["full_name"] = item["full_name"];
                        dR["ORG_ID"] = item["ORG_ID"];
                        dR["profile_id"] = item["profile_id"];
                        dR["create_date"] = DateTime.Now.Date;
                        dR["modify_date"] = DateTime.Now.Date;
                        // The status "1" set just below places these built rows in dt_create_user.
                        dR["fl_type_recruitment"] = 1;
                        dR["status"] = "1";
                        dR["is_read"] = 0;
                        dR["note"] = string.Empty;
                        dR["position_id"] = dR_step["position_id"];
                        dR["is_active"] = 1;
                        dR["identity_number"] = dR_step["identity_number"];
                        dR["ORG_NAME"] = dR_step["ORG_NAME"];
                        dR["POSITION_NAME"] = dR_step["POSITION_NAME"];
                        dR["employee_no"] = dr_u["identity_number"];
                        dR["employee_org_name"] = dr_u["ORG_NAME"];
                        dR["employee_position_name"] = dr_u["POSITION_NAME"];
                        dR["HRM_RANK_NAME"] = dr_u["HRM_RANK_NAME"];
                        // Replaces the user_id copied from the step row above, so the matched
                        // employee's id is the one kept.
                        dR["user_id"] = dr_u["user_id"];
                    }

                    dt_tmp_user.Rows.Add(dR);

                }
            }

            // When any user rows exist, the result holds three tables: the full table,
            // dt_create_user for status "1" and dt_user_exist for status "0". Rows with any other
            // status appear only in the full table. Each filter runs twice because CopyToDataTable
            // throws on an empty sequence; Clone supplies an empty table with the same columns
            // instead.
            if (dt_tmp_user.Rows.Count > 0)
            {
                //Lay ra nguoi dc cap nhat duoc update status = 1
                DataTable dt_update_user = dt_tmp_user.AsEnumerable().Where(x => x.Field<string>("status") == "1").Any() ? dt_tmp_user.AsEnumerable().Where(x => x.Field<string>("status") == "1").CopyToDataTable() : dt_tmp_user.Clone();
                //Lay ra user chua bi xoa status = 0
                DataTable dt_exist_user = dt_tmp_user.AsEnumerable().Where(x => x.Field<string>("status") == "0").Any() ? dt_tmp_user.AsEnumerable().Where(x => x.Field<string>("status") == "0").CopyToDataTable() : dt_tmp_user.Clone();

                // The full table keeps the name it was loaded under, dt_tmp_user.
                ret.Tables.Add(dt_tmp_user);
                dt_update_user.TableName = "dt_create_user";
                ret.Tables.Add(dt_update_user);
                dt_exist_user.TableName = "dt_user_exist";
                ret.Tables.Add(dt_exist_user);
            }

            return ret;

        }

        /// <summary>
        /// Decides dR in order. First, is_new set means NewNotification. Next, an empty
        /// employee_source_id_manage triggers a lookup by user and position. Otherwise each id in
        /// that comma list is checked against dt_tmp_user.
        /// </summary>
        private static DataRow CheckEmployee(DataRow dR, DataTable dt_tmp_user, DataRow dr_item, GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            if (Convert.ToBoolean(dr_item["is_new"]))
            {
                dR = NewNotification(dR, dr_item);
            }
            else if (string.IsNullOrEmpty(dr_item["employee_source_id_manage"].ToString()))
            {
                // When employee_source_id_supper is blank, the id from
                // c3a83977205bfa7bf1a26f9cf8a4f9a2a is used instead.
                string employee_id = dr_item["employee_source_id_supper"].ToString() == string.Empty ? c3a83977205bfa7bf1a26f9cf8a4f9a2a : dr_item["employee_source_id_supper"].ToString();
                string sql ="spNEW_GET_USER_BY_ORG_POSITION";
                System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "user_id", System.Data.DbType.Guid, employee_id);
                ftsmain.DbMain.AddInParameter(cmd, "position_id", System.Data.DbType.Guid, dr_item["position_id"].ToString());
                DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "dt_hd");

                if (dt.Rows.Count > 0)
                {
                    // Each returned row rebuilds dR, so only the last row's profile_id,
                    // employee_no and POSITION_NAME survive.
                    foreach (DataRow item in dt.Rows)
                    {
                        dR = NewNotification(dR, dr_item);
                        dR["profile_id"] = item["employee_source_id_manage"];
                        dR["employee_no"] = item["identity_number"];
                        dR["POSITION_NAME"] = item["POSITION_NAME"];
                    }
                }
                else
                {
                    dR = TechOfferNotification;
                }
            }
            else
            {
                string manage_ids = dr_item["employee_source_id_manage"].ToString();
                // Every id reassigns dR, so the last id decides the result. For example, with
                // "a,b", where a has DLV status and b is not in dt_tmp_user, the result is
                // TechOfferNotification. Ids are not trimmed, so "a, b" searches for " b".
                foreach (string manage_id in manage_ids.Split(new char[] { ',' }).ToList())
                {
                    DataRow dr2 = dt_tmp_user.AsEnumerable().FirstOrDefault(x => x.Field<string>("user_id") == manage_id);
                    if (Convert.ToBoolean(dr_item["is_new"]))
                    {
                        dR = NewNotification(dR, dr_item);
                    }
                    else if (dr2 != null)
                    {

                        // Only a manager whose employee_status equals Dm_Employee_Status.DLV gets
                        // a NewNotification row with that manager's data.
                        if (dr2["employee_status"].ToString() == GARRERIA.HRMBusiness.HR.Dm_Employee_Status.DLV)
                        {
                            dR = NewNotification(dR, dr_item);
                            dR["profile_id"] = manage_id;
                            dR["employee_no"] = dr2["identity_number"];
                            dR["POSITION_NAME"] = dr2["POSITION_NAME"];
                        }
                        else
                        {
                            dR = TechOfferNotification;
                        }
                    }
                    else
                    {
                        dR = TechOfferNotification;
                    }
                }
            }

            return dR;
        }
    }
}
