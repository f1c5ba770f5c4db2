/*
 * Decides whether a check-in/out can be approved automatically, and adds helpers for the
 * check-in/out map. CheckAutoApproved reads system variables and loads the employee's leave
 * documents for the check date. It then calls CheckPointNearest, which loads configured points
 * through getPointEmployee and measures great-circle distance with distance, to test whether the
 * recorded coordinates fall inside a point's radius. A match can annotate the passed row or start
 * a background approval of the leave document through execApprove; with no leave document it falls
 * back to an approved overtime lookup. The rest maps the security function, fetches the employee's
 * current organization, builds optional SQL filter fragments and sends a notification email when
 * configuration allows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness;


namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Picks the permission entry by security mode: the new model sets mMIRORIAFunction to the
        /// CRUD function, otherwise GARRERIAFunction is set; each call assigns only one of the two
        /// fields.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_MODIFILED_CHECKINOUT;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_MODIFILED_CHECKINOUT;
            }
        }

        /// <summary>
        /// Haversine distance between two latitude/longitude pairs given in degrees, returned in
        /// the unit of R, metres with a radius of about 6,367 km. Example: a 0.001 degree latitude
        /// difference at the same longitude is about 1.745e-5 rad, times R gives about 111 m.
        /// </summary>
        private double distance(double lat1, double lon1, double lat2, double lon2)
        {
            double R = 6.3671E6;
            double angle1 = Functions.ToRadians(lat1 - lat2);
            var angle2 = Functions.ToRadians(lon1 - lon2);
            var a = Math.Sin(angle1 / 2.0) * Math.Sin(angle1 / 2.0) + Math.Cos(Functions.ToRadians(lat1)) * Math.Cos(Functions.ToRadians(lat2)) * Math.Sin(angle2 / 2.0) * Math.Sin(angle2 / 2.0);
            // a is the squared half-chord, and 2·atan2(√a, √(1−a)) turns it into the central
            // angle; 2.0 is exact as a float, so the cast does not change the product.
            var angle = (float)2.0 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            return R * angle;
        }

        /// <summary>
        /// Returns true at the first loaded point that lies closer to (pos_lat, pos_long) than that
        /// row's own radius, so each point carries its own radius. No rows, or no row in range,
        /// gives false. POINT_DISTINCE is compared directly with the value from distance, so it is
        /// read in that unit.
        /// </summary>
        public bool CheckPointNearest(double pos_lat, double pos_long, string employee_id, string pr_organization_id)
        {
            bool result = false;
            double point_lat = 0;
            double point_long = 0;
            double point_distince = 0;
            // With an empty employee_id the query filters on the organization only.
            DataTable dtEmployee = getPointEmployee(employee_id, pr_organization_id);
            foreach (DataRow row in dtEmployee.Rows)
            {
                point_lat = Convert.ToDouble(row[Business_Partner.POINT_LAT]);
                point_long = Convert.ToDouble(row[Business_Partner.POINT_LONG]);
                point_distince = Convert.ToDouble(row[Business_Partner.POINT_DISTINCE]);
                // The test is strict. Example: a point with radius 200 at 150 m passes; at exactly
                // 200 it does not.
                if (distance(point_lat, point_long, pos_lat, pos_long) < point_distince)
                {
                    return true;
                }
            }
            return result;
        }
        /// <summary>
        /// Loads the configured check-in points into a Business_Partner table. Only when both ids
        /// are non-empty does the clause also admit rows by employee_id, joined with OR, so points
        /// of either the employee or the organization come back.
        /// </summary>
        public DataTable getPointEmployee(string employee_id, string pr_organization_id)
        {
            string where = "";
            // An empty employee_id and an empty pr_organization_id both lead to the
            // organization-only clause.
            if (string.IsNullOrEmpty(employee_id))
            {
                where = " where pr_organization_id = @pr_organization_id ";
            } else if (string.IsNullOrEmpty(pr_organization_id))
            {
                where = " where pr_organization_id = @pr_organization_id ";
            } else
            {
                where = " where employee_id = @employee_id or pr_organization_id = @pr_organization_id ";
            }
            // The chosen clause is combined with the stored CMD_GET_POINT_EMP command text through
            // BindParams.
            string sql = Functions.BindParams(Base.SQLTools.GetStrFTSSQLCommand(Base.SQLTools.HRM_CHKTIME_SQLCOMMAND.CMD_GET_POINT_EMP), where, "");
            // Both parameters are added whatever clause was chosen, each value wrapped with the
            // FO_WILD_CARD_TWO_LAST and FO_WILD_CARD affixes; the organization-only clause leaves
            // @employee_id unreferenced.
            DbCommand sqlCommand = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
            ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(sqlCommand, Business_Partner.EMPLOYEE_ID, DbType.AnsiString, Functions.BindParams(Functions.FO_WILD_CARD_TWO_LAST, employee_id, Functions.FO_WILD_CARD));
            ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(sqlCommand, Business_Partner.PR_ORGANIZATION_ID, DbType.AnsiString, Functions.BindParams(Functions.FO_WILD_CARD_TWO_LAST, pr_organization_id, Functions.FO_WILD_CARD));
            return ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataTable(sqlCommand, Business_Partner.TABLE_NAME);
        }

        /// <summary>
        /// Returns true when the check-in/out needs no manual approval. With auto_approved off it
        /// returns true at once. With it on, only the GARRERIA_WELVANOR customer can get true,
        /// through a leave document plus a location match or through an approved overtime record on
        /// dateCheckinout; other customers get false. row holds coordinates, organization, creation
        /// time and note, and its NOTE may be changed.
        /// </summary>
        public bool CheckAutoApproved(string employee_id, DateTime dateCheckinout, DataRow row = null)
        {
            bool result = true;

            string sqlWhere = string.Empty;
            DbCommand cmd = null;
            try
            {
                // A missing or unreadable auto_approved setting counts as enabled, so the check
                // goes on; a disabled setting makes the caller receive true.
                result = EconConvert.ToBoolean(((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).SystemVars["auto_approved"]);
            } catch (Exception) { result = true; }
            if (!result)
            {
                return true;
            }
            if (this.GARRERIAMain.Customer == Base.GARRERIAMain.CustomerName.GARRERIA_WELVANOR)
            {
                string Status = Job_Tran_Status.APPROVED;
                // auto_status supplies the status used in the leave filter; null, empty or a
                // failed read falls back to APPROVED.
                try
                {
                    Status = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).SystemVars["auto_status"]?.ToString();
                    if (string.IsNullOrEmpty(Status))
                    {
                        Status = Job_Tran_Status.APPROVED;
                    }
                }
                catch (Exception)
                {
                    Status = Job_Tran_Status.APPROVED;
                }
                // Selects this employee's leave documents in that status, with dateCheckinout
                // bound to both date placeholders of CMD_LIST_LEAVE_BEGIN_END and no paging.
                string cmdText = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).SQLTools.BindParamList(Base.SQLTools.FTSSQLCommand[Base.SQLTools.HRM_CHKTIME_SQLCOMMAND.CMD_LIST_LEAVE_BEGIN_END]
                    , Job_Tran_Employee.EMPLOYEE_ID
                    , Functions.PopulateString(employee_id)
                    , Functions.BindParams("AND ", Job_Tran_Status.STATUS, "IN (", Functions.PopulateString(Status)) + ")"
                    , Functions.ParseDate(dateCheckinout)
                    , Functions.ParseDate(dateCheckinout)
                    , Functions.PAGING_NOT);
                cmd = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(cmdText);
                ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, Job_Tran_Employee.EMPLOYEE_ID, DbType.AnsiString, employee_id);
                DataTable leaveDocuments = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataTable(cmd, Job_Tran_Employee_Leave.TABLE_NAME);
                // Any matching leave document decides the result here, so the overtime lookup
                // below runs only when none is found.
                if (leaveDocuments.Rows.Count > 0)
                {
                    // Without a row there are no coordinates to test, so a leave document alone
                    // yields false.
                    if (row != null)
                    {
                        string note_category = string.Empty;
                        // Only an exact "en-US" language picks the English text; any other value
                        // uses the _VN key.
                        if ("en-US" == ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).Language)
                        {
                            note_category = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).ResourceManager.GetLocalizedText(Base.ResourceType.MESSAGE, "MASS_APPROVE_DOC");
                        }
                        else
                        {
                            note_category = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).ResourceManager.GetLocalizedText(Base.ResourceType.MESSAGE, "MASS_APPROVE_DOC_VN");
                        }
                        double vG_LAT = 0;
                        // Missing or non-numeric coordinates stay 0, so the position becomes (0,
                        // 0) and is then tested like any other.
                        try
                        {
                            vG_LAT = Convert.ToDouble(row[Str.VG_LAT].ToString());
                        }
                        catch (Exception) { }
                        double vG_LONG = 0;
                        try
                        {
                            vG_LONG = Convert.ToDouble(row[Str.VG_LONG].ToString());
                        }
                        catch (Exception) { }
                        // Only the first leave document's organization and DOC_ID are used, even
                        // when several match.
                        string pr_organization_id = leaveDocuments.Rows[0][Job_Tran_Employee_Leave.PR_ORGANIZATION_ID].ToString();
                        if (!string.IsNullOrEmpty(pr_organization_id))
                        {
                            // First tries the points of this employee or of the leave document's
                            // organization. A hit only annotates the row's NOTE and returns true,
                            // without creating an approval record.
                            if (CheckPointNearest(vG_LAT, vG_LONG, employee_id, pr_organization_id))
                            {
                                if (row.Table.Columns.Contains(Str.NOTE))
                                {
                                    // Example: note "Late" becomes "Late. <text>"; an empty or
                                    // DBNull note gives ". <text>", since Trim removes only
                                    // whitespace.
                                    row[Str.NOTE] = (row[Str.NOTE]?.ToString() + ". " + note_category).Trim();
                                }
                                return true;
                            }
                            else if (CheckPointNearest(vG_LAT, vG_LONG, string.Empty, row[Business_Partner.PR_ORGANIZATION_ID].ToString()))
                            {
                                // Reached when the position lies within a point of the row's own
                                // organization: the leave document is approved in the background,
                                // stamped with the row's CREATE_ON and EMPLOYEE_ID.
                                DateTime create_on = Convert.ToDateTime(row[Job_Category.CREATE_ON]);
                                execApprove(create_on, row[Business_Partner.EMPLOYEE_ID].ToString(), leaveDocuments.Rows[0][Job_Tran.DOC_ID].ToString());
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // With no organization on the leave document, only the row's
                            // organization points are tried, and a hit approves the document the
                            // same way.
                            if (CheckPointNearest(vG_LAT, vG_LONG, string.Empty, row[Business_Partner.PR_ORGANIZATION_ID].ToString()))
                            {
                                DateTime create_on = Convert.ToDateTime(row[Job_Category.CREATE_ON]);
                                execApprove(create_on, row[Business_Partner.EMPLOYEE_ID].ToString(), leaveDocuments.Rows[0][Job_Tran.DOC_ID].ToString());
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                //lua xem tiep check ot
                sqlWhere = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).QueryBuilder.BindParamList(Job_Tran_Employee_Ot.EMPLOYEE_ID
                    , employee_id
                    , Functions.BindParams("AND ", Job_Tran_Employee_Leave.STATUS, "IN (", Job_Tran_Status.APPROVED, ") "));
                ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).QueryBuilder.Setting(((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).SQLTools.FTSSQLCommand[Base.SQLTools.HRM_CHKTIME_SQLCOMMAND.CMD_LIST_OT_BEGIN_END_ONDAY]
                    , sqlWhere
                    , Functions.ParseDate(dateCheckinout)
                    , Functions.ParseDate(dateCheckinout)
                    , Functions.ParseDate(dateCheckinout)
                    , Functions.PAGING_NOT);
                // Looks for overtime records of this employee in APPROVED status, with
                // dateCheckinout bound to all three date placeholders of
                // CMD_LIST_OT_BEGIN_END_ONDAY; any row makes the check pass. Unlike the leave
                // query, this status is fixed and not taken from auto_status.
                QueryBuilderResponse queryResponse = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).QueryBuilder.Execute();
                if (queryResponse.Table.Rows.Count > 0)
                {
                    return true;
                }
            }

            // Reached by other customers with auto approval on, and by GARRERIA_WELVANOR when
            // neither leave nor overtime matched.
            return false;
        }
        /// <summary>
        /// Creates an APPROVED LEAVE_OF_ABSENCE approval entry for doc_id on a thread-pool task,
        /// taking the department from the current organization. The task is neither awaited nor
        /// stored, so the caller returns before Add finishes, and an exception from Add stays on
        /// the task instead of reaching CheckAutoApproved. GARRERIAMain is shared with the calling
        /// thread.
        /// </summary>
        private void execApprove(DateTime create_on, string employee_id, string doc_id)
        {
            Task task = Task.Run(() =>
            {
                GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Employee_Approve_Map ct_app = new Job_Tran_Employee_Approve_Map
                {
                    GARRERIAMain = this.GARRERIAMain,
                    Requested_On = create_on,
                    Employee_Id = employee_id,
                    Department_Id = this.GARRERIAMain.CurrentOrganization.DepartmentName,
                    Doc_Category_Id = "LEAVE_OF_ABSENCE",
                    Doc_Id = doc_id,
                    Type_Time = Job_Tran_Employee_Approve.TYPE_TIME_NOW,
                    Receivers = null,
                    Note = "",
                    Status = Job_Tran_Status.APPROVED
                };
                ct_app.Add();
            });
        }

        /// <summary>
        /// Returns the employee's current organization from the scalar GET_ORG_NOW query. A null
        /// result gives an empty string, and a DBNull result also ends empty because its ToString
        /// is empty.
        /// </summary>
        public string GetOrgNow(string employee_id)
        {
            string sql = GARRERIA.Base.SQLTools.GetStrFTSSQLCommand(GARRERIA.Base.SQLTools.HRM_CHKTIME_SQLCOMMAND.GET_ORG_NOW);
            DbCommand cmd = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
            ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(cmd, Business_Partner.EMPLOYEE_ID, DbType.AnsiString, employee_id);
            object result = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.ExecuteScalar(cmd);
            if (result != null)
            {
                return result.ToString();
            }
            return string.Empty;
        }

        private string addCompare1()
        {
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                return " and prkey not in(@PrkeyList)" + Environment.NewLine;
            }
            return string.Empty;
        }

        private string addCompare2()
        {
            if (!string.IsNullOrEmpty(Status))
            {
                return " and status in (@Status)" + Environment.NewLine;
            }
            return string.Empty;
        }
        /// <summary>
        /// When Step_Employee_Id is set, adds an equality on the step's EMPLOYEE_ID column; the
        /// compared value is Action_Code, ACCEPT_NOW by default, passed through PopulateString.
        /// </summary>
        private string addStepEmployee(String Action_Code = Job_Tran_Config_Employee_Step.ACCEPT_NOW)
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                return Functions.BindParams("and ", Job_Tran_Config_Employee_Step.EMPLOYEE_ID, " = ", Functions.PopulateString(Action_Code) + "" + Environment.NewLine);
            }
            return string.Empty;
        }
        private string addStepEmployeeStepNo(String Action_Code = Job_Tran_Config_Employee_Step.ACCEPT_NOW)
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                // Same gate as addStepEmployee, but builds a nine-part BindParams list that also
                // carries the step-number attribute, the @step_no placeholder, the localized
                // STEP_NO check-script text and PAGING_NOT; here Action_Code goes in as given,
                // without PopulateString.
                String[] binds = new string[9];
                binds[0] = "and ";
                binds[1] = Job_Tran_Config_Employee_Step.EMPLOYEE_ID;
                binds[2] = " = ";
                binds[3] = Action_Code;
                binds[4] = ") p5";
                binds[5] = GARRERIAFunctionManage.ATTR;
                binds[6] = "@step_no";
                binds[7] = ((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).ResourceManager.GetLocalizedText(Base.ResourceType.CHECK_SCRIPT, Base.PropertiesName.STEP_NO);
                binds[8] = Functions.PAGING_NOT;
                return Functions.BindParams(binds) + "" + Environment.NewLine;
            }
            return string.Empty;
        }

        /// <summary>
        /// Sends the check-in/out notification only when Row is present, ACTIVE_MAIL_APPROVE_DOC is
        /// non-zero and the row's note names the TEMP_WELLCOME template; every other case returns
        /// silently. A failed read of either setting counts as 0.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            if (Row != null)
            {
                int ACTIVE_MAIL_APPROVE_DOC = 0;
                try
                {
                    ACTIVE_MAIL_APPROVE_DOC = EconConvert.ToInt(((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).SystemVars["ACTIVE_MAIL_APPROVE_DOC"]);
                }
                catch (Exception) { }
                if (ACTIVE_MAIL_APPROVE_DOC == 0)
                {
                    return;
                }
                string Note = Row[Base64Provider.NO_TE].ToString();
                // The note column serves as the template key here; any other value sends nothing.
                if (GARRERIAString.Equals(Note, Entities.TemplateEmail.TEMP_WELLCOME))
                {
                    TempHtml.TemplateHtm Content = new TempHtml.Rpt_Check_In_Out_Map(this.GARRERIAMain, Row[Base64Provider.NO_TE], RowTransfer);
                    int ACTIVE_EMAIL_SKIP_LOGIN = 0;
                    try
                    {
                        ACTIVE_EMAIL_SKIP_LOGIN = EconConvert.ToInt(((Base.Systems.GARRERIAMainBase)this.GARRERIAMain).SystemVars["ACTIVE_EMAIL_SKIP_LOGIN"]);
                    }
                    catch (Exception) { }
                    // Only an exact 1 sends the skip-login email; 0, any other value or a failed
                    // read uses the normal step email.
                    if (ACTIVE_EMAIL_SKIP_LOGIN == 1)
                    {
                        Job_Tran_Config_Employee_Step.SendEmailSkipLogin(this.GARRERIAMain, RowTransfer, Row, Content, TemplateId, DBNull.Value);
                    }
                    else
                    {
                        Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowTransfer, Row, Content, TemplateId, null, null, false);
                    }
                }
            }
        }
    }
}
