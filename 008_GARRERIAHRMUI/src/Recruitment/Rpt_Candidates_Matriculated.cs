/*
 * Builds the data for a recruitment report on a chosen set of candidates and supplies the report's
 * header parameters. The constructor that takes a key list calls LoadData. LoadData loads header
 * rows for those keys, then adds education and language rows for each header row into two detail
 * tables, and finally links both detail tables to the header with DataRelations on
 * emp_candidates_key. SetDataSource then binds the DataSet and the header table name to the base
 * report. GetParameter answers for each name that GetPrarameterList returns. LoadData must run
 * before SetDataSource, because it assigns both the data set contents and tablename.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace GARRERIA.HRMUI.Recruitment
{
	/// <summary>
	/// Summary description for Rpt_Candidates_Matriculated.
	/// </summary>
    public class Rpt_Candidates_Matriculated : TransactionOutput
    {
        /// <summary>
        /// Holds the header table, both detail tables and the two relations between them.
        /// </summary>
        private DataSet dataSet;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Comma-separated candidate keys, which may be quoted. ToSafeKeyList reduces them to
        /// digits before they go into SQL.
        /// </summary>
        private string listPrKey = string.Empty;

        public Rpt_Candidates_Matriculated()
        {
            InitializeComponent();
        }

        public Rpt_Candidates_Matriculated(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            // This overload binds the dataSet field as it stands, without running LoadData.
            SetDataSource();
            SetParameter();
        }

        public Rpt_Candidates_Matriculated(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string list_pr_key)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            this.listPrKey = list_pr_key;
            // Because the DataSet exists here, LoadData takes its clearing branch rather than
            // allocating a new one.
            this.dataSet = new System.Data.DataSet();
            InitializeComponent();
            // Passing null makes LoadData query the header rows itself from listPrKey.
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        private void LoadData(System.Data.DataTable sourceTable)
        {
            string sql = string.Empty;

            System.Data.Common.DbCommand command = null;
            // This replaces the table name given to the base constructor, so SetDataSource binds
            // DataMember to this header table.
            this.tablename = "rpt_candidates_matriculated_hd";

            if (sourceTable == null)
            {
                if (this.listPrKey != null)
                {
                    #region Header query
                    // Only keys that parse as integers reach this IN list, so "'5','x',9" becomes
                    // "5,9".
                    sql = "emp_candidate_education_select where pr_key in (" + ToSafeKeyList(this.listPrKey) + ")";
                    #endregion

                    command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    if (dataSet == null)
                    {
                        this.dataSet = new DataSet();
                    }
                    else
                    {
                        // Clear empties the rows of every table but keeps the tables themselves.
                        this.dataSet.Clear();
                        // The relations are removed so that re-adding them under the same names at
                        // the end does not throw on a reload.
                        this.dataSet.Relations.Clear();
                    }

                    //Load Dữ liệu Data
                    this.GARRERIAMain.DbMain.LoadDataSet(command, this.dataSet, tablename);

                    System.Data.DataTable table = this.dataSet.Tables[tablename];
                    DataColumn[] primaryKey = new DataColumn[1];
                    // With a primary key on emp_candidates_key, a duplicate key among the header
                    // rows fails here. It also keeps the parent side of the relations below
                    // unique.
                    primaryKey[0] = this.dataSet.Tables[tablename].Columns["emp_candidates_key"];
                    table.PrimaryKey = primaryKey;

                    sourceTable = this.dataSet.Tables[tablename];
                }
            }
            if (sourceTable.Rows.Count > 0)
            {
                // Each candidate costs two queries. Each load adds that candidate's rows to the
                // same named detail table, so after the loop the table holds rows for all
                // candidates.
                foreach (DataRow row in sourceTable.Rows)
                {
                    string candidateKey = row["emp_candidates_key"].ToString();

                    #region Education query
                    sql = "emp_candidate_education_select where emp_candidates_key=" + this.GARRERIAMain.BuildParameterName("emp_candidates_key");
                    #endregion

                    command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // The key is bound as an Int32 parameter rather than concatenated into the
                    // SQL, although it is read from the row as a string.
                    this.GARRERIAMain.DbMain.AddInParameter(command, "emp_candidates_key", DbType.Int32, candidateKey);
                    this.GARRERIAMain.DbMain.LoadDataSet(command, this.dataSet, "emp_candidate_education");

                    #region Language query
                    sql = "emp_candi_profile_language_select where emp_candidates_key=" + this.GARRERIAMain.BuildParameterName("emp_candidates_key");
                    #endregion

                    command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(command, "emp_candidates_key", DbType.Int32, candidateKey);
                    // Language rows are stored under the table name emp_candi_profile_donvi, and
                    // the second relation looks them up by that name.
                    this.GARRERIAMain.DbMain.LoadDataSet(command, this.dataSet, "emp_candi_profile_donvi");
                }
            }
            // The relation name matches the detail table name, and each header row reaches its
            // education rows through this relation.
            DataRelation relation = new DataRelation("emp_candidate_education", this.dataSet.Tables[tablename].Columns["emp_candidates_key"], this.dataSet.Tables["emp_candidate_education"].Columns["emp_candidates_key"]);
            this.dataSet.Relations.Add(relation);

            relation = new DataRelation("emp_candi_profile_donvi", this.dataSet.Tables[tablename].Columns["emp_candidates_key"], this.dataSet.Tables["emp_candi_profile_donvi"].Columns["emp_candidates_key"]);
            this.dataSet.Relations.Add(relation);
        }

        /// <summary>
        /// Splits the input on commas and trims spaces and single quotes from each piece. It keeps
        /// only the pieces that parse as long and writes them back as plain digits, so " '3', abc,
        /// 04" gives "3,4". Input with no numeric pieces yields an empty string.
        /// </summary>
        private static string ToSafeKeyList(string keys)
        {
            List<string> safeKeys = new List<string>();
            foreach (string key in keys.Split(','))
            {
                long numericKey;
                if (long.TryParse(key.Trim().Trim('\''), out numericKey))
                    safeKeys.Add(numericKey.ToString());
            }
            return string.Join(",", safeKeys);
        }

        public override void SetDataSource()
        {
            // The whole DataSet is bound, with the header table as the member, so the relations
            // remain reachable.
            base.DataSource = this.dataSet;
            base.DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                // These six names are read from the system variables of the same name, then
                // trimmed.
                case "luu_vitri":
                    return GARRERIAMain.SystemVars.GetSystemVar(paraname).ToString().Trim();
                case "signature":
                    return GARRERIAMain.SystemVars.GetSystemVar(paraname).ToString().Trim();
                case "version_doc":
                    return GARRERIAMain.SystemVars.GetSystemVar(paraname).ToString().Trim();
                case "version_date":
                    return GARRERIAMain.SystemVars.GetSystemVar(paraname).ToString().Trim();
                case "form_code":
                    return GARRERIAMain.SystemVars.GetSystemVar(paraname).ToString().Trim();
                case "report_var":
                    return GARRERIAMain.SystemVars.GetSystemVar(paraname).ToString().Trim();
                case "our_company":
                    // The second argument to GetLocalizedText is the same key, used as the
                    // fallback text.
                    return this.GARRERIAMain.ResourceManager.GetLocalizedText("String56", "String56");
                case "data_sources":
                    // Eleven pieces go in this order: a localized label, the literal "String56",
                    // today's day, "String56", a label, "String56", the month, "String56", a
                    // label, "String56", and the year. For example, the day piece becomes "7" on
                    // the seventh.
                    string[] parts = new string[11];
                    parts[0] = this.GARRERIAMain.MsgManager.Localize("String11");
                    parts[1] = "String56";
                    int number = System.DateTime.Today.Day;
                    parts[2] = number.ToString();
                    parts[3] = "String56";
                    parts[4] = this.GARRERIAMain.MsgManager.Localize("String12");
                    parts[5] = "String56";
                    number = System.DateTime.Today.Month;
                    parts[6] = number.ToString();
                    parts[7] = "String56";
                    parts[8] = this.GARRERIAMain.MsgManager.Localize("String13");
                    parts[9] = "String56";
                    number = System.DateTime.Today.Year;
                    parts[10] = number.ToString();
                    return string.Concat(parts);
                case "preparedby":
                    return this.GARRERIAMain.UserInfo.UserName;
                default:
                    // Any name not listed above yields an empty string.
                    return "";
            }
        }
        /// <summary>
        /// Each name listed here has a case in GetParameter. A name added here without a matching
        /// case would come back empty.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameters = new ArrayList();
            parameters.Add("luu_vitri");
            parameters.Add("signature");
            parameters.Add("version_doc");
            parameters.Add("version_date");
            parameters.Add("form_code");
            parameters.Add("our_company");
            parameters.Add("data_sources");
            parameters.Add("report_var");
            parameters.Add("preparedby");
            return parameters;
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released before the base report disposes itself.
            if (disposing)
                if (this.components != null)
                    this.components.Dispose();
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
