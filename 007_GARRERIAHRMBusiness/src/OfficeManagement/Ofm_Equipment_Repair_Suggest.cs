/*
 * Maps the Ofm_Equipment_Repair_Suggest table onto ObjectBase. The constructors load rows and
 * register typed field metadata. LoadData builds an organization-filtered select, then pulls
 * lookup tables into the same DataSet. UpdateData saves pending changes. When a save holds no
 * added rows but at least one modified row, that first modified row is copied into a one-row table
 * and passed to Send_Mail. Send_Mail renders an HTML notice from the row's columns and sends it
 * through Sys_SendMail, reading only Rows[0], so callers must pass a non-empty table.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Net;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Equipment_Repair_Suggest:GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Rows and lookups are loaded before FieldCollection exists, because LoadData runs ahead
        /// of LoadFields here.
        /// </summary>
        public Ofm_Equipment_Repair_Suggest(GARRERIAMain ftsmain) : base(ftsmain, "Ofm_Equipment_Repair_Suggest")
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips both the database read and the lookup loading, but
        /// FieldCollection is still built in either case.
        /// </summary>
        public Ofm_Equipment_Repair_Suggest(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Ofm_Equipment_Repair_Suggest")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }


        public override void LoadFields()
        {
            // Each call starts a fresh list, so calling LoadFields again replaces the entries
            // rather than duplicating them.
            this.FieldCollection = new List<FieldInfo>();

            // Each entry comes from FieldManager, keyed by this table's name and a column name
            // with a declared DbType. The DateTime columns are the ones Send_Mail later parses.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String , true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofm_Equipment_Repair_Suggest_ID", DbType.String , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_ID", DbType.Int32 , false));        
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofm_Equipment_ID", DbType.String , false));
    
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pro_Fail_Mecha_ID", DbType.String , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Date", DbType.DateTime , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Transfer_ID", DbType.String , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Transfer", DbType.DateTime , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Receive_ID", DbType.String , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Receive", DbType.DateTime , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_ID", DbType.String , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pro_Sollution_ID", DbType.String , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cost", DbType.Double , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String , false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cvoucher_No", DbType.String , false));

            // Organization_ID is registered in FieldCollection above and is also named here,
            // wrapped in single quotes, in ExcludedFieldList.
            this.ExcludedFieldList = @"'Organization_ID'";
        }
        public override void LoadOtherDm()
        {        
            // Each lookup is loaded only when the DataSet has no table of that name yet. LoadData
            // calls this method after every reload, and DataTableCollection rejects a second table
            // with the same name, so the check lets repeated loads pass.
            if (this.DataSet.Tables.IndexOf("Ofm_Equipment") < 0)
            {
                // The returned table is not used afterwards; the lookup is reached through the
                // DataSet by its name, with its ID column and the Name column passed along.
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ofm_Equipment", "Ofm_Equipment_ID", "Name");
            }            
            if (this.DataSet.Tables.IndexOf("Emp_Organization_Structure_Apply") < 0)
            {               
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Emp_Organization_Structure_Apply", "Emp_Organization_Structure_Apply_ID", "Name");
            }
            if (this.DataSet.Tables.IndexOf("Emp_Employee") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Emp_Employee", "Emp_Employee_ID","Name");
            }
            if (this.DataSet.Tables.IndexOf("Ofm_Fail_Mechanism") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ofm_Fail_Mechanism", "Ofm_Fail_Mechanism_ID", "Name");
            }
            if (this.DataSet.Tables.IndexOf("Ofm_Sol_Fail_Mechanism") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ofm_Sol_Fail_Mechanism", "Ofm_Sol_Fail_Mechanism_ID", "Name");
            }

            // danh sách trạng thái ofm_status
            if (this.DataSet.Tables.IndexOf("Ofm_Status") < 0)
            {
                // The status list is built by Dm_Ofm_Status.GetStatus and added directly, rather
                // than loaded through TableManager like the other lookups.
                this.DataSet.Tables.Add(Dm_Ofm_Status.GetStatus());
            }
        }

        public override void LoadData()
        {
            // Example: with Condittion "X=1" and IsOrganizationFilter true, the command becomes
            // "select * from <TableName> where X=1 and " followed by GetOrganizationFilter(). With
            // an empty Condittion, the where clause holds only the organization part.
            string sqlCmd = "select * from " + this.TableName;
            if (this.Condittion.Length > 0)
            {
                if (this.IsOrganizationFilter)
                {
                    string[] obj = new string[] { sqlCmd, " where ", this.Condittion, " and ", this.GetOrganizationFilter() };
                    sqlCmd = string.Concat(obj);
                }
                else
                {
                    // When the organization filter flag is off, the organization clause comes
                    // instead from IdManager.GetStringValue, using the original table name and the
                    // current user's OrganizationID.
                    string[] strSqlCmd = new string[] { sqlCmd, " where ", this.Condittion, " and ", this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID) };
                    sqlCmd = string.Concat(strSqlCmd);
                }
            }
            else if (!this.IsOrganizationFilter)
            {
                sqlCmd = string.Concat(sqlCmd, " where ", this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID));
            }
            else
            {
                sqlCmd = string.Concat(sqlCmd, " where ", this.GetOrganizationFilter());
            }
            // IdField is appended with a leading " and ", which needs an existing where clause;
            // every branch above adds one.
            if (this.IdField.Length > 0)
            {
                sqlCmd = string.Concat(sqlCmd, " and ", this.IdField);
            }
            // Existing rows are cleared so the reload starts from an empty table rather than
            // combining with the previous load.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Rows land in the DataSet under TableName, and the lookups are loaded afterwards into
            // that same DataSet.
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd), this.DataSet, this.TableName);
            this.LoadOtherDm();
        }

        public override void UpdateData()
        {
            // A single pass classifies pending rows: any Added row sets bisadd, and only the first
            // Modified row encountered is kept for mailing.
            bool bisadd = false;
            DataRow changedRow = null;
            foreach (DataRow r in base.DataTable.Rows)
            {
                if (r.RowState == DataRowState.Added)
                {
                    bisadd = true;
                }
                else if (r.RowState == DataRowState.Modified && changedRow == null)
                {
                    changedRow = r;
                }
            }
            // A notice is sent only when the batch contains no added rows, so a save that mixes
            // added and modified rows sends no mail.
            if (!bisadd)
            {
                base.UpdateData();
                // changedRow was captured before base.UpdateData ran, so the notice uses the
                // values that were just submitted.
                if (changedRow != null)
                {
                    // Clone copies the schema without rows, and ImportRow adds the captured row,
                    // so Send_Mail receives a table whose Rows[0] is that row.
                    DataTable dt = base.DataTable.Clone();
                    dt.ImportRow(changedRow);

                    bool sendMail = Send_Mail(dt);
                }
            }
            else

            {
                base.UpdateData();
            }
           
        }


        //Gửi thông báo
        public bool Send_Mail(DataTable dt)
        {

            // Status_ID is read outside the try block, so an empty table or a missing column
            // throws to the caller instead of returning false.
            string status_active = dt.Rows[0]["Status_ID"].ToString();

            // Any exception inside this block, such as a Start_Date or Date_Transfer that
            // DateTime.Parse cannot read, ends in a false return.
            try
            {
                #region  //Các biến xử lý khác

                string title = string.Empty;
                string list_to = string.Empty;
                string content = string.Empty;
                string list_cc = string.Empty;
                string list_bb = string.Empty;

                string pOfm_Status = string.Empty;

                #endregion

                title = "Cập nhật thông tin đề nghị sửa chữa thiết bị!";

                content = string.Concat(content, "<html><body>");
                content = string.Concat(content, "<p>");
                content = string.Concat(content, "<div align=\"center\">&nbsp;</div> ");

                // Row values are HTML-encoded before they are inserted into the markup, while the
                // fixed Vietnamese labels are inserted as they are.
                content = string.Concat(content, "Tên tài sản: <b> ", WebUtility.HtmlEncode(dt.Rows[0]["Cvoucher_No"].ToString()), "</b> <br/>");

                // Status_ID picks one body line. A adds a completion sentence, and B adds an
                // in-progress sentence followed by the encoded Description. C and every other
                // value add Start_Date and Date_Transfer.
                if (status_active.CompareTo("A") == 0)
                {
                    content = string.Concat(content, "Đã được hoàn thành yêu cầu! <br/>");

                }
                else if (status_active.CompareTo("B") == 0)
                {
                    content = string.Concat(content, "Yêu cầu đang được xử lí! lý do: <b> ", WebUtility.HtmlEncode(dt.Rows[0]["Description"].ToString()), "</b> <br/>");

                }
                else if (status_active.CompareTo("C") == 0)
                {
                    // Each date is written as day/month/year without zero padding, so day 5 of
                    // month 3 prints as 5/3 followed by the year. This C branch starts with a
                    // newline and labels the second date differently from the fallback branch.
                    string[] strContent = {
                                              content,
                                              "\nLúc: <b> ",
                                              DateTime.Parse(dt.Rows[0]["Start_Date"].ToString()).Day.ToString(), "/",
                                              DateTime.Parse(dt.Rows[0]["Start_Date"].ToString()).Month.ToString(), "/",
                                              DateTime.Parse(dt.Rows[0]["Start_Date"].ToString()).Year.ToString(),
                                              "</b> <br/>Đã thay đổi lúc: <b> ",
                                              DateTime.Parse(dt.Rows[0]["Date_Transfer"].ToString()).Day.ToString(), "/",
                                              DateTime.Parse(dt.Rows[0]["Date_Transfer"].ToString()).Month.ToString(), "/",
                                              DateTime.Parse(dt.Rows[0]["Date_Transfer"].ToString()).Year.ToString(),
                                              "</b> <br/>"};
                    content = string.Concat(strContent);
                }
                else
                {
                    String[] strContent =
                        {
                            content,
                            "Lúc: <b> ",
                            DateTime.Parse(dt.Rows[0]["Start_Date"].ToString()).Day.ToString(), "/",
                            DateTime.Parse(dt.Rows[0]["Start_Date"].ToString()).Month.ToString(), "/",
                            DateTime.Parse(dt.Rows[0]["Start_Date"].ToString()).Year.ToString(),
                            "</b> - Chuyển đến lúc: <b> ",
                            DateTime.Parse(dt.Rows[0]["Date_Transfer"].ToString()).Day.ToString(), "/",
                            DateTime.Parse(dt.Rows[0]["Date_Transfer"].ToString()).Month.ToString(), "/",
                            DateTime.Parse(dt.Rows[0]["Date_Transfer"].ToString()).Year.ToString(),
                            "</b> <br/>"
                        };
                    content = string.Concat(strContent);
                }

                // These detail lines are added for every status: the request ID,
                // Pro_Fail_Mecha_ID, Emp_Transfer_ID and Emp_Receive_ID, each HTML-encoded.
                string[] strDetail = {
                                         content,
                                         "Yêu cầu: <b> ", WebUtility.HtmlEncode(dt.Rows[0]["Ofm_Equipment_Repair_Suggest_ID"].ToString()),
                                         "</b> do <b> ", WebUtility.HtmlEncode(dt.Rows[0]["Pro_Fail_Mecha_ID"].ToString()),
                                         "</b> <br/>Xử lí: <b> ", WebUtility.HtmlEncode(dt.Rows[0]["Emp_Transfer_ID"].ToString()),
                                         "</b> <br/>Chuyển đến: <b> ", WebUtility.HtmlEncode(dt.Rows[0]["Emp_Receive_ID"].ToString()),
                                         "</b> <br/>"};
                content = string.Concat(strDetail);
                content = string.Concat(content, "</p>");
                content = string.Concat(content, "</body></html>");


                //Gửi email

                Sys_SendMail Sys_SendMail = new Sys_SendMail(GARRERIAMain, list_to, title, content);

                Sys_SendMail.list_to = string.Concat(dt.Rows[0]["Description"].ToString().Trim(), "@", dt.Rows[0]["Ofm_Equipment_Repair_Suggest_ID"].ToString().Trim());



                // The result of Sys_SendMail.Send_Mail becomes this method's return value when no
                // exception occurred.
                return Sys_SendMail.Send_Mail();
            }
            catch (Exception)
            {


                return false;
            }
        }
    }
}
