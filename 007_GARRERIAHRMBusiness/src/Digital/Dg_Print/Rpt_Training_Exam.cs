/*
 * Builds a printable training-exam report from the database. LoadData reads one Hr_Training_Exam
 * row (the keyed exam, or otherwise the first by ID). It then reads that exam's rows from
 * V_HR_EXAM_RESULT, tallies trainee and question counts, and writes those counts and two HTML
 * fragments back onto the exam row. SetDataSource binds the resulting DataSet to the report, and
 * GetParameter fills company and print-date fields. Both working constructors run
 * InitializeComponent, LoadData, SetDataSource and SetParameter in that order, because binding
 * needs the table that LoadData adds.
 */
using DevExpress.XtraPrinting;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Question;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Web;

namespace GARRERIA.HRMBusiness.Digital.Dg_Print
{
    public class Rpt_Training_Exam : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Exam key used to filter queries; LoadData overwrites it with the PR_TRAINING_EXAM of the
        /// row it found, so the result query uses the stored key.
        /// </summary>
        object prExaminationKey;
        /// <summary>
        /// Holds the single exam table that SetDataSource binds and GetParameter reads.
        /// </summary>
        DataSet prDataSet;
        DbCommand cmd;
        string metinhochariang = string.Empty;
        public string mOrganizationFilter = "";
        private System.ComponentModel.IContainer components;

        bool strNewFilter;
        public Rpt_Training_Exam()
        {
            InitializeComponent();
        }
        public Rpt_Training_Exam(GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, "", filename, numberblank)
        {
            prExaminationKey = pr_key;
            prDataSet = new DataSet();
            InitializeComponent();
            LoadData(new DataTable());
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// This overload never sets prExaminationKey, so LoadData falls to the unfiltered branch
        /// and reports the first exam ordered by ID.
        /// </summary>
        public Rpt_Training_Exam(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "", filename, numberblank)
        {
            strNewFilter = distinct;
            prDataSet = new DataSet();
            InitializeComponent();
            LoadData(new DataTable());
            SetDataSource();
            SetParameter();
        }
        public void LoadData(DataTable data)
        {
            string SQL = string.Empty;
            DataTable dataTrainingExam = new DataTable();
            // Starts as a detached blank row from the schema helper; it is replaced by the real
            // row only when the exam query returns something.
            DataRow datarowTrainingExam = new HRMRecords().TableTrainingExam().NewRow();
            if (prExaminationKey != null && !string.IsNullOrEmpty(prExaminationKey.ToString()))
            {
                SQL = "SELECT * FROM Hr_Training_Exam WHERE PR_TRAINING_EXAM = @PR_TRAINING_EXAM";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_TRAINING_EXAM", DbType.Object, prExaminationKey);
                dataTrainingExam = this.GARRERIAMain.DbMain.LoadDataTable(cmd, tablename);
            }
            else
            {
                SQL = "SELECT * FROM Hr_Training_Exam ORDER BY ID";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                dataTrainingExam = this.GARRERIAMain.DbMain.LoadDataTable(cmd, tablename);
            }
            // When rows come back, the totals below are written onto the table's own first row, so
            // they reach the bound data.
            if (dataTrainingExam.Rows.Count > 0)
            {
                datarowTrainingExam = dataTrainingExam.Rows[0];
                prExaminationKey = datarowTrainingExam["PR_TRAINING_EXAM"].ToString();
            }

            SQL = "SELECT * FROM V_HR_EXAM_RESULT WHERE PR_TRAINING_EXAM = @PR_TRAINING_EXAM";
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_TRAINING_EXAM", DbType.Object, prExaminationKey);
            DataTable rsDataExamResult = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "V_HR_EXAM_RESULT");

            int iTotalNoTrain = 0;
            int iSesAttended = 0;
            int iQtyWR = 0;

            string sUserAnswerW = "";
            string sUserAnswerR = "";



            // Each result row adds to the counts and to one of the two HTML strings, depending on
            // its question type.
            foreach (DataRow dr in rsDataExamResult.Rows)
            {
                // Convert.ToBoolean on the text accepts only "True" or "False" (case-insensitive),
                // so a DBNull or other value in IS_REG_TRAINEE throws FormatException.
                bool bIsRigTrain = Convert.ToBoolean(dr["IS_REG_TRAINEE"].ToString());

                // iTotalNoTrain counts rows that have a trainee key, while iSesAttended counts
                // rows flagged IS_REG_TRAINEE.
                if (dr["PR_TRAINEE"].ToString() != string.Empty)
                {
                    iTotalNoTrain = iTotalNoTrain + 1;
                }
                if (bIsRigTrain)
                {
                    iSesAttended = iSesAttended + 1;
                }

                decimal dCoefficient = Convert.ToDecimal(dr["COEFFICIENT"].ToString());
                // For RW-type questions, the coefficient converted to int becomes the number shown
                // in the bold first cell of the fragment built by TagUserFullAnswerMulti.
                if (SQLString.IsDbStringEqual(dr["QUESTION_TYPE"].ToString(), Dm_Question_Type.RW))
                {
                    if (Convert.ToBoolean(dr["IS_REG_TRAINEE"].ToString()))
                    {
                        iQtyWR = iQtyWR + 1;
                    }
                    sUserAnswerR = SQLString.Commacat(sUserAnswerR,
                                                    TagUserFullAnswerMulti(Tools.ConvertObject.ToInt32(dCoefficient), dr["PR_QUESTION"].ToString(), dr["PR_EXAM_RESULT"].ToString(), bIsRigTrain));

                }
                else
                {
                    // Other question types go into sUserAnswerW with the question key in a 10%
                    // cell; WRITE questions also get the trainee key in a header cell.
                    sUserAnswerW = SQLString.Commacat(sUserAnswerW, "<tbody>");

                    sUserAnswerW = SQLString.Wrcat(sUserAnswerW,"<tr><td width='10%'>", dr["PR_QUESTION"].ToString(),"</td>");

                    if (SQLString.IsDbStringEqual(dr["QUESTION_TYPE"].ToString(), Dm_Question_Type.WRITE))
                    {
                        sUserAnswerW = SQLString.Wrcat(sUserAnswerW, "<th colspan='3' align='left'>", dr["PR_TRAINEE"].ToString(), "</th>");
                    }
                    sUserAnswerW = SQLString.Commacat(sUserAnswerW, "</th>");

                }

            }
            datarowTrainingExam["QTY_TRAINEE"] = iTotalNoTrain;
            datarowTrainingExam["SET_COUNT_TRAINEE_PASS"] = iSesAttended;

            datarowTrainingExam["NO_COUNT_TRAINEE_PASS"] = iQtyWR;
            // Derived from the exam's POINT and the RW registered-trainee count; for example,
            // POINT 2.5 with iQtyWR 4 gives 10. A POINT that is not numeric text throws here.
            datarowTrainingExam["SET_COUNT_QUESTION"] = Convert.ToDecimal(datarowTrainingExam["POINT"].ToString()) * iQtyWR;
            datarowTrainingExam["QTY_TRAINEE"] = iTotalNoTrain;

            datarowTrainingExam["HTML_QUESTION"] = sUserAnswerR;
            datarowTrainingExam["HTML_ANSWER"] = sUserAnswerW;

            // This guard means a repeated LoadData call adds no second table under the same name,
            // which DataSet would reject.
            if (!prDataSet.Tables.Contains(tablename))
                prDataSet.Tables.Add(dataTrainingExam);

        }

        /// <summary>
        /// The report binds to the table named tablename inside prDataSet, so LoadData must have
        /// added it first.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = prDataSet;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Builds one tbody fragment for an RW result. Registered trainees get the question key in
        /// a plain centred cell; others get it as a non-wrapping superscript. The result key is
        /// URL-decoded (%xx and '+' become characters) and then placed in a three-column header
        /// cell.
        /// </summary>
        private string TagUserFullAnswerMulti(int iNo, string sQuestionKey, string sWritePR_EXAM, bool bIsRegTrainee)
        {
            string metinhochak = string.Empty;
            metinhochak = SQLString.Commacat(metinhochak, "<tbody>");
            if (bIsRegTrainee)
            {
                metinhochak = SQLString.Commacat(metinhochak, (string.Format("<tr><td width='6%' rowspan='2' style='font-weight:bold'>{0}</td><td width='20%' align='center'>{1}</td></tr>", iNo, sQuestionKey)));
            } else
            {
                metinhochak = SQLString.Commacat(metinhochak, (string.Format("<tr><td width='6%' rowspan='2' style='font-weight:bold'>{0}</td><td width='20%' align='center' noWrap><sup>{1}</sup></td></tr>", iNo, sQuestionKey)));
            }
        
            metinhochak = SQLString.Wrcat(metinhochak, "<th colspan='3' align='left'>", HttpUtility.UrlDecode(sWritePR_EXAM), "</th>");

            metinhochak = SQLString.Commacat(metinhochak, "</th>");
            return metinhochak;
        }

        /// <summary>
        /// Resolves report parameters by case-handled comparison through SQLString.IsDbStringEqual;
        /// any name not matched returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {

            DataRow rs = prDataSet.Tables[tablename].Rows.Count > 0 ? prDataSet.Tables[tablename].Rows[0] : null;

            if (SQLString.IsDbStringEqual(paraname, "COMPANY_NAME"))
            {
                // Company fields come straight from system variables, trimmed of surrounding
                // whitespace.
                return ((object)GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME")).ToString().Trim();
            }

            else if (SQLString.IsDbStringEqual(paraname, "COMPANY_ADDRESS"))
            {
                return ((object)GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS")).ToString().Trim();

            }

            else if (SQLString.IsDbStringEqual(paraname, "COMPANY_NAME_PARENT"))
            {
                return ((object)GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME_PARENT")).ToString().Trim();
            }
            else if (SQLString.IsDbStringEqual(paraname, "COMPANY_ADDRESS_EN"))
            {
                return ((object)GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS_EN")).ToString().Trim();
            }
            else if (SQLString.IsDbStringEqual(paraname, "COMPANY_ADDRESS_PARENT"))
            {
                return ((object)GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS_PARENT")).ToString().Trim();
            }
            else if (SQLString.IsDbStringEqual(paraname, "DATE_PRINT"))
            {

                // Joins three localized labels with today's day, month and year, separated by
                // spaces. Day 5 of month 3 yields "<label> 5 <label> 3 <label> <year>", and
                // nothing is zero-padded.
                string[] strAdd = SQLString.ArrayCreate(11);

                strAdd[0] = GARRERIAMain.MsgManager.Localize("346");
                strAdd[1] = " ";
                strAdd[2] = System.DateTime.Today.Day.ToString();
                strAdd[3] = " ";
                strAdd[4] = GARRERIAMain.MsgManager.Localize("347");
                strAdd[5] = " ";
                strAdd[6] = System.DateTime.Today.Month.ToString();
                strAdd[7] = " ";
                strAdd[8] = GARRERIAMain.MsgManager.Localize("348");
                strAdd[9] = " ";
                strAdd[10] = System.DateTime.Today.Year.ToString();

                return string.Concat(strAdd);
            }
            return "";
        }

        /// <summary>
        /// Lists the six parameter names that GetParameter answers, so a name added there must also
        /// be added here to be requested.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new System.Collections.ArrayList();
            parameterNames.Add("COMPANY_NAME");
            parameterNames.Add("COMPANY_ADDRESS");
            parameterNames.Add("COMPANY_NAME_PARENT");
            parameterNames.Add("COMPANY_ADDRESS_PARENT");
            parameterNames.Add("COMPANY_ADDRESS_EN");
            parameterNames.Add("DATE_PRINT");

            return parameterNames;
        }

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base report
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
