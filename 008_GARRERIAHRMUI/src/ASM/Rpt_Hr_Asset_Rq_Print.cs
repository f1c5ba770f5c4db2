/*
 * Prints asset request rows from the view v_Hr_Asset_Rq_Print, either for a comma-separated list
 * of record keys or as a distinct set that keeps the newest record per group. The constructors run
 * LoadData and then SetDataSource, so the DataSet is filled before it is bound. In the key-list
 * case, each key gets its own numbered SQL parameter, and its surrounding quotes are removed by
 * UnquoteKey.
 */
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.ASM
{
    public class Rpt_Hr_Asset_Rq_Print : TransactionOutput
    {
        /// <summary>
        /// Comma-separated record keys, which may be wrapped in single quotes; null when the
        /// distinct constructor is used.
        /// </summary>
        private string list_pr_key = null;
        private DataSet ds = null;
        private bool Distinct = false;
        private System.ComponentModel.IContainer components = null;

        public Rpt_Hr_Asset_Rq_Print()
        {
            InitializeComponent();
        }

        public Rpt_Hr_Asset_Rq_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string list_pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.list_pr_key = list_pr_key;
            this.ds = new DataSet();
            InitializeComponent();
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        public Rpt_Hr_Asset_Rq_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.Distinct = distinct;
            this.ds = new DataSet();
            InitializeComponent();
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        public void LoadData()
        {
            string sqlCommand = string.Empty;
            System.Data.Common.DbCommand cmd = null;
            string[] keys = null;
            if (this.list_pr_key != null)
            {
                // Splits the list and builds one placeholder per key. For "'A', 'B''C'" the keys
                // are "'A'" and " 'B''C'", the query ends with "in(@pr_key0,@pr_key1)", and the
                // values bound later are A and B'C.
                keys = this.list_pr_key.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                string[] names = new string[keys.Length];
                for (int i = 0; i < keys.Length; i++)
                {
                    names[i] = "@pr_key" + i;
                }
                sqlCommand = "Select * from v_Hr_Asset_Rq_Print where pr_Key in(" + string.Join(",", names) + ")";

            }
            if (this.Distinct)
            {
                // Keys are cleared so that the grouped query, which has no placeholders, gets no
                // parameters bound to it.
                keys = null;
                sqlCommand = "Select * From v_Hr_Asset_Rq_Print where pr_Key in (Select max(pr_Key) from v_Hr_Asset_Rq_Print group by Epd_key,Asr_Code, Asr_Date_Want, Is_Reason_Asum, Is_Reason_New, Is_Asst_Replace,Is_Reason_Other,Is_Reason_Other_Content,Is_Reason_Replace, Epd_Code, Epd_Name, Asr_Key)";
            }
            // The command is built from whichever query text the branches above left in
            // sqlCommand.
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (keys != null)
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    // Parameter i takes key i, matching the placeholder @pr_key with the same
                    // index.
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key" + i, DbType.String, UnquoteKey(keys[i]));
                }
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, this.tablename);
        }

        /// <summary>
        /// Trims the key and, when it is wrapped in single quotes, strips one pair and turns each
        /// doubled quote into one: "'O''B'" becomes O'B. A single "'" is shorter than two
        /// characters and is returned unchanged.
        /// </summary>
        private static string UnquoteKey(string key)
        {
            string unquotedKey = key.Trim();
            if (unquotedKey.Length >= 2 && unquotedKey[0] == '\'' && unquotedKey[unquotedKey.Length - 1] == '\'')
            {
                unquotedKey = unquotedKey.Substring(1, unquotedKey.Length - 2).Replace("''", "'");
            }
            return unquotedKey;
        }

        public override void SetDataSource()
        {

            this.DataSource = ds;
            this.DataMember = this.tablename;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

}
