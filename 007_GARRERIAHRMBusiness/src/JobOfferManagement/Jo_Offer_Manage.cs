/*
 * Loads, saves and sends notices about staff recruitment requests in the Jo_Offer_Manage table,
 * building on the shared ObjectBase record class. LoadData builds a query scoped to one
 * organization and fills the shared DataSet, then calls LoadOtherDm to add the lookup tables.
 * LoadFields declares the column metadata. UpdateData copies the current rows, lets the base class
 * save them, and then passes the copy to Send_Mail. Send_Mail writes a notice from the rows and
 * picks recipients from Sys_User users in the same organization, reporting any failure only as a
 * false result.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.OfficeManagement;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class Jo_Offer_Manage : ObjectBase
    {
        /// <summary>
        /// Queries the database at once. Use the other constructor with isempty true to get an
        /// object with field metadata but no rows.
        /// </summary>
        public Jo_Offer_Manage(GARRERIAMain ftsmain) : base(ftsmain, "Jo_Offer_Manage")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Jo_Offer_Manage(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Jo_Offer_Manage")
        {
            // When isempty is true no query runs, but LoadFields still runs, so the field metadata
            // is there either way.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Builds a new list on every call, so calling it again replaces the entries instead of
        /// adding duplicates.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // RequestDate and LastReceiveDay are dates. ApprovedListener, NumberRequest,
            // DesiredAge, PoolId, Status and OrderID are integers, and the rest are strings.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ID", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EmployeeName", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Department", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Positions", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "RequestDate", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Grounds", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SalaryRequest", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DesiredSalary", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ApprovedSalary", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ApprovedListener", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LastReceiveDay", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NumberRequest", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DesiredAge", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CandidateRequest", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PoolId", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Describe", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ApprovedDueDateReamins", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Status", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OrderID", System.Data.DbType.Int32, true));
            //begin user code

            base.ExcludedFieldList = "OrderID";//loại trừ không hiển thị những trường này

            //end user code
        }

        /// <summary>
        /// Adds each lookup table only when no table of that name is in the DataSet yet, so
        /// repeated LoadData calls reuse the first load.
        /// </summary>
        public override void LoadOtherDm()
        {
            //begin user code

            if (base.DataSet.Tables.IndexOf("Dm_Organization") < 0)
            {
                // The returned table isn't kept. Later code reaches lookups through base.DataSet
                // by table name.
                System.Data.DataTable table1 = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dm_Organization", "*", "Status=1 Order by IndexOrder");
            }
            if (base.DataSet.Tables.IndexOf("Dm_Search") < 0)
            {
                System.Data.DataTable knowschool = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dm_Search", "*", "Status=1 Order by IndexOrder");
            }
            // The status list comes from Dm_Ofm_Status, not from a database query.
            if (base.DataSet.Tables.IndexOf("Dm_Ofm_Status") < 0)
            {
                base.DataSet.Tables.Add(Dm_Ofm_Status.GetStatus());
            }
            if (base.DataSet.Tables.IndexOf("Sys_User") < 0)
            {
                // Leaves out users whose dpid is CUSTOMER, asks for AccountID, UserName and
                // FullName, and passes State='NORMAL' as a further condition.
                string strCondittionUser = "dpid <> 'CUSTOMER'";
                System.Data.DataTable dtUser = GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "Sys_User", "AccountID,UserName,FullName", "State='NORMAL'", strCondittionUser);
            }
            //end user code
        }

        /// <summary>
        /// The query always names one organization: the value from GetOrganizationFilter when
        /// IsOrganizationFilter is set, otherwise the id that IdManager derives from the current
        /// user's OrganizationID.
        /// </summary>
        public override void LoadData()
        {
            //begin user code

            string sql = string.Empty;

            sql = "Select * From Jo_Offer_Manage ";
            // A non-empty Condittion is joined to the organization clause with and. Without one,
            // the organization clause alone forms the Where.
            if (base.Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    sql = $"{sql} Where {base.Condittion} and OrganizationID = '{this.GetOrganizationFilter()}'";
                }
                else
                {
                    sql = $"{sql} Where {base.Condittion} and OrganizationID = '{GARRERIAMain.IdManager.GetIdValue(base.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID)}'";
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    sql = $"{sql} Where OrganizationID = '{this.GetOrganizationFilter()}'";
                }
                else
                {
                    sql = $"{sql} Where OrganizationID = '{GARRERIAMain.IdManager.GetIdValue(base.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID)}'";
                }
            }

            if (base.IdField.Length > 0)
            {
                // Single quotes in the id are doubled before it goes into the literal, so an id of
                // A'1 becomes 'A''1'.
                sql = $"{sql} And ID = '{base.IdField.Replace("'", "''")}'";
            }

            // Emptied first so rows from an earlier load don't stay beside the newly loaded ones.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, base.TableName);

            // Read again from the DataSet by name, so DataTable points at the table the load
            // filled.
            base.DataTable = base.DataSet.Tables[base.TableName];

            this.LoadOtherDm();
            //end user code
        }

        /// <summary>
        /// The copy is taken before the save, so Send_Mail sees the rows as they stood before
        /// base.UpdateData ran. The mail result isn't acted on, so a failed mail doesn't undo the
        /// save.
        /// </summary>
        public override void UpdateData()
        {
            //begin user code

            System.Data.DataTable dt_Template = base.DataTable.Copy();

            base.UpdateData();

            //Đoạn code gửi email
           bool bResult= this.Send_Mail(dt_Template);
            
            //end user code
        }
        //begin user code
        public bool Send_Mail(System.Data.DataTable dt)
        {
          // Holds the recipient addresses. It is not reset between rows.
          string list_to="";  

            try
        {
        string attachFile = string.Empty;

            string subject = string.Empty;

            string body = string.Empty;

            attachFile = "";

            body = Common.ChangeUnicode(body);

            body = Common.ChangeUnicode(body);

                // The subject holds a #CODE# placeholder.
                subject = "Ngừng thực hiện Yêu cầu Mở tuyển nhân viên (Mã Yêu cầu #CODE#)";

            subject = Common.ChangeUnicode(subject);
            // body is rebuilt on each pass, and list_to is reassigned whenever the row's
            // organization has matching users. So the one mail sent after the loop carries the
            // last row's body and the recipients from the last row that had matching users. With
            // no rows, neither value is taken from any row.
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                body = Common.AddString(body, "#CODE#", dr["ID"].ToString(), "#SPACE#");

                // RequestDate is parsed for day, month and year separately, with no zero padding.
                // A null or unparsable date throws, which ends in the catch and returns false.
                string[] formatarray = new string[] { Common.ChangeUnicode("<div> Ngừng thực hiện Yêu cầu Mở tuyển nhân viên "),
                                                        Common.ChangeUnicode("Mã Yêu cầu: " + dr["ID"]),
                                                        Common.ChangeUnicode("Người yêu cầu: " + dr["EmployeeName"]),
                                                        DateTime.Parse(dr["RequestDate"].ToString()).Day.ToString(), Common.ChangeUnicode("/"),
                                                        DateTime.Parse(dr["RequestDate"].ToString()).Month.ToString(), Common.ChangeUnicode("/"),
                                                       DateTime.Parse(dr["RequestDate"].ToString()).Year.ToString(), Common.ChangeUnicode(".</div>"), "<div><i> Lý do: Nghỉ việc" };

                // Pieces 0 to 2 are separated by spaces. The requester name runs straight into the
                // date, so a request on day 5 of month 3 reads ": name5/3/" followed by the year.
                body = string.Format("{0} {1} {2}{3}{4}{5}{6}{7}{8}", formatarray);
                body = Common.AddString(body, "#CODE#", dr["ID"].ToString(), "#SPACE#");

                body = Common.AddString(body, "#RequestName#", dr["EmployeeName"].ToString(), "#SPACE#");

                body = Common.AddString(body, "#DATE#", dr["LastReceiveDay"].ToString(), "#SPACE#");

                System.Data.DataView dv = base.DataSet.Tables["Sys_User"].DefaultView;

                // Picks users of the request's organization whose IndexOrder is above zero, sorted
                // by IndexOrder, so dv[0] has the lowest IndexOrder.
                dv = new System.Data.DataView(base.DataSet.Tables["Sys_User"], "IndexOrder>0 and OrganizationID='" + dr["OrganizationID"] + "'", "IndexOrder", System.Data.DataViewRowState.CurrentRows);

                if (dv.Count > 0)
                {
                    // The list starts from the first user's address.
                    list_to = Common.AddString(dv[0]["Email"].ToString().Trim(), ";", dv[0]["Email"].ToString().Trim());
                        // When that first user has isDonvi equal to 1, the loop appends the
                        // address of every user in the view, starting again from index 0.
                        if (Convert.ToInt16(dv[0]["isDonvi"]) == 1)
                            {
                            for (int i = 0; i < dv.Count; i++)
                            {
                                    list_to = Common.AddString(list_to, ";", dv[i]["Email"].ToString().Trim());
                                }
                        }
                        else
                        {

                            // Otherwise the list is cut to the first user's address alone when
                            // department is 2, Positions is 3 or status is 4 or 6, and in any
                            // other case the value set above stays. A null in any of these columns
                            // makes Convert.ToInt16 throw, and the method returns false.
                            if (Convert.ToInt16(dr["department"]) == 2)
                            {

                                    list_to = dv[0]["Email"].ToString().Trim();
                            }

                            if (Convert.ToInt16(dr["Positions"]) == 3)
                            {
                                    list_to = dv[0]["Email"].ToString().Trim();
                            }
                            if (Convert.ToInt16(dr["status"]) == 4)
                            {
                                    list_to = dv[0]["Email"].ToString().Trim();
                            }
                            if (Convert.ToInt16(dr["status"]) == 6)
                            {
                                    list_to = dv[0]["Email"].ToString().Trim();
                            }
                    }

                }

            }

            // Subject and body go through ChangeUnicode once more before they reach Sys_SendMail
            // with an empty attachment path.
            subject = Common.ChangeUnicode(subject);
            body = Common.ChangeUnicode(body);
            Sys_SendMail email = new Sys_SendMail(GARRERIAMain, attachFile, subject, body);

            email.list_to = list_to;

            // The sender's boolean becomes the method's result.
            bool bResult = email.Send_Mail(false);
            return bResult;
        }
        catch(Exception)
        {
            // Any exception while building or sending the mail is reported only as false, with no
            // detail kept.
            return false;
        }
    }
         //end user code
}
}
