/*
 * Loads, creates, validates and emails employee feedback records that live in a DataTable inside
 * the inherited DataSet. Every query starts from the SQL prefix built by ComboFeedbackConditon,
 * which pairs each feedback status and type code with its localized name. LoadData then narrows by
 * sender, receiver and an optional date window, and each load path ends in LoadOtherDm, which adds
 * lookup tables only when they are absent. AddNew fills a draft row from the logged-in user, and
 * CheckBusinessRules rejects rows with no employee. Forward picks recipients from a cached
 * employees table and passes each one to ForwardTemplate to render and send a mail, and both
 * methods log failures instead of throwing them.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;


namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Mô tả dữ liệu thống kê về hr_employe_feedback
    /// </summary>
    public class Hr_Employee_Feedback : ObjectBase
    {
        public string Pr_key;
        public bool IsManage = false;
        /// <summary>
        /// 4 July 1776 is the "not set" marker for both ends of the date window. LoadData adds the
        /// date clause and the date parameters only when Start and End both differ from it. For
        /// example, a Start of 1 March with End left at the marker gives no date filter at all.
        /// </summary>
        public DateTime Start = new DateTime(1776, 7, 4), End = new DateTime(1776, 7, 4);
        /// <summary>
        /// When this is non-empty, LoadData adds a sender filter. Its value is always bound to the
        /// employee_id parameter, even when empty.
        /// </summary>
        public string employee_id = string.Empty;
        public string employee_name = string.Empty;
        public string feedback_content_reply = string.Empty;
        public string mng_feedback_id=string.Empty;
        /// <summary>
        /// When this is non-empty, LoadData adds a receiver filter. Like employee_id, it is bound
        /// as a parameter on every LoadData call.
        /// </summary>
        public string Employee_Receive_Id=string.Empty;
        public string Emp_Ans=string.Empty;
        /// <summary>
        /// With isempty true, no query runs and only the field list is built. Otherwise LoadData
        /// fills DataTable before LoadFields.
        /// </summary>
        public Hr_Employee_Feedback(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, StringTable.Get(629809))
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Hr_Employee_Feedback(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, StringTable.Get(629809), NoDanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Stores pr_key before any loading. Here the flag has the opposite sense to isempty: true
        /// means LoadData runs.
        /// </summary>
        public Hr_Employee_Feedback(GARRERIAMain ftsmain, bool isLoadDataFCM, bool NoDanhmuc, string pr_key)
            : base(ftsmain, StringTable.Get(629809), NoDanhmuc)
        {
            Pr_key = pr_key;
            if (isLoadDataFCM)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Khởi tạo đối tượng
        /// </summary>
        /// <param name="ftsmain">Kết nối tổng</param>
        /// <param name="condittion">Điều kiện dữ liệu</param>
        public Hr_Employee_Feedback(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, StringTable.Get(629809))
        {
            // Condittion is set before LoadData so that it is in place when the load runs, and
            // LoadFields comes last as in the other constructors.
            Condittion = condittion;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Load danh sách các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // A new list is built on each call, so calling this again replaces the field set
            // instead of appending to it.
            FieldCollection = new List<FieldInfo>();
            // feedback_id is the only field passed with true. It is also the column that LoadData
            // makes the DataTable's primary key.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "feedback_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "feedback_type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "feedback_content", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "feedback_start", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "feedback_end", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "feedback_status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "feedback_from", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "feedback_to", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "feedback_cc", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "feedback_content_reply", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656498), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656537), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656582), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7298), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656619), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656660), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656715), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(94610), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656774), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656821), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656868), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656895), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5656936), DbType.String, false));
            // The two listed columns are kept out of the field handling done by the base class.
            ExcludedFieldList = "employee_send_to,status_facility";
        }

        /// <summary>
        /// Returns the shared SQL prefix used by LoadEmptyData, LoadData and LoadDataByID. It is
        /// built as text, so each localized status or type name becomes part of the query string
        /// rather than a parameter.
        /// </summary>
        string ComboFeedbackConditon()
        {
            // Index 0 is the opening fragment. Then come eight groups of four: a code, the shared
            // fragment 718756, that code's localized name, and the next fragment. The groups are
            // five statuses (SENT to WITHDRAW) and three types. The last fragment of the eighth
            // group lands at index 32, which is why the array holds 33 entries.
            string[] dt = new string[33];
            dt[0] = StringTable.Get(5657293);
            dt[1] = FeedBack_Status.SENT;
            dt[2] = StringTable.Get(718756);
            dt[3] = FeedBack_Status.GetName(GARRERIAMain, FeedBack_Status.SENT);
            dt[4] = StringTable.Get(627729);
            dt[5] = FeedBack_Status.ANSWERED;
            dt[6] = StringTable.Get(718756);
            dt[7] = FeedBack_Status.GetName(GARRERIAMain, FeedBack_Status.ANSWERED);
            dt[8] = StringTable.Get(627729);
            dt[9] = FeedBack_Status.EMAILED;
            dt[10] = StringTable.Get(718756);
            dt[11] = FeedBack_Status.GetName(GARRERIAMain, FeedBack_Status.EMAILED);
            dt[12] = StringTable.Get(627729);
            dt[13] = FeedBack_Status.DRAFT;
            dt[14] = StringTable.Get(718756);
            dt[15] = FeedBack_Status.GetName(GARRERIAMain, FeedBack_Status.DRAFT);
            dt[16] = StringTable.Get(627729);
            dt[17] = FeedBack_Status.WITHDRAW;
            dt[18] = StringTable.Get(718756);
            dt[19] = FeedBack_Status.GetName(GARRERIAMain, FeedBack_Status.WITHDRAW);
            dt[20] = StringTable.Get(627891);
            dt[21] = FeedBack_Type.FEEDBACK;
            dt[22] = StringTable.Get(718756);
            dt[23] = FeedBack_Type.GetName(GARRERIAMain, FeedBack_Type.FEEDBACK);
            dt[24] = StringTable.Get(628371);
            dt[25] = FeedBack_Type.QUESTION;
            dt[26] = StringTable.Get(718756);
            dt[27] = FeedBack_Type.GetName(GARRERIAMain, FeedBack_Type.QUESTION);
            dt[28] = StringTable.Get(628371);
            dt[29] = FeedBack_Type.DIFFERENT;
            dt[30] = StringTable.Get(718756);
            dt[31] = FeedBack_Type.GetName(GARRERIAMain, FeedBack_Type.DIFFERENT);
            dt[32] = StringTable.Get(5657731);
            // string.Concat joins the array in index order, so reordering the entries changes the
            // SQL text itself.
            string SqlFeedbackCondition = string.Concat(dt);
            return SqlFeedbackCondition;
        }
        /// <summary>
        /// Khởi tạo đối tượng có dữ liệu rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
           
            // Appends one fragment to the shared prefix. No parameters are added, so the query
            // depends on no filter field.
            string query = string.Concat(ComboFeedbackConditon(), StringTable.Get(152183)); ;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Rows are cleared before LoadDataSet fills the table under TableName, so a reload
            // does not mix in old rows.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
            return;
        }

        /// <summary>
        /// Load dữ liệu
        /// </summary>
        public override void LoadData()
        {
            DbCommand cmd;
            // The query is built in order: prefix, then a fixed tail, then the optional receiver
            // and sender filters. Each filter is appended as text, while its value travels as a
            // parameter.
            string orderby = ComboFeedbackConditon() + StringTable.Get(5021);
            orderby += StringTable.Get(4208000);
            // The receiver clause, and its optional date range, are added only when a receiver id
            // is set. If employee_id is also set, the sender clause is appended after this one, so
            // both filters apply together.
            if (!string.IsNullOrEmpty(Employee_Receive_Id))
            {   
                orderby += StringTable.Get(5658755);
                // The date range text wraps the two formatted dates from Functions.ParseDate
                // between fixed fragments. The same two dates are also bound as parameters below.
                if (Start != new DateTime(1776, 7, 4) && End != new DateTime(1776, 7, 4))
                {
                    string[] dt = { orderby, StringTable.Get(5658993),
                            Functions.ParseDate(Start),
                            StringTable.Get(37289),
                            Functions.ParseDate(End),
                            StringTable.Get(5021)};
                    orderby = string.Concat(dt);
                }
            }
            // The sender clause mirrors the receiver block. If both ids and both dates are set,
            // the date text appears once for each clause, while the date parameters are added only
            // once.
            if (!string.IsNullOrEmpty(employee_id))
            {
                orderby +=  StringTable.Get(5659048);
                if (Start != new DateTime(1776, 7, 4) && End != new DateTime(1776, 7, 4))
                {
                    string[] gf = { orderby, StringTable.Get(5658993),
                            Functions.ParseDate(Start),
                            StringTable.Get(37289),
                            Functions.ParseDate(End),
                            StringTable.Get(5021)};
                    orderby = string.Concat(gf);
                }
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(orderby);
            // Both id parameters are added on every call, whether or not their clauses were
            // appended to the text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(5400145), DbType.String, Employee_Receive_Id);
            // The date parameters use the same both-ends-set test as the text, so they are bound
            // exactly when a date clause can be present.
            if (Start != new DateTime(1776, 7, 4) && End != new DateTime(1776, 7, 4))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(79346), DbType.DateTime, Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(79365), DbType.DateTime, End);
            }
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // LoadData makes feedback_id the primary key of the loaded table. LoadEmptyData and
            // LoadDataByID do not set one.
            DataTable.PrimaryKey = new DataColumn[1] { DataTable.Columns["feedback_id"] };
            LoadOtherDm();
            return;
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are added.
            if (NoDanhmuc) return;
            // Each check by table name keeps a lookup table from being loaded twice into the same
            // DataSet. This matters because DataSet.Tables.Add fails on a duplicate name. Four of
            // the tables come localized through TableManager.
            if (DataSet.Tables.IndexOf(StringTable.Get(31283)) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(31283), 
                                                                                                                        StringTable.Get(85163), 
                                                                                                                        StringTable.Get(37454));
            }
            // This uses the same string id that the constructors pass to the base class as the
            // table name.
            if (DataSet.Tables.IndexOf(StringTable.Get(629809)) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(629809), 
                                                                                                                        StringTable.Get(5553), 
                                                                                                                        StringTable.Get(13907));
            }
            if (DataSet.Tables.IndexOf(StringTable.Get(85069)) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(85069), 
                                                                                                                        StringTable.Get(5659119), 
                                                                                                                        StringTable.Get(37454));
            }
            if (DataSet.Tables.IndexOf(StringTable.Get(13236)) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(13236), 
                                                                                                                        StringTable.Get(151659), 
                                                                                                                        StringTable.Get(37454));
            }
            // The status and type tables are built in memory by FeedBack_Status and FeedBack_Type
            // rather than read through TableManager.
            if (DataSet.Tables.IndexOf(StringTable.Get(5659319)) < 0)
            {
                DataSet.Tables.Add(FeedBack_Status.GetDataTable(GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf(StringTable.Get(5659356)) < 0)
            {
                DataSet.Tables.Add(FeedBack_Type.GetDataTable(GARRERIAMain));
            }
        }

        /// <summary>
        /// Load dữ liệu theo khóa chính
        /// </summary>
        /// <param name="idvalue"></param>
        public override void LoadDataByID(object idvalue)
        {
            // Builds the query from the shared prefix and a condition on IdField. The value is
            // compared against a named parameter from BuildParameterName, not put into the text.
            string query = string.Concat(StringTable.Get(5021),
                                                                                   ComboFeedbackConditon(),
                                                                                   StringTable.Get(5659389),
                                                                                   IdField,
                                                                                   StringTable.Get(105576),
                                                                                   GARRERIAMain.BuildParameterName(IdField),
                                                                                   StringTable.Get(5021));
            // The old rows are cleared first, so after the load the table holds only the rows
            // returned for idvalue.
            if (DataTable != null) DataTable.Clear();

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The value is bound using IdFieldType from the base class, so idvalue must be
            // convertible to that type.
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
            return;
        }

        /// <summary>
        /// Tạo dòng dữ liệu mới
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // The new row takes its employee, name and organization from the current user session,
            // which gives CheckBusinessRules a non-empty employee_id by default.
            row["employee_id"] = GARRERIAMain.UserInfo.EmployeeId;
            row["employee_name"] = GARRERIAMain.UserInfo.UserName;
            row["organization_id"] = GARRERIAMain.UserInfo.OrganizationID;
            // The row starts with the DRAFT status code in one column and that status's localized
            // text in another. The text is looked up by a key made of a fixed prefix plus the
            // DRAFT code.
            row[StringTable.Get(7298)] = StringTable.Get(4473708);
            row[StringTable.Get(5656582)] = FeedBack_Status.DRAFT;
            row[StringTable.Get(5656895)] = GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(StringTable.Get(1497882), FeedBack_Status.DRAFT), StringTable.Get(11000));
            return row;
        }
        /// <summary>
        /// Kiểm tra thỏa mãn qui tắc nghiệp vụ
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first, and a failure there stops the loop below from running.
            base.CheckBusinessRules();
            int rowid = 1;
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading a column of a deleted DataRow throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Trim makes a whitespace-only id count as empty. The first such row throws
                    // and ends validation.
                    if (row["employee_id"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, StringTable.Get(5659410), TableName, "employee_id", rowid);
                    }
                }
                
            }
        }
        /// <summary>
        /// Thuc hien chuyen tiep
        /// </summary>
        /// <param name="row"></param>
        /// <param name="templateId"></param>
        /// <param name="employeelist"></param>
        public void Forward(DataRow row, string templateId, string employeelist = "")
        {

            string bcc = string.Empty;
            string cc = string.Empty;
            string to = string.Empty;
            DataRow[] fromrows = new DataRow[0];
            DataRow[] rows = new DataRow[0];
            try
            {
                TemplateHtm templateHtml;
                // The employees table is loaded only once per DataSet. A later call with a
                // different employeelist therefore reuses the rows from the first load.
                if (DataSet.Tables.IndexOf(StringTable.Get(2153115)) < 0)
                {
                    string par = StringTable.Get(4248222);
                    // When employeelist is given, Functions.PopulateString turns it into the text
                    // of an extra condition on the employee query.
                    if (!string.IsNullOrEmpty(employeelist))
                    {
                        par = string.Concat(par, StringTable.Get(4248392),
                                                                                                Functions.PopulateString(employeelist),
                                                                                                StringTable.Get(5021));
                    }
                    
                    DataTable employees = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.Get(2153115), 
                                                                                                                    string.Empty, string.Empty, 
                                                                                                                    par);
                }
                // One template object is built for this feedback_id and reused for every mail sent
                // below.
                templateHtml = new Rpt_Email_Hr_Employee_Feedback(GARRERIAMain, row["feedback_id"].ToString());
                #region Select return rows from table by condition
                // First known template id: the row's sender is matched in the employees table with
                // one filter, and its receiver with another. A matched sender is mailed with
                // templateId itself, and a matched receiver with a second template.
                if (templateId == StringTable.Get(5659451))
                {
                    if (row.Table.Columns.Contains("employee_id"))
                    {
                        // Select returns every match, but only the first match of each lookup is
                        // used.
                        fromrows = DataSet.Tables[StringTable.Get(2153115)]
                                          .Select(string.Format(
                                                                  StringTable.Get(4248454),
                                                                  row["employee_id"])
                                                 );
                    }
                    if (row.Table.Columns.Contains(StringTable.Get(5400145)))
                    {
                        rows = DataSet.Tables[StringTable.Get(2153115)]
                                       .Select(string.Format(
                                                                StringTable.Get(5659510),
                                                                row[StringTable.Get(5400145)])
                                );
                    }
                    cc = string.Empty;
                    bcc = string.Empty;
                    if (fromrows != null)
                    {
                        if (fromrows.Length > 0)
                        {
                            // The recipient string joins the matched employee's 94610 column, a
                            // separator and employee_name. Although the variable is named cc, it
                            // is passed as ForwardTemplate's to argument, and the empty bcc goes
                            // in as its cc.
                            cc = string.Concat(fromrows[0][StringTable.Get(94610)].ToString(), StringTable.Get(298275), fromrows[0]["employee_name"].ToString());
                            // build temlate sent mail 
                            ForwardTemplate(templateHtml, templateId, cc, bcc);
                        }
                    }
                    if (rows != null)
                    {
                        if (rows.Length > 0)
                        {
                            // cc is overwritten here, so the receiver's mail uses only the
                            // receiver's string. Both mails can be sent in one call.
                            cc = string.Concat(rows[0][StringTable.Get(94610)].ToString(), StringTable.Get(298275), rows[0]["employee_name"].ToString());
                            ForwardTemplate(templateHtml, StringTable.Get(5659551), cc, bcc);
                        }
                    }
                }

                else if (templateId == StringTable.Get(5659608))
                {
                    // Second known template id: the roles are swapped. The sender filter is
                    // applied to the receiver column and the receiver filter to employee_id, and
                    // two different templates are used.
                    if (row.Table.Columns.Contains(StringTable.Get(5400145)))
                    {
                        fromrows = DataSet.Tables[StringTable.Get(2153115)]
                                          .Select(string.Format(
                                                                    StringTable.Get(4248454), 
                                                                    row[StringTable.Get(5400145)]));
                    }
                    if (row.Table.Columns.Contains("employee_id"))
                    {
                        rows = DataSet.Tables[StringTable.Get(2153115)]
                                      .Select(string.Format(
                                                                StringTable.Get(5659510),
                                                                row["employee_id"]));
                    }
                    cc = string.Empty;
                    bcc = string.Empty;
                    if (fromrows != null)
                    {
                        if (fromrows.Length > 0)
                        {
                            cc = string.Concat(fromrows[0][StringTable.Get(94610)].ToString(), StringTable.Get(298275), fromrows[0]["employee_name"].ToString());
                            ForwardTemplate(templateHtml, StringTable.Get(5659647), cc, bcc);
                        }
                    }
                    if (rows != null)
                    {
                        if (rows.Length > 0)
                        {
                            cc = string.Concat(rows[0][StringTable.Get(94610)].ToString(), StringTable.Get(298275), rows[0]["employee_name"].ToString());
                            ForwardTemplate(templateHtml, StringTable.Get(5659702), cc, bcc);
                        }
                    }
                }
                #endregion
                else
                {
                    // A non-empty id that matches neither branch is rejected. An empty id is still
                    // passed on, and ForwardTemplate rejects it and logs it there.
                    if (!string.IsNullOrEmpty(templateId))
                    {
                        throw new Exception(StringTable.Get(4248562));
                    }
                    ForwardTemplate(templateHtml, templateId, cc, bcc);
                }
            }
            catch (Exception ex)
            {
                // Every error in Forward is caught and logged with the template id and the cc and
                // bcc values, so callers get no exception and no result.
                Error_Log.Logging(GARRERIAMain, StringTable.Get(94631), templateId,
                                  string.Concat(StringTable.Get(94634), cc, StringTable.Get(268477), 
                                                                       bcc, StringTable.Get(268504), to, StringTable.Get(94699), ex.Message));
            }

        }
        
        /// <summary>
        ///  Build template send mail
        /// </summary>
        /// <param name="tempHTML"></param>
        /// <param name="templateId"></param>
        /// <param name="to"></param>
        /// <param name="cc"></param>
        public void ForwardTemplate(TemplateHtm tempHTML, string templateId, string to, string cc)
        {
            string title = string.Empty;
            string body = string.Empty;
            try
            {
                // When this system variable is true, the method returns before any check, so
                // nothing is sent and nothing is logged.
                bool skipsend = ObjectAndString.ObjectToBool(GARRERIAMain.SystemVars[StringTable.Get(458409)]);
                if (skipsend)
                {
                    return;
                }
                // Both checks throw into the catch below, so an empty template id or recipient
                // ends up as a log entry rather than a caller error.
                if (string.IsNullOrEmpty(templateId))
                {
                    throw new Exception(StringTable.Get(4248562));
                }
                if (string.IsNullOrEmpty(to))
                {
                    throw new Exception(StringTable.Get(4248603));
                }
                // The title and body are bound from the template object's mDataSet, mtitle and
                // mContent after GetHtml is called with this template id.
                tempHTML.GetHtml(string.Empty, templateId);
                title = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                body = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);
                // The to value is passed to the constructor and also set as list_to, and cc
                // becomes list_cc.
                Sys_SendMail obj = new Sys_SendMail(GARRERIAMain, to, title, body)
                {
                    list_to = to,
                    list_cc = cc
                };
                // The boolean result of Send_Mail is stored but not checked, so a false result
                // produces no log entry. Only exceptions do.
                bool send = obj.Send_Mail(true);
            }
            catch (Exception ex)
            {
                // The log entry records the recipient, the cc, the title if it was already bound,
                // and the exception message. The exception is not rethrown.
                Error_Log.Logging(GARRERIAMain, StringTable.Get(94631), templateId,
                                                   string.Concat(StringTable.Get(94634), to,
                                                                                          StringTable.Get(268477), cc,
                                                                                          StringTable.Get(268504), title,
                                                                                          StringTable.Get(94699), ex.Message));

            }
        }
    }
}
