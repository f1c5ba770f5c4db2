/*
 * Builds the manager for equipment provide transactions: a master record and its detail lines,
 * both held in one shared DataSet, plus the lookup tables their forms need. The constructor sets
 * up the organization filter and the two data objects, loads the lookups and then registers the
 * transaction id, number and date columns. When data is saved, UpdateOtherData takes a copy of the
 * master and detail tables, runs the base update and then sends an HTML notification e-mail built
 * from that copy. The e-mail is built only from the first master row, and its body varies with
 * that row's STATUS.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.ShareBusiness.HR;
using System.Net;
using System.Net.Mail;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Equipment_ProvideManager : ManagerBase
    {
        public Ofm_Equipment_Provide mOfm_Equipment_Provide;
        public Ofm_Equipment_Provide_Detail mOfm_Equipment_Provide_Detail;
        string type = "";
        /// <summary>
        /// The int.Parse calls here and in InsertDefaultConfigs throw if a config value is missing
        /// or not numeric. Only a value of 1 turns a flag on.
        /// </summary>
        public Ofm_Equipment_ProvideManager(GARRERIAMain ftsmain, string tranid, string type)
            : base(ftsmain, tranid)
        {
            this.type = type;
            ///Filter
            this.IsOrganizationFilter = (int.Parse(SysConfigManager.GetConfigParamValue("@ORGANIZATIONRESTRICT213", "DATA")) == 1);

            ///Object                
            mOfm_Equipment_Provide = new Ofm_Equipment_Provide(GARRERIAMain, DataSet, tranid);
            // Both objects are built over the same DataSet, so LoadDm adds its lookup tables
            // beside the transaction tables. Adding them to ObjectList lets the base class handle
            // them together.
            mOfm_Equipment_Provide_Detail = new Ofm_Equipment_Provide_Detail(GARRERIAMain, DataSet);
            this.ObjectList.Add(mOfm_Equipment_Provide);
            this.ObjectList.Add(mOfm_Equipment_Provide_Detail);

            LoadDm();

            //System Field
            this.TranIdField = "EQUIP_PV_ID";
            this.TranNoField = "EQUIP_PV_NO";
            this.TranDateField = "EQUIP_PV_DATE";

            RegisterDefaultValues();
        }

        /// <summary>
        /// Turns three CONFIG parameters into form-scoped DATA booleans. Each flag is true only
        /// when its parameter parses to 1.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("@FORM0380.BarCodeInOut", "DATA", (int.Parse(SysConfigManager.GetConfigParamValue("@BARCODEINOUT0380", "CONFIG")) == 1));
            InsertConfigValue("@FORM0380.AutoGenerateTranNo", "DATA", (int.Parse(SysConfigManager.GetConfigParamValue("@AUTOGENERATETRANNO0380", "CONFIG")) == 1));
            InsertConfigValue("@FORM0380.AutoGenerateBarCode", "DATA", (int.Parse(SysConfigManager.GetConfigParamValue("@AUTOGENERATEBARCODE0380", "CONFIG")) == 1));
        }

        /// <summary>
        /// Each table is loaded only when the DataSet does not already hold it, so calling this
        /// again never loads a table twice.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                string sqlCommand = "SELECT * FROM DM_ORGANIZATION WHERE DELETED_FLAG = 0 ";
                DataTable ds = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_NAME_EN,ORGANIZATION_ID_MANAGER,MANAGER_NAME,MANAGER_NAME_EN,ORGANIZATION_TYPE_ID,ORGANIZATION_FATHER_ID,ORGANIZATION_FATHER_NAME,ORGANIZATION_FATHER_NAME_EN,ORGANIZATION_NO,ADDRESS,DESCRIPTION,GROUP_LEVEL", "ORGANIZATION_ID", sqlCommand);
            }
            if (DataSet.Tables.IndexOf("DM_EMPLOYEE") < 0)
            {
                DataTable fs = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EMPLOYEE", "EMPLOYEE_ID,EMPLOYEE_NO,EMPLOYEE_NAME,EMPLOYEE_NAME_EN,MOBILEPHONE,TEL,EMAIL,ORGANIZATION_ID,BRANCH_ID,JOB_TITLE_ID ", "ORGANIZATION_ID");
            }
            if (DataSet.Tables.IndexOf("DM_VILLAGE") < 0)
            {
                DataTable gd = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VILLAGE", "VILLAGE_ID,PROVINCE_ID,DISTRICT_ID,COMMUNE_ID,VILLAGE_NAME", "PROVINCE_ID");
            }
            if (DataSet.Tables.IndexOf("DM_COMMUNE") < 0)
            {
                DataTable go = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COMMUNE", "COMMUNE_ID,PROVINCE_ID,DISTRICT_ID,COMMUNE_NAME", "PROVINCE_ID");
            }

            if (DataSet.Tables.IndexOf("DM_OFM_STATUS") < 0)
            {
                // The status lookup is built in memory by Dm_Ofm_Status rather than read from the
                // database.
                DataSet.Tables.Add(Dm_Ofm_Status.GetStatus());
            }

            if (DataSet.Tables.IndexOf("HW_FORMULA_RULE") < 0)
            {
                // Only live formula rules (DEL_IF = 0) for this one form code are loaded.
                string sqlCommand = "SELECT * FROM HW_FORMULA_RULE WHERE DEL_IF = 0 AND FORM_CODE = 'OFM_EQUIPMENT_PROVIDE06' ";
                DataTable hh = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HW_FORMULA_RULE", "DETAIL_ACCEPT_DAY, FORMULA_RULE_ID, FORMULA_RULE_CODE, FORMULA_RULE_NAME, FORMULA_TYPE, FORM_CODE, TIME_EXIST, DEADLINE_DAY, TYPE_ACCEPT_DATE", "FORMULA_RULE_ID", sqlCommand);
            }
        }

        protected override void UpdateOtherData(DbTransaction tran)
        {
            // The tables are copied before base.UpdateOtherData runs, so the e-mail is built from
            // the rows as they stood at that point.
            DataSet dataSets = new DataSet();
            dataSets.Tables.Add(mOfm_Equipment_Provide.DataTable.Copy());
            dataSets.Tables.Add(mOfm_Equipment_Provide_Detail.DataTable.Copy());
            base.UpdateOtherData(tran);
            // The returned flag is not checked, so the outcome of the e-mail has no effect on the
            // save.
            var test = Send_Mail(dataSets);
        }

        /// <summary>
        /// Builds the e-mail body in HTML, adding one block per detail row, then sends it to
        /// recipients chosen from the creator, the e-mail type and the organization. Text from the
        /// data is passed through HtmlEncode before it goes into the markup.
        /// </summary>
        public bool Send_Mail(DataSet ds)
        {
            DataTable dtMaster = ds.Tables["OFM_EQUIPMENT_PROVIDE"];
            DataTable dtDetail = ds.Tables["OFM_EQUIPMENT_PROVIDE_DETAIL"];
            // STATUS is read before the try block. If the master table is missing or empty, the
            // exception leaves this method instead of giving the true from the catch.
            string status = dtMaster.Rows[0]["STATUS"].ToString();
            string strEquip = string.Empty;
            string quantity = string.Empty;
            string note = string.Empty;
            try
            {
                string subject = string.Empty;
                string strArticleContentEmail = string.Empty;
                string content = string.Empty;
                strArticleContentEmail = "Email002";
                content = content + "<div style='padding:20px'>";
                content = content + "<p> PHIẾU ĐNĐỒ DÙNG VĂN PHÒNG</div>";
                content = content + " <p style='text-align:center'>  </p>";

                // The date is printed as day/month/year with no zero padding. For example, day 5
                // and month 3 give "5/3/" followed by the year. DateTime.Parse uses the current
                // culture to read the stored value.
                string[] arrMax = new string[8] {
                    content,
                    "<p>Ngày tạo: ", DateTime.Parse(dtMaster.Rows[0]["EQUIP_PV_DATE"].ToString()).Day.ToString(),
                    "/", DateTime.Parse(dtMaster.Rows[0]["EQUIP_PV_DATE"].ToString()).Month.ToString(),
                    "/", DateTime.Parse(dtMaster.Rows[0]["EQUIP_PV_DATE"].ToString()).Year.ToString(),
                    "</p>" };
                content = string.Concat(arrMax);

                // CONFIRM adds only an empty centred paragraph, and WAITCONFIRM_1 adds the encoded
                // Reasons. Every other status, WAITCONFIRM included, adds the same DATE_FROM and
                // DATE_TO lines.
                if (status == "CONFIRM")
                {
                    content = content + "<p style='text-align:center'> </p>";
                }
                else if (status == "WAITCONFIRM_1")
                {
                    content = content + "<p>lý do: " + WebUtility.HtmlEncode(dtMaster.Rows[0]["Reasons"].ToString()) + "</p>";
                }
                else if (status == "WAITCONFIRM")
                {
                    string[] arrMax1 = new string[14] {
                        content,
                        "<p>Từ ngày: ", DateTime.Parse(dtMaster.Rows[0]["DATE_FROM"].ToString()).Day.ToString(),
                        "/", DateTime.Parse(dtMaster.Rows[0]["DATE_FROM"].ToString()).Month.ToString(),
                        "/", DateTime.Parse(dtMaster.Rows[0]["DATE_FROM"].ToString()).Year.ToString(),
                        "</p><p>Đến ngày: ", DateTime.Parse(dtMaster.Rows[0]["DATE_TO"].ToString()).Day.ToString(),
                        "/", DateTime.Parse(dtMaster.Rows[0]["DATE_TO"].ToString()).Month.ToString(),
                        "/", DateTime.Parse(dtMaster.Rows[0]["DATE_TO"].ToString()).Year.ToString(),
                        "</p>" };
                    content = string.Concat(arrMax1);
                }
                else
                {
                    string[] arrMax2 = new string[14] {
                        content,
                        "<p>Từ ngày: ", DateTime.Parse(dtMaster.Rows[0]["DATE_FROM"].ToString()).Day.ToString(),
                        "/", DateTime.Parse(dtMaster.Rows[0]["DATE_FROM"].ToString()).Month.ToString(),
                        "/", DateTime.Parse(dtMaster.Rows[0]["DATE_FROM"].ToString()).Year.ToString(),
                        "</p><p>Đến ngày: ", DateTime.Parse(dtMaster.Rows[0]["DATE_TO"].ToString()).Day.ToString(),
                        "/", DateTime.Parse(dtMaster.Rows[0]["DATE_TO"].ToString()).Month.ToString(),
                        "/", DateTime.Parse(dtMaster.Rows[0]["DATE_TO"].ToString()).Year.ToString(),
                        "</p>" };
                    content = string.Concat(arrMax2);
                }

                // Each marker is joined straight to its encoded value, so the body holds, for
                // example, "((USER))" followed at once by the employee name.
                string[] arrMax3 = new string[7] {
                    content,
                    "((USER))", WebUtility.HtmlEncode(dtMaster.Rows[0]["EMPLOYEE_NAME"].ToString()),
                    "((PHONE))", WebUtility.HtmlEncode(dtMaster.Rows[0]["MSISDN"].ToString()),
                    "((EMAIL))", WebUtility.HtmlEncode(dtMaster.Rows[0]["EMAIL"].ToString()) };
                content = string.Concat(arrMax3);

                content = content + "<br/>";

                // The counter is written just before each item's paragraph. The second detail row,
                // for example, emits "2" and then its equipment, quantity and note.
                int i = 0;
                foreach (DataRow r in dtDetail.Rows)
                {
                    i = i + 1;
                    strEquip = WebUtility.HtmlEncode(r["EQUIPMENT_NAME"].ToString());
                    quantity = WebUtility.HtmlEncode(r["QUANTITY"].ToString());
                    note = WebUtility.HtmlEncode(r["DEPARTMENT_NOTE"].ToString());

                    string[] arrDetail = new string[9] {
                        content,
                        i.ToString(),
                        "<p style='padding-top: 15px;'><b>VPP: ", strEquip,
                        "</b></p><p style='padding-top: 15px;'>Số lượng: ", quantity,
                        "</p><p style='padding-top: 15px;'>Ghi Chú: ", note,
                        "</p>" };
                    content = string.Concat(arrDetail);
                }
                content = content + "<hr/>";
                content = content + "<br/>";

                // The subject is an empty string. The article code and the built body are passed
                // on to Sys_SendMail.
                Sys_SendMail sm = new Sys_SendMail(GARRERIAMain, subject, strArticleContentEmail, content);
                sm.list_to = ftscall.sendtomail(dtMaster.Rows[0]["USER_CREATED"].ToString().Trim(), EmailSettings.TYPE_EMAIL_EQUIPMENT, dtMaster.Rows[0]["ORGANIZATION_ID"].ToString().Trim());
                return sm.Send_Mail(false);
            }
            catch (Exception)
            {
                // Any exception raised while building or sending is swallowed, and the method
                // returns true.
                return true;
            }
        }

    }
}
