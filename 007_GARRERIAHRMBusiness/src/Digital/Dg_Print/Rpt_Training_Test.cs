/*
 * Builds a printable training-test report. Each constructor creates an empty DataSet and runs
 * LoadData, which reads one D_TRAINING row (by key, or the newest when no key is given) and that
 * training's test questions. It folds the questions into two markup strings stored on the training
 * row, then adds the table to the DataSet. SetDataSource binds the report to that table.
 * GetParameter answers the named values listed by GetPrarameterList, from system variables or the
 * loaded row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using DevExpress.XtraPrinting;
using DevExpress.Export;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Question;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.Parameters;
using System.Collections;

namespace GARRERIA.HRMBusiness.Digital.Dg_Print {
    public class Rpt_Training_Test : TransactionOutput {
		#region Private members
		/// <summary>
		/// Training key that selects the row. LoadData overwrites it with the loaded row's "Key"
		/// value, so the test query uses the key of the row actually found.
		/// </summary>
		private object pr_key;
		private DataSet pmData;
		/// <summary>
		/// Shared by both queries in LoadData; each query replaces it with a new command.
		/// </summary>
		private DbCommand command;
        /// <summary>
        /// Set only by the second constructor, which leaves pr_key null so LoadData takes the
        /// newest training.
        /// </summary>
        private bool distinct;
        private IContainer components = null;
		#endregion

		#region Constructors & DataSource
		public Rpt_Training_Test() {
            InitializeComponent();
        }

		public Rpt_Training_Test(GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key) 
			: base(garreriaMain, null, null, "D_GESTURES", filename,numberblank) {
			// pr_key must be set before LoadData, because LoadData chooses between the keyed query
			// and the newest-first query by its value.
			this.pr_key = pr_key;
			pmData = new DataSet();
			InitializeComponent();
			// LoadData must run before SetDataSource, because the binding names a table that
			// LoadData adds to pmData.
			LoadData(pmData.Tables[tablename]);
			SetDataSource();
			SetParameter();
		}

        public Rpt_Training_Test(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "D_GESTURES", filename, numberblank) {
            this.distinct = distinct;
            pmData = new DataSet();
            InitializeComponent();
            LoadData(pmData.Tables[tablename]);
            SetDataSource();
            SetParameter();
        }
        public string mOrganizationFilter= "";
        public void LoadData(DataTable data) {
            string s = string.Empty;
            DataTable dt = null;
            DataRow dr = null;
            // A null key or a key whose text is empty both fall to the unfiltered query ordered by
            // P_CREATE_DATE descending. Only its first row is used, so this picks the most
            // recently created training.
            if (pr_key != null && !string.IsNullOrEmpty(pr_key.ToString())) {
                s = "Select b.*, e.P_FULL_ADDRESS as Print_Place, e.P_FULL_ADDRESS as COM_Address,e.P_Telephone as COM_Telephone,e.P_Name as COM_Name,dbo.FTM_GET_HRM_CURRENT_TIME() as HRMCreateDate,dbo.FTM_GET_HRM_CURRENT_TIME() as HRMModifyDate,d.P_NAME as EXAM_PLACE from D_TRAINING b inner join Hs_Profiles a on b.P_CREATE_BY = a.P_KEY inner join hs_organization c on a.P_ORGANIZATION_KEY = c.P_KEY left join Hs_Organization e on e.P_TYPE = 4 left join D_TRAINING_EXAM_PLACE d on d.P_KEY = b.P_EXAM_PLACE_KEY where b.P_KEY = @pKey";
                command = GARRERIAMain.DbMain.GetSqlStringCommand(s);
                GARRERIAMain.DbMain.AddInParameter(command, PARAM.PKEY, DbType.String, pr_key);
                dt = GARRERIAMain.DbMain.LoadDataTable(command, tablename);
            } 
            else {
                s = "Select b.*, e.P_FULL_ADDRESS as Print_Place, e.P_FULL_ADDRESS as COM_Address,e.P_Telephone as COM_Telephone,e.P_Name as COM_Name,dbo.FTM_GET_HRM_CURRENT_TIME() as HRMCreateDate,dbo.FTM_GET_HRM_CURRENT_TIME() as HRMModifyDate,d.P_NAME as EXAM_PLACE from D_TRAINING b inner join Hs_Profiles a on b.P_CREATE_BY = a.P_KEY inner join hs_organization c on a.P_ORGANIZATION_KEY = c.P_KEY left join Hs_Organization e on e.P_TYPE = 4 left join D_TRAINING_EXAM_PLACE d on d.P_KEY = b.P_EXAM_PLACE_KEY order by b.P_CREATE_DATE desc";
                command = GARRERIAMain.DbMain.GetSqlStringCommand(s);
                dt = GARRERIAMain.DbMain.LoadDataTable(command, tablename);
            }
            // With no rows, dr stays null and pr_key keeps its earlier value, so the test query
            // below still runs with that value.
            if (dt.Rows.Count > 0) {
                dr = dt.Rows[0];
                pr_key = dr["Key"].ToString();
            }
            // Questions are matched to test rows by equal content and note text. The left join
            // keeps only answers flagged correct, so a question with no correct answer still gives
            // a row with null rating columns.
            s = "Select a.D_CONTENT as P_CONTENT_TEST,a.D_NOTE as P_NOTE_SCORE,a.D_QUESTION_TYPE,d.P_RATING_TEST,d.P_RATING_TEST_NUM from D_TRAINING_TEST a inner join D_TRAINING b on a.P_TRAINING_KEY = b.P_KEY inner join D_QUESTION c on a.D_CONTENT = c.D_CONTENT and a.D_NOTE = c.D_NOTE left join D_ANSWER d on c.D_KEY = d.P_QUESTION_KEY and d.P_SIGN_IS_CORRECT = 1 where a.P_TRAINING_KEY = @PCODE";
            command = GARRERIAMain.DbMain.GetSqlStringCommand(s);
            GARRERIAMain.DbMain.AddInParameter(command, "pCode", DbType.String, pr_key);
            DataTable dtable = GARRERIAMain.DbMain.LoadDataTable(command, "D_TRAINING_TEST");
            string ratingTest = string.Empty, dtQes = string.Empty;
            foreach (DataRow dtrow in dtable.Rows) {
                decimal SCORE_EXAM = Convert.ToDecimal(dtrow["SCORE_EXAM"].ToString());
                // Rows of type RW go into ratingTest through CheckTable. All other rows go into
                // dtQes, each as its own table block.
                if (sUtils.IsCompare(dtrow["D_QUESTION_TYPE"].ToString(), Dm_Question_Type.RW)) {
                    ratingTest = sUtils.Concat(ratingTest, this.CheckTable(Utils.Rounding(SCORE_EXAM), dtrow["P_ANSWER_CONTENT"].ToString(), dtrow["P_CONTENT_TEST"].ToString()));
                }
                else {
                    dtQes = sUtils.Concat(dtQes, "<table>");
                    dtQes = sUtils.Concat(dtQes, "<tr> ", dtrow["P_ANSWER_CONTENT"].ToString(), "</tr>");
                    // WRITE-type questions also get the closing table tag and their note text
                    // before the closing body and html tags.
                    if (sUtils.IsCompare(dtrow["D_QUESTION_TYPE"].ToString(), Dm_Question_Type.WRITE)) {
                        dtQes = sUtils.Concat(dtQes, "</table>", dtrow["P_NOTE_SCORE"].ToString(), "</body></html>");
                    }
                    dtQes = sUtils.Concat(dtQes, "</body></html>");
                }
            }
            // The built strings are stored only when a training row was loaded; otherwise they are
            // dropped.
            if (dr != null) {
                dr["P_LIST_QUESTION_RW"] = ratingTest;
                dr["P_LIST_QUESTION_W"] = dtQes;
            }
            // The check keeps the same table from being added to pmData twice.
            if (!pmData.Tables.Contains(tablename)) {
                pmData.Tables.Add(dt);
            }
        }

		public override void SetDataSource() {
			DataSource = pmData;
			DataMember = tablename;
		}

        /// <summary>
        /// Nested Concat calls build, in order: opening table tag, a label formatted with key and
        /// value, closing table tag, the URL-decoded source text, then the closing body and html
        /// tags twice. For example, str_src "a%20b" becomes "a b" in the output.
        /// </summary>
        private string CheckTable(int key, string value, string str_src) {
            return sUtils.Concat(sUtils.Concat(sUtils.Concat(sUtils.Concat(string.Empty, "<table>"), string.Format("Ban bài số: {0}, Mã câu hỏi: {1}",key,value)),"</table>",System.Web.HttpUtility.UrlDecode(str_src),"</body></html>"),"</body></html>");
        }

        #endregion
        #region IReport Members


        /// <summary>
        /// Unrecognized parameter names return an empty string. dr1 supplies the company telephone.
        /// </summary>
        protected override string GetParameter(string paraname) {
            // dr1 stays null when the table has no rows, and COM_Telephone then returns an empty
            // string.
            DataRow dr1 = null;
            if (pmData.Tables[tablename].Rows.Count > 0) {
                dr1 = pmData.Tables[tablename].Rows[0];
            }
            // FULLNAME, HRM_POSITION, COM_Name and COM_Address come from SystemVars and not from
            // the loaded row, although the query also selects COM_Name and COM_Address columns.
            // HRM_POSITION reads the "PR_POSITION" key.
            if (sUtils.IsCompare(paraname, "FULLNAME")) {
                return GARRERIAMain.SystemVars["FULLNAME"].ToString().Trim();
            }
            else if (sUtils.IsCompare(paraname, "HRM_POSITION")) {
                return GARRERIAMain.SystemVars["PR_POSITION"].ToString().Trim();
            }
            else if(sUtils.IsCompare(paraname, "COM_Name")) {
                return GARRERIAMain.SystemVars[FIELD.COMPANY_NAME].ToString().Trim();
            }
            else if(sUtils.IsCompare(paraname, "COM_Address")) {
                return GARRERIAMain.SystemVars[FIELD.COMPANY_ADDRESS].ToString().Trim();
            }
            else if(sUtils.IsCompare(paraname, "COM_Telephone")) {
                // COM_Telephone is filled from the company phone column of the loaded row.
                return dr1 != null ? dr1["COM_Telephone"].ToString().Trim() : "";
            }
            else if(sUtils.IsCompare(paraname,"HRM_CURRENT_TIME")) {
                // Eleven parts alternate localized labels, single spaces and today's day, month
                // and year. For day 5 and month 3 the result reads: day label, space, "5", space,
                // month label, space, "3", space, note label, space, year. Numbers have no leading
                // zeros.
                string[] tempNote = new string[11];
                tempNote[0] = GARRERIAMain.MsgManager.Localize("PR_DAY");
                tempNote[1] = " ";
                tempNote[2] = DateTime.Today.Day.ToString();
                tempNote[3] = " ";
                tempNote[4] = GARRERIAMain.MsgManager.Localize("PR_MONTH");
                tempNote[5] = " ";
                tempNote[6] = DateTime.Today.Month.ToString();
                tempNote[7] = " ";
                tempNote[8] = GARRERIAMain.MsgManager.Localize("REPORT_CUSTOMER_DATE_NOTE");
                tempNote[9] = " ";
                tempNote[10] = DateTime.Today.Year.ToString();
                return string.Concat(tempNote);
            }            
            return "";
        }

        /// <summary>
        /// The six names match the names GetParameter handles. ArrayList.Add returns each item's
        /// index, 0 through 5.
        /// </summary>
        public override ArrayList GetPrarameterList() {
            var ret = new ArrayList();
            int id1 = ret.Add("FULLNAME");
            int id2 = ret.Add("HRM_POSITION");
            int id3 = ret.Add("COM_Name");
            int id4 = ret.Add("COM_Address");
            int id5 = ret.Add("COM_Telephone");
            int id6 = ret.Add("HRM_CURRENT_TIME");
            return ret;
        }
        #endregion

        /// <summary>
        /// Disposes the container made in InitializeComponent only on an explicit dispose, then
        /// lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases. Both constructors that load data call it
        /// before LoadData.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
        }
    }
}
