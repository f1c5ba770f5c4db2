/*
 * Fills HTML templates with values from a DataSet of named tables, and keeps a per-report
 * catalogue of column data types that decides how those values are formatted. LoadParameter first
 * builds a one-row TEMP table of system variables through GetVarList, GetParameter and
 * ListToDataTable. It then calls CreateTemplatesModelSource, which records every column of every
 * table then in mDataSet and adds the catalogue as the SYS_FORM_TYPE_FIELD table. SetParamNext can
 * later overwrite the VAR_LOAD_URL cell of TEMP with a link built from a JSON approval history.
 * GetHtml reads a stored template into mtitle and mContent, and bindSource or bindTitle pass
 * markup through HideText, BindTable and BindText in that order, each matching span snippets found
 * by AddCodeToList against the data.
 */
using System.Collections.Generic;
using HtmlAgilityPack;
using System.Data;
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using System.Data.Common;
using System.Linq;
using System.Web;
using GARRERIA.Base.Security;
using Newtonsoft.Json.Linq;
using System.Net;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class TemplateHtm : ObjectBase
    {
        /// <summary>
        /// Main object given to the constructor; bindTitle reads its setting through this field,
        /// while the other methods go through GARRERIAMain.
        /// </summary>
        [NonSerialized] private GARRERIAMain ftsmain;
        /// <summary>
        /// Holds the TEMP table added by LoadParameter, the SYS_FORM_TYPE_FIELD catalogue added by
        /// CreateTemplatesModelSource and whatever tables the caller adds; the bind methods take a
        /// DataSet argument, which can be this one.
        /// </summary>
        [NonSerialized()] public DataSet mDataSet;
        /// <summary>
        /// Name of the table whose single row supplies TABLE_DATA in SetParamNext when the passed
        /// row has none.
        /// </summary>
        public string mTableName;
        /// <summary>
        /// Key for the template configuration rows; when it is null CreateTemplatesModelSource
        /// returns at once, so no SYS_FORM_TYPE_FIELD catalogue is added.
        /// </summary>
        public string Report_File_Name;
        /// <summary>
        /// Template name set by GetHtml; it keeps its old value when the lookup finds no row.
        /// </summary>
        public string mtitle;
        public string mContent;

        /// <summary>
        /// Starts with an empty DataSet; the caller and LoadParameter add the tables later.
        /// </summary>
        public TemplateHtm(GARRERIAMain ftsmain, string tablename) : base(ftsmain, tablename)
        {
            this.ftsmain = ftsmain;
            mDataSet = new DataSet();
            mTableName = tablename;
        }

        /// <summary>
        /// Acts only when TEMP exists, has the named column and exactly one row, and the name is
        /// VAR_LOAD_URL; it then replaces that cell with either an encrypted next-step link or a
        /// link carrying the raw TEMP_LVL of the row.
        /// </summary>
        public virtual void SetParamNext(string paraname, DataRow rowtran, DataRow row, string employee_id_next)
        {
            if (mDataSet.Tables.Contains("TEMP"))
            {
                if (mDataSet.Tables["TEMP"].Columns.Contains(paraname))
                {
                    if (mDataSet.Tables["TEMP"].Rows.Count == 1)
                    {
                        if (paraname == "VAR_LOAD_URL")
                        {
                            string mpathurl = "";
                            try
                            {
                                // Trailing slashes are removed so appending "/?mdt=" gives one
                                // slash; if reading the setting throws, the base stays empty and
                                // the link becomes relative.
                                mpathurl = GARRERIAMain.SystemVars["URL_SERVER"].ToString().TrimEnd('/');
                            }
                            catch (Exception ex)
                            {
                            }

                            string table_data = string.Empty;
                            if (row.Table.Columns.Contains("TABLE_DATA"))
                            {
                                // The row's own TABLE_DATA wins; only when it is null or blank is
                                // the single row of mTableName tried, and that table must already
                                // be in mDataSet.
                                if (row["TABLE_DATA"] == DBNull.Value || row["TABLE_DATA"].ToString().Trim() == "")
                                {
                                    if (mDataSet.Tables[mTableName].Rows.Count == 1 && mDataSet.Tables[mTableName].Columns.Contains("TABLE_DATA"))
                                    {
                                        DataRow mrow = mDataSet.Tables[mTableName].Rows[0];
                                        if (mrow["TABLE_DATA"] != DBNull.Value && mrow["TABLE_DATA"].ToString().Trim() != "")
                                        {
                                            table_data = mrow["TABLE_DATA"].ToString().Trim();
                                        }
                                    }
                                }
                                else {
                                    table_data = row["TABLE_DATA"].ToString().Trim();
                                }
                            }

                            DataTable mtable = null;
                            try
                            {
                                // If parsing fails or yields nothing, mtable stays null and
                                // control reaches the plain level link at the end.
                                mtable = JsonConvert.DeserializeObject<DataTable>(table_data);
                            }
                            catch (Exception ex) { }

                            if (mtable != null)
                            {
                                if (mtable.Rows.Count > 0)
                                {
                                    int max = 0, teplv = 0;

                                    try
                                    {
                                        // teplv stays 0 when TEMP_LVL cannot be converted.
                                        teplv = Convert.ToInt32(row["TEMP_LVL"]);
                                    }
                                    catch (Exception ex) { }

                                    // The approval history must have a string JOB_TRAN_STATUS_ID
                                    // column for Field<string> to read it.
                                    var mQDuyet = mtable.AsEnumerable().Where(c => c.Field<string>("JOB_TRAN_STATUS_ID") == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED);
                                    if (mQDuyet.Count() > 0)
                                    {
                                        // max is the highest level among approved entries, or 0
                                        // when none is approved, in which case the next-step
                                        // search below is skipped.
                                        max = mQDuyet.Select(c => Convert.ToInt32(c["TEMP_LVL"])).Max();
                                    }

                                    DataRow[] mrowtrandtc = null;
                                    // The search targets level teplv + 1 for the given next
                                    // employee: with teplv 2 and max 3 it wants an APPROVED entry
                                    // at level 3, while with teplv 1 and max 3 it wants a CHECKED
                                    // entry at level 2.
                                    if (teplv < max)
                                    {
                                        if ((teplv + 1) == max)
                                        {
                                            mrowtrandtc = mtable.Select(string.Format("TEMP_LVL = {0} and JOB_TRAN_STATUS_ID = '{1}' and EMPLOYEE_ID_NEXT = '{2}'", teplv + 1, Job_Tran_Status.APPROVED, employee_id_next));
                                        }
                                        else {
                                            mrowtrandtc = mtable.Select(string.Format("TEMP_LVL = {0} and JOB_TRAN_STATUS_ID = '{1}' and EMPLOYEE_ID_NEXT = '{2}'", teplv + 1, Job_Tran_Status.CHECKED, employee_id_next));
                                        }
                                    }

                                    if (mrowtrandtc!=null) {
                                        if (mrowtrandtc.Length > 0)
                                        {

                                            // Key comes from rowtran, step, status and next
                                            // employee from the matched history entry, and
                                            // employee id and name from row.
                                            RequestModel mRequestModel = new RequestModel(null)
                                            {
                                                PR_KEY = rowtran["PR_KEY"].ToString(),
                                                STEP_ID = Convert.ToInt32(mrowtrandtc[0]["TEMP_LVL"]),
                                                JOB_TRAN_ID = row["JOB_TRAN_ID"].ToString(),
                                                JOB_TRAN_STATUS_ID = mrowtrandtc[0]["JOB_TRAN_STATUS_ID"].ToString(),
                                                EMPLOYEE_ID = row["EMPLOYEE_ID"].ToString(),
                                                EMPLOYEE_NAME = row["EMPLOYEE_NAME"].ToString(),
                                                EMPLOYEE_ID_NEXT = mrowtrandtc[0]["EMPLOYEE_ID_NEXT"].ToString(),
                                                NOTE = "",
                                            };
                                            // The model is serialized to JSON, encrypted, then
                                            // URL-encoded so the encrypted text can travel as the
                                            // mdt query value.
                                            string mpara = mpathurl + "/?mdt=" + HttpUtility.UrlEncode(Functions.Encrypt(JsonConvert.SerializeObject(mRequestModel)));
                                            mDataSet.Tables["TEMP"].Rows[0][paraname] = mpara;

                                            return;
                                        }
                                    }

                                    // When no history entry matches, the link falls back to the
                                    // row's raw TEMP_LVL.
                                    string mpara2 = mpathurl + "/?mdt=" + row["TEMP_LVL"].ToString();
                                    mDataSet.Tables["TEMP"].Rows[0][paraname] = mpara2;

                                    return;
                                }
                            }

                            // Same plain form when there is no history or it has no rows.
                            string mpath = mpathurl + "/?mdt=" + row["TEMP_LVL"].ToString();
                            mDataSet.Tables["TEMP"].Rows[0][paraname] = mpath; 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves one template variable name to text; any other name, VAR_LOAD_URL included,
        /// gives "" so that SetParamNext can fill it later.
        /// </summary>
        public virtual string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "VAR_CURRENT_TIME":
                    // The seven VAR_ names here are read straight from SystemVars and trimmed.
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim(); 

                case "VAR_SYSDATETIME":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();

                case "VAR_SYSDATE":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();

                case "VAR_MOBILE_NO":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();

                case "VAR_EMAIL":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();

                case "VAR_TITLE":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();

                case "VAR_LOGO":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();

                case "DATE_TIME":
                    {
                        // Builds three localized labels interleaved with today's day, month and
                        // year, separated by single spaces; day 5 and month 3 give "<label1> 5
                        // <label2> 3 <label3> " followed by the year.
                        string[] mdateTime = new string[11];
                        mdateTime[0] = GARRERIAMain.MsgManager.Localize("400008");
                        mdateTime[1] = " ";
                        mdateTime[2] = System.DateTime.Today.Day.ToString();
                        mdateTime[3] = " ";
                        mdateTime[4] = GARRERIAMain.MsgManager.Localize("400011");
                        mdateTime[5] = " ";
                        mdateTime[6] = System.DateTime.Today.Month.ToString();
                        mdateTime[7] = " ";
                        mdateTime[8] = GARRERIAMain.MsgManager.Localize("400014");
                        mdateTime[9] = " ";
                        mdateTime[10] = System.DateTime.Today.Year.ToString();
                        return string.Concat(mdateTime);
                    }

                case "DATETIME_YMD":
                    {
                        string[] mdateTime = new string[5];
                        // Needs a first row in the base DataTable whose CREATED_DATE parses with
                        // DateTime.Parse under the current culture; the result is day, month, year
                        // separated by spaces, with no labels.
                        mdateTime[0] = System.DateTime.Parse(base.DataTable.Rows[0]["CREATED_DATE"].ToString()).Day.ToString();
                        mdateTime[1] = " ";
                        mdateTime[2] = System.DateTime.Parse(base.DataTable.Rows[0]["CREATED_DATE"].ToString()).Month.ToString();
                        mdateTime[3] = " ";
                        mdateTime[4] = System.DateTime.Parse(base.DataTable.Rows[0]["CREATED_DATE"].ToString()).Year.ToString();
                        return string.Concat(mdateTime);
                    }

                default:
                    return "";
            }
        }

        public virtual List<string> GetVarList()
        {
            // The order here becomes the column order of TEMP; an override that adds names must
            // also handle them in GetParameter, or their cells get "".
            return new List<string>(new string[] { "VAR_CURRENT_TIME", "VAR_SYSDATETIME", "VAR_SYSDATE", "VAR_MOBILE_NO", "VAR_LOGO", "VAR_EMAIL", "VAR_TITLE", "DATETIME_YMD", "VAR_LOAD_URL", "DATE_TIME" });
        }

        public virtual void LoadParameter()
        {
            // TEMP must be in mDataSet before CreateTemplatesModelSource runs so its columns are
            // catalogued; tables added afterwards are not, and a second call makes Tables.Add
            // throw because TEMP already exists.
            DataTable mData = new DataTable();
            List<string> Lstfieldnamedataset = GetVarList();
            mData = this.ListToDataTable(Lstfieldnamedataset, "TEMP"); //Tableteamp
            mDataSet.Tables.Add(mData);

            CreateTemplatesModelSource(Report_File_Name);
        }

        public virtual DataTable ListToDataTable(List<string> data, string tablename)
        {
            DataTable dt = new DataTable();
            DbCommand cmd;
            // Field names returned by this procedure are the ones given string columns below.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand("USP_SYS_FIELDS_STATUS_R_BYWEB");
            DataTable mtableSYS_FIELDS_STATUSs = GARRERIAMain.DbMain.LoadDataTable(cmd, "CMD");

            if (tablename != "")
            {
                dt.TableName = tablename;
            }
            for (int i = 0; i < data.Count; i++)
            {
                if (mtableSYS_FIELDS_STATUSs.Select(string.Format("{0} = '{1}'", "COLUMN_NAME", data[i])).Length != 0)
                {
                    DataColumn auto = dt.Columns.Add(data[i], typeof(System.String));
                }
                else
                {
                    // Any other variable gets a column of the .NET type of its SystemVars value; a
                    // DateTime value gives a DateTime column, which CreateTemplatesModelSource
                    // then catalogues with the empty type code.
                    DataColumn auto = dt.Columns.Add(data[i], GARRERIAMain.SystemVars[data[i]].GetType());
                }
            }

            // The table always has exactly one row, filled by GetParameter for every name.
            DataRow _r = dt.NewRow();

            for (int j = 0; j < data.Count; j++)
            {
                string paraname = data[j];
                _r[paraname] = GetParameter(data[j]);
            }

            dt.Rows.Add(_r);
            return dt;
        }

        public void GetHtml(string Key, string Template_Id)
        {
            // Each supplied argument appends its condition to the command text and adds a matching
            // parameter, so names and parameters stay paired; with both blank the text is
            // unchanged and no parameter is added.
            string cmd_StaStr = UtilityData.SYS.USP_SYS_TEMPLATES_HISOTRY_R_BYWEB;
            if (string.IsNullOrEmpty(Key) == false)
                if (Key != null)
                    cmd_StaStr = cmd_StaStr + " KEY_ID = @KEY_ID";

            if (string.IsNullOrEmpty(Template_Id) == false)
                if (Template_Id != null)
                    cmd_StaStr = cmd_StaStr + " TEMPLATE_ID = @TEMPLATE_ID";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_StaStr);
            if (string.IsNullOrEmpty(Key) == false)
                AddTextParameter(cmd, "@KEY_ID", Key);
            if (string.IsNullOrEmpty(Template_Id) == false)
                AddTextParameter(cmd, "@TEMPLATE_ID", Template_Id);

            DataTable _dtb = GARRERIAMain.DbMain.LoadDataTable(cmd, "GETHTML_TABLE");
            if (_dtb.Rows.Count >= 1)
            {
                mtitle = Uri.UnescapeDataString(_dtb.Rows[0]["TEMPLATE_NAME"].ToString()); //lay tieu de
                // The content is unescaped twice, so "%2520" becomes "%20" and then a space.
                mContent = Uri.UnescapeDataString(Uri.UnescapeDataString(_dtb.Rows[0]["CONTENT"].ToString())); //lay noi dung
            }
        }

        /// <summary>
        /// Uses cmd.CreateParameter so the parameter matches the command's provider; no DbType is
        /// set, so the provider infers it from the string value.
        /// </summary>
        private static void AddTextParameter(DbCommand cmd, string name, string value)
        {
            DbParameter mparam = cmd.CreateParameter();
            mparam.ParameterName = name;
            mparam.Value = value;
            cmd.Parameters.Add(mparam);
        }

        /// <summary>
        /// Runs the same three steps as bindSource, then decodes entities, reparses the markup and
        /// returns either the markup or only its text.
        /// </summary>
        public string bindTitle(DataSet mdata, string strHtml)
        {
            string washtmldecode = string.Empty;
            try
            {
                // A missing setting leaves the string empty, which selects the plain-text result.
                washtmldecode = ftsmain.SystemVars["WAS_HTML_DECODE"].ToString();
            }
            catch (Exception ex) { }

            strHtml = HideText(mdata, strHtml);
            strHtml = BindTable(mdata, strHtml);
            strHtml = BindText(mdata, strHtml);

            // Decoding before parsing turns encoded markup such as "&lt;b&gt;" into real tags, so
            // InnerText strips them as well.
            HtmlAgilityPack.HtmlDocument doc3 = Loadhtml(System.Net.WebUtility.HtmlDecode(strHtml));
            
            if (!string.IsNullOrEmpty(washtmldecode))
            {
                if (!string.IsNullOrWhiteSpace(washtmldecode))
                {
                    // Any non-blank WAS_HTML_DECODE value returns markup instead of text.
                    return doc3.DocumentNode.InnerHtml;
                }
            }
            string mstrResults = doc3.DocumentNode.InnerText;
            // Leading and trailing CR, LF and spaces are removed from the text result.
            return mstrResults.Trim('\r', '\n', ' ');
        }

        /// <summary>
        /// Order matters: HideText drops elements before table rows are repeated, and BindTable
        /// fills the spans inside repeated blocks before BindText fills the remaining spans from
        /// row 0.
        /// </summary>
        public string bindSource(DataSet mdata, string strHtml)
        {
            strHtml = HideText(mdata, strHtml);
            strHtml = BindTable(mdata, strHtml);
            strHtml = BindText(mdata, strHtml);
            return strHtml;
        }

        /// <summary>
        /// The third argument is used as a numeric format string: for DB_DOUBLE, 1234.5 with "N2"
        /// gives "1,234.50" under an English culture; other type codes ignore it and use plain
        /// ToString.
        /// </summary>
        public string getToString(object mstr, string type, string culture)
        {
            if (type == GARRERIA.Global.GARRERIADatasetTypeGlobal.DB_DOUBLE)
            {
                return (Convert.ToDouble(mstr)).ToString(culture);
            }
            else if (type == GARRERIA.Global.GARRERIADatasetTypeGlobal.DB_INT64)
            {
                return (Convert.ToInt64(mstr)).ToString(culture);
            }
            else
            {
                return mstr.ToString();
            }
        }

        //An noi dung
        public string HideText(DataSet mdata, string strHtml)
        {
            HtmlAgilityPack.HtmlDocument doc3 = Loadhtml(strHtml);
            // strHtml is replaced with the parser's output so that the OuterHtml of each found
            // element matches the text being edited.
            strHtml = doc3.DocumentNode.OuterHtml;
            // Only elements whose style attribute contains the DISPLAY value are candidates for
            // removal.
            var mtable1 = doc3.DocumentNode.Descendants().Where(c => c.Attributes.Contains("style")
                        && (c.Attributes["style"].Value.Contains(GARRERIAHtmlGlobal.DISPLAY))).ToList();

            // An element stays only while each span resolves to a non-empty value in row 0; the
            // first span that is empty or cannot be resolved removes the element and ends its
            // checks, and an element without spans is kept. With two spans holding "A" and "", the
            // element is removed.
            for (int i = 0; i < mtable1.Count; i++)
            {
                string mtablehide = mtable1[i].OuterHtml;
                List<string> HtmlTemplates = AddCodeToList(mtablehide);
                foreach (var item in HtmlTemplates)
                {
                    HtmlAgilityPack.HtmlDocument doc1 = Loadhtml(item);
                    // The first span in the snippet carries the binding attributes.
                    HtmlNode spantag = doc1.DocumentNode.Descendants(GARRERIAHtmlGlobal.SPAN).First();

                    string mtablename = getAttribute(spantag, GARRERIAHtmlGlobal.DATA_GARRERIA_TABLENAME) /*Tablename*/;
                    string mcolumnname = getAttribute(spantag, GARRERIAHtmlGlobal.DATA_GARRERIA_COLUMNNAME) /*Columnname*/;
                    
                    if (mtablename != null && mcolumnname != null)
                    {
                        if (mdata.Tables.Contains(mtablename)) 
                        {
                            if (mdata.Tables[mtablename].Rows.Count > 0)
                            {
                                if (mdata.Tables[mtablename].Rows[0][mcolumnname].ToString() != "")
                                {
                                    // A non-empty value means this span passes, so the next span
                                    // is checked.
                                    continue;
                                }
                                if (strHtml.Contains(mtablehide))
                                {
                                    strHtml = strHtml.Replace(mtablehide, "");
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Spans with a missing attribute, table or rows also remove the element;
                    // Replace drops every identical copy of it.
                    if (strHtml.Contains(mtablehide))
                    {
                        strHtml = strHtml.Replace(mtablehide, "");
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return strHtml;
        }

        //Lay noi dung table
        public string BindTable(DataSet mdata, string strHtml)
        {
            HtmlAgilityPack.HtmlDocument doc1 = Loadhtml(strHtml);
            // Elements carrying the FTSTABLENAME attribute are repeating blocks, while the table
            // name is read from the DATA_GARRERIA_TABLENAME attribute.
            var mtable = doc1.DocumentNode.Descendants().Where(c => c.Attributes
                        .Contains(GARRERIAHtmlGlobal.FTSTABLENAME)).ToList();
            for (int i = 0; i < mtable.Count; i++)
            {
                string mtablename = getAttribute(mtable[i], GARRERIAHtmlGlobal.DATA_GARRERIA_TABLENAME); //Tablename
                string mtablehtml = mtable[i].OuterHtml;

                // The span snippets of the block are found once and reused for every data row.
                List<string> HtmlTemplates = AddCodeToList(mtablehtml);

                if (mtablename != null && mdata.Tables.Contains(mtablename) && mdata.Tables[mtablename].Rows.Count > 0)
                {
                    string mbind = "";
                    // Each row yields one copy of the block with its spans filled, and the copies
                    // are joined, so three rows give three blocks in row order.
                    foreach (DataRow item in mdata.Tables[mtablename].Rows)
                    {
                        string mtempbind = mtablehtml;
                        foreach (var item2 in HtmlTemplates)
                        {
                            HtmlAgilityPack.HtmlDocument doc2 = Loadhtml(item2);
                            HtmlNode spantag = doc2.DocumentNode.Descendants(GARRERIAHtmlGlobal.SPAN).First();

                            string tablename = getAttribute(spantag, GARRERIAHtmlGlobal.DATA_GARRERIA_TABLENAME);
                            string columnname = getAttribute(spantag, GARRERIAHtmlGlobal.DATA_GARRERIA_COLUMNNAME);
                            string mformat = getAttribute(spantag, GARRERIAHtmlGlobal.DATA_GARRERIA_FORMAT);
                            
                            if (mformat != null && mformat != "")
                            {
                                // Needs the SYS_FORM_TYPE_FIELD table in mdata; SingleOrDefault
                                // throws if it holds two rows for the same table and column, while
                                // no matching row gives an empty type and thus plain ToString.
                                DataRow drWithColumnExists = mdata.Tables[GARRERIADatasetGlobal.SYS_FORM_TYPE_FIELD].AsEnumerable().SingleOrDefault(r => r.Field<string>(GARRERIADatasetGlobal.TABLE_NAME) == tablename && r.Field<string>(GARRERIADatasetGlobal.COLUMN_NAME) == columnname);

                                string mtype = drWithColumnExists != null && drWithColumnExists[GARRERIADatasetGlobal.DATA_TYPE] != null ? drWithColumnExists[GARRERIADatasetGlobal.DATA_TYPE].ToString() : GARRERIAHtmlGlobal.EMPTYSTRING;

                                mtempbind = mtempbind.Replace(item2, getToString(item[columnname], mtype, mformat));
                            }
                            else
                            {
                                // Unformatted values use ToString, so a DBNull value becomes "".
                                mtempbind = mtempbind.Replace(item2, item[columnname] == null ? "" : item[columnname].ToString());
                            }
                        }
                        mbind += mtempbind;
                    }
                    // Replace swaps every identical copy of the block in the markup.
                    strHtml = strHtml.Replace(mtablehtml, mbind);
                }
                else
                {
                    // A missing or empty table leaves one copy of the block with each span
                    // replaced by TABLE_EMPTY_DETAIL.
                    if (mdata.Tables.Contains(mtablename) == false || mdata.Tables[mtablename].Rows.Count == 0)
                    {
                        string mbind = "";
                        #region
                        string mtempbind = mtablehtml;
                        foreach (var item2 in HtmlTemplates)
                        {
                            mtempbind = mtempbind.Replace(item2, GARRERIAHtmlGlobal.TABLE_EMPTY_DETAIL);
                        }
                        mbind += mtempbind;
                        #endregion
                        strHtml = strHtml.Replace(mtablehtml, mbind);
                    }
                }
            }
            return strHtml;
        }

        public string BindText(DataSet mdata, string strHtml)
        {
            // Spans anywhere in the markup are filled from row 0 of their table; spans whose table
            // is missing or empty are left in place unchanged.
            List<string> HtmlTemplates = AddCodeToList(strHtml);
            foreach (var item2 in HtmlTemplates)
            {
                HtmlAgilityPack.HtmlDocument doc2 = Loadhtml(item2);
                HtmlNode spantag = doc2.DocumentNode.Descendants(GARRERIAHtmlGlobal.SPAN).First();

                string tablename = getAttribute(spantag, GARRERIAHtmlGlobal.DATA_GARRERIA_TABLENAME);
                string columnname = getAttribute(spantag, GARRERIAHtmlGlobal.DATA_GARRERIA_COLUMNNAME);
                string mformat = getAttribute(spantag, GARRERIAHtmlGlobal.DATA_GARRERIA_FORMAT);

                if (tablename != null && columnname != null)
                {
                    if (mdata.Tables.Contains(tablename)) 
                    {
                        if (mdata.Tables[tablename].Rows.Count > 0) 
                        {
                            DataRow mrow = mdata.Tables[tablename].Rows[0];

                            if (mformat != null && mformat != "")
                            {
                                DataRow drWithColumnExists = mdata.Tables[GARRERIADatasetGlobal.SYS_FORM_TYPE_FIELD].AsEnumerable().SingleOrDefault(r => r.Field<string>(GARRERIADatasetGlobal.TABLE_NAME) == tablename && r.Field<string>(GARRERIADatasetGlobal.COLUMN_NAME) == columnname);

                                string mtype = drWithColumnExists != null && drWithColumnExists[GARRERIADatasetGlobal.DATA_TYPE] != null ? drWithColumnExists[GARRERIADatasetGlobal.DATA_TYPE].ToString() : GARRERIAHtmlGlobal.EMPTYSTRING;

                                string mString = getToString(mrow[columnname], mtype, mformat);
                                // When the formatted text equals XI_NG or XI_NG_TEXT, the span is
                                // replaced by its own inner text instead.
                                strHtml = strHtml.Replace(item2, mString != null && mString != GARRERIAHtmlGlobal.XI_NG && mString != GARRERIAHtmlGlobal.XI_NG_TEXT ? mString : spantag.InnerText);
                            }
                            else
                            {
                                // Without a format, a missing column or empty value also falls
                                // back to the span's inner text.
                                strHtml = strHtml.Replace(item2, mrow.Table.Columns.Contains(columnname) && mrow[columnname] != null && mrow[columnname].ToString() != "" ? mrow[columnname].ToString() : spantag.InnerText);
                            }
                        }
                    }
                }
            }
            return strHtml;
        }

        /// <summary>
        /// Returns each snippet running from an opening span marker to 8 characters past the first
        /// closing marker after it, in document order; markup without an opening marker gives an
        /// empty list.
        /// </summary>
        public List<string> AddCodeToList(string mString)
        {
            List<string> RetVule = new List<string>();

            if (mString.IndexOf(GARRERIAHtmlGlobal.SPAN_OPEN) == -1)
            {
                return RetVule;
            }

            // The length is the closing marker's index plus 8 minus the opening index, so the
            // snippet ends at the first closing marker even when spans are nested.
            string str = mString.Substring(mString.IndexOf(GARRERIAHtmlGlobal.SPAN_OPEN), mString.IndexOf(GARRERIAHtmlGlobal.SPAN_CLOSE) + 8 - mString.IndexOf(GARRERIAHtmlGlobal.SPAN_OPEN));
            if ("" != str)
            {
                RetVule.Add(str);
            }

            int Seachlen = mString.LastIndexOf(GARRERIAHtmlGlobal.SPAN_OPEN);
            int vitrifirst = mString.IndexOf(GARRERIAHtmlGlobal.SPAN_OPEN);
            // Each pass moves to the next opening marker and stops once the last one has been
            // taken, so three openings give three snippets, identical ones included.
            while (Seachlen > vitrifirst)
            {
                vitrifirst = mString.IndexOf(GARRERIAHtmlGlobal.SPAN_OPEN, vitrifirst + 1);
                string code = mString.Substring(mString.IndexOf(GARRERIAHtmlGlobal.SPAN_OPEN, vitrifirst), mString.IndexOf(GARRERIAHtmlGlobal.SPAN_CLOSE, vitrifirst) + 8 - mString.IndexOf(GARRERIAHtmlGlobal.SPAN_OPEN, vitrifirst));
                if ("" != code)
                {
                    RetVule.Add(code);
                }
            }
            return RetVule;
        }

        private HtmlAgilityPack.HtmlDocument Loadhtml(string strHtml)
        {
            HtmlAgilityPack.HtmlDocument doc3 = new HtmlAgilityPack.HtmlDocument();
            doc3.LoadHtml(strHtml);
            return doc3;
        }

        /// <summary>
        /// Returns null when the attribute is absent, which the callers test to skip spans without
        /// a binding.
        /// </summary>
        private string getAttribute(HtmlAgilityPack.HtmlNode node, string attributeName)
        {
            if (node.Attributes[attributeName] != null)
            {
                return node.Attributes[attributeName].Value;
            }
            return null;
        }

        public void CreateTemplatesModelSource(string Report_File_Name)
        {
            if (Report_File_Name == null)
            {
                return;
            }

            Sys_Templates_Config_Web mConfig = new Sys_Templates_Config_Web(GARRERIAMain);
            // Apostrophes are doubled so a file name containing one stays a literal inside the
            // filter.
            mConfig.Condittion = GARRERIADatasetGlobal.GRID_REPORT_FILE_NAME + " = '" + Report_File_Name.Replace("'", "''") + "'";
            mConfig.LoadData();

            DataTable mTableType = new DataTable();
            foreach (DataTable dtb in mDataSet.Tables)
            {
                foreach (DataColumn col in dtb.Columns)
                {
                    string mdatatype = "";
                    // Column types map to type codes: string or Char gives DB_STRING, Double gives
                    // DB_DOUBLE, the listed integer types give DB_INT64, and anything else, such
                    // as Decimal, gives the empty code.
                    if (col.DataType == typeof(string) || col.DataType == typeof(Char))
                        mdatatype = GARRERIADatasetTypeGlobal.DB_STRING;
                    else if (col.DataType == typeof(Double))
                        mdatatype = GARRERIADatasetTypeGlobal.DB_DOUBLE;
                    else if (col.DataType == typeof(Int16) || col.DataType == typeof(Int32) || col.DataType == typeof(Int64) || col.DataType == typeof(UInt16))
                        mdatatype = GARRERIADatasetTypeGlobal.DB_INT64;
                    else
                        mdatatype = GARRERIAHtmlGlobal.EMPTYSTRING;

                    // Table and column names are upper-cased both here and when stored, so the
                    // span attributes read by BindText must use upper case to find the catalogue
                    // row.
                    DataRow[] mrows = mConfig.DataTable.Select(GARRERIADatasetGlobal.COLUMN_NAME + " = '" + col.ColumnName.ToUpper() + "' and " + GARRERIADatasetGlobal.TABLE_NAME + " = '" + dtb.TableName.ToUpper() + "'");

                    if (mrows.Length == 0)
                    {
                        // A column seen for the first time gets a row with a caption from SetTitle
                        // and GRID_TRANS_METHOD 1.
                        DataRow newCustomerRow = mConfig.AddNew();
                        newCustomerRow[GARRERIADatasetGlobal.GRID_REPORT_FILE_NAME] = Report_File_Name;
                        newCustomerRow[GARRERIADatasetGlobal.TABLE_NAME] = dtb.TableName.ToUpper();
                        newCustomerRow[GARRERIADatasetGlobal.COLUMN_NAME] = col.ColumnName.ToUpper();
                        newCustomerRow[GARRERIADatasetGlobal.GRID_CAPTION] = SetTitle(col.ColumnName);
                        newCustomerRow[GARRERIADatasetGlobal.DATA_TYPE] = mdatatype;
                        newCustomerRow[GARRERIADatasetGlobal.GRID_TRANS_METHOD] = 1;
                    }
                    else
                    {
                        // For a known column only DATA_TYPE is refreshed, and only when it differs
                        // ignoring case.
                        if (mdatatype.ToUpper() != mrows[0][GARRERIADatasetGlobal.DATA_TYPE].ToString().ToUpper())
                            mrows[0][GARRERIADatasetGlobal.DATA_TYPE] = mdatatype;
                    }
                }
            }

            // Saved with data logging switched off on both the config and the shared main object.
            mConfig.IsDataLog = false;
            mConfig.GARRERIAMain.IsSaveLogData = false;
            mConfig.UpdateData();

            // A sorted copy named SYS_FORM_TYPE_FIELD is added to mDataSet; a second call would
            // add a table with that name again, which Tables.Add rejects.
            mTableType = mConfig.DataTable.Copy();
            mTableType.DefaultView.Sort = GARRERIADatasetGlobal.GRID_TABLE_NAME;
            mTableType = mTableType.DefaultView.ToTable(false);
            mTableType.TableName = GARRERIADatasetGlobal.SYS_FORM_TYPE_FIELD;
            mDataSet.Tables.Add(mTableType);
        }

        /// <summary>
        /// Names of three characters or fewer give "". Otherwise the lowered name, after the
        /// STRTITLE replacement, is split on '_' and the segments at even positions are kept,
        /// capitalised and each followed by a space, so segments a, b, c give "A C ".
        /// </summary>
        public static string SetTitle(string ColumnName)
        {
            string mRetVal = string.Empty;
            if (ColumnName.Length > 3)
            {
                ColumnName = ColumnName.ToLower().Replace(GARRERIADatasetGlobal.STRTITLE, " ");
                string[] noidung = ColumnName.Split('_');
                for (int i = 0; i < noidung.Length; i += 2)
                {
                    mRetVal += char.ToUpper(noidung[i][0]).ToString() + noidung[i].Substring(1) + " ";
                }
            }
            return mRetVal;
        }

        /// <summary>
        /// The markup goes through the HTML parser before being written to the file as UTF-8.
        /// </summary>
        public void ToHtml(string html, string fileName)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            doc.Save(fileName, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Sets the function field to the MIRORIA_NOT_PERMISSION value.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }
}
